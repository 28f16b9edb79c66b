using Microsoft.Win32;

namespace Vcard.Activ
{
    /// <summary>
    /// Reads and writes the activation values under HKEY_CURRENT_USER\ + Program.Act_REG_Name.
    /// </summary>
    static class ModifyRegistry
    {
        /// <summary>
        /// Returns the value KeyName as a string, or null when the key or the value is missing.
        /// </summary>
        public static string Read(string KeyName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Program.Act_REG_Name))
            {
                object value = (key == null) ? null : key.GetValue(KeyName);
                return (value == null) ? null : value.ToString();
            }
        }

        /// <summary>
        /// Creates the key when it is missing and stores the value under KeyName.
        /// </summary>
        public static void Write(string KeyName, object Value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Program.Act_REG_Name))
            {
                key.SetValue(KeyName, Value);
            }
        }
    }
}
