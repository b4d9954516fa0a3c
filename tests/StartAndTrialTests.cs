/*
 * Tests the trial period: the first start writes the trial key and shows the main window with ads,
 * and TrialStartedDaysAgo moves the stored start date back to test the countdown and expiry.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Smarcha.Tests
{
    public class StartAndTrialTests
    {
        /// <summary>
        /// Clears the key, lets RegisterWhenFirstRun create it, then overwrites the start date as
        /// year minus 2000, month and day, so later checks see a trial begun that many days ago.
        /// </summary>
        private static Registration TrialStartedDaysAgo(int days)
        {
            Editor.ClearTrialKey();
            Registration reg = new Registration();
            reg.RegisterWhenFirstRun();
            DateTime start = DateTime.Now.AddDays(-days);
            Editor.TrialKey().SetValue("General", start.Year - 2000);
            Editor.TrialKey().SetValue("Specific", start.Month);
            Editor.TrialKey().SetValue("Detail", start.Day);
            return reg;
        }

        [Fact]
        public void FirstStartStoresTrialKeyAndLaterShowsMainWindowWithAds()
        {
            using (frmMain main = Editor.Start())
            {
                Assert.StartsWith("You have 15 days remaining for trial!", (string)main.Tag);
                Assert.Equal("0", Editor.TrialKey().GetValue("R"));
                Assert.True(main.Visible);
                Assert.True(Editor.Get<WebBrowser>(main, "webBrowser1").Visible);
                Assert.True(Editor.Get<Timer>(main, "tmAd").Enabled);
            }
        }

        [Fact]
        public void LaterRunsKeepTheStoredDateSoTheTrialCountsDown()
        {
            Registration reg = TrialStartedDaysAgo(10);

            // A second first-run call keeps the stored date, so 10 days into the 15-day trial
            // leaves 5.
            reg.RegisterWhenFirstRun();

            Assert.Equal(5, reg.ComputeRemainingDays());
            Assert.True(reg.IsWithinTrial());
        }

        [Fact]
        public void AnExpiredTrialIsMarkedAndStaysUnregistered()
        {
            Registration reg = TrialStartedDaysAgo(16);

            // Sixteen days is past the 15-day trial, and this check sets R to -1.
            Assert.False(reg.IsWithinTrial());
            Assert.Equal("-1", Editor.TrialKey().GetValue("R"));
            Assert.False(reg.IsRegistered());
        }
    }
}
