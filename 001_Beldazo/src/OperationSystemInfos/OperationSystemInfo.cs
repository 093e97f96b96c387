using System;
using System.Management;

namespace OperationSystemInfos
{
    /// <summary>
    /// Reads Win32_OperatingSystem through WMI. The last instance returned sets the fields.
    /// </summary>
    internal class OperationSystemInfo
    {                                                  
        private string OsName;
        private string Version;
        private string Manufacturer;
        private string ComputerName;
        private string WindowsDirectory;
        private string CountryCode;
        private string str;

        
        public OperationSystemInfo()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
            //Get the properties in the class
            ManagementObjectCollection information = searcher.Get();

            foreach (ManagementObject os in information)
            {
                str = "";
                foreach (PropertyData info in os.Properties)
                {
                    string propertyName = info.Name;

                    string propertyValue = "";
                    // Properties that throw on read are recorded with an empty value.
                    try
                    {
                        // Get Property Value
                        propertyValue = os[propertyName].ToString();
                    }
                    catch
                    {
                        // Property does not exist or error accessing the property
                    }

                    str += propertyName + " " + propertyValue + '\r';
                }
                
                // Get the operating system name (For example: Microsoft Windows 8 Enterprise)
                OsName = os["name"].ToString();

                // Get the operating system version (For example: 6.2.9200 )
                Version = os["version"].ToString();

                // Get the operating system manufacturer (For example: Microsoft Corporation)
                Manufacturer = os["Manufacturer"].ToString();

                // Get the operating system computer name (For example: SITESERVERNAME)
                ComputerName = os["csname"].ToString();

                // Get the operating system windows directory name (For example: C:\WINDOWS)
                WindowsDirectory = os["WindowsDirectory"].ToString();

                // Get the operating system Country Code (For example: 1 for U.S.)
                CountryCode = os["CountryCode"].ToString();
            }     
        }
        /// <summary>
        /// Compares the WMI CountryCode string to "49". The field stays null if WMI returned no
        /// instance, and then this returns false.
        /// </summary>
        public bool IsLanguageGerman()
        {
            if(CountryCode != "49")
            {
                return false;   
            }
            return true;
        }
    }
}
