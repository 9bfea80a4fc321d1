// Stand-in for Microsoft.Vbe.Interop CodeModule and CodePane: a module's text as a list of lines
// (1-based like the VBA editor), procedures found from their Sub/Function/Property and End lines,
// and the pane's selection.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Microsoft.Vbe.Interop
{
    public enum vbext_ProcKind
    {
        vbext_pk_Proc = 0,
        vbext_pk_Let = 1,
        vbext_pk_Set = 2,
        vbext_pk_Get = 3
    }

    public class CodeModule
    {
        private static readonly Regex Header = new Regex(
            @"^\s*(?:(?:Public|Private|Friend)\s+)?(?:Static\s+)?(Sub|Function|Property\s+(Get|Let|Set))\s+(\w+)",
            RegexOptions.IgnoreCase);
        private static readonly Regex EndLine = new Regex(@"^\s*End\s+(Sub|Function|Property)\b", RegexOptions.IgnoreCase);

        private readonly List<string> lines = new List<string>();

        internal CodeModule(VBComponent parent)
        {
            Parent = parent;
            CodePane = new CodePane(this);
            Lines = new LineReader(this);
        }

        public VBComponent Parent { get; }

        public string Name => Parent.Name;

        public CodePane CodePane { get; }

        /// <summary>The indexed property `Lines[StartLine, Count]`.</summary>
        public LineReader Lines { get; }

        public int CountOfLines => lines.Count;

        public int CountOfDeclarationLines
        {
            get
            {
                List<Proc> procs = Procs();
                return procs.Count == 0 ? lines.Count : procs[0].Start - 1;
            }
        }

        public string get_Lines(int StartLine, int Count)
        {
            var result = new List<string>();
            for (int i = Math.Max(StartLine, 1); i < StartLine + Count && i <= lines.Count; i++)
            {
                result.Add(lines[i - 1]);
            }
            return string.Join("\r\n", result);
        }

        public void InsertLines(int Line, string String)
        {
            int index = Math.Min(Math.Max(Line, 1), lines.Count + 1) - 1;
            lines.InsertRange(index, Regex.Split(String ?? "", "\r\n|\n|\r"));
            OnChanged();
        }

        public void DeleteLines(int StartLine, int Count = 1)
        {
            int index = Math.Max(StartLine, 1) - 1;
            if (index < lines.Count)
            {
                lines.RemoveRange(index, Math.Min(Count, lines.Count - index));
                OnChanged();
            }
        }

        /// <summary>Inserts the text before the first procedure, or at the end when there is none.</summary>
        public void AddFromString(string String)
        {
            List<Proc> procs = Procs();
            InsertLines(procs.Count == 0 ? lines.Count + 1 : procs[0].Start, String);
        }

        public string get_ProcOfLine(int Line, out vbext_ProcKind ProcKind)
        {
            foreach (Proc proc in Procs())
            {
                if (Line >= proc.Start && Line <= proc.End)
                {
                    ProcKind = proc.Kind;
                    return proc.Name;
                }
            }
            ProcKind = vbext_ProcKind.vbext_pk_Proc;
            return "";
        }

        public int get_ProcStartLine(string ProcName, vbext_ProcKind ProcKind)
        {
            return Find(ProcName, ProcKind).Start;
        }

        public int get_ProcBodyLine(string ProcName, vbext_ProcKind ProcKind)
        {
            return Find(ProcName, ProcKind).Body;
        }

        public int get_ProcCountLines(string ProcName, vbext_ProcKind ProcKind)
        {
            Proc proc = Find(ProcName, ProcKind);
            return proc.End - proc.Start + 1;
        }

        private Proc Find(string name, vbext_ProcKind kind)
        {
            Proc found = Procs().Find(p => p.Kind == kind && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (found == null)
            {
                // This throws ArgumentException; in the VBA editor, reached through interop, the
                // same lookup fails with a COMException.
                throw new ArgumentException("Sub or Function not defined: " + name);
            }
            return found;
        }

        /// <summary>
        /// Each procedure runs from the line after the previous one's End line (or after the last
        /// declaration line) to its own End line; the last one also takes the lines after it.
        /// </summary>
        private List<Proc> Procs()
        {
            var procs = new List<Proc>();
            Proc open = null;
            int lastCode = 0;
            for (int i = 1; i <= lines.Count; i++)
            {
                string line = lines[i - 1];
                if (open != null)
                {
                    if (EndLine.IsMatch(line))
                    {
                        open.End = i;
                        open = null;
                    }
                    continue;
                }
                // Headers are matched one line at a time, so a declaration split by a line
                // continuation before its Sub, Function or Property keyword is not found, though
                // the VBA editor would find it.
                Match m = Header.Match(line);
                if (m.Success)
                {
                    string kind = m.Groups[2].Value.ToLowerInvariant();
                    open = new Proc
                    {
                        Name = m.Groups[3].Value,
                        Kind = kind == "get" ? vbext_ProcKind.vbext_pk_Get : kind == "let" ? vbext_ProcKind.vbext_pk_Let
                            : kind == "set" ? vbext_ProcKind.vbext_pk_Set : vbext_ProcKind.vbext_pk_Proc,
                        Start = (procs.Count == 0 ? lastCode : procs[procs.Count - 1].End) + 1,
                        Body = i,
                        End = lines.Count
                    };
                    procs.Add(open);
                }
                else if (procs.Count == 0 && line.Trim().Length > 0 && !line.TrimStart().StartsWith("'"))
                {
                    lastCode = i;
                }
            }
            if (procs.Count > 0)
            {
                procs[procs.Count - 1].End = lines.Count;
            }
            return procs;
        }

        private void OnChanged()
        {
            Parent.Collection.OnChanged(this);
        }

        private sealed class Proc
        {
            public string Name;
            public vbext_ProcKind Kind;
            public int Start;
            public int Body;
            public int End;
        }

        public sealed class LineReader
        {
            private readonly CodeModule module;

            internal LineReader(CodeModule module)
            {
                this.module = module;
            }

            public string this[int StartLine, int Count] => module.get_Lines(StartLine, Count);
        }
    }

    public class CodePane
    {
        private int startLine = 1, startColumn = 1, endLine = 1, endColumn = 1;

        internal CodePane(CodeModule module)
        {
            CodeModule = module;
        }

        public CodeModule CodeModule { get; }

        public void GetSelection(out int StartLine, out int StartColumn, out int EndLine, out int EndColumn)
        {
            StartLine = startLine;
            StartColumn = startColumn;
            EndLine = endLine;
            EndColumn = endColumn;
        }

        /// <summary>
        /// This only stores the four values; the VBA editor's SetSelection also moves the caret and
        /// scrolls the pane to it.
        /// </summary>
        public void SetSelection(int StartLine, int StartColumn, int EndLine, int EndColumn)
        {
            startLine = StartLine;
            startColumn = StartColumn;
            endLine = EndLine;
            endColumn = EndColumn;
        }
    }
}
