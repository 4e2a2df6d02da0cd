using System.Runtime.InteropServices;
using System.Text;

namespace VellaNoSvc
{
    /// <summary>
    /// The kernel32 ini-file calls behind the service's sequence and configuration files.
    /// </summary>
    public class Win32Calls
    {
        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
    }
}
