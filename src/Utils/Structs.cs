/*
 * Declares a file open-handling option and a rectangle struct for native interop.
 */
using System.Runtime.InteropServices;

namespace nortaLix.Utils
{
    public enum OpenAction { KeepOpen, CloseAnsSave, CloseWithoutSaving }

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT { public int Left; public int Top; public int Right; public int Bottom; }

}
