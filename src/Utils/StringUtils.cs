/*
 * Holds static string helpers for code that builds, cleans and reformats VBA source text and works
 * with Excel addresses, cell ranges, local folders and option keywords. The indentation path
 * starts at IndentCode. It splits text with GetLines and, for each trimmed line, asks
 * IsProcedureStart, IsProcedureEnd and IsBlockEnd whether to reset or lower the depth before
 * writing the line, then asks IsBlockStart whether to deepen the lines that follow.
 * GetCommentPosition serves both the block tests and the comment-alignment helper. The cell and
 * range checks build on the ASCII character tests IsCharNumber and IsCharEnglish, while
 * CheckOutput and OffsetFormula work with regular expressions. The class has no fields, so calls
 * share no state; only the folder helpers touch the disk and only the list helper reads a live
 * workbook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using nortaLix.Forms;
using nortaLix.Properties;
using System.IO;

namespace nortaLix.Utils
{
    /// <summary>
    /// Stateless holder of helpers; the extension methods among them (PutQuote, AddCode,
    /// RemoveLastEmptyLines, IndentCode, SplitCell, IsCell) can be called on any string wherever
    /// this namespace is imported.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// Wraps the text in double quotes. The empty-string branch returns the same two quote
        /// characters the general path would build, and a null argument also ends up as two quotes,
        /// because C# string concatenation treats null as empty.
        /// </summary>
        public static string PutQuote(this string value)
        {
            if(value == "")
            {
                return "\"\"";
            }
            value = "\"" + value + "\"";
            return value;
        }
        /// <summary>
        /// Appends one Environment.NewLine per count by repeated concatenation, so LineSpace(2)
        /// gives two line breaks, and zero or a negative count gives an empty string.
        /// </summary>
        public static string LineSpace(int count = 1)
        {
            string str = "";
            while (count > 0)
            {
                str = str + Environment.NewLine;
                count--;
            }

            return str;
        }
        /// <summary>
        /// Builds count spaces the same way; the default of 4 is the indent width that AddCode also
        /// uses, and a count of zero or less gives an empty string.
        /// </summary>
        public static string Space(int count = 4)
        {
            string str = "";
            while (count > 0)
            {
                str += " ";
                count--;
            }

            return str;
        }

        /// <summary>
        /// Puts spacecount spaces between code1 and code2 and then adds linespace line breaks, so
        /// with the defaults "a".AddCode("b") gives "a    b" followed by one newline. The spaces go
        /// between the two pieces, not before code1.
        /// </summary>
        public static string AddCode(this string code1, string code2, int spacecount = 4, int linespace = 1)
        {
            return code1 + Space(spacecount) + code2 + LineSpace(linespace);
        }

        /// <summary>
        /// Because "\r\n" is one of the separators, a CRLF pair counts as a single break, while a
        /// lone "\r" is not a break and stays in the text. Empty entries are kept, so input that
        /// ends in a newline yields a final empty string, and empty input yields one empty line.
        /// </summary>
        public static string[] GetLines(string value)//줄 단위로 나누기
        {
            return value.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
        }

        /// <summary>
        ///  줄 단위로 나누고 마지막 부분의 빈 줄 제거
        ///  formula에서 주로 사용
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string[] GetLinesWithoutTrailingEmptyLines(string value)
        {
            // Only LF is a separator here, so with CRLF input each line except the last keeps its
            // "\r"; the Trim test below still treats a line holding only "\r" as blank.
            List<string> listResult = new List<string>(value.Split(new[] { "\n" }, StringSplitOptions.None));
            // Removes entries from the end while the last one is blank after trimming, so blank
            // lines in the middle survive and all-blank input gives an empty array. Example:
            // "a\n\n b\n \n" splits into a, "", " b", " ", "" and returns a, "", " b".
            while (listResult.Count > 0 && listResult[listResult.Count - 1].Trim() == "")
            {
                listResult.RemoveAt(listResult.Count - 1);
            }
            return listResult.ToArray();
        }

        /// <summary>
        ///  어떤 줄이 블록시작 줄인가를 식별(block:for, while, sub, function...)
        /// </summary>
        public static bool IsBlockStart(string strLine, bool bAutoIndentOfAllLines, out bool bSelectCase)
        {
            // Trims first so the first word can be cut at the first space. bSelectCase is raised
            // only for a line that starts with Select; IndentCode keeps it for the next line so
            // that the first Case after Select is not outdented.
            strLine = strLine.Trim();

            bSelectCase = false;

            bool bResult = false;
            // With no space the whole line is the first word, so "For i = 1 To 3" gives "For" and
            // "Next" gives "Next".
            int nPos = strLine.IndexOf(" ");
            if (nPos < 0)
            {
                nPos = strLine.Length;
            }
            string strWord = strLine.Substring(0, nPos);
            switch (strWord)
            {
                // A Do line opens a block unless its last five characters, lower-cased, are "
                // loop", which marks a one-line Do ... Loop. Math.Max clamps the start index at 0
                // for a line shorter than five characters.
                case "Do":
                    bResult = true;
                    strWord = strLine.Trim();
                    strWord = strWord.Substring(Math.Max(strWord.Length - 5, 0)).ToLower();
                    if (strWord == " loop")
                    {
                        bResult = false;
                    }
                    return bResult;
                // While gets the same last-five-characters " loop" test as Do.
                case "While":
                    bResult = true;
                    strWord = strLine.Trim();
                    strWord = strWord.Substring(strWord.Length - 5, 5).ToLower();
                    if (strWord == " loop")
                    {
                        bResult = false;
                    }
                    return bResult;
                // These first words open a block whatever follows. Case and Else are also block
                // ends in IsBlockEnd, so IndentCode first outdents such a line and then indents
                // again, leaving its body one level deeper than the Case or Else line itself.
                case "For":
                case "With":
                case "Case":
                case "Else":
                case "Else:":
                case "#Else":
                case "#Else:":
                case "Sub":
                case "Function":
                case "Property":
                case "Enum":
                case "Type":
                    bResult = true;
                    return bResult;
                // Select opens a block and raises bSelectCase; IndentCode relies on that flag so
                // the first Case line stays at the level Select opened.
                case "Select":
                    bResult = true;
                    bSelectCase = true;
                    return bResult;
                case "If":
                case "#If":
                case "ElseIf":
                case "#ElseIf":
                    // A line with no comment opens a block only when " Then" is its very last
                    // text; single-line Ifs with a statement after Then do not.
                    nPos = GetCommentPosition(strLine);
                    if (nPos == -1)
                    {
                        // Example: "If a Then" has " Then" at index 4, and 4 + 5 = 9 equals its
                        // length, so it opens a block; "If a Then b" is 11 characters long and
                        // does not.
                        bResult = strLine.Length == (strLine.IndexOf(" Then") + 5);
                        return bResult;
                    }
                    // With a trailing comment, the text is cut at nPos - 1, dropping the character
                    // before the quote mark, and then trimmed before the same " Then" tail test.
                    // Example: "If x Then ' note" has its quote at 10, the cut keeps "If x Then",
                    // and the line opens a block.
                    strWord = strLine.Substring(0, nPos - 1).Trim();
                    bResult = strWord.Length == (strWord.IndexOf(" Then") + 5);
                    return bResult;
                // For a line led by a modifier, the word after the modifier, or after Static when
                // present, decides: Property, Enum and Type always open a block, while Sub and
                // Function do only when bAutoIndentOfAllLines is true.
                case "Private":
                case "Public":
                case "Friend":
                    // nPos + 7 lands on the space that ends " Static ", so the next word starts
                    // right after it. Example: in "Public Static Sub X()", " Static " is at 6, the
                    // following space is at 13 and the next space at 17, so the word is "Sub".
                    nPos = strLine.IndexOf(" Static ");
                    if (nPos != -1)
                    {
                        nPos = strLine.IndexOf(" ", nPos + 7);
                    }
                    else
                    {
                        nPos = strLine.IndexOf(" ");
                    }

                    int nPos1 = strLine.IndexOf(" ", nPos + 1);
                    // A modifier line with only two words, such as "Private x", has no third space
                    // and does not open a block.
                    if (nPos1 == -1)
                    {
                        return bResult;
                    }
                    strWord = strLine.Substring(nPos + 1, nPos1 - nPos - 1);
                    switch (strWord)
                    {
                        case "Sub":
                        case "Function":
                            bResult = bAutoIndentOfAllLines;
                            break;
                        case "Property":
                        case "Enum":
                        case "Type":
                            bResult = true;
                            break;
                    }
                    return bResult;
            }
            // Any other first word opens a block only when the last word, after a trailing comment
            // is dropped, is Then.
            nPos = GetCommentPosition(strLine);//주석 없애기
            if (nPos != -1)
            {
                strLine = strLine.Substring(0, nPos).Trim();
            }
            // When no space is left, strWord still holds the first word, which is then the whole
            // line, so a line consisting only of "Then" also counts.
            nPos = strLine.LastIndexOf(" ");
            if (nPos != -1)
            {
                strWord = strLine.Substring(nPos + 1);
            }
            if (strWord == "Then")
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        ///  어떤 줄이 블록끝 줄인가를 식별(block:next, end...)
        /// </summary>
        public static bool IsBlockEnd(string strLine, bool bAutoIndentOfAllLines, out bool bEndSelect)
        {
            // bEndSelect starts false on every call, so a stale value from an earlier line never
            // leaks into IndentCode.
            strLine = strLine.Trim();
            bEndSelect = false;
            bool bResult = false;
            // End If and #End If are compared as whole trimmed lines before the first-word split,
            // because the split would reduce "#End If" to "#End", which no case lists.
            if (strLine == "End If" || strLine == "#End If")
            {
                bEndSelect = false;
                return true;
            }
            int nPos = strLine.IndexOf(" ");
            if (nPos == -1)
            {
                nPos = strLine.Length;
            }
            string strWord = strLine.Substring(0, nPos);
            // Next, Loop, Wend and the Case, Else and ElseIf family each close one level. For
            // Case, Else and ElseIf, IsBlockStart then reopens a level, which places those lines
            // one level out from the statements they govern.
            switch (strWord)
            {
                case "Next":
                case "Loop":
                case "Wend":
                case "Case":
                case "Else":
                case "#Else":
                case "Else:":
                case "#Else:":
                case "ElseIf":
                case "#ElseIf":
                case "End If":
                case "#End If":
                    bResult = true;
                    break;
                case "End Select":
                    bResult = true;
                    bEndSelect = true;
                    break;
                // A bare three-character End line is not a block end, while any longer End line
                // is. One that starts with "End Select" (checked by length 10) also raises
                // bEndSelect, so IndentCode removes both the level Select opened and the one the
                // last Case added.
                case "End":
                    bResult = strLine.Length > 3;
                    if (strLine.Length > 9 && strLine.Substring(0, 10) == "End Select")
                    {
                        bEndSelect = true;
                    }
                    break;
            }
            return bResult;
        }

        /// <summary>
        /// 프로시저블록 시작인가?
        /// </summary>
        public static bool IsProcedureStart(string strLine, out string procType)
        {
            // Unlike the block tests this method does not trim, so a line with leading spaces has
            // an empty first word and never matches; IndentCode passes lines that are already
            // trimmed.
            bool bResult = false;
            procType = "";
            int nPos = strLine.IndexOf(" ");
            if (nPos < 0)
            {
                nPos = strLine.Length;
            }
            string strWord = strLine.Substring(0, nPos);
            switch (strWord)
            {
                // A line led directly by one of these keywords reports that keyword as procType.
                case "Sub":
                case "Function":
                case "Property":
                case "Enum":
                case "Type":
                    procType = strWord;
                    return true;
                // After a modifier, the same Static-aware scan as IsBlockStart finds the keyword;
                // here Sub and Function count whatever the auto-indent setting.
                case "Private":
                case "Public":
                case "Friend":
                    nPos = strLine.IndexOf(" Static ");
                    if (nPos != -1)
                    {
                        nPos = strLine.IndexOf(" ", nPos + 7);
                    }
                    else
                    {
                        nPos = strLine.IndexOf(" ");
                    }

                    int nPos1 = strLine.IndexOf(" ", nPos + 1);
                    // If the keyword is the last word, as in "Public Sub", there is no following
                    // space and the line is not a procedure start.
                    if (nPos1 != -1)
                    {
                        strWord = strLine.Substring(nPos + 1, nPos1 - nPos - 1);
                        switch (strWord)
                        {
                            case "Sub":
                            case "Function":
                            case "Property":
                            case "Enum":
                            case "Type":
                                procType = strWord;
                                return true;
                        }
                    }

                    break;
            }
            return bResult;
        }

        /// <summary>
        /// 프로시저블록 마지막 줄인가?
        /// </summary>
        public static bool IsProcedureEnd(string strLine, out string procType)
        {
            // Matches only when the first word is End and the whole remainder is exactly one of
            // the five keywords, so "End Sub" matches while "End Sub ' done" and "End If" do not;
            // procType receives that keyword.
            bool bResult = false;
            procType = "";
            int nPos = strLine.IndexOf(" ");
            if (nPos == -1)
            {
                nPos = strLine.Length;
            }
            string strWord = strLine.Substring(0, nPos);
            if (strWord == "End")
            {
                // For a bare "End" the space search returns -1, so the remainder is the whole line
                // "End", which no case matches.
                nPos = strLine.IndexOf(" ");
                string strEnd = strLine.Substring(nPos + 1);
                switch (strEnd)
                {
                    case "Sub":
                    case "Function":
                    case "Property":
                    case "Enum":
                    case "Type":
                        procType = strEnd;
                        bResult = true;
                        break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 주석의 시작 위치는.....
        /// </summary>
        public static int GetCommentPosition(string strLine)
        {
            // Counts the double quotes seen so far; an even count means the scan is outside a
            // string literal, and only there does a single quote start a comment. A doubled quote
            // inside a literal adds two and keeps the parity right. Example: in Debug.Print "it's"
            // ' x the quote inside the literal is skipped and the index of the quote before x is
            // returned.
            int nCtrlNum = 0;

            //문자열에 '(따옴표) 문자가 있는 경우는 주석처리 안됨(문자상수)
            for (int i = 0; i < strLine.Length; i++)
            {
                string chkWord = strLine.Substring(i, 1);
                if (chkWord == "\"")
                {
                    nCtrlNum++;
                }
                if (nCtrlNum % 2 == 0)
                {
                    if (chkWord == "'")
                    {
                        return i;
                    }
                }
            }
            // -1 means the line has no comment; IsCommentLine, IsBlockStart and
            // GetLineOfCommentAdjust all test for that value.
            return -1;
        }

        /// <summary>
        ///  주석줄인가?
        /// </summary>
        public static bool IsCommentLine(string strLine)
        {
            // True for any comment outside a string, including one that trails code, not only for
            // a line that is entirely comment.
            if (GetCommentPosition(strLine) == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  줄 끝까지 주석인가?
        /// </summary>
        public static bool IsEndOfLineComment(string strLine)
        {
            // After trimming, a single quote at index 0, which is a whole-line comment, gives
            // false, and any later one gives true. String literals are not skipped here. Example:
            // "x = 1 ' set" gives true and "' note" gives false.
            strLine = strLine.Trim();
            int nPos = strLine.IndexOf("'");
            if (nPos != 0 && nPos > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  공백줄인가?
        /// </summary>
        public static bool IsEmptyLine(string strLine)
        {
            // A line holding only whitespace counts as empty.
            strLine = strLine.Trim();
            if (strLine == "")
            {
                return true;
            }
            return false;
        }

        public static bool IsDimLine(string strLine)
        {
            // Looks for " as " anywhere in the lower-cased line, so any line with a typed name
            // qualifies, including a header such as "Function f(x As Long)"; the line does not
            // have to start with Dim.
            strLine = strLine.Trim().ToLower();
            if (strLine.IndexOf(" as ") != -1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 연속문이 있는 줄인가, " _" 로 끝나는 줄인가?
        /// </summary>
        public static bool IsContinuatedLine(string strLine)
        {
            // The underscore must follow a space and the trimmed line must be longer than two
            // characters. Example: "x = a + _" gives true and "a_" gives false.
            strLine = strLine.Trim();
            if (strLine.Length > 2 && strLine.Substring(strLine.Length - 2, 2) == " _")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///  " _"로 끝나는 줄의 바로 다음줄은 들여쓰기 위치가 달라진다. 연속문인 줄의 위치를 기준으로 한칸 밀기 때문이다.
        ///  예)(Set 문은 밀지 않고 다른 것(대입문(=)등)은 밀기) call f1("aa" _
        ///              "bb")
        /// </summary>
        public static int GetContinuatedStartCol(string strLine)
        {
            // Returns an index in the trimmed line: one past the first space, or, when that space
            // is followed by "=", three past it, which is where the right-hand side starts.
            // Example: "x = f(a, _" gives 4, the index of f, and "Call f1("aa" _" gives 5, the
            // index of f1.
            strLine = strLine.Trim();
            int nSpacePos = strLine.IndexOf(" ");
            if (strLine.Substring(nSpacePos + 1, 1) == "=")
            {
                return nSpacePos + 3;
            }
            return nSpacePos + 1;
        }

        public static int GetOperatorOffset(string strLine)
        {
            // Returns 2, the width of an operator and its space, when the trimmed line starts with
            // "& ", "+ ", "* " or "/ ", and 0 otherwise, including for lines shorter than two
            // characters.
            strLine = strLine.Trim();
            if (strLine.Length > 1)
            {
                string strFirst = strLine.Substring(0, 2);
                if (strFirst == "& " || strFirst == "+ " || strFirst == "* " || strFirst == "/ ")
                {
                    return 2;
                }
            }
            return 0;
        }

        /// <summary>
        /// Pads spaces before the As keyword so it starts at a shared column. The search runs on a
        /// lower-cased copy while the slicing uses the original text. nAsPos is moved from the
        /// space to the "A", and the padding is nAlignDimsLength minus indent minus that index.
        /// Example: "Dim i As Long" with indent 4 and nAlignDimsLength 14 has " as " at 5, nAsPos 6
        /// and nAdd 4, giving "Dim i" followed by five spaces and "As Long". A line without " as ",
        /// or one already at the column, comes back unchanged.
        /// </summary>
        public static string GetLineOfAlignDim(string strLine, int indent, int nAlignDimsLength)
        {
            int nAsPos = strLine.ToLower().IndexOf(" as ");
            if (nAsPos == -1)
            {
                return strLine;
            }
            nAsPos++;
            int nAdd = nAlignDimsLength - indent - nAsPos;
            if (nAdd <= 0)
            {
                return strLine;
            }
            string strValue = strLine.Substring(0, nAsPos);
            string strAdd = strLine.Substring(nAsPos);
            return strValue + string.Concat(Enumerable.Repeat(" ", nAdd)) + strAdd;
        }

        /// <summary>
        /// Splits the line at the first comment outside a string, trims the code part and rejoins
        /// code and comment with a gap chosen by style. A line without a comment comes back
        /// untouched. A whole-line comment has an empty code part, so the result starts with the
        /// gap spaces.
        /// </summary>
        public static string GetLineOfCommentAdjust(string strLine, int indent, int style, int aligncolumn)
        {
            int nCommentPos = GetCommentPosition(strLine);
            if (nCommentPos == -1)
            {
                return strLine;
            }
            string strCode = strLine.Substring(0, nCommentPos).Trim();
            string strComment = strLine.Substring(nCommentPos);
            // Style 0 gives one space, 1 gives six, 2 gives eight, 3 aligns to a column, and any
            // other value keeps this default of two.
            int nAlignOffset = 2;
            if (style == 0)
            {
                nAlignOffset = 1;
            }
            else if (style == 1)
            {
                nAlignOffset = 6;
            }
            else if (style == 2)
            {
                nAlignOffset = 8;
            }
            else if (style == 3)
            {
                // Style 3 measures the code from the indent. Example: indent 4 and code "x = 1" (5
                // characters) give 9, so aligncolumn 20 leaves 11 spaces; code that already
                // reaches the column gets a single space.
                int nCodeLength = indent + strCode.Length;
                if (nCodeLength >= aligncolumn)
                {
                    nAlignOffset = 1;
                }
                else
                {
                    nAlignOffset = aligncolumn - nCodeLength;
                }
            }
            return strCode.Trim() + Space(nAlignOffset) + strComment.Trim();
        }

        /// <summary>
        /// Uses double parsing with its default style and the current culture, so signs, decimals,
        /// exponents, thousands separators and surrounding spaces are all accepted, for example "
        /// -1e3 ".
        /// </summary>
        public static bool IsNumeric(string value)
        {
            double d;
            if (Double.TryParse(value, out d))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// GoTo문 문자열에서 GoTo 이후에 표시되는 프로시저의 라벨 문자열을 추출
        /// </summary>
        /// <param name="strLine"></param>
        public static string ExtractGoToLabel(string strLine)
        {
            // Returns the text after the first "GoTo " in the trimmed line, minus one trailing
            // colon, or an empty string when "GoTo " is absent. Example: "On Error GoTo ErrH"
            // gives "ErrH".
            string strLabel = "";
            string strLineTrim = strLine.Trim();
            int nGoToPos = strLineTrim.IndexOf("GoTo ");
            if (nGoToPos == -1)
            {
                return strLabel;
            }
            strLabel = strLineTrim.Substring(nGoToPos + 5);
            if (strLabel.Substring(strLabel.Length - 1) == ":")
            {
                strLabel = strLabel.Substring(0, strLabel.Length - 1);
            }
            return strLabel;
        }

        /// <summary>
        /// 라벨문자열이 있는 줄에서 라벨이 아닌 주석라인인 경우, 라벨을 포함한 라인인 경우를 판단하여 라벨문자열을
        /// 추출하는 메소드
        /// </summary>
        /// <param name="strLine"></param>
        /// <returns></returns>
        public static string ExtractLabel(string strLine)
        {
            // Takes the text before the first colon of the trimmed line and keeps it only if
            // IsLabelString accepts it. Example: "ErrH: x = 1" gives "ErrH", while "x = a: y = b"
            // gives "" because "x = a" holds spaces.
            string strLabel = "";
            string strLineTrim = strLine.Trim();
            int nPos = strLineTrim.IndexOf(":");
            if (nPos == -1)
            {
                return strLabel;
            }
            strLabel = strLineTrim.Substring(0, nPos);
            if (!IsLabelString(strLabel))
            {
                return "";
            }
            return strLabel;
        }

        /// <summary>
        /// 들여쓰기 붙임에 사용되는 라벨에 해당하는 문자열인지 판단하는 메소드
        /// </summary>
        /// <param name="strLabel"></param>
        /// <returns></returns>
        public static bool IsLabelString(string strLabel)
        {
            // A numeric label must round-trip through int, so "10" and "-5" pass while "010",
            // "+5", " 10" and "1.5" fail.
            if (IsNumeric(strLabel))
            {
                return int.TryParse(strLabel, out int nLabel) && nLabel.ToString() == strLabel;
            }
            // Otherwise the whole text must equal the first match of this pattern, which starts
            // with a word character, so a name containing a space or a dot fails.
            var re = new Regex(@"\w([a-zA-z0-9]*)?", RegexOptions.IgnoreCase);

            bool bIsLabel = re.Match(strLabel).Value == strLabel; 
            // A name that matched but starts with a digit is kept only if it parses fully as an
            // int; "1abc" matches the pattern but fails here.
            if (bIsLabel && IsNumeric(strLabel.Substring(0, 1)))
            {
                int nValue;
                if (int.TryParse(strLabel, out nValue))
                {
                    bIsLabel = nValue.ToString() == strLabel;
                }
                else
                {
                    bIsLabel = false;
                }
            }

            return bIsLabel;
        }

        /// <summary>
        /// 코드 끝부분의 빈 라인을 삭제하는 메소드
        /// </summary>
        /// <param name="strCode"></param>
        /// <returns></returns>
        public static string RemoveLastEmptyLines(this string strCode)
        {
            // Walks the lines from the end, skips blank ones until the first non-blank line, and
            // then prepends that line and every earlier one. Trailing blank lines are dropped,
            // leading and inner ones stay, and the kept lines are rejoined with
            // Environment.NewLine whatever breaks the input used. Input with no non-blank line
            // gives an empty string.
            string strResult = "";
            string[] arrLine = GetLines(strCode);
            bool bFindBlank = false;
            for (int i = arrLine.Length - 1; i >= 0; i--)
            {
                string strLine = arrLine[i];
                if (!bFindBlank && strLine.Trim() != "")
                {
                    bFindBlank = true;
                }
                if (bFindBlank)
                {
                    if (strResult == "")
                    {
                        strResult = strLine;
                    }
                    else
                    {
                        strResult = strLine + Environment.NewLine + strResult;
                    }
                }
            }

            return strResult;
        }

        public static string RemoveLineBreaks(string value)
        {
            // Deletes CR and LF characters instead of replacing them, so "a\r\nb" becomes "ab"
            // with nothing between the parts.
            value = value.Replace("\r", "");
            value = value.Replace("\n", "");
            return value;
        }

        /// <summary>
        /// Drops lines that read exactly "dim" in any case after trimming. Every kept line is
        /// followed by Environment.NewLine, so the result ends with a break unless every line was
        /// dropped; empty input gives a single line break.
        /// </summary>
        public static string RemoveEmptyDimLines(string strCode)
        {
            string strResult = "";
            string[] arrLine = GetLines(strCode);
            foreach (string line in arrLine)
            {
                if (line.Trim().ToLower() != "dim")
                {
                    strResult = strResult + line + Environment.NewLine;
                }
            }
            return strResult;
        }

        /// <summary>
        /// 들여쓰기식의 코드를 계산하여 실제 들여쓰기 형태로 산출하는 메소드:IndentCode
        /// </summary>
        public static string IndentCode(this string strCode, int nStartCol = 1, int nTabWidth = 4)
        {
            // Builds the result line by line, with indent holding the current block depth. Each
            // line gets nStartCol - 1 spaces, plus indent times nTabWidth, plus 2 when the
            // previous line ended with " _". Example with defaults: "Sub A()", "If x Then", "y =
            // 1", "End If", "End Sub" come out at 0, 4, 8, 4 and 0 spaces.
            string strResult = "";
            int indent = 0;
            string strLine;
            // nStartCol is 1-based, so the default of 1 adds no leading spaces.
            nStartCol = nStartCol - 1;
            // bPrevSelectCase is set by IsBlockStart on the previous line, and bEndSelect by
            // IsBlockEnd on the current line.
            bool bPrevSelectCase = false, bEndSelect = false;
            string[] arrLine = GetLines(strCode);
            bool bContinuated = false;
            for (var i = 0; i < arrLine.Length; i++)
            {
                strLine = arrLine[i];
                strLine = strLine.Trim();

                //1. 현재 파간문의 들여쓰기 준비
                if (IsProcedureStart(strLine, out _) || IsProcedureEnd(strLine, out _))
                { //프로시저블록이면 들여쓰기 초기화
                    // A procedure header or its End line resets the depth to 0, so a block left
                    // open in one procedure does not shift the next.
                    indent = 0;
                }
                else if (IsBlockEnd(strLine, true, out bEndSelect) && !bPrevSelectCase)//전라인이 Select문이면 들여쓰기 줄이지 않음
                {//블록끝이면 들여쓰기 하나줄이기
                    // End Select removes two levels: the one Select opened and the one the last
                    // Case added. The first Case after Select skips this branch because
                    // bPrevSelectCase is still set from the Select line.
                    indent -= 1;
                    if (bEndSelect)
                    {
                        indent -= 1;
                    }
                }

                // Clamping keeps extra closing lines from producing a negative space count.
                if (indent < 0)
                {
                    indent = 0;
                }
                //2.들여쓰기하여 결과만듬
                if (strResult == "")
                {
                    // Lines are joined with Environment.NewLine and nothing is added after the
                    // last line.
                    strResult = string.Concat(Enumerable.Repeat(" ", nStartCol + indent * nTabWidth + (bContinuated ? 2 : 0))) + strLine;
                }
                else
                {
                    strResult = strResult + Environment.NewLine + string.Concat(Enumerable.Repeat(" ", nStartCol + indent * nTabWidth + (bContinuated ? 2 : 0))) + strLine;
                }

                //3. 다음줄을 위해 연속문 준비
                if (IsBlockStart(strLine, true, out bPrevSelectCase))
                {//블록시작이면 들여쓰기 하나 늘리기
                    // The depth from a block start applies from the next line on, since the
                    // current line was already written at the old depth.
                    indent++;
                }

                if (strLine.Length > 1)
                {
                    // The flag adds two spaces to the next line only. A line shorter than two
                    // characters leaves it at its previous value.
                    bContinuated = (strLine.Substring(strLine.Length - 2)) == " _";
                }
            }
            return strResult;
        }

        /// <summary>
        /// Returns false when the line contains "=", a space or any of the listed member names as a
        /// case-sensitive substring, and true otherwise. Example: Range("A1").Value gives true,
        /// while Range("A1").Copy and "x = 1" give false; since this is substring matching, a name
        /// such as Address is also caught by "Add".
        /// </summary>
        public static bool IsValueTypeCode(string line)
        {
            if (line.IndexOf("=") != -1)
                return false;
            if (line.IndexOf(" ") != -1)
                return false;
            if (line.IndexOf("Activate") != -1)
                return false;
            if (line.IndexOf("Select") != -1)
                return false;
            if (line.IndexOf("Clear") != -1)
                return false;
            if (line.IndexOf("Insert") != -1)
                return false;
            if (line.IndexOf("Copy") != -1)
                return false;
            if (line.IndexOf("Paste") != -1)
                return false;
            if (line.IndexOf("Cut") != -1)
                return false;
            if (line.IndexOf("Delete") != -1)
                return false;
            if (line.IndexOf("Add") != -1)
                return false;
            if (line.IndexOf("Close") != -1)
                return false;
            if (line.IndexOf("Save") != -1)
                return false;

            return true;
        }

        /// <summary>
        /// Maps a type name, matched case-sensitively, to a variable prefix, and every branch
        /// replaces the starting "str". An unlisted name gives its first three letters lower-cased,
        /// or the whole name lower-cased when it is shorter, so "Chart" gives "cha", "LongLong"
        /// gives "lon" and "Ob" gives "ob".
        /// </summary>
        public static string GetPrefixOfType(string type)
        {
            string result = "str";
            switch(type)
            {
                case "String":
                    result = "s";
                    break;
                case "Byte":
                    result = "byte";
                    break;
                case "Boolean":
                    result = "b";
                    break;
                case "Integer":
                    result = "i";
                    break;
                case "Long":
                    result = "l";
                    break;
                case "Single":
                    result = "sng";
                    break;
                case "Double":
                    result = "dbl";
                    break;
                case "Currency":
                    result = "c";
                    break;
                case "Date":
                    result = "dt";
                    break;
                case "Decimal":
                    result = "dec";
                    break;
                case "Variant":
                    result = "var";
                    break;
                case "Application":
                    result = "app";
                    break;
                case "Range":
                    result = "rng";
                    break;
                case "Workbook":
                    result = "wb";
                    break;
                case "Worksheet":
                    result = "ws";
                    break;
                case "Sheets":
                    result = "shs";
                    break;
                case "Border":
                    result = "brd";
                    break;
                case "Comment":
                    result = "cmt";
                    break;
                case "Font":
                    result = "fnt";
                    break;
                case "Name":
                    result = "nm";
                    break;
                case "Page":
                    result = "page";
                    break;
                case "Areas":
                    result = "area";
                    break;
                case "Window":
                    result = "wnd";
                    break;
                default:
                    if (type.Length > 2)
                    {
                        result = type.ToLower().Substring(0, 3);
                    }
                    else
                    {
                        result = type.ToLower();
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Classifies a type name, matched case-sensitively, as Let for scalar types and Name, Set
        /// for the object types listed, and "NA" for anything else; the starting "str" is always
        /// overwritten.
        /// </summary>
        public static string GetAssignType(string type)
        {
            string result = "str";
            switch (type)
            {
                case "String":
                case "Byte":
                case "Boolean":
                case "Integer":
                case "Long":
                case "LongLong":
                case "Single":
                case "Double":
                case "Currency":
                case "Date":
                case "Decimal":
                case "Name":
                    result = "Let";
                    break;
                case "Application":
                case "Range":
                case "Workbook":
                case "Worksheet":
                case "Sheets":
                case "Border":
                case "Comment":
                case "Font":
                case "Page":
                case "Areas":
                case "Window":
                    result = "Set";
                    break;
                default:
                    result = "NA";
                    break;
            }

            return result;
        }

        /// <summary>
        /// 네트워크 경로이면서 writable이 아닌 경우
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsNetworkPathNotWritable(string path)
        {
            // Thanks to && short-circuiting, IsDirectoryWritable runs only for network paths, so
            // local paths never get a probe file.
            if (IsNetworkPath(path) && !IsDirectoryWritable(path))
            {
                return true;
            }

            return false;
        }

        public static bool IsNetworkPath(string path)
        {
            // A path starting with a slash or backslash counts as network without any drive
            // lookup; that covers UNC paths such as \\server\share and also root-relative paths
            // such as \temp.
            if (path.StartsWith("/") || path.StartsWith(@"\"))
                return true;

            // Other paths are judged by the drive type of their root. DriveInfo needs a drive root
            // here, so the caller should pass a rooted path such as C:\data; a relative path has
            // an empty root.
            var pathRoot = Path.GetPathRoot(path);

            var driveInfo = new DriveInfo(pathRoot);
            return driveInfo.DriveType == DriveType.Network;
        }

        /// <summary>
        /// Probes by creating a randomly named file in the folder with a 1-byte buffer and
        /// DeleteOnClose, so the file is removed when the using block disposes it. Any exception
        /// means not writable, and throwIfFails rethrows the same exception with its stack trace
        /// instead of returning false.
        /// </summary>
        public static bool IsDirectoryWritable(string path, bool throwIfFails = false)
        {
            try
            {
                using (File.Create(Path.Combine(path, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
                { }

                return true;
            }
            catch
            {
                if (throwIfFails)
                    throw;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns the name, such as "C:\", of the first drive in DriveInfo.GetDrives order that
        /// IsNetworkPath does not report as network, so removable and optical drives count as
        /// local. The fixed fallback is used only when every drive is a network drive.
        /// </summary>
        public static string GetLocalRootDirectory()
        {
            var drives = DriveInfo.GetDrives();
            foreach(var driveInfo in drives)
            {
                if(!(StringUtils.IsNetworkPath(driveInfo.Name)))
                {
                    return driveInfo.Name;
                }
            }

            return @"C:\";
        }

        /// <summary>
        /// Builds and creates ValneTec\nortaLix\Temp\CustomFolder under the user's local
        /// application data, one level at a time, and returns the deepest path.
        /// </summary>
        public static string GetCustomCodeWritableFolder()
        {
            // Each level is checked and created in turn and existing folders are left as they are,
            // so repeated calls return the same path.
            string localPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string codeFolder = Path.Combine(localPath, "ValneTec");

            if (!Directory.Exists(codeFolder))
            {
                Directory.CreateDirectory(codeFolder);
            }

            codeFolder = Path.Combine(codeFolder, "nortaLix");

            if (!Directory.Exists(codeFolder))
            {
                Directory.CreateDirectory(codeFolder);
            }

            codeFolder = Path.Combine(codeFolder, "Temp");

            if (!Directory.Exists(codeFolder))
            {
                Directory.CreateDirectory(codeFolder);
            }

            codeFolder = Path.Combine(codeFolder, "CustomFolder");
            if (!Directory.Exists(codeFolder))
            {
                Directory.CreateDirectory(codeFolder);
            }
            
            return codeFolder;
        }

        /// <summary>
        /// The first match must cover as many characters as the input; because a match lies inside
        /// the input, that can only happen when it starts at index 0 and spans it all. Example:
        /// pattern \d+ gives true for "123" and false for "123a".
        /// </summary>
        public static bool IsFullMatchStringWithPattern(string strInput, string strPattern)
        {
            Match m = Regex.Match(strInput, strPattern); 
            if (m.Success)
            {
                if (m.Length == strInput.Length)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Classifies an output target and returns an EnumCheckOutput value as an int: Empty for
        /// blank text, then general variable, Range reference, Cells call, or NotMatched, tried in
        /// that order with the first hit returned.
        /// </summary>
        public static int CheckOutput(string strOutput)
        {
            strOutput = strOutput.Trim();
            if (strOutput == "")
            {
                return (int)EnumCheckOutput.Empty;
            }
            // All spaces are removed before matching, so "Cells(1, 2)" is tested as "Cells(1,2)".
            strOutput = strOutput.Replace(" ", "");

            string strTarget = strOutput;
            // The variable pattern comes from the resources and must match the whole text; the
            // exact lower-case word "range" is still excluded.
            string strPattern = Properties.Resources.PatternForGeneralVariables;
            if (IsFullMatchStringWithPattern(strTarget, strPattern))
            {
                if (strTarget != "range")
                {
                    return (int)EnumCheckOutput.IsgeneralVariable;
                }
            }

            // The keyword tests run on a lower-cased copy, so RANGE(" and Range(" both pass, and
            // the address patterns below only see lower-case letters.
            strTarget = strOutput.ToLower();
            if (strTarget.StartsWith("range(\"") && strTarget.EndsWith("\")"))
            {
                //1"부터 2"까지 제거
                strTarget = strTarget.Substring(7, strTarget.Length - 9);
                //Range 객체 패턴
                strPattern = @"[A-Za-z]+\d+";
                // A single cell such as a1, an area such as a1:b2, or a name of at least two
                // characters that starts with a letter counts as a Range reference.
                if (IsFullMatchStringWithPattern(strTarget, strPattern))
                {
                    return (int)EnumCheckOutput.IsRangeObject;
                }
                strPattern = @"[A-Za-z]+\d+:[A-Za-z]+\d+";
                if (IsFullMatchStringWithPattern(strTarget, strPattern))
                {
                    return (int)EnumCheckOutput.IsRangeObject;
                }

                //Named Range 객체 패턴
                strPattern = @"[A-Za-z][A-Za-z0-9]+";
                if (IsFullMatchStringWithPattern(strTarget, strPattern))
                {
                    return (int)EnumCheckOutput.IsRangeObject;
                }
            }
            strTarget = strOutput.ToLower();
            if (strTarget.StartsWith("cells(") && strTarget.EndsWith(")"))
            { 
                // Removes "cells(" (six characters) and the closing parenthesis, so cells(3,4)
                // leaves "3,4".
                strTarget = strTarget.Substring(6, strTarget.Length - 7);
                strPattern = @"\d+,\d+";
                if (IsFullMatchStringWithPattern(strTarget, strPattern))
                {
                    // Each limit is one above the largest value allowed, so the tests are strict
                    // less-than, and both numbers must be at least 1. Example: cells(3,4) gives
                    // IsCellsFunc and cells(0,4) gives NotMatched.
                    int maxCol = 16384 + 1;
                    int maxRow = 1048576 + 1;
                    int cRow;
                    int cCol;
                    string[] arrTarget = strTarget.Split(',');
                    if (arrTarget.Length == 1)
                    {
                        cRow = System.Convert.ToInt32(arrTarget[0]);
                        if (cRow > 0 && cRow < maxCol)
                        {
                            return (int)EnumCheckOutput.IsCellsFunc;
                        }
                    }
                    if (arrTarget.Length == 2)
                    {
                        cRow = System.Convert.ToInt32(arrTarget[0]);
                        cCol = System.Convert.ToInt32(arrTarget[1]);
                        if (cRow > 0 && cRow < maxRow && cCol > 0 && cCol < maxCol)
                        {
                            return (int)EnumCheckOutput.IsCellsFunc;
                        }
                    }
                }
            }
            return (int)EnumCheckOutput.NotMatched;
        }
        /// <summary>
        /// Splits "Sheet!Address" at the first "!", removes every $ from the address and returns
        /// code text. Example: "Data!$A$1:$B$2" gives Worksheets("Data").Range("A1:B2"). The input
        /// has to contain "!".
        /// </summary>
        public static string GetRangeString(string strAddress)
        {
            int nBangPos = strAddress.IndexOf("!");
            string strSheetName = strAddress.Substring(0, nBangPos);
            string strAddressOfRangeObject = strAddress.Substring(nBangPos + 1).Replace("$", "");
            return string.Format("Worksheets(\"{0}\").Range(\"{1}\")", strSheetName, strAddressOfRangeObject);
        }

        /// <summary>
        /// A VBA name: an ASCII letter, then letters, digits or underscores.
        /// </summary>
        public static bool IsValidControlName(string strName)
        {
            // The pattern is anchored at both ends, so the whole name must fit it, and an empty
            // string fails.
            Regex rgx = new Regex("^[a-zA-Z][a-zA-Z0-9_]*$");

            if (rgx.IsMatch(strName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Strips $ signs and returns true when either regex finds a letters-then-digits reference
        /// anywhere in the text. Neither pattern is anchored, so "Sheet1!A1" passes, and so does
        /// any text holding letters followed by digits, such as Item2.
        /// </summary>
        public static bool IsExcelRangeString(string strRange)
        {
            strRange = strRange.Replace("$", "");
            Regex rgxSingleReg = new Regex(@"([a-zA-Z]+)(\d+)", RegexOptions.IgnoreCase);
            Regex rgxSingleAreaReg = new Regex(@"([a-zA-Z]+)(\d+):([a-zA-Z]+)(\d+)", RegexOptions.IgnoreCase);

            string SingleMatchValue = rgxSingleReg.Match(strRange).Value;
            string SingleAreaMatchValue = rgxSingleAreaReg.Match(strRange).Value;
            bool isSingleMatch = SingleMatchValue != "" && strRange.IndexOf(SingleMatchValue) >= 0 ? true : false;
            bool isSingleAreaMatch = SingleAreaMatchValue != "" && strRange.IndexOf(SingleAreaMatchValue) >= 0 ? true : false;
            return isSingleMatch || isSingleAreaMatch;
        }
        /// <summary>
        /// Builds code text from an address: an optional sheet prefix before the first "!" becomes
        /// Sheets("name")., $ signs are removed, and with bIsSingle only the part before the first
        /// colon is kept. Example: "Data!$A$1:$B$3" gives Sheets("Data").Range("A1:B3"), or
        /// Sheets("Data").Range("A1") when bIsSingle is true.
        /// </summary>
        public static string GetRangeCodeFromRangeString(string strRange, bool bIsSingle = false)
        {
            string sheetName = "";
            int nBangPos = strRange.IndexOf("!");
            if (nBangPos != -1)
            {
                sheetName = strRange.Substring(0, nBangPos).Trim();
                strRange = strRange.Substring(nBangPos + 1);
            }
            strRange = strRange.Replace("$", "");
            if (bIsSingle)
            {
                int nFirstColonIndex = strRange.IndexOf(":");
                if (nFirstColonIndex != -1)
                {
                    strRange = strRange.Substring(0, nFirstColonIndex);
                }

            }
            string result = string.Format("Range(\"{0}\")", strRange);
            if (sheetName != "")
            {
                result = string.Format("Sheets(\"{0}\").{1}", sheetName, result);
            }

            return result;
        }
        /// <summary>
        /// Returns the trimmed text before the first "!", or an empty string when the address has
        /// none.
        /// </summary>
        public static string ExtractSheetNameFromRangeAddress(string strRange)
        {
            string sheetName = "";
            int nBangPos = strRange.IndexOf("!");
            if (nBangPos != -1)
            {
                sheetName = strRange.Substring(0, nBangPos).Trim();
            }
            return sheetName;
        }

        /// <summary>
        /// Returns everything after the first "!", untrimmed, or the whole input when there is no
        /// "!".
        /// </summary>
        public static string ExtractRangeStringFromRangeAddress(string strRange)
        {
            int nBangPos = strRange.IndexOf("!");
            if (nBangPos != -1)
            {
                strRange = strRange.Substring(nBangPos + 1);
            }
            return strRange;
        }

        /// <summary>
        /// Produces list items from an initial value in one of two forms: a braced literal list
        /// read by GetValueListFromInitValue, or a cell address whose cell values are read from the
        /// workbook. A null workbook, or a missing active sheet, gives an empty list for an
        /// address.
        /// </summary>
        public static List<string> GetListFromInitialValue(string strInitialValue, Workbook workbook)
        {
            List<string> valueList = new List<string>();
            // Text that does not start with "{" and has no cell-like part also goes to the literal
            // parser, which returns nothing unless the text is wrapped in braces.
            if (!strInitialValue.StartsWith("{") && IsExcelRangeString(strInitialValue))
            {
                string sheetName = ExtractSheetNameFromRangeAddress(strInitialValue);
                string rangeString = ExtractRangeStringFromRangeAddress(strInitialValue);
                if (workbook != null)
                {
                    // The active sheet is the default and is replaced by a worksheet whose name
                    // equals the prefix exactly, so an address without a sheet name, or with an
                    // unknown one, is read from the active sheet.
                    Worksheet activeSheet = (Worksheet)workbook.ActiveSheet;
                    if (activeSheet != null)
                    {
                        foreach (Worksheet sheet in workbook.Worksheets)
                        {
                            if (sheet.Name == sheetName)
                            {
                                activeSheet = sheet;
                                break;
                            }
                        }
                        // Cells are read in the order the Range enumerator yields them; an empty
                        // cell becomes "" and any other value goes through Convert.ToString.
                        Range valueRange = activeSheet.get_Range(rangeString);
                        foreach (Range range in valueRange)
                        {
                            string strValue = range.Value == null ? "" : System.Convert.ToString(range.Value);
                            valueList.Add(strValue);
                        }
                    }
                }
            }
            else
            {
                List<string> valueArray = GetValueListFromInitValue(strInitialValue).ToList();
                foreach (string value in valueArray)
                {
                    valueList.Add(value);
                }
            }

            return valueList;
        }

        /// <summary>
        /// Returns "SheetName!address" for the current selection in absolute A1 form, such as
        /// "Data!$B$2:$C$5". When the selection is not a Range or any COM call throws, the
        /// exception is swallowed and "$A$1" is returned without a sheet name.
        /// </summary>
        public static string GetRangeSelection(Workbook wb)
        {
            string strAddressOfRange = "$A$1";
            try
            {
                Worksheet wSheet = (Worksheet)wb.ActiveSheet;
                Range xlRange = (Range)wSheet.Application.Selection;
                strAddressOfRange = string.Format("{0}!{1}", wSheet.Name, xlRange.get_Address(ReferenceStyle: XlReferenceStyle.xlA1));
            }
            catch { }
            return strAddressOfRange;
        }

        /// <summary>
        /// Accepts only text wrapped in braces. It removes the braces, turns ", " into ",", deletes
        /// all double quotes and line-break characters, then splits on commas. Example: {"a",
        /// "b",c} gives a, b and c. Commas inside quoted items still split, because the quotes are
        /// removed before the split. Any other input, including "", gives an empty array.
        /// </summary>
        public static string[] GetValueListFromInitValue(string strInitValue)
        {
            if (strInitValue != "" && strInitValue.Substring(0, 1) == "{" && strInitValue.Substring(strInitValue.Length - 1, 1) == "}")
            {
                strInitValue = strInitValue.Substring(1, strInitValue.Length - 2);
                strInitValue = strInitValue.Replace(", ", ",");
                strInitValue = strInitValue.Replace("\"", "");
                strInitValue = strInitValue.Replace("\r", "");
                strInitValue = strInitValue.Replace("\n", "");
                return strInitValue.Split(',');
            }
            return new List<string>().ToArray();
        }
       
        public static bool IsValidEmail(string email)
        {
            string trimmedEmail = email.Trim();

            if (trimmedEmail.IndexOf('.') == -1)
                return false; // The address must contain a '.'.

            if (trimmedEmail.EndsWith("."))
                return false; // '.' cannot be the last character of the domain.

            try
            {
                System.Net.Mail.MailAddress addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == trimmedEmail;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces every "$30" and then every "$40" with the values from SalePriceRelative. These
        /// are plain substring replacements, so any longer text that contains either sequence is
        /// rewritten as well.
        /// </summary>
        public static string CorrectPriceByCountryCode(string strSale)
        {
            string oldPriceMonth = "$30";
            string oldPriceAnual = "$40";

            string newPriceMonth = SalePriceRelative.SalePriceForDollar30;
            string newPriceAnual = SalePriceRelative.SalePriceForDollar40;

            strSale = strSale.Replace(oldPriceMonth, newPriceMonth);
            strSale = strSale.Replace(oldPriceAnual, newPriceAnual);

            return strSale;
        }

        /// <summary>
        /// 로직세부사항: semicolon";"문자를 기준으로 string값을 나누고 string list로 return하는 함수
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string[] SplitBySemiColon(string value)
        {
            // Keeps empty entries and surrounding spaces, so "a; b;" gives "a", " b" and "".
            return value.Split(';').ToArray();
        }

        /// <summary>
        /// 로직세부사항: colon":"문자를 기준으로 string값을 나누고 string list로 return하는 함수
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string[] SplitByColon(string value)
        {
            // Splits on every colon without trimming, so "A1:B2" gives "A1" and "B2", and "A1 :
            // B2" gives "A1 " and " B2".
            return value.Split(':').ToArray();
        }

        /// <summary>
        /// 로직세부사항: 콤마","문자를 기준으로 string값을 나누고 string list로 return하는 함수
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string[] SplitByComma(string value)
        {
            // Unlike the other splitters, this one trims each piece, so "a, b ," gives "a", "b"
            // and "".
            return value.Split(',').Select(s => s.Trim()).ToArray();
        }

        /// <summary>
        /// 로직세부사항: 셀 주소를 열 문자 부분과 행 숫자 부분으로 나눠서 List로 return하는 함수
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string[] SplitCell(this string value)
        {
            // Splits a cell address at its first digit into a letter part and a digit part, so "
            // AB12 " gives "AB" and "12". An empty array comes back when any character is neither
            // an ASCII letter nor a digit, or when there is no digit. Letters after the digits are
            // not rejected, so "A1B" gives "A" and "1B", and a leading digit gives an empty letter
            // part; IsCell checks the full form.
            List<string> listResult = new List<string>();
            
            //숫자로 시작하는지 여부
            value = value.Trim();
            // bIsNumberChar stays true only until the first digit is seen, so nSplitIndex records
            // only the first digit's position.
            bool bIsNumberChar = true;
            int nSplitIndex = -1, nPos = 0;
            foreach (char c in value)
            {
                if(IsCharNumber(c))//숫자인경우
                {
                    if(bIsNumberChar)
                    {
                        nSplitIndex = nPos;
                        bIsNumberChar = false;
                    }
                }
                else if(!IsCharEnglish(c))//영문자가 아닌경우
                {
                    return listResult.ToArray();
                }
                nPos++;
            }
            if(nSplitIndex == -1)
            {
                return listResult.ToArray();
            }

            string strLeft = value.Substring(0, nSplitIndex);
            string strRight = value.Substring(nSplitIndex);

            listResult.Add(strLeft);
            listResult.Add(strRight);
            return listResult.ToArray();
        }
        /// <summary>
        /// 로직세부사항: 숫자와 문자로만 이뤄졌는지 체크하는 함수
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsCell(this string value)
        {
            //숫자로 시작하는지 여부
            value = value.Trim();
            // Uses the same scan as SplitCell, then requires the letter part to pass IsCol and the
            // digit part to pass IsRow. Example: "XFD3" gives true, while "XFE3", "A0", "1A" and
            // "A1B" give false.
            bool bIsNumberChar = true;
            int nSplitIndex = -1, nPos = 0;
            foreach (char c in value)
            {
                if(IsCharNumber(c))//숫자인경우
                {
                    if(bIsNumberChar)
                    {
                        nSplitIndex = nPos;
                        bIsNumberChar = false;
                    }
                }
                else if(!IsCharEnglish(c))//영문자가 아닌경우
                {
                    return false;
                }
                nPos++;
            }
            if(nSplitIndex == -1)
            {
                return false;
            }

            string strLeft = value.Substring(0, nSplitIndex);
            string strRight = value.Substring(nSplitIndex);
            if(IsCol(strLeft) && IsRow(strRight))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 로직세부사항: 셀주소 형식인지 체크하는 함수
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsRange(string value)
        {
            // The text needs a colon, and the split must give at most two parts, each passing
            // IsCell (which trims). "A1:B2" and "A1 : B2" give true, while "A1:B2:C3", "A1" and
            // "A:B" give false.
            if(value.IndexOf(":") == -1)
            {
                return false;
            }
            List<string> listResult = value.Split(':').ToList();
            if(listResult.Count > 2)
            {
                return false;
            }
            if(IsCell(listResult[0]) && IsCell(listResult[1]))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 로직세부사항: 행 주소 형식인지 체크하는 함수
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsRow(string value)
        {
            // Every character must be an ASCII digit, and the value must then lie from 1 to
            // 1048576 inclusive. When long.TryParse fails, on empty text or on digits too long for
            // a long, nNumber stays 0 and the result is false. Example: "65" gives true; "0" and
            // "+5" give false.
            foreach (char c in value)
            {
                if(!IsCharNumber(c))
                {
                    return false;
                }
            }
            long nNumber;
            long.TryParse(value, out nNumber);
            if(nNumber > 0 && nNumber <= 1048576)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 로직세부사항: 다중 행 주소 형식인지 체크하는 함수
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsRows(string value)
        {
            // Uses the same colon split as IsRange, but with IsRow, which does not trim, so "3:10"
            // gives true and "3 : 10" gives false.
            if(value.IndexOf(":") == -1)
            {
                return false;
            }
            List<string> listResult = value.Split(':').ToList();
            if(listResult.Count > 2)
            {
                return false;
            }
            if(IsRow(listResult[0]) && IsRow(listResult[1]))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 로직세부사항: 열 주소 형식 체크하는 함수
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsCol(string value)
        {
            // Accepts one to three ASCII letters in either case and compares the upper-cased text
            // with the ceiling XFD. One or two letters always pass, and three letters pass only
            // when they sort at or below XFD, compared letter by letter. Example: "XEZ" passes at
            // the second letter, "xfd" passes, and "XFE" and "YAA" fail.
            if(value == "")
            {
                return false;
            }
            foreach (char c in value)
            {
                if(!IsCharEnglish(c))
                {
                    return false;
                }
            }
            value = value.ToUpper();
            if(value.Length < 3)
            {
                return true;
            }
            if(value.Length > 3)
            {
                return false;
            }
            if(value[0] != 'X')
            {
                return value[0] < 'X';
            }
            if(value[1] != 'F')
            {
                return value[1] < 'F';
            }
            if(value[2] <= 'D')
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 로직세부사항: 다중 열 주소 형식인지 체크하는 함수
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsCols(string value)
        {
            // Two colon-separated parts must each pass IsCol, so "A:XFD" gives true, while a part
            // with spaces, such as "A : B", gives false.
            if(value.IndexOf(":") == -1)
            {
                return false;
            }
            List<string> listResult = value.Split(':').ToList();
            if(listResult.Count > 2)
            {
                return false;
            }
            if(IsCol(listResult[0]) && IsCol(listResult[1]))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 로직세부사항: 숫자의 형식을 체크하는 함수
        /// </summary>
        public static bool IsCharNumber(char value)
        {
            // Only ASCII '0' through '9' count; other Unicode digits give false.
            if(value >= '0' && value <= '9')
            {
                return true;
            }
            return false;
        }

        public static bool IsCharEnglish(char value)
        {
            // Only unaccented ASCII letters in either case count.
            if((value >= 'A' && value <= 'Z') || (value >= 'a' && value <= 'z'))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 로직세부사항: string을 enum으로 변경하는 함수
        /// </summary>
        public static Enum_Loops GetEnumLoopFromString(string value)
        {
            // Compares the lower-cased input with singular keywords. Anything unknown, including
            // the empty string, falls back to Cells, so an unknown value gives the same result as
            // "cell".
            value = value.ToLower();
            if(value == "cell")
            {
                return Enum_Loops.Cells;
            }
            else if(value == "row")
            {
                return Enum_Loops.Rows;
            }
            else if(value == "column")
            {
                return Enum_Loops.Columns;
            }
            else if(value == "sheet")
            {
                return Enum_Loops.Sheets;
            }
            else if(value == "workbook")
            {
                return Enum_Loops.Workbooks;
            }
            else if(value == "shape")
            {
                return Enum_Loops.Shapes;
            }
            
            return Enum_Loops.Cells;
        }
        public static Enum_Actions_Cell GetEnumActionCellFromString(string value)
        {
            // Compound actions are matched as a single lower-case word with no spaces, such as
            // "rowinsert" or "formular1c1offset"; unknown text gives DoNothing.
            value = value.ToLower();
            if(value == "clearcontents")
            {
                return Enum_Actions_Cell.ClearContents;
            }
            else if(value == "clear")
            {
                return Enum_Actions_Cell.Clear;
            }
            else if(value ==  "highlight")
            {
                return Enum_Actions_Cell.Highlight;
            }
            else if(value == "value")
            {
                return Enum_Actions_Cell.Value;
            }
            else if(value == "valueoffset")
            {
                return Enum_Actions_Cell.ValueOffset;
            }
            else if(value == "formula")
            {
                return Enum_Actions_Cell.Formula;
            }
            else if(value == "formular1c1")
            {
                return Enum_Actions_Cell.FormulaR1C1;
            }
            else if(value == "formulaoffset")
            {
                return Enum_Actions_Cell.FormulaOffset;
            }
            else if(value == "formular1c1offset")
            {
                return Enum_Actions_Cell.FormulaR1C1Offset;
            }
            else if(value == "rowinsert")
            {
                return Enum_Actions_Cell.RowInsert;
            }
            else if(value == "rowdelete")
            {
                return Enum_Actions_Cell.RowDelete;
            }
            else if(value == "rowhide")
            {
                return Enum_Actions_Cell.RowHide;
            }
            else if(value == "rowunhide")
            {
                return Enum_Actions_Cell.RowUnhide;
            }
            else if(value == "columninsert")
            {
                return Enum_Actions_Cell.ColumnInsert;
            }
            else if(value == "columndelete")
            {
                return Enum_Actions_Cell.ColumnDelete;
            }
            else if(value == "columnhide")
            {
                return Enum_Actions_Cell.ColumnHide;
            }
            else if(value == "columnunhide")
            {
                return Enum_Actions_Cell.ColumnUnhide;
            }
            else
            {
                return Enum_Actions_Cell.DoNothing;
            }
        }
        public static Enum_Criteria_Item_Cell GetEnumCriteriaCellFromString(string value)
        {
            // Unknown criteria fall back to Value, the same result as an explicit "value".
            value = value.ToLower();
            if(value == "value")
            {
                return Enum_Criteria_Item_Cell.Value;
            }
            else if(value == "odd")
            {
                return Enum_Criteria_Item_Cell.Odd;
            }
            else if(value == "even")
            {
                return Enum_Criteria_Item_Cell.Even;
            }
            else if(value == "nth")
            {
                return Enum_Criteria_Item_Cell.nth;
            }
            else if(value == "hidden")
            {
                return Enum_Criteria_Item_Cell.Hidden;
            }
            else if(value == "visible")
            {
                return Enum_Criteria_Item_Cell.Visible;
            }
            else if(value == "comment")
            {
                return Enum_Criteria_Item_Cell.Comment;
            }
            else if(value == "number")
            {
                return Enum_Criteria_Item_Cell.Number;
            }
            else if(value == "date")
            {
                return Enum_Criteria_Item_Cell.Date;
            }
            else if(value == "text")
            {
                return Enum_Criteria_Item_Cell.Text;
            }
            else if(value == "errors")
            {
                return Enum_Criteria_Item_Cell.Errors;
            }
            else if(value == "dups")
            {
                return Enum_Criteria_Item_Cell.Dups;
            }
            return Enum_Criteria_Item_Cell.Value;
        }
        public static Enum_Actions_Row GetEnumActionRowFromString(string value)
        {
            // Unknown text gives DoNothing; the column mapper below accepts the same set of
            // keywords.
            value = value.ToLower();
            if(value == "delete")
            {
                return Enum_Actions_Row.Delete;
            }
            else if(value == "insert")
            {
                return Enum_Actions_Row.Insert;
            }
            else if(value == "hide")
            {
                return Enum_Actions_Row.Hide;
            }
            else if(value == "unhide")
            {
                return Enum_Actions_Row.Unhide;
            }
            else if(value == "clear")
            {
                return Enum_Actions_Row.Clear;
            }
            else if(value == "highlight")
            {
                return Enum_Actions_Row.Highlight;
            }
            else if(value == "autofit")
            {
                return Enum_Actions_Row.AutoFit;
            }
            else if(value == "resize")
            {
                return Enum_Actions_Row.Resize;
            }
            return Enum_Actions_Row.DoNothing;
        }
        public static Enum_Actions_Column GetEnumActionColumnFromString(string value)
        {
            // Matches the row mapper keyword for keyword but returns the column enum; unknown text
            // gives DoNothing.
            value = value.ToLower();
            if(value == "delete")
            {
                return Enum_Actions_Column.Delete;
            }
            else if(value == "insert")
            {
                return Enum_Actions_Column.Insert;
            }
            else if(value == "hide")
            {
                return Enum_Actions_Column.Hide;
            }
            else if(value == "unhide")
            {
                return Enum_Actions_Column.Unhide;
            }
            else if(value == "clear")
            {
                return Enum_Actions_Column.Clear;
            }
            else if(value == "highlight")
            {
                return Enum_Actions_Column.Highlight;
            }
            else if(value == "autofit")
            {
                return Enum_Actions_Column.AutoFit;
            }
            else if(value == "resize")
            {
                return Enum_Actions_Column.Resize;
            }
            return Enum_Actions_Column.DoNothing;
        }
        public static Enum_Criteria_Item_RowsAndColumns GetEnumCriteriaRowAndColumnFromString(string value)
        {
            // Unknown text falls back to Value; "blank" is accepted here but not by the cell
            // criteria mapper.
            value = value.ToLower();
            if(value == "value")
            {
                return Enum_Criteria_Item_RowsAndColumns.Value;
            }
            else if(value == "blank")
            {
                return Enum_Criteria_Item_RowsAndColumns.Blank;
            }
            else if(value == "odd")
            {
                return Enum_Criteria_Item_RowsAndColumns.Odd;
            }
            else if(value == "even")
            {
                return Enum_Criteria_Item_RowsAndColumns.Even;
            }
            else if(value == "nth")
            {
                return Enum_Criteria_Item_RowsAndColumns.nth;
            }
            else if(value == "hidden")
            {
                return Enum_Criteria_Item_RowsAndColumns.Hidden;
            }
            else if(value == "visible")
            {
                return Enum_Criteria_Item_RowsAndColumns.Visible;
            }
            return Enum_Criteria_Item_RowsAndColumns.Value;
        }
        public static Enum_Actions_Sheet GetEnumActionSheetFromString(string value)
        {
            // Keywords are single lower-case words such as "saveaspdfandemail"; unknown text gives
            // DoNothing.
            value = value.ToLower();
            if(value == "delete")
            {
                return Enum_Actions_Sheet.Delete;
            }
            else if(value == "protect")
            {
                return Enum_Actions_Sheet.Protect;
            }
            else if(value == "unprotect")
            {
                return Enum_Actions_Sheet.Unprotect;
            }
            else if(value == "unhide")
            {
                return Enum_Actions_Sheet.Unhide;
            }
            else if(value == "hide")
            {
                return Enum_Actions_Sheet.Hide;
            }
            else if(value == "veryhidden")
            {
                return Enum_Actions_Sheet.VeryHidden;
            }
            else if(value == "rename")
            {
                return Enum_Actions_Sheet.Rename;
            }
            else if(value == "move")
            {
                return Enum_Actions_Sheet.Move;
            }
            else if(value == "copy")
            {
                return Enum_Actions_Sheet.Copy;
            }
            else if(value == "saveaspdf")
            {
                return Enum_Actions_Sheet.SaveAsPDF;
            }
            else if(value == "saveaspdfandemail")
            {
                return Enum_Actions_Sheet.SaveAsPDFandEmail;
            }
            else if(value == "saveasownxlsx")
            {
                return Enum_Actions_Sheet.SaveAsOwnXLSX;
            }
            else if(value == "saveasownxlsxemail")
            {
                return Enum_Actions_Sheet.SaveASOwnXLSXEmail;
            }
            else if(value == "freezepanes")
            {
                return Enum_Actions_Sheet.FreezePanes;
            }
            else if(value == "unfreezepanes")
            {
                return Enum_Actions_Sheet.UnFreezePanes;
            }
            else if(value == "activate")
            {
                return Enum_Actions_Sheet.Activate;
            }
            return Enum_Actions_Sheet.DoNothing;
        }
        public static Enum_Actions_Sheet_ForSelectBox GetEnumActionSheetSBFromString(string value)
        {
            // Accepts the same keywords as the sheet action mapper except rename, move and copy,
            // which give DoNothing here; "activate" maps to Open.
            value = value.ToLower();
            if(value == "delete")
            {
                return Enum_Actions_Sheet_ForSelectBox.Delete;
            }
            else if(value == "protect")
            {
                return Enum_Actions_Sheet_ForSelectBox.Protect;
            }
            else if(value == "unprotect")
            {
                return Enum_Actions_Sheet_ForSelectBox.Unprotect;
            }
            else if(value == "unhide")
            {
                return Enum_Actions_Sheet_ForSelectBox.Unhide;
            }
            else if(value == "hide")
            {
                return Enum_Actions_Sheet_ForSelectBox.Hide;
            }
            else if(value == "veryhidden")
            {
                return Enum_Actions_Sheet_ForSelectBox.VeryHidden;
            }
            else if(value == "saveaspdf")
            {
                return Enum_Actions_Sheet_ForSelectBox.SaveAsPDF;
            }
            else if(value == "saveaspdfandemail")
            {
                return Enum_Actions_Sheet_ForSelectBox.SaveAsPDFandEmail;
            }
            else if(value == "saveasownxlsx")
            {
                return Enum_Actions_Sheet_ForSelectBox.SaveAsOwnXLSX;
            }
            else if(value == "saveasownxlsxemail")
            {
                return Enum_Actions_Sheet_ForSelectBox.SaveASOwnXLSXEmail;
            }
            else if(value == "freezepanes")
            {
                return Enum_Actions_Sheet_ForSelectBox.FreezePanes;
            }
            else if(value == "unfreezepanes")
            {
                return Enum_Actions_Sheet_ForSelectBox.UnFreezePanes;
            }
            else if(value == "activate")
            {
                return Enum_Actions_Sheet_ForSelectBox.Open;
            }
            return Enum_Actions_Sheet_ForSelectBox.DoNothing;
        }
        public static Enum_Criteria_Item_Sheet GetEnumCriteriaSheetFromString(string value)
        {
            // Uses short keywords such as "pos" for position and "exactive" for all sheets except
            // the active one; unknown text falls back to SheetByName.
            value = value.ToLower();
            if(value == "name")
            {
                return Enum_Criteria_Item_Sheet.SheetByName;
            }
            else if(value == "pos")
            {
                return Enum_Criteria_Item_Sheet.SheetByPosition;
            }
            else if(value == "all")
            {
                return Enum_Criteria_Item_Sheet.AllSheets;
            }
            else if(value == "exactive")
            {
                return Enum_Criteria_Item_Sheet.AllExceptActive;
            }
            else if(value == "empty")
            {
                return Enum_Criteria_Item_Sheet.EmptySheets;
            }
            else if(value == "nonempty")
            {
                return Enum_Criteria_Item_Sheet.NonEmptySheets;
            }
            return Enum_Criteria_Item_Sheet.SheetByName;
        }
        public static Enum_Actions_Workbook GetEnumActionWorkbookFromString(string value)
        {
            // "email" maps to SaveAndEmail, "closesave" closes with saving and "close" closes
            // without saving; unknown text gives DoNothing.
            value = value.ToLower();
            if(value == "save")
            {
                return Enum_Actions_Workbook.Save;
            }
            else if(value == "saveaspdf")
            {
                return Enum_Actions_Workbook.SaveAsPDF;
            }
            else if(value == "saveaspdfandemail")
            {
                return Enum_Actions_Workbook.SaveAsPDFandEmail;
            }
            else if(value == "email")
            {
                return Enum_Actions_Workbook.SaveAndEmail;
            }
            else if(value == "mergesheetsthisworkbook")
            {
                return Enum_Actions_Workbook.MergeSheetsToThisWorkbook;
            }
            else if(value == "mergesheetsactiveworkbook")
            {
                return Enum_Actions_Workbook.MergeSheetsToActiveWorkbook;
            }
            else if(value == "closesave")
            {
                return Enum_Actions_Workbook.CloseWithSaving;
            }
            else if(value == "close")
            {
                return Enum_Actions_Workbook.CloseWithoutSaving;
            }
            return Enum_Actions_Workbook.DoNothing;
        }
        public static Enum_Criteria_Item_WorkBook GetEnumCriteriaWorkbookFromString(string value)
        {
            // Unknown text falls back to Name, the same result as an explicit "name".
            value = value.ToLower();
            if(value == "name")
            {
                return Enum_Criteria_Item_WorkBook.Name;
            }
            else if(value == "allopen")
            {
                return Enum_Criteria_Item_WorkBook.AllWorkbook;
            }
            else if(value == "allexceptthis")
            {
                return Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook;
            }
            else if(value == "allexceptactive")
            {
                return Enum_Criteria_Item_WorkBook.AllExceptActiveWorkbook;
            }
            return Enum_Criteria_Item_WorkBook.Name;
        }
        public static Enum_Actions_Shape GetEnumActionShapeFromString(string value)
        {
            // Copy and paste is the single word "copypaste"; unknown text gives DoNothing.
            value = value.ToLower();
            if(value == "delete")
            {
                return Enum_Actions_Shape.Delete;
            }
            else if(value == "rename")
            {
                return Enum_Actions_Shape.Rename;
            }
            else if(value == "show")
            {
                return Enum_Actions_Shape.Show;
            }
            else if(value == "hide")
            {
                return Enum_Actions_Shape.Hide;
            }
            else if(value == "copypaste")
            {
                return Enum_Actions_Shape.CopyAndPaste;
            }
            else if(value == "scale")
            {
                return Enum_Actions_Shape.Scale;
            }
            return Enum_Actions_Shape.DoNothing;
        }
        public static Enum_Criteria_Item_Shape GetEnumCriteriaShapeFromString(string value)
        {
            // Unknown text falls back to Name, the same result as an explicit "name".
            value = value.ToLower();
            if(value == "name")
            {
                return Enum_Criteria_Item_Shape.Name;
            }
            else if(value == "type")
            {
                return Enum_Criteria_Item_Shape.Type;
            }
            else if(value == "allactivesheet")
            {
                return Enum_Criteria_Item_Shape.AllOnActiveSheet;
            }
            else if(value == "allworkbook")
            {
                return Enum_Criteria_Item_Shape.AllInWorkbook;
            }
            return Enum_Criteria_Item_Shape.Name;
        }
        /// <summary>
        /// Compares dot-separated integer parts from left to right and returns at the first part
        /// that differs; when all shared parts are equal, the version with fewer parts counts as
        /// older. Example: "1.2.9" against "1.10" gives true because 2 &lt; 10, and "1.2" against
        /// "1.2.0" also gives true. int.Parse needs every part to be a plain integer.
        /// </summary>
        public static bool IsOldVersion(string currentVersion, string latestVersion)
        {
            int[] currentVersionParts = Array.ConvertAll(currentVersion.Split('.'), int.Parse);
            int[] latestVersionParts = Array.ConvertAll(latestVersion.Split('.'), int.Parse);

            for (int i = 0; i < Math.Min(currentVersionParts.Length, latestVersionParts.Length); i++)
            {
                if (currentVersionParts[i] < latestVersionParts[i])
                {
                    return true;
                }
                else if (currentVersionParts[i] > latestVersionParts[i])
                {
                    return false;
                }
            }

            return currentVersionParts.Length < latestVersionParts.Length;
        }

        /// <summary>
        /// Only text that starts with "=" is changed; other input is returned trimmed. Only
        /// upper-case references match the pattern; a name followed by "(" (LOG10) is a function.
        /// </summary>
        public static string OffsetFormula(string formula, int rowOffset, int colOffset)
        {
            // Only the leading "=" is tested; after that the regex runs over the whole formula,
            // including text inside quoted strings.
            formula = formula.Trim();
            if (formula.Length > 0 && formula.Substring(0, 1) == "=")
            {
                // Each whole reference is replaced where it stands, so A1 does not touch A10.
                formula = Regex.Replace(formula, @"\b[A-Z]+[0-9]+\b(?!\()", match =>
                {
                    int row, col;
                    if (TryParseCellReference(match.Value, out row, out col))
                    {
                        // A matched reference is rebuilt from the column and row that
                        // TryParseCellReference returns, each plus its offset. A reference written
                        // with $ signs has a $ between its letters and digits, so it never matches
                        // and stays as written.
                        return $"{GetColumnLetter(col + colOffset)}{row + rowOffset}";
                    }
                    return match.Value;
                });
            }

            return formula;
        }

        /// <summary>
        /// Reads the letter part as a column number minus one, so A gives 0 and B gives 1, and
        /// reads the digit part as the row. On failure both outputs are zeroed. A match from
        /// OffsetFormula always has digits, so parsing fails only when they overflow an int.
        /// </summary>
        static bool TryParseCellReference(string cellReference, out int row, out int col)
        {
            col = GetColumnNumber(Regex.Match(cellReference, @"[A-Z]+").Value) - 1;//Formula와 엑셀에서의 column값은 26진수(Z까지는 알파벳, 다음부턴 AA,AB...) 되었으므로 10진수로 변환 후에는 -1해줌
            var rowParsed = int.TryParse(Regex.Match(cellReference, @"[0-9]+").Value, out row);

            if (rowParsed)
                return true;

            row = col = 0;
            return false;
        }
        /// <summary>
        /// Turns a 1-based column number into letters in bijective base 26, building from the
        /// rightmost letter, and returns an empty string for zero or a negative number. Example: 28
        /// gives remainder 1, "B", then (28 - 1) / 26 = 1 gives remainder 0, "A", so the result is
        /// "AB"; 26 gives "Z".
        /// </summary>
        private static string GetColumnLetter(int columnNumber)
        {
            string columnLetter = "";

            while (columnNumber > 0)
            {
                int remainder = (columnNumber - 1) % 26;
                columnLetter = Convert.ToChar(65 + remainder) + columnLetter;
                columnNumber = (columnNumber - remainder) / 26;
            }

            return columnLetter;
        }

        /// <summary>
        /// Reads upper-case letters as base-26 digits from A = 1 to Z = 26, most significant first.
        /// Example: "AB" gives 1 × 26 + 2 = 28, and an empty string gives 0.
        /// </summary>
        private static int GetColumnNumber(string columnLetter)
        {
            int columnNumber = 0;

            foreach (char c in columnLetter)
            {
                columnNumber *= 26;
                columnNumber += c - 'A' + 1;
            }

            return columnNumber;
        }
    }
}
