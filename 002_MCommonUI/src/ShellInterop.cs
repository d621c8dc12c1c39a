/*
 * Declares bindings to the ANSI Win32 private-profile functions, which read and write key values
 * in INI files, with strings marshalled in the system code page.
 */
using System.Runtime.InteropServices;
using System.Text;
namespace MCommonUI
{
    /// <summary>
    /// The read fills the caller's StringBuilder up to size characters, falling back to defaultVal
    /// when the key is absent.
    /// </summary>
    class ShellInterop
    {
        #region Imports
        /// <summary>
        /// Returns INI File Value.
        /// </summary>
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Ansi, EntryPoint = "GetPrivateProfileStringA")]
        public static extern int GetPrivateProfileString(string appName, string keyName, string defaultVal,StringBuilder returnedString, int size, string fileName);

        /// <summary>
        /// Writes INI File Value.
        /// </summary>
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Ansi, EntryPoint = "WritePrivateProfileStringA")]
        public static extern int WritePrivateProfileString(string strAppName, string strkeyName, string strVal, string strFileName);
        #endregion
    }
}
