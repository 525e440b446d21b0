/*
 * Checks that a log toggle saved through Settings.Default is read back by a new Settings instance
 * while settings left untouched keep their defaults.
 */
using System.Configuration;
using ClientUI.Properties;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ASavedLogToggleIsKeptAndUntouchedSettingsKeepTheirDefaults()
        {
            // Reset restores the defaults and saves them, so values saved by earlier runs cannot
            // reach the assertions; the closing Reset leaves the defaults in place for later
            // tests.
            Settings.Default.Reset();
            Settings.Default.log_cycleresults = "y";
            Settings.Default.Save();
            // A new Settings instance reads the saved values afresh instead of sharing the state
            // of Settings.Default.
            Settings fresh = (Settings)SettingsBase.Synchronized(new Settings());
            Assert.Equal("y", fresh.log_cycleresults);
            Assert.Equal(@".\Output", fresh.OutputDirectory);
            Assert.Equal("n", fresh.log_results);
            Settings.Default.Reset();
        }
    }
}
