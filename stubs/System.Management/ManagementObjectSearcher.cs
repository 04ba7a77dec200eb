// Stand-in for Windows' WMI (System.Management), which Mono lacks, with only what
// frmMain.DoesComPortExist calls. The devices it knows are the serial ports of the pairs that
// the ss.exe stand-in keeps in pairs.txt beside the program, each a Win32_PnPEntity of the
// Ports class named "Virtual Serial Port (COMn)". Get() answers "select * from <class>
// [where <condition> and ...]", each condition <property>="..." or <property> like '...'.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private const string Condition = @"(?<name>\w+)\s*(?<op>=|\s+like\s+)\s*(?:""(?<value>(?:[^""\\]|\\.)*)""|'(?<value>(?:[^'\\]|\\.)*)')";

        private static readonly Regex Query = new Regex(@"^\s*select\s+\*\s+from\s+(?<class>\w+)(?:\s+where\s+" + Condition + @"(?:\s+and\s+" + Condition + @")*)?\s*$", RegexOptions.IgnoreCase);

        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match query = Query.Match(this.queryString);
            if (!query.Success)
            {
                throw new ArgumentException("Invalid query: " + this.queryString);
            }
            // Any class but Win32_PnPEntity gives an empty result here, where real WMI reports an
            // invalid class.
            IEnumerable<Dictionary<string, string>> devices = string.Equals(query.Groups["class"].Value, "Win32_PnPEntity", StringComparison.OrdinalIgnoreCase)
                ? ManagementObjectSearcher.Devices()
                : Enumerable.Empty<Dictionary<string, string>>();
            for (int i = 0; i < query.Groups["name"].Captures.Count; i++)
            {
                string name = query.Groups["name"].Captures[i].Value;
                string value = Regex.Replace(query.Groups["value"].Captures[i].Value, @"\\(.)", "$1");
                // Only % becomes a wildcard here, while real WQL LIKE also treats _ and [] as
                // patterns.
                string pattern = query.Groups["op"].Captures[i].Value == "=" ? Regex.Escape(value) : string.Join(".*", value.Split('%').Select(Regex.Escape));
                devices = devices.Where(device => device.ContainsKey(name) && Regex.IsMatch(device[name], "^" + pattern + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline));
            }
            // The collection carries only the match count, with no objects to enumerate, unlike
            // the real one.
            return new ManagementObjectCollection(devices.Count());
        }

        public void Dispose()
        {
        }

        private static List<Dictionary<string, string>> Devices()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pairs.txt");
            if (!File.Exists(file))
            {
                return new List<Dictionary<string, string>>();
            }
            return File.ReadAllLines(file).Select(line => line.Split(' ')).Where(pair => pair.Length == 4)
                .SelectMany(pair => new string[] { pair[1], pair[2] })
                .Select(port => new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                {
                    { "ClassGuid", "{4d36e978-e325-11ce-bfc1-08002be10318}" },
                    { "Name", "Virtual Serial Port (" + port + ")" }
                })
                .ToList();
        }
    }

    public class ManagementObjectCollection
    {
        internal ManagementObjectCollection(int count)
        {
            this.Count = count;
        }

        public int Count { get; private set; }
    }
}
