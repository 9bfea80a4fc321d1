/*
 * Runs the add-in's AI table and formula generators against a local Python service and checks what
 * they write into the sheet, and tests the formula-shifting helper directly. xUnit builds a new
 * instance for each test, so every test starts its own service in the constructor, points the
 * add-in at it through the registry and kills it in Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using nortaLix.Forms;
using nortaLix.Utils;
using Xunit;
using static nortaLix.Tests.Reflect;

namespace nortaLix.Tests
{
    /// <summary>The task pane reaches the add-in through the last module created, so these run alone.</summary>
    [CollectionDefinition("AiService", DisableParallelization = true)]
    public class AiServiceCollection
    {
    }

    [Collection("AiService")]
    public class AiGeneratorTests : IDisposable
    {
        readonly Process service;

        public AiGeneratorTests()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binaries' folder toward the root until the script is found; if
            // no folder above holds it, GetDirectoryName reaches null and Path.Combine throws, so
            // the test fails here instead of looping.
            while (!File.Exists(Path.Combine(dir, "stubs/AiService/aiservice.py")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            service = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs/AiService/aiservice.py") + "\" 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine blocks until the service prints its first line, so the address is stored
            // before any test clicks Generate; the last space-separated word of that line is taken
            // as the address.
            RegEdit.SetValue(RegEdit.AI_URL, service.StandardOutput.ReadLine().Split(' ').Last());
        }

        public void Dispose()
        {
            service.Kill();
            service.Dispose();
        }

        static string Cell(Host host, string address)
        {
            // Convert.ToString turns the null Value of an empty cell into an empty string, which
            // the D9 check relies on.
            return Convert.ToString(host.Sheet.get_Range(address).Value);
        }

        [Fact]
        public void TableGenerator_InsertsTheTableAtTheSelectionWithFormulasShifted()
        {
            using (Host host = new Host())
            {
                host.Sheet.get_Range("D5").Select();
                FrmTableGenerator frm = host.Open<FrmTableGenerator>("button_aitbl_ribbon");
                Get<TextBox>(frm, "txtPrompt").Text = "Sales: Item, Qty, Price with a total";
                Get<Button>(frm, "btnGenerate").PerformClick();
                Assert.Equal(3, Get<DataGridView>(frm, "dgvTable").Rows.Count);
                Get<Button>(frm, "btnInsert").PerformClick();

                // With D5 selected, the header goes in row 5 and the three data rows in rows 6 to
                // 8, each Total formula shifted to its own row; an empty D9 shows nothing is
                // written past them.
                Assert.Equal("Item|Qty|Price|Total", string.Join("|", new[] { "D5", "E5", "F5", "G5" }.Select(a => Cell(host, a))));
                Assert.Equal("Item 1|2|3|=SUM(E6:F6)", string.Join("|", new[] { "D6", "E6", "F6", "G6" }.Select(a => Cell(host, a))));
                Assert.Equal("=SUM(E8:F8)", Cell(host, "G8"));
                Assert.Equal("", Cell(host, "D9"));
            }
        }

        [Fact]
        public void FormulaGenerator_WritesTheFormulaIntoTheActiveCell()
        {
            using (Host host = new Host())
            {
                host.Sheet.get_Range("C3").Select();
                host.Click("button_aifx_ribbon");
                Form pane = Application.OpenForms.Cast<Form>().Single(f => f.Text == "AI Formula Generator");
                Get<TextBox>(pane, "txtPrompt").Text = "the average of b2:b10";
                Get<Button>(pane, "btnGenerate").PerformClick();
                Assert.Equal("=AVERAGE(B2:B10)", Get<TextBox>(pane, "txtFormula").Text);
                Get<Button>(pane, "btnInsert").PerformClick();
                Assert.Equal("=AVERAGE(B2:B10)", Cell(host, "C3"));
            }
        }

        [Fact]
        public void OffsetFormula_ShiftsWholeReferencesButNotFunctionNames()
        {
            // Rows move by the first argument and columns by one less than the second: B2 with 4,
            // 4 becomes E6. A10 turning into B11 shows whole references are matched, A1+A2 giving
            // A2+A3 shows a shifted result is not shifted again, LOG10 stays a function name, and
            // text without a leading = is only trimmed.
            Assert.Equal("=E6*2", StringUtils.OffsetFormula("=B2*2", 4, 4));
            Assert.Equal("=B2+B11+B2", StringUtils.OffsetFormula("=A1+A10+A1", 1, 2));
            Assert.Equal("=A2+A3", StringUtils.OffsetFormula("=A1+A2", 1, 1));
            Assert.Equal("=LOG10(C4)*SUM(C4:D5)", StringUtils.OffsetFormula("=LOG10(A2)*SUM(A2:B3)", 2, 3));
            Assert.Equal("Qty B2", StringUtils.OffsetFormula(" Qty B2 ", 2, 2));
        }
    }
}
