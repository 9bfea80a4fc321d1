/*
 * Checks the StringUtils text helpers, the variable extractor and the licence and crypto helpers
 * directly on strings. Only the range-list check needs a Host workbook.
 */
using System;
using nortaLix.Forms;
using nortaLix.Utils;
using Xunit;

namespace nortaLix.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// Some helpers emit CRLF, so results are normalised before being compared with "\n"
        /// strings.
        /// </summary>
        static string N(string code)
        {
            return code.Replace("\r\n", "\n");
        }

        [Fact]
        public void IndentCode_IndentsNestedBlocksAndSelectCase()
        {
            string code = string.Join("\n", "Sub Test()", "For Each ws In Worksheets", "If ws.Visible Then",
                "Select Case ws.Name", "Case \"A\"", "ws.Delete", "End Select", "End If", "Next ws", "End Sub");
            string expected = string.Join("\n", "Sub Test()", "    For Each ws In Worksheets", "        If ws.Visible Then",
                "            Select Case ws.Name", "                Case \"A\"", "                    ws.Delete",
                "            End Select", "        End If", "    Next ws", "End Sub");
            // Each block opener adds four spaces. Case lines sit one level inside Select, their
            // bodies one more, and End Select goes back to the Select level.
            Assert.Equal(expected, N(code.IndentCode(1, 4)));
            // Output lines are joined with Environment.NewLine, which is why this result is
            // compared without N.
            Assert.Equal("  x = 1" + Environment.NewLine + "  y = 2", "x = 1\ny = 2".IndentCode(3, 4));
        }

        [Fact]
        public void BlockDetection_SeesOpenersClosersAndContinuations()
        {
            bool sel;
            Assert.True(StringUtils.IsBlockStart("For i = 1 To 10", true, out sel));
            Assert.True(StringUtils.IsBlockStart("Select Case x", true, out sel));
            Assert.True(sel);
            // A single-line If closes on the same line, so it is not a block start.
            Assert.False(StringUtils.IsBlockStart("If x Then y = 1", true, out sel));
            Assert.True(StringUtils.IsBlockEnd("End If", true, out sel));
            Assert.True(StringUtils.IsContinuatedLine("MsgBox \"a\" & _"));
            // An underscore inside a string literal does not count as a line continuation.
            Assert.False(StringUtils.IsContinuatedLine("MsgBox \"a_\""));
            string proc;
            Assert.True(StringUtils.IsProcedureStart("Private Function F(a As Long) As Long", out proc));
            // Trailing empty and whitespace-only lines are dropped.
            Assert.Equal("x = 1", N("x = 1\n\n  \n".RemoveLastEmptyLines()));
        }

        [Fact]
        public void IdTokenParsers_MapMenuWordsToEnums()
        {
            Assert.Equal(Enum_Loops.Sheets, StringUtils.GetEnumLoopFromString("Sheet"));
            // Unknown words fall back to Cells here and to DoNothing for actions.
            Assert.Equal(Enum_Loops.Cells, StringUtils.GetEnumLoopFromString("unknown"));
            Assert.Equal(Enum_Actions_Cell.Highlight, StringUtils.GetEnumActionCellFromString("HighLight"));
            Assert.Equal(Enum_Actions_Cell.DoNothing, StringUtils.GetEnumActionCellFromString("fly"));
            Assert.Equal(Enum_Criteria_Item_Sheet.AllExceptActive, StringUtils.GetEnumCriteriaSheetFromString("exactive"));
            Assert.Equal(Enum_Criteria_Item_Sheet.SheetByName, StringUtils.GetEnumCriteriaSheetFromString("selectonce"));
        }

        /// <summary>
        /// Declarations in the text are removed when the outer procedure already has the name as a
        /// Dim or a parameter. In the first case i, fldr and the parameter ws go, while the line
        /// with the new names cell and subFldr stays. The trailing "" shows that the result ends
        /// with a line break.
        /// </summary>
        [Fact]
        public void VariableExtraction_RemovesDeclarationsTheProcedureAlreadyHas()
        {
            string proc = string.Join("\n", "Sub Main(ws As Worksheet)", "Dim i As Long, fldr As Object", "", "End Sub");
            string text = string.Join("\n", "Dim i As Long", "Dim cell As Range, subFldr As Object", "Dim ws As Worksheet", "Dim fldr As Object", "For i = 1 To 3", "Next i");
            var outside = new CsExtractVariable();
            outside.Extract(proc, 2);
            var inside = new CsExtractVariable();
            inside.Extract(text);
            CompareVariables compare = CsExtractVariable.CompareVariable(outside, inside);
            Assert.True(compare.CountOfSameVariables > 0);
            string result = N(new CsRemoveSameVariables(compare, text).RemoveSameVariables());
            Assert.Equal(string.Join("\n", "Dim cell As Range, subFldr As Object", "For i = 1 To 3", "Next i", ""), result);

            outside = new CsExtractVariable();
            // This time the outer declarations are untyped: n has no type and rng is a parameter
            // with no As clause. Both are still matched and removed.
            outside.Extract(string.Join("\n", "Function Total(rng) As Double", "Dim n", "", "End Function"), 2);
            text = string.Join("\n", "Dim n", "Dim rng As Range", "For n = 1 To 3", "Next n");
            inside = new CsExtractVariable();
            inside.Extract(text);
            compare = CsExtractVariable.CompareVariable(outside, inside);
            Assert.Equal(string.Join("\n", "For n = 1 To 3", "Next n", ""), N(new CsRemoveSameVariables(compare, text).RemoveSameVariables()));
        }

        [Fact]
        public void RangeChecks_TakeAreaAddressesAndBracedLists()
        {
            Assert.Equal((int)EnumCheckOutput.IsRangeObject, StringUtils.CheckOutput("Range(\"A1:B2\")"));
            using (Host host = new Host())
            {
                // The braced list comes back as its items with the quotes removed.
                Assert.Equal(new[] { "Q1", "Q2" }, StringUtils.GetListFromInitialValue("{\"Q1\", \"Q2\"}", host.App.ActiveWorkbook));
            }
        }

        [Fact]
        public void Licence_RefusesAMadeUpCode()
        {
            // A made-up key is refused and Activated stays false. Decrypt on input that is not
            // base64 reports failure through ok and returns text containing "Wrong Input".
            Assert.False(LicService.IsValidLicense("ABCD-EFGH-IJKL-MNOP"));
            Assert.False(LicService.Activated);
            bool ok;
            string text = CryptoTool.Decrypt("not base64!", out ok);
            Assert.False(ok);
            Assert.Contains("Wrong Input", text);
        }
    }
}
