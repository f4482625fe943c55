using Microsoft.Win32;

namespace WinStartLibrary
{
    /// <summary>The settings the program keeps between runs.</summary>
    public enum WinStartSetting
    {
        CultureName
    }

    /// <summary>
    /// Keeps settings under the current user's registry key Software\WinStart (Mono keeps that
    /// hive under the home folder).
    /// </summary>
    public static class Options
    {
        private const string KeyPath = @"Software\" + FileManager.ApplicationName;

        /// <summary>The stored value, or null when none is stored.</summary>
        public static string GetSetting(WinStartSetting setting)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key == null ? null : key.GetValue(setting.ToString()) as string;
            }
        }

        public static void SetSetting(WinStartSetting setting, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(setting.ToString(), value);
            }
        }
    }
}
