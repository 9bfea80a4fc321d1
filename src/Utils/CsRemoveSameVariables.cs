/*
 * Deletes from a VBA code string the declarations listed in a CompareVariables result.
 * RemoveSameVariables() applies each list in turn to the stored text, overwriting it after every
 * pass, and then lets StringUtils drop Dim lines left empty. The text is not reset, so a second
 * call works on the already reduced code.
 */
using System;
using System.Collections.Generic;

namespace nortaLix.Utils
{
    internal class CsRemoveSameVariables
    {
        private readonly CompareVariables compareVariables;
        string strCode;
        public CsRemoveSameVariables(CompareVariables compareVariables, string strCode)
        {
            this.compareVariables = compareVariables;
            this.strCode = strCode;
        }

        public string RemoveSameVariables()
        {
            strCode = RemoveSameVariables(compareVariables.SameVariablesOnGlobal);
            strCode = RemoveSameVariables(compareVariables.SameVariablesOnProc);
            strCode = RemoveSameVariables(compareVariables.SameVariablesOnTop);
            strCode = RemoveSameVariables(compareVariables.SameVariablesOnBottom);
            strCode = RemoveSameVariables(compareVariables.OnlySameNamedVariables);
            strCode = StringUtils.RemoveEmptyDimLines(strCode);
            return strCode;
        }

        private string RemoveSameVariables(List<CsVariable> lstVariable)
        {
            for(int i = 0; i < lstVariable.Count; i++)
            {
                var variable = lstVariable[i];
                string strName = variable.Name;
                string strType = variable.Type;
                // Matches 'Name', or 'Name As Type' with exactly one space on each side of As, as
                // a whole word. It matches only on lines that start with Dim, Public or Private,
                // and the lookbehind leaves the keyword in place. Escape keeps parentheses in
                // names such as 'b()' literal.
                string strPattern = @"(?m)(?<=^[ \t]*(?:Dim|Public|Private)[ \t].*)(?<!\w)" + System.Text.RegularExpressions.Regex.Escape(strName + (strType == "" ? "" : " As " + strType)) + @"(?!\w)";

                // The order matters: first remove the item with a leading ', ', then with a
                // trailing ',', then on its own. For example, removing b turns 'Dim a, b' into
                // 'Dim a', and removing a turns it into 'Dim  b'.
                strCode = System.Text.RegularExpressions.Regex.Replace(
                        strCode, ", " + strPattern, "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                strCode = System.Text.RegularExpressions.Regex.Replace(
                        strCode, strPattern + ",", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                strCode = System.Text.RegularExpressions.Regex.Replace(
                        strCode, strPattern, "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            return strCode;
        }
    }
}
