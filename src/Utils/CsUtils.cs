/*
 * Groups unrelated static helpers: a short unique id, locating the browser executable through the
 * registry or standard install folders, and cutting down an HTML document with HtmlAgilityPack.
 * AdjustHtml walks the document twice. The first pass prunes CRLF and comment nodes, drops most
 * head elements, empties style elements and records the stylesheet link. The second pass writes
 * that stylesheet's text into one style element in head. HtmlBeautify then parses the result again
 * and returns its markup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using HtmlAgilityPack;


namespace nortaLix.Utils
{
    public class CsUtils
    {
        /// <summary>
        /// The 16 GUID bytes encode to 24 Base64 characters ending in '==', so trimming leaves 22.
        /// '+' and '/' are replaced by '_' and '-'.
        /// </summary>
        static public string GenUniqueId()
        {
            return Convert.ToBase64String(Guid.NewGuid().ToByteArray()).Replace('+', '_').Replace('/', '-').TrimEnd('=');
        }

        /// <summary>
        /// Returns an empty string if a lookup throws. When the registry key is missing and no
        /// candidate file exists, FirstOrDefault makes the result null.
        /// </summary>
        public static string GetChromeExePath()
        {
            string browserExe = "";
            String regLocation = "ChromeHTML\\shell\\open\\command";

            using (Microsoft.Win32.RegistryKey registrySubKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(regLocation))
            {
                // Without the registry key, the method tries install roots in order: local
                // application data, then 64-bit Program Files, then the x86 folder.
                if (registrySubKey is null)
                {
                    try
                    {
                        Console.WriteLine("Registry entry for ChromeHTML not found, getting chrome default path using environment special folder");
                        List<string> prefixes = new List<string> { Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) };
                        var pf = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                        var pfx86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                        // In a 32-bit process both folder lookups give the x86 path, so the 64-bit
                        // folder is read from the ProgramW6432Dir registry value instead.
                        if (pfx86 != pf)
                        {
                            prefixes.Add(pf);
                        }
                        else
                        {
                            var pfw6432 = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion", "ProgramW6432Dir", null) as string;
                            if (pfw6432 is object)
                            {
                                prefixes.Add(pfw6432);
                            }
                        }

                        prefixes.Add(pfx86); // Check x86 last, because we're happy to find x64 or x86

                        // Distinct drops repeated roots, and the first root whose executable file
                        // exists wins.
                        browserExe = prefixes
                            .Distinct()
                            .Select(prefix => Path.Combine(prefix, "Google\\Chrome\\Application\\chrome.exe"))
                            .FirstOrDefault(File.Exists);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Error while getting default browser path >> {0}", ex);
                    }
                }
                else
                {
                    try
                    {
                        // The key's default value is a command line, usually a quoted executable
                        // path followed by arguments. Quotes are removed, the text is lowercased
                        // and cut just after the last '.exe', so the returned path is lowercase.
                        regLocation = registrySubKey.GetValue(null).ToString().ToLower().Replace("\"", "");
                        if (!regLocation.EndsWith(".exe"))
                            browserExe = regLocation.Substring(0, regLocation.LastIndexOf(".exe", StringComparison.Ordinal) + ".exe".Length);
                        else
                            browserExe = regLocation;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Error while getting default browser path from registry >> {0}", ex);
                    }
                }
            }

            return browserExe;
        }


        /// <summary>
        /// A node counts as removable only if its whole markup is exactly CRLF or it is a comment;
        /// other whitespace, such as a lone LF, is kept.
        /// </summary>
        public static bool IsUnnecessaryNode(HtmlNode node)
        {
            if (node.OuterHtml == "\r\n")
                return true;
            if (node.Name == "#comment")
                return true;

            return false;
        }

        /// <summary>
        /// htmlPath is the folder that the stylesheet href is resolved against. Only a link whose
        /// rel is exactly 'Stylesheet' (case-sensitive) is used. Head is walked backward, so when
        /// several such links exist, the one earliest in the document wins.
        /// </summary>
        public static string AdjustHtml(string html, string htmlPath)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            string cssFile = "";
            string strTagName;
            // Children are visited from last to first so that RemoveChild does not shift the
            // indexes still to be visited.
            for (int i = doc.DocumentNode.ChildNodes.Count - 1; i >= 0; i--)
            {
                HtmlNode root = doc.DocumentNode.ChildNodes[i];
                if (IsUnnecessaryNode(root))
                {
                    doc.DocumentNode.RemoveChild(root);
                    continue;
                }

                strTagName = root.Name;
                if (strTagName == "html")
                {
                    for (int j = root.ChildNodes.Count - 1; j >= 0; j--)
                    {
                        HtmlNode node = root.ChildNodes[j];
                        if (IsUnnecessaryNode(node))
                        {
                            root.RemoveChild(node);
                            continue;
                        }

                        strTagName = node.Name;
                        if (strTagName == "head")
                        {
                            for (int k = node.ChildNodes.Count - 1; k >= 0; k--)
                            {
                                HtmlNode child = node.ChildNodes[k];
                                if (IsUnnecessaryNode(child))
                                {
                                    node.RemoveChild(child);
                                    continue;
                                }

                                var bToBeRemoved = false;
                                strTagName = child.Name;
                                // Meta tags are kept only if they carry http-equiv; every link and
                                // script is removed.
                                if (strTagName == "meta")
                                {
                                    string p = child.GetAttributeValue("http-equiv", "");
                                    if (p == "")
                                        bToBeRemoved = true;
                                }
                                else if (strTagName == "link")
                                {
                                    string p = child.GetAttributeValue("rel", "");
                                    if (p == "Stylesheet")
                                        cssFile = child.GetAttributeValue("href", "");
                                    bToBeRemoved = true;
                                }
                                else if (strTagName == "script")
                                    bToBeRemoved = true;
                                else if (strTagName == "style")
                                {
                                    child.InnerHtml = "";
                                    continue;
                                }
                                if (bToBeRemoved)
                                    node.RemoveChild(child);
                            }
                        }
                        else if (strTagName == "body")
                        {
                            for (int k = node.ChildNodes.Count - 1; k >= 0; k--)
                            {
                                HtmlNode child = node.ChildNodes[k];
                                if (IsUnnecessaryNode(child))
                                {
                                    node.RemoveChild(child);
                                    continue;
                                }

                                strTagName = child.Name;
                                // Below body, only direct table children are cleaned one level
                                // down. Other body elements keep their inner CRLF and comment
                                // nodes.
                                if (strTagName == "table")
                                {
                                    for (int l = child.ChildNodes.Count - 1; l >= 0; l--)
                                    {
                                        HtmlNode td = child.ChildNodes[l];
                                        if (IsUnnecessaryNode(td))
                                        {
                                            child.RemoveChild(td);
                                            continue;
                                        }

                                        strTagName = child.Name;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reads the file at htmlPath + '\\' + href. With no stylesheet the CSS is empty, and a
            // missing file makes ReadAllText throw out of AdjustHtml.
            string strCss = cssFile == "" ? "" : System.IO.File.ReadAllText(string.Format("{0}\\{1}", htmlPath, cssFile));
            for (int i = doc.DocumentNode.ChildNodes.Count - 1; i >= 0; i--)
            {
                HtmlNode root = doc.DocumentNode.ChildNodes[i];
                if (IsUnnecessaryNode(root))
                {
                    doc.DocumentNode.RemoveChild(root);
                    continue;
                }

                strTagName = root.Name;
                if (strTagName == "html")
                {
                    // Head's children are walked backward and the search stops at the first style
                    // found, so the last style element in head receives the CSS. Any other style
                    // element stays empty.
                    bool bBreak = false;
                    for (int j = root.ChildNodes.Count - 1; j >= 0; j--)
                    {
                        HtmlNode child = root.ChildNodes[j];
                        strTagName = child.Name;
                        if (strTagName == "head")
                        {
                            for (int k = child.ChildNodes.Count - 1; k >= 0; k--)
                            {
                                HtmlNode child2 = child.ChildNodes[k];
                                strTagName = child2.Name;
                                if (strTagName == "style")
                                {
                                    child2.InnerHtml = strCss;
                                    bBreak = true;
                                    break;
                                }
                            }
                        }
                        if (bBreak)
                            break;
                    }
                }
            }
            return HtmlBeautify(doc.DocumentNode.OuterHtml);
        }

        /// <summary>
        /// Only parses and re-serializes the markup through a fresh HtmlDocument; it does no
        /// formatting of its own.
        /// </summary>
        public static string HtmlBeautify(string html)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            return doc.DocumentNode.OuterHtml;
        }
    }
}
