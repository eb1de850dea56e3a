// Stand-in for the Windows management service (WMI), which these machines do not have. It holds
// only what the library calls: a searcher built from a query, Get(), the collection, the
// object's string indexer and Dispose, which has nothing to let go here. Its device table comes from the environment variable
// WMI_STANDIN_DEVICES: entries split by ';', each CLASS:PROPERTY=VALUE, e.g.
// "Win32_PnPEntity:Caption=STMicroelectronics Virtual COM Port (COM7)". A query returns one object
// per entry of the class named after its FROM.
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectSearcher(string scope, string query) : this(query)
        {
        }

        public ManagementObjectCollection Get()
        {
            string class_name = Regex.Match(query, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            List<ManagementObject> objects = new List<ManagementObject>();
            string devices = Environment.GetEnvironmentVariable("WMI_STANDIN_DEVICES") ?? "";

            foreach (string entry in devices.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = entry.IndexOf(':');
                int equal = entry.IndexOf('=', colon + 1);
                if (colon > 0 && equal > colon && entry.Substring(0, colon).Trim().Equals(class_name, StringComparison.OrdinalIgnoreCase))
                {
                    objects.Add(new ManagementObject(entry.Substring(colon + 1, equal - colon - 1).Trim(), entry.Substring(equal + 1)));
                }
            }
            return new ManagementObjectCollection(objects);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementObject>, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count => objects.Count;

        public IEnumerator<ManagementObject> GetEnumerator() => objects.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => objects.GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string property, string value)
        {
            properties[property] = value;
        }

        // As in the real service, a property the object does not have reads as null.
        public object this[string property] => properties.TryGetValue(property, out object value) ? value : null;

        public void Dispose()
        {
        }
    }
}
