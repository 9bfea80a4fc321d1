/*
 * Starts a Host and checks the ribbon tab it builds: the caption, ten groups, and the Macro
 * Builder group with its Copy+Paste Builder button, its Cells menu of more than five buttons and
 * its nested Sheets menu.
 */
using System.Linq;
using AddinExpress.MSO;
using Xunit;

namespace nortaLix.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_BuildsTheTabWithItsGroupsButtonsAndCustomMenus()
        {
            using (var host = new Host())
            {
                ADXRibbonTab tab = host.Tab;
                Assert.Equal("ValneTec", tab.Caption);
                Assert.Equal(10, tab.Controls.Count);
                // Cast throws if any tab control is not a group, so this also checks that all ten
                // are groups.
                var groups = tab.Controls.Cast<ADXRibbonGroup>().ToList();
                var macro = groups.First(g => g.Caption == "Macro Builder");
                var captions = macro.Controls.Select(c => c.Caption).ToList();
                Assert.Contains("Copy+Paste Builder", captions);
                var cells = (ADXRibbonMenu)macro.Controls.First(c => c.Caption == "Cells");
                Assert.True(cells.Controls.OfType<ADXRibbonButton>().Count() > 5);
                var sheets = (ADXRibbonMenu)macro.Controls.First(c => c.Caption == "Sheets");
                Assert.Contains(sheets.Controls, c => c is ADXRibbonMenu);
            }
        }
    }
}
