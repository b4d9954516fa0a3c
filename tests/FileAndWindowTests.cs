/*
 * Drives the main editor form through xUnit facts. Each test starts a form with Editor.Start and
 * acts on it through menu clicks, named controls and event handlers called by name, then checks
 * the chart, the status and the stored settings. The callback passed to Editor.OnDialog is set
 * before the step whose prompt it must answer. Handlers reached directly, such as the file
 * dialogs' FileOk, are preceded by a SetStatus call that puts the form in the state that command
 * would have set. Two tests use a VendorSite that answers with a fixed reply and records the
 * request it got.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Smarcha.Tests
{
    public class FileAndWindowTests
    {
        [Fact]
        public void SaveAsWritesTheChartAndOpenReadsItBackAfterCloseAsksAboutUnsavedChanges()
        {
            // The same temp path is saved, reopened and then overwritten while closing, so the
            // test needs only this file and one refused file.
            string file = Path.Combine(Path.GetTempPath(), "smarcha-chart.smc");
            using (frmMain main = Editor.Start())
            {
                Editor.Drop(main, 1, 8, 200, 150);
                Editor.Drop(main, 2, 0, 400, 150);
                Editor.Get<SaveFileDialog>(main, "saveFileDialog1").FileName = file;
                // Calling the FileOk handler directly writes the chart without showing the dialog,
                // and blSaved is true only after that write.
                Editor.Call(main, "saveFileDialog1_FileOk", null, new CancelEventArgs());
                Assert.True(main.ciImg.blSaved);

                // A third element added after saving makes the chart unsaved so Close prompts, and
                // the copy fills the clipboard that the paste button depends on.
                Editor.Drop(main, 0, 0, 300, 300);
                Editor.Click(main, "mnuEditCopy");
                // Answering No discards the third element, so the chart reopened below holds only
                // what was saved.
                Editor.OnDialog(delegate (Form f) { f.DialogResult = DialogResult.No; });
                Editor.Click(main, "mnuFileClose");
                Assert.Null(main.ciImg);
                Assert.Equal(Glb.Status.Closed, main.staPresent);
                // Paste stays disabled while no chart is open, even though something was copied.
                Assert.False(Editor.Get<ToolStripItem>(main, "tsbPaste").Enabled);

                Editor.Call(main, "SetStatus", Glb.Status.OpeningChart);
                Editor.Get<OpenFileDialog>(main, "openFileDialog1").FileName = file;
                Editor.Call(main, "openFileDialog1_FileOk", null, new CancelEventArgs());

                // Three elements were dropped but only two were saved, and they come back in drop
                // order with the arrow first.
                Assert.Equal(2, main.ciImg.alElementShown.Count);
                Assert.IsType<ElementLineArrow>(main.ciImg.alElementShown[0]);
                Assert.IsType<ElementPackage>(main.ciImg.alElementShown[1]);

                // A file that holds anything but a chart's own types is refused, and the chart
                // and its file name stay.
                string other = Path.Combine(Path.GetTempPath(), "smarcha-other.smc");
                ChartImage ci = new ChartImage(600, 450);
                ci.alClipboard.Add(new System.Drawing.Size(1, 2));
                ci.SaveSmc(other);
                string message = null;
                // The callback records the error box's title and closes it so the open handler can
                // return.
                Editor.OnDialog(delegate (Form f) { message = f.Text; f.Close(); });
                Editor.Call(main, "SetStatus", Glb.Status.OpeningChart);
                Editor.Get<OpenFileDialog>(main, "openFileDialog1").FileName = other;
                Editor.Call(main, "openFileDialog1_FileOk", null, new CancelEventArgs());

                Assert.Equal("Error!", message);
                Assert.Equal(file, main.strFilepath);
                Assert.Equal(2, main.ciImg.alElementShown.Count);
                // A refused open still sets the status back to Idle.
                Assert.Equal(Glb.Status.Idle, main.staPresent);

                // a chart saved on its way to closing leaves no file name to the next chart
                Editor.Call(main, "SetStatus", Glb.Status.Closing);
                Editor.Get<SaveFileDialog>(main, "saveFileDialog1").FileName = file;
                Editor.Call(main, "saveFileDialog1_FileOk", null, new CancelEventArgs());
                // Saving under the Closing status finishes the close, so no chart remains open.
                Assert.Null(main.ciImg);
                Editor.Click(main, "mnuFileNew");
                Assert.Equal("", main.strFilepath);
            }
        }

        [Fact]
        public void NewKeepsAnUnsavedChartWhenThePromptIsCancelled()
        {
            using (frmMain main = Editor.Start())
            {
                // This one dropped element is the unsaved change that makes New prompt.
                Editor.Drop(main, 0, 0, 300, 300);
                // The menu item and the toolbar button are checked separately, and on Cancel each
                // must prompt and keep the single element.
                foreach (string item in new[] { "mnuFileNew", "tsbNew" })
                {
                    bool asked = false;
                    Editor.OnDialog(delegate (Form f) { asked = true; f.DialogResult = DialogResult.Cancel; });
                    Editor.Click(main, item);
                    Assert.True(asked, item);
                    Assert.Single(main.ciImg.alElementShown);
                }
            }
        }

        [Fact]
        public void ChartPropertyDialogAppliesTheSizeAndLeavesTheEditorUsable()
        {
            using (frmMain main = Editor.Start())
            {
                // OK applies the typed width to the open chart.
                Editor.OnDialog(delegate (Form f)
                {
                    Editor.Get<TextBox>(f, "txtWidth").Text = "640";
                    Editor.Get<Button>(f, "btnOk").PerformClick();
                });
                Editor.Click(main, "mnuChartProperty");
                Assert.Equal(640, main.ciImg.fWidth);
                Assert.True(main.Enabled);

                // Default followed by Cancel must leave the width at 640, so Cancel drops the
                // defaults as well, and both the form and the drawing surface end enabled.
                Editor.OnDialog(delegate (Form f)
                {
                    Editor.Get<Button>(f, "btnDefault").PerformClick();
                    Editor.Get<Button>(f, "btnCancel").PerformClick();
                });
                Editor.Click(main, "mnuChartProperty");
                Assert.Equal(640, main.ciImg.fWidth);
                Assert.True(main.Enabled);
                Assert.True(Editor.Get<Control>(main, "picMain").Enabled);
            }
        }

        [Fact]
        public void ViewMenuTogglesToolbarPropertyPanelAndStatusBar()
        {
            using (frmMain main = Editor.Start())
            {
                // Each View item starts checked with its part visible, and one click hides it and
                // clears the check.
                Editor.Click(main, "mnuViewToolbar");
                Editor.Click(main, "mnuViewProperty");
                Editor.Click(main, "mnuViewStatusbar");

                Assert.False(Editor.Get<Control>(main, "toolStripContainer1").Visible);
                Assert.False(Editor.Get<Control>(main, "xPanderPanelList2").Visible);
                Assert.False(Editor.Get<Control>(main, "statusStrip1").Visible);
                Assert.False(Editor.Get<ToolStripMenuItem>(main, "mnuViewToolbar").Checked);
            }
        }

        [Fact]
        public void LanguageMenuSwitchesTheTextsAndTheNextStartKeepsTheChoice()
        {
            using (frmMain main = Editor.Start())
            {
                // Choosing Chinese renames the menus at once and stores zh-CN under CUL, which a
                // new frmMain reads while it is built.
                Editor.Click(main, "mnuToolLanCn");
                Assert.Equal("文件(&F)", Editor.Get<ToolStripMenuItem>(main, "mnuFile").Text);
                Assert.Equal("上移一层(&U)", Editor.Get<ToolStripMenuItem>(main, "moveUpToolStripMenuItem").Text);
                Assert.True(Editor.Get<ToolStripMenuItem>(main, "mnuToolLanCn").Checked);
                Assert.Equal("zh-CN", Editor.TrialKey().GetValue("CUL"));
                using (frmMain next = new frmMain())
                {
                    Assert.Equal("文件(&F)", Editor.Get<ToolStripMenuItem>(next, "mnuFile").Text);
                }

                Editor.Click(main, "mnuToolLanEn");
                Assert.Equal("&File", Editor.Get<ToolStripMenuItem>(main, "mnuFile").Text);
                // Switching back to English stores an empty string rather than a culture name.
                Assert.Equal("", Editor.TrialKey().GetValue("CUL"));
            }
        }

        [Fact]
        public void AboutShowsVersionAndTheTrialReminderWhileUnregistered()
        {
            using (frmMain main = Editor.Start())
            {
                Editor.Click(main, "mnuHelpAbout");
                // The About window is read back from a field on the main form after the menu has
                // opened it.
                Form about = Editor.Get<Form>(main, "wndAbout");

                Assert.Contains("Ver:1.5", Editor.Get<Label>(about, "lblTitle").Text);
                Assert.Equal("This shareware is not registered", Editor.Get<Label>(about, "lblLicensedToPrompt").Text);
                // A fresh start with no registration shows the full 15-day trial.
                Assert.Equal("You have 15 days remaining for trial!", Editor.Get<Label>(about, "lblLicensedTo").Text);
            }
        }

        [Fact]
        public void TheSecondAdTickAsksTheVendorSiteForTheLatestVersion()
        {
            // VendorSite answers with the text it was given and keeps the request it received for
            // the check below.
            using (frmMain main = Editor.Start())
            using (VendorSite site = new VendorSite("1.5"))
            {
                // The first tick does not query, so the version stays none, and only the second
                // tick fetches 1.5.
                Editor.Call(main, "tmAd_Tick", null, EventArgs.Empty);
                Assert.Equal("none", Editor.Get<string>(main, "glbLatestver"));
                Editor.Call(main, "tmAd_Tick", null, EventArgs.Empty);

                Assert.Equal("1.5", Editor.Get<string>(main, "glbLatestver"));
                Assert.StartsWith("GET http://www.nornefen.example/query4version.aspx?prod=smarcha", site.Request);
            }
        }

        [Fact]
        public void RegistrationRefusesAWrongKeyAndThePaymentQueryIsRefused()
        {
            using (frmMain main = Editor.Start())
            {
                // A made-up key fails the check for this email.
                Assert.False(new Registration().IsValidKey("someone@example.com", "ABCDE-FGHIJ-KLMNO"));
                using (VendorSite site = new VendorSite("no"))
                {
                    // With the site answering no, the payment query returns false after sending
                    // the email in its query string.
                    Assert.False(main.Query4Payment("someone@example.com"));
                    Assert.Contains("/query4payment.aspx?prod=smarcha&email=someone@example.com", site.Request);
                }
                Assert.False(new Registration().IsRegistered());
            }
        }
    }
}
