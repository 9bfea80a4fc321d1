using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace nortaLix.UserCtrl
{
    /// <summary>
    /// Read-only view of generated VBA code. Keywords, comments and strings are coloured as in the
    /// VBA editor each time the text is set.
    /// </summary>
    public class CodeTextBox : RichTextBox
    {
        // A string is matched before a comment, so an apostrophe inside quotes starts no comment.
        private static readonly Regex rxToken = new Regex(
            "(?<s>\"(?:[^\"\\n]|\"\")*\")|(?<c>'.*$|\\bRem\\b.*$)|\\b(?:And|As|Boolean|ByRef|ByVal|Byte|Call|Case|"
            + "Const|Currency|Date|Dim|Do|Double|Each|Else|ElseIf|End|Error|Exit|False|For|Function|Get|GoTo|If|"
            + "In|Integer|Is|Let|Like|Long|Loop|Me|Mod|New|Next|Not|Nothing|Object|On|Option|Optional|Or|"
            + "Preserve|Private|Property|Public|ReDim|Resume|Select|Set|Single|Static|Step|String|Sub|Then|To|"
            + "True|Until|Variant|Wend|While|With|Xor)\\b",
            RegexOptions.Multiline | RegexOptions.IgnoreCase);

        public CodeTextBox()
        {
            Font = new Font(FontFamily.GenericMonospace, 9F);
            WordWrap = false;
            DetectUrls = false;
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                CodeBeautify();
            }
        }

        // Colours set before the window exists are lost under Mono, so they are set again here.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            CodeBeautify();
        }

        public void CodeBeautify()
        {
            int start = SelectionStart;
            int length = SelectionLength;

            SelectAll();
            SelectionColor = ForeColor;
            foreach (Match m in rxToken.Matches(base.Text))
            {
                Select(m.Index, m.Length);
                SelectionColor = m.Groups["s"].Success ? Color.FromArgb(163, 21, 21)
                    : m.Groups["c"].Success ? Color.Green : Color.FromArgb(0, 0, 160);
            }
            Select(start, length);
        }
    }
}
