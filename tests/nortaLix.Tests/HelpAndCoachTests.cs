/*
 * Covers activation of a license code, the shortcut coach window and version comparison.
 * UseCommand clicks the add-in's handler for a built-in command and reads the coach window, if one
 * is open, as its controls' texts joined by spaces. The coach setting is saved before the test and
 * restored after it, because a second Host still sees the value set by the first.
 */
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using nortaLix.Forms;
using nortaLix.Utils;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.Tests
{
    public class HelpAndCoachTests
    {
        static string UseCommand(Host host, string idMso)
        {
            // Single requires exactly one registered command for this idMso.
            host.Addin.GetContainer().Components.OfType<ADXRibbonCommand>().Single(c => c.IdMso == idMso).PerformClick(false);
            FrmShortcutCoach coach = Application.OpenForms.OfType<FrmShortcutCoach>().SingleOrDefault();
            // Returns null when no coach window is open, which is how a hidden coach shows up.
            return coach == null ? null : string.Join(" ", coach.Controls.Cast<Control>().Select(c => c.Text));
        }

        [Fact]
        public void Activate_RefusesAMadeUpCodeAndKeepsNothing()
        {
            string kept = LicService.GetLicenseCode();
            using (var host = new Host())
            using (var timer = new Timer { Interval = 200, Enabled = true })
            {
                // AskInput is swapped for a lambda that returns a made-up code and is put back at
                // 188. A timer closes the modal "Activate" box and records its title.
                var ask = Excel._Application.AskInput;
                Excel._Application.AskInput = (prompt, title, text) => "MADE-UP-0001-ABCD";
                string shown = null;
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Text == "Activate");
                    shown = box?.Text ?? shown;
                    box?.Close();
                };
                host.Click("Activate");
                Excel._Application.AskInput = ask;
                Assert.Equal("Activate", shown);
                // A rejected code leaves the stored license code as it was and the add-in not
                // activated.
                Assert.Equal(kept, LicService.GetLicenseCode());
                Assert.False(LicService.Activated);
                LicService.Activate("MADE-UP-0001-ABCD", out bool bSuccess, out string msg);
                Assert.False(bSuccess);
                Assert.EndsWith("Invalid Activation Code!", msg);
            }
        }

        [Fact]
        public void ShortcutCoach_ShowsTheUsedCommandsShortcutOnlyWhileShown()
        {
            // The coach setting outlives a Host, so its value is saved here and put back at the
            // end.
            bool visible = RegEdit.IsShortcutVisible();
            using (var host = new Host())
            {
                ADXRibbonCustomControl box = host.Ribbon("Show/Hide");
                box.PerformClick(true);
                Assert.Equal("CTRL + B Bold", UseCommand(host, "Bold"));
                Assert.Equal("ALT + = AutoSum", UseCommand(host, "AutoSum"));
                box.PerformClick(false);
                Assert.DoesNotContain("Copy", UseCommand(host, "Copy"));
            }
            using (var host = new Host())
            {
                // The second Host starts with the toggle off, because it was switched off in the
                // first.
                Assert.False(host.Ribbon("Show/Hide").Pressed);
                Assert.Null(UseCommand(host, "Copy"));
            }
            RegEdit.ShowShortcut(visible);
        }

        [Fact]
        public void IsOldProductVersion_ReportsOnlyANewerVersion()
        {
            // The versions are compared part by part as numbers: 1.10 is newer than 1.2, and equal
            // versions do not count as old.
            Assert.True(StringUtils.IsOldVersion("1.0.0.0", "1.0.1.0"));
            Assert.True(StringUtils.IsOldVersion("1.2.0.0", "1.10.0.0"));
            Assert.False(StringUtils.IsOldVersion("1.2.0.0", "1.1.9.9"));
            Assert.False(StringUtils.IsOldVersion("1.0.0.0", "1.0.0.0"));
            using (var host = new Host())
            {
                Assert.False(host.Addin.IsOldProductVersion(out string version));
                Assert.Equal("1.0.0.0", version);
            }
        }
    }
}
