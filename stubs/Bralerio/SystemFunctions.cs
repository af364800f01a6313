// Stand-in for the Bralerio shared library's SystemFunctions: only ReadRegistry, which the
// registration check calls. Under Mono the registry is kept in files.
using Microsoft.Win32;

namespace Bralerio.Shared
{
    public static class SystemFunctions
    {
        /// <summary>The value, or null when the key or the value is absent.</summary>
        public static object ReadRegistry(RegistryKey root, string subKey, string valueName)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                return key == null ? null : key.GetValue(valueName);
            }
        }
    }
}
