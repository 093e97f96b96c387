/*
 * Writes and reads single named values under the current user's Software key for a program name,
 * and checks whether a key path exists under the current user's hive.
 */
using Microsoft.Win32;

class RegistryHelper {
  public static void WriteToRegistry(object spezKeyValue, string spezKeyName, string spezProgramName) {
    RegistryKey currentUserKey = Registry.CurrentUser;
    RegistryKey swKey = currentUserKey.OpenSubKey("Software", true);
    // CreateSubKey opens the program key if it already exists, so repeated saves overwrite values
    // in place.
    RegistryKey softwareKey = swKey.CreateSubKey(spezProgramName);
    softwareKey.SetValue(spezKeyName, spezKeyValue);
    softwareKey.Close();
    swKey.Close();
  }

  public static bool Exists(string spezKeyName) {
    RegistryKey currentUserKey = Registry.CurrentUser;
    var sKey = currentUserKey.OpenSubKey(spezKeyName);
    if (sKey != null) {
      sKey.Close();
      return true;
    }
    return false;
  }

  public static object ReadFromRegistry(string spezKeyName, string spezProgramName) {
    RegistryKey currentUserKey = Registry.CurrentUser;
    RegistryKey sKey = currentUserKey.OpenSubKey("SOFTWARE\\" + spezProgramName + "\\");

    object returnValue = -1;
    // If the program key is missing, OpenSubKey returns null and this call throws, so -1 is
    // returned; a missing value name returns null instead.
    try {
      returnValue = sKey.GetValue(spezKeyName);
    } catch {
      return -1;
    }

    sKey.Close();
    return returnValue;
  }
}
