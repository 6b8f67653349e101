/*
 * Declares the Windows shlwapi StrCmpLogicalW comparison, which orders digit runs in strings by
 * numeric value.
 */
using System.Runtime.InteropServices;

namespace PDFXHelper
{
    internal static class NativeMethods
    {
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        internal static extern int StrCmpLogicalW(string psz1, string psz2);
    }
}
