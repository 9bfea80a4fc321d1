/*
 * Scans VBA source text for variable declarations and sorts them into four lists. Global holds
 * module-level declarations read from the code pane before its first procedure. Procedure holds
 * the parameters of a procedure header. Top and Bottom hold Dim, Public and Private declarations
 * at or above a given line and below it. Extract drives the scan, ExtractVarsFromLine selects
 * declaration lines and strips the keyword, and SplitVariables and ExtractVars split a declaration
 * into name and type pairs. CompareVariable matches one extractor's lists against another's Top
 * list. The lists are never cleared, so a second Extract call appends to the first call's results.
 */
using Microsoft.Vbe.Interop;
using System;
using System.Collections.Generic;
using System.Linq;

namespace nortaLix.Utils
{
    internal class CsExtractVariable
    {        
        /// <summary>
        /// Module-level declarations read from the code pane lines before the first procedure
        /// start.
        /// </summary>
        List<CsVariable> lstGlobalVariable;
        /// <summary>
        /// Parameters taken from a procedure header met during the Top pass.
        /// </summary>
        List<CsVariable> lstProcVariable;
        /// <summary>
        /// Declarations on lines up to and including nCurLine.
        /// </summary>
        List<CsVariable> lstTopVariable;
        /// <summary>
        /// Declarations on lines after nCurLine.
        /// </summary>
        List<CsVariable> lstBottomVariable;
        
        /// <summary>
        /// These getters return the live lists, not copies, so callers can change the extractor's
        /// contents.
        /// </summary>
        public List<CsVariable> GlobalVariables
        {
            get
            {
                return lstGlobalVariable;
            }
        }
        public List<CsVariable> ProcVariables
        {
            get
            {
                return lstProcVariable;
            }
        }
        public List<CsVariable> TopVariables
        {
            get
            {
                return lstTopVariable;
            }
        }
        
        public List<CsVariable> BottomVariables
        {
            get
            {
                return lstBottomVariable;
            }
        }

        /// <summary>
        /// All four lists start empty so that the Add calls in ExtractVars never meet null.
        /// </summary>
        public CsExtractVariable()
        {
            lstGlobalVariable = new List<CsVariable>();
            lstProcVariable = new List<CsVariable>();
            lstTopVariable = new List<CsVariable>();
            lstBottomVariable = new List<CsVariable>();
        }

        /// <summary>
        /// nCurLine is a zero-based index into the lines of strCode, and -1 puts every line in Top.
        /// Any exception returns false and leaves the lists partly filled.
        /// </summary>
        public bool Extract(string strCode, int nCurLine = -1, CodePane pane = null)
        {
            try
            {
                // CodeModule lines are 1-based. The scan stops at the first line StringUtils
                // treats as a procedure start, so only the declarations section counts as Global.
                if(pane != null)
                {
                    for(int i = 1; i<= pane.CodeModule.CountOfLines; i++ )
                    {
                        string strLine = pane.CodeModule.get_Lines(i, 1);
                        string strMode;
                        if (StringUtils.IsProcedureStart(strLine, out strMode))
                            break;

                        ExtractVarsFromLine(strLine, VarPos.Global);
                    }
                }
                string[] lines = StringUtils.GetLines(strCode);
                int nCountOfLines = lines.Length;
                // With -1, nCurLine becomes the line count, so the Top loop covers every line and
                // the Bottom loop runs zero times.
                if (nCurLine == -1)
                    nCurLine = nCountOfLines;

                for (int i = 0; i <= nCurLine && i < nCountOfLines; i++)
                {
                    string strLine = lines[i].Trim();
                    if (strLine == "")
                        continue;

                    ExtractVarsFromLine(strLine, VarPos.Top);
                }

                for (int i = nCurLine + 1; i < nCountOfLines; i++)
                {
                    string strLine = lines[i].Trim();
                    if (strLine == "")
                        continue;

                    ExtractVarsFromLine(strLine, VarPos.Bottom);
                }
            }
            catch
            {
                return false;
            }
            return true;      
        }

        /// <summary>
        /// Chooses which list ExtractVars appends to; Procedure is assigned only internally, for
        /// header parameters.
        /// </summary>
        private enum VarPos
        {
            Global,
            Procedure,
            Top,
            Bottom
        }
        
        private void ExtractVarsFromLine(string strLine, VarPos pos = VarPos.Top)
        {
            // The empty check must come first because Substring(0,1) would throw on an empty line.
            // A line starting with an apostrophe is a comment and is skipped.
            if (strLine == "")
                return;
            if (strLine.Substring(0,1) == "'")
                return;
            int nIndex;
            string strTrimmedLine = strLine.Trim();
            string strMode;
            // Procedure headers are parsed only in the Top pass, so headers in the Bottom or
            // Global passes add no parameters.
            if (pos == VarPos.Top && StringUtils.IsProcedureStart(strLine, out strMode))
            {
                // Keeps the text after the first '(' up to the closing parenthesis; empty '()'
                // pairs are allowed inside. For example, 'Sub F(a As Long, b() As String)' yields
                // 'a As Long, b() As String'.
                nIndex = strTrimmedLine.IndexOf("(");
                strTrimmedLine = strTrimmedLine.Substring(nIndex + 1);
                nIndex = System.Text.RegularExpressions.Regex.Match(strTrimmedLine, @"^(?:[^()]|\(\))*").Length;
                strTrimmedLine = strTrimmedLine.Substring(0, nIndex);
                // A header such as 'Sub F()' stops here, because SplitVariables needs a non-empty
                // string.
                if (strTrimmedLine == "")
                    return;
                ExtractVars(strTrimmedLine, VarPos.Procedure);
                return;
            }
            string strLower = strTrimmedLine.ToLower();
            // Matching is done on the lowercase copy so Dim in any case is found; the first 4
            // characters ('dim ') are then cut from the original-case text.
            if (strLower.StartsWith("dim "))
            {
                strTrimmedLine = strTrimmedLine.Substring(4);
                ExtractVars(strTrimmedLine, pos);
                return;
            }
            // Lines that start with none of Dim, Public or Private add nothing.
            bool bPublic = strLower.StartsWith("public ");
            bool bPrivate = strLower.StartsWith("private ");
            // Public and Private lines that declare a Sub, Function or Property are procedure
            // headers, not variables, and are skipped.
            if (bPublic|| bPrivate)
            {
                if (strLower.IndexOf(" sub ") != -1)
                    return;
                if (strLower.IndexOf(" function ") != -1)
                    return;
                if (strLower.IndexOf(" property ") != -1)
                    return;

                // 7 and 8 are the lengths of 'public ' and 'private '.
                if (bPublic)
                    strTrimmedLine = strTrimmedLine.Substring(7);
                if (bPrivate)
                    strTrimmedLine = strTrimmedLine.Substring(8);
                ExtractVars(strTrimmedLine, pos);
            }
               
        }

        /// <summary>
        /// Splits only on commas at parenthesis depth zero, so array bounds stay in one segment.
        /// For example, 'a(1, 2), b As Long' gives 'a(1, 2)' and ' b As Long'. The input must be
        /// non-empty, since the first Substring would throw. The last segment is added on the final
        /// character, so a trailing comma yields an empty last segment.
        /// </summary>
        private string[] SplitVariables(string strVars)
        {
            List<string> lst = new List<string>();
            string strSegment = "";
            int nPos = 0;
            int nMax = strVars.Length;
            int nLevel = 0;
            while (true)
            {
                string strCh = strVars.Substring(nPos, 1);
                if (strCh == "(")
                {
                    strSegment += strCh;
                    nLevel += 1;                   
                }
                else if (strCh == ")")
                {
                    strSegment += strCh;
                    nLevel--;
                }
                else
                {
                    if (nLevel == 0 && strCh == ",")
                    {
                        lst.Add(strSegment);
                        strSegment = "";
                    }
                    else
                        strSegment += strCh;
                }
                if (nPos == nMax - 1)
                {
                    lst.Add(strSegment);
                    break;
                }
                nPos++;
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Each trimmed segment is cut at its first ' as ', found case-insensitively. The name is
        /// the text before it and the type is the trimmed text after 'as '. For example, 'b() As
        /// String' gives name 'b()' and type 'String', and 'c As New Collection' gives type 'New
        /// Collection'. A segment with no ' as ' gets an empty type.
        /// </summary>
        private void ExtractVars(string strCode, VarPos pos)
        {
            string[] arrVar = SplitVariables(strCode);
            string strName, strType;
            foreach (string strVar in arrVar)
            {                                              
                string strTrimmed = strVar.Trim();
                
                int nIndex = strTrimmed.ToLower().IndexOf(" as ");
                if (nIndex == -1)
                {
                    strName = strTrimmed;
                    strType = "";
                }
                else
                {
                    strName = strTrimmed.Substring(0, nIndex);
                    strTrimmed = strTrimmed.Substring(nIndex);
                    nIndex = strTrimmed.ToLower().IndexOf("as ");
                    strType = strTrimmed.Substring(nIndex + 3).Trim();
                }
                CsVariable variable = new CsVariable(strName,strType);               

                // Bottom is the fallback branch, so any position not named here lands in the
                // Bottom list.
                if(pos == VarPos.Procedure)
                    lstProcVariable.Add(variable);
                else if(pos == VarPos.Top)
                    lstTopVariable.Add(variable);
                else if(pos == VarPos.Global)
                    lstGlobalVariable.Add(variable);
                else 
                    lstBottomVariable.Add(variable);
            }
        }

        /// <summary>
        /// Compares procVariable's four lists against codeVariable's Top list by name, ignoring
        /// case. Global and Proc matches go to SameVariablesOnProc whatever their type. Top and
        /// Bottom matches go to SameVariablesOnTop when the types also match, and to
        /// OnlySameNamedVariables otherwise. Copies of codeVariable's entries are stored, one for
        /// each matching pair, so a name found twice is added twice. This method never fills
        /// SameVariablesOnGlobal or SameVariablesOnBottom.
        /// </summary>
        static public CompareVariables CompareVariable(CsExtractVariable procVariable, CsExtractVariable codeVariable)
        {
            CompareVariables ret = new CompareVariables();
            for(int i = 0; i < procVariable.lstGlobalVariable.Count; i++)
            {
                for (int j = 0; j < codeVariable.lstTopVariable.Count; j++)
                {
                    var varProc = procVariable.lstGlobalVariable[i];
                    var varTop = codeVariable.lstTopVariable[j];
                    if (varProc.Name.Equals(varTop.Name, StringComparison.OrdinalIgnoreCase))
                        ret.AddSameVariableOnProc(new CsVariable(varTop));
                }
            }
            for (int i = 0; i < procVariable.lstProcVariable.Count; i++)
            {
                for (int j = 0; j < codeVariable.lstTopVariable.Count; j++)
                {
                    var varProc = procVariable.lstProcVariable[i];
                    var varTop = codeVariable.lstTopVariable[j];
                    if (varProc.Name.Equals(varTop.Name, StringComparison.OrdinalIgnoreCase))
                        ret.AddSameVariableOnProc(new CsVariable(varTop));
                }
            }
            // Type is compared only here and in the Bottom loop; ExtractVars always sets it, to an
            // empty string when there is no As clause.
            for (int i = 0; i < procVariable.lstTopVariable.Count; i++)
            {
                for (int j = 0; j < codeVariable.lstTopVariable.Count; j++)
                {
                    var varProc = procVariable.lstTopVariable[i];
                    var varTop = codeVariable.lstTopVariable[j];
                    if (varProc.Name.Equals(varTop.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        if (varProc.Type.Equals(varTop.Type, StringComparison.OrdinalIgnoreCase))
                        {
                            ret.AddSameVariableOnTop(new CsVariable(varTop));
                        }
                        else
                            ret.AddOnlySameNamedVariable(new CsVariable(varTop));
                    }
                }
            }
            for (int i = 0; i < procVariable.lstBottomVariable.Count; i++)
            {
                for (int j = 0; j < codeVariable.lstTopVariable.Count; j++)
                {
                    var varProc = procVariable.lstBottomVariable[i];
                    var varTop = codeVariable.lstTopVariable[j];
                    if (varProc.Name.Equals(varTop.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        if (varProc.Type.Equals(varTop.Type, StringComparison.OrdinalIgnoreCase))
                        {
                            ret.AddSameVariableOnTop(new CsVariable(varTop));
                        }
                        else
                            ret.AddOnlySameNamedVariable(new CsVariable(varTop));
                    }
                }
            }
            return ret;
        }

    }
}
