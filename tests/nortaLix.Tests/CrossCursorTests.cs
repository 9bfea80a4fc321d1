/*
 * Checks that the cross cursor bands frame the selected cell, or its merged area, inside the Excel
 * window, and that its settings come back after a save and load. The two helpers snapshot the four
 * stored settings and write them back, so each test can leave storage as it found it.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using nortaLix.Forms;
using nortaLix.Utils;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.Tests
{
    public class CrossCursorTests
    {
        static object[] SavedSettings()
        {
            CrossSetting.Load();
            return new object[] { CrossSetting.cursor, CrossSetting.color, CrossSetting.bPositionVisible, CrossSetting.transparency };
        }

        static void SaveSettings(object[] s)
        {
            CrossSetting.cursor = (CrossCursor)s[0];
            CrossSetting.color = (Color)s[1];
            CrossSetting.bPositionVisible = (bool)s[2];
            CrossSetting.transparency = (int)s[3];
            CrossSetting.Save();
        }

        static Rectangle Bounds<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single().Bounds;
        }

        [Fact]
        public void CrossCursor_SelectionChange_PutsTheBandsAroundTheCellAndItsMergedArea()
        {
            object[] saved = SavedSettings();
            // Saved too, as other tests' hosts load the settings at start-up.
            SaveSettings(new object[] { CrossCursor.Both, Color.Lime, true, 50 });
            using (var host = new Host())
            using (var excel = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 900, 700) })
            {
                // A 900 by 700 form at the screen origin is shown and its handle given as the
                // application's Hwnd, so the lower and right bands reach to this form's edges.
                excel.Show();
                host.App.Hwnd = (int)excel.Handle;
                ADXRibbonCustomControl toggle = host.Ribbon("button_crosscursor_builder");
                toggle.PerformClick(true);
                var sheet = host.Sheet;

                // C4 lies 96 pt right and 45 pt down, 48 x 15 pt: 128, 60, 64 x 20 pixels.
                ((Excel.Range)sheet.Cells[4, 3]).Select();
                // The bands frame the cell: above it from 0 to 60, below it from 80 down, left of
                // it up to 128 and right of it from 192; the position box ends 13 px right of the
                // cell and 13 px above it, at 205 and 47.
                Assert.Equal(new Rectangle(128, 0, 64, 60), Bounds<FrmCrossVL>());
                Assert.Equal(new Rectangle(128, 80, 64, excel.Bounds.Bottom - 80), Bounds<FrmCrossVR>());
                Assert.Equal(new Rectangle(0, 60, 128, 20), Bounds<FrmCrossHL>());
                Assert.Equal(new Rectangle(192, 60, excel.Bounds.Right - 192, 20), Bounds<FrmCrossHR>());
                Assert.Equal(new Point(205, 47), new Point(Bounds<FrmCrossPos>().Left, Bounds<FrmCrossPos>().Bottom));

                sheet.Range["B7", "D8"].Merge();
                ((Excel.Range)sheet.Cells[7, 2]).Select();
                // Selecting B7 of the merged B7:D8 frames the whole area: column B starts at 64,
                // columns B to D are 192 wide, six rows above give 120 and its two rows 40 of
                // height.
                Assert.Equal(new Rectangle(64, 0, 192, 120), Bounds<FrmCrossVL>());
                Assert.Equal(new Rectangle(0, 120, 64, 40), Bounds<FrmCrossHL>());

                toggle.PerformClick(false);
                Assert.Empty(Application.OpenForms.OfType<FrmCrossVL>());
            }
            SaveSettings(saved);
        }

        [Fact]
        public void CrossSetting_Save_IsWhatLoadGivesBack()
        {
            object[] saved = SavedSettings();
            try
            {
                SaveSettings(new object[] { CrossCursor.Row, Color.Red, false, 35 });
                // Reset before Load makes the values come back from storage rather than from
                // memory.
                CrossSetting.Reset();
                CrossSetting.Load();
                Assert.Equal(CrossCursor.Row, CrossSetting.cursor);
                // Compared by ARGB because a loaded color need not equal the named Color.Red,
                // whose equality also looks at the known-color name.
                Assert.Equal(Color.Red.ToArgb(), CrossSetting.color.ToArgb());
                Assert.False(CrossSetting.bPositionVisible);
                Assert.Equal(35, CrossSetting.transparency);
            }
            finally
            {
                SaveSettings(saved);
            }
        }
    }
}
