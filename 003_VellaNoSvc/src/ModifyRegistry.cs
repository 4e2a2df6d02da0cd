using Microsoft.Win32;

namespace Utility.ModifyRegistry
{
    /// <summary>
    /// Writes the service's values under HKLM\Software\Selmeria\VellaNo, the key that
    /// Worker.GetRegistrySetting reads.
    /// </summary>
    public class ModifyRegistry
    {
        private const string subKey = "Software\\Selmeria\\VellaNo";

        public void Write(string name, object value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(subKey))
            {
                key.SetValue(name, value);
            }
        }
    }
}
