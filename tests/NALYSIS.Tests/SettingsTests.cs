using NALYSIS.FileIO;
using Xunit;

namespace NALYSIS.Tests
{
    public class SettingsTests
    {
        // The settings file C:\NAlysisV2\setup.dat is the SERIAL_SETTINGS struct written byte for byte; what is saved reads back.
        [Fact]
        public void SavedSettingsReadBack()
        {
            using (new RunFolder())
            {
                CSettings saved = new CSettings { BaudRate = 230400, ComPort = 7, LicenseKey = 0x12345678, EvrMetric = true, Language = 2, PressureUnits = 1 };
                saved.Save();
                CSettings loaded = new CSettings();
                loaded.Load();
                Assert.Equal(230400, loaded.BaudRate);
                Assert.Equal(7, loaded.ComPort);
                Assert.Equal(0x12345678u, loaded.LicenseKey);
                Assert.True(loaded.EvrMetric);
                Assert.Equal(2, loaded.Language);
                Assert.Equal(1, loaded.PressureUnits);
            }
        }

        // With no settings file yet, Load creates one from the current values instead of failing.
        [Fact]
        public void MissingSettingsFileIsCreated()
        {
            using (new RunFolder())
            {
                new CSettings { ComPort = 3 }.Load();
                CSettings loaded = new CSettings();
                loaded.Load();
                Assert.Equal(3, loaded.ComPort);
            }
        }
    }
}
