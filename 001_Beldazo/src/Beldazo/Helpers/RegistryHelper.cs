/*
 * Stores and reads single named values under one per-user registry subkey below
 * HKEY_CURRENT_USER\Software, through a lazily created shared instance. WriteToRegistry creates
 * the subkey if it is missing, Exists reports whether a name has a value, and ReadFromRegistry
 * returns the stored object or -1.
 */
using System;
using Microsoft.Win32;

namespace Beldazo.Helpers
{
    internal class RegistryHelper
    {
        private static RegistryHelper instance;

        public static RegistryHelper Instance
        {
            get
            {
                if (instance == null)
                    instance = new RegistryHelper();
                return instance;
            }

        }

        public void WriteToRegistry(object spezKeyValue, string spezKeyName)
        {
            RegistryKey key = Registry.CurrentUser;

            RegistryKey software = key.OpenSubKey("Software", true);
            
            // CreateSubKey opens the subkey with write access if it exists and creates it
            // otherwise, so the first write needs no prior setup.
            RegistryKey quavabex = software.CreateSubKey(@"BD SENSORS\BD|LOG Leakage");

            // SetValue derives the registry value kind from the runtime type of the object and
            // replaces any earlier value that has the same name.
            quavabex.SetValue(spezKeyName, spezKeyValue);

            quavabex.Close();
            software.Close();
        }

        public Boolean Exists(string spezKeyName)
        {
            RegistryKey key = Registry.CurrentUser;
            // Looks for the value under the application key, where WriteToRegistry puts it.
            RegistryKey quavabex = key.OpenSubKey(@"Software\BD SENSORS\BD|LOG Leakage");
            if (quavabex == null)
                return false;
            object o = quavabex.GetValue(spezKeyName);
            quavabex.Close();

            if (o != null)
                return true;
            return false;
        }

        public object ReadFromRegistry(string spezKeyName)
        {
            RegistryKey key = Registry.CurrentUser;
            RegistryKey software = key.OpenSubKey("Software", false);
            
            RegistryKey quavabex = software.OpenSubKey(@"BD SENSORS\BD|LOG Leakage", false);
            software.Close();

            // This default is a boxed int. A name with no stored value makes GetValue return null
            // rather than -1.
            object objectReturnValue = -1;

            try
            {
                // If the subkey is missing, quavabex is null and this call throws, which the catch
                // turns into -1.
                objectReturnValue=quavabex.GetValue(spezKeyName);
            }
            catch
            {
                // Returning here skips closing quavabex.
                return -1;
            }
            quavabex.Close();

            return objectReturnValue;
        }
    }
}
