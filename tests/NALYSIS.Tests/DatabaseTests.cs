using NALYSIS.DataAccessLayer;
using Xunit;

namespace NALYSIS.Tests
{
    public class DatabaseTests
    {
        // The NCorder firmware reply looks its customer up by the first 8 characters of the version; processing a log names
        // its signals and units from tblNCorderSignal joined with tblNCorderUnit, in signal order.
        [Fact]
        public void CustomerAndSignalsPutInByHandAreReadBack()
        {
            using (RunFolder run = new RunFolder())
            {
                run.Sql("INSERT INTO tblCustomer VALUES ('Test Rail', '820-0441', '920-0001', 3, 'D', 'K0008', 1);" +
                        "INSERT INTO tblNCorderUnit VALUES (1, 'MPH'), (2, 'PSI');" +
                        "INSERT INTO tblNCorderSignal VALUES ('820-0441', 2, 'Brake Pipe', 2, 10, 3), ('820-0441', 1, 'Speed', 1, 1, 3);");
                cNCorderSignalDAO dao = new cNCorderSignalDAO();
                cCustomerRecord customer = dao.GetCustomer("820-0441");
                Assert.Equal("Test Rail", customer.sName);
                Assert.Equal(3, customer.iNCorderFWType);
                Assert.Equal(1, customer.iIntegratedEVR);
                var signals = dao.GetAllSignals("820-0441");
                Assert.Equal(new[] { "Speed", "Brake Pipe" }, signals.ConvertAll(s => s.sDesc).ToArray());
                Assert.Equal("PSI", signals[1].sUnit);
                Assert.Equal(10, signals[1].iDivisor);
            }
        }
    }
}
