/*
 * Holds two message strings, each read from the resource file when the class is first used.
 */
using System;

namespace nortaLix.Utils
{
    public static class MsgUtils
    {
        public static String OverflowCountOfCustomCode = Properties.Resources.Unable_to_add_code_Maximum_num;
        public static String OverflowCountOfCustomFolder = Properties.Resources.Unable_to_add_folder_Maximum_n;
    }
}
