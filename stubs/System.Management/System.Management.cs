// Stand-in for WMI (System.Management), which Mono lacks: it answers the one query class the
// program asks, Win32_Printer, with the print queues of CUPS (Name = queue, DriverName = its
// description), filtered by the query's own WHERE ... LIKE '...' OR ... terms.
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            foreach (var property in properties)
            {
                if (string.Equals(property.Key, propertyName, StringComparison.OrdinalIgnoreCase))
                {
                    return property.Value;
                }
            }
            throw new ManagementException("Not found");
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count { get { return objects.Count; } }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match query = Regex.Match(queryString, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)(?:\s+WHERE\s+(.*))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!query.Success || !query.Groups[1].Value.Equals("Win32_Printer", StringComparison.OrdinalIgnoreCase))
            {
                throw new ManagementException("Invalid query");
            }

            var terms = new List<KeyValuePair<string, Regex>>();
            if (query.Groups[2].Success)
            {
                foreach (string term in Regex.Split(query.Groups[2].Value.Trim(), @"\s+OR\s+", RegexOptions.IgnoreCase))
                {
                    // Only terms of the form property LIKE 'pattern' joined by OR pass here; WQL
                    // also accepts =, <>, AND and NOT, which this stub refuses with "Invalid
                    // query".
                    Match like = Regex.Match(term, @"^(\w+)\s+LIKE\s+'([^']*)'$", RegexOptions.IgnoreCase);
                    if (!like.Success)
                    {
                        throw new ManagementException("Invalid query");
                    }
                    // WQL LIKE: % is any run of characters, _ is one character, case ignored.
                    string pattern = "^" + Regex.Escape(like.Groups[2].Value).Replace("%", ".*").Replace("_", ".") + "$";
                    // Because the pattern is escaped, the [ ] character ranges of WQL LIKE match
                    // only literal brackets here.
                    terms.Add(new KeyValuePair<string, Regex>(like.Groups[1].Value, new Regex(pattern, RegexOptions.IgnoreCase)));
                }
            }

            var result = new List<ManagementObject>();
            foreach (var printer in Cups.Printers())
            {
                var properties = new Dictionary<string, object> { { "Name", printer.Key }, { "DriverName", printer.Value } };
                var found = new ManagementObject(properties);
                if (terms.Count == 0 || terms.Exists(term => term.Value.IsMatch(Convert.ToString(found.GetPropertyValue(term.Key)))))
                {
                    result.Add(found);
                }
            }
            return new ManagementObjectCollection(result);
        }
    }

    /// <summary>
    /// Reads the queues through libcups, as Mono's PrinterSettings does.
    /// </summary>
    internal static class Cups
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct cups_dest_t
        {
            public IntPtr name;
            public IntPtr instance;
            public int is_default;
            public int num_options;
            public IntPtr options;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct cups_option_t
        {
            public IntPtr name;
            public IntPtr value;
        }

        [DllImport("libcups.so.2")]
        private static extern int cupsGetDests(out IntPtr dests);

        [DllImport("libcups.so.2")]
        private static extern void cupsFreeDests(int num_dests, IntPtr dests);

        /// <summary>
        /// Queue name and description ("printer-info") of every queue.
        /// </summary>
        public static List<KeyValuePair<string, string>> Printers()
        {
            var result = new List<KeyValuePair<string, string>>();
            IntPtr dests;
            int count = cupsGetDests(out dests);
            try
            {
                for (int i = 0; i < count; i++)
                {
                    var dest = Marshal.PtrToStructure<cups_dest_t>(dests + i * Marshal.SizeOf<cups_dest_t>());
                    string info = "";
                    for (int j = 0; j < dest.num_options; j++)
                    {
                        var option = Marshal.PtrToStructure<cups_option_t>(dest.options + j * Marshal.SizeOf<cups_option_t>());
                        if (Marshal.PtrToStringAnsi(option.name) == "printer-info")
                        {
                            info = Marshal.PtrToStringAnsi(option.value);
                        }
                    }
                    result.Add(new KeyValuePair<string, string>(Marshal.PtrToStringAnsi(dest.name), info));
                }
            }
            finally
            {
                cupsFreeDests(count, dests);
            }
            return result;
        }
    }
}
