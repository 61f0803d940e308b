/*
 * Holds one fault-array row; GetFaultArray fills only iBitPosition and sDesc.
 */
namespace NALYSIS.DataAccessLayer
{
    public class cNCorderFaultArrayRecord
    {
        public int iNCorderVersion;
        public int iFaultArrayID;
        public int iBitPosition;
        public string sDesc;
    }
}
