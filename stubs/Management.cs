// Stand-in for System.Management (WMI), a Windows service that is not here; Mono's WMI throws
// NotImplementedException. Only what OperationSystemInfo calls: the searcher answers
// "SELECT * FROM Win32_OperatingSystem" with this machine's name, version, manufacturer, computer
// name, system folder and CountryCode, the telephone country code of the current culture's region.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string spezQuery)
        {
            query = spezQuery;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> objects = new List<ManagementObject>();
            if (query.Trim().EndsWith("FROM Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                objects.Add(new ManagementObject(new Dictionary<string, object>
                {
                    { "Name", Environment.OSVersion.VersionString },
                    { "Version", Environment.OSVersion.Version.ToString() },
                    { "Manufacturer", Environment.OSVersion.Platform.ToString() },
                    { "CSName", Environment.MachineName },
                    { "WindowsDirectory", Environment.SystemDirectory },
                    { "CountryCode", CountryCode() },
                }));
            }
            return new ManagementObjectCollection(objects);
        }

        /// <summary>
        /// Telephone country code of the current culture's region, "0" where the culture names no
        /// region or the region is not listed.
        /// </summary>
        private static string CountryCode()
        {
            Dictionary<string, string> codes = new Dictionary<string, string>
            {
                { "US", "1" }, { "CA", "1" }, { "RU", "7" }, { "GR", "30" }, { "NL", "31" }, { "BE", "32" },
                { "FR", "33" }, { "ES", "34" }, { "HU", "36" }, { "IT", "39" }, { "RO", "40" }, { "CH", "41" },
                { "AT", "43" }, { "GB", "44" }, { "DK", "45" }, { "SE", "46" }, { "NO", "47" }, { "PL", "48" },
                { "DE", "49" }, { "BR", "55" }, { "AU", "61" }, { "JP", "81" }, { "CN", "86" }, { "TR", "90" },
                { "IN", "91" }, { "PT", "351" }, { "LU", "352" }, { "IE", "353" }, { "FI", "358" }, { "CZ", "420" },
                { "SK", "421" }, { "LI", "423" },
            };
            string code;
            try
            {
                if (codes.TryGetValue(new RegionInfo(CultureInfo.CurrentCulture.Name).TwoLetterISORegionName, out code))
                    return code;
            }
            catch (ArgumentException)
            {
                // The invariant and neutral cultures name no region.
            }
            return "0";
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> spezObjects)
        {
            objects = spezObjects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> values;

        internal ManagementObject(Dictionary<string, object> spezValues)
        {
            values = new Dictionary<string, object>(spezValues, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// WMI property names are case-insensitive, as OperationSystemInfo's "csname" relies on.
        /// </summary>
        public object this[string spezPropertyName]
        {
            get { return values[spezPropertyName]; }
        }

        public IEnumerable<PropertyData> Properties
        {
            get { return values.Select(pair => new PropertyData(pair.Key)); }
        }
    }

    public class PropertyData
    {
        internal PropertyData(string spezName)
        {
            Name = spezName;
        }

        public string Name { get; private set; }
    }
}
