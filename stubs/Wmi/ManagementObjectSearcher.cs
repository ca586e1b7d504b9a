// Stand-in for System.Management (WMI), which Mono does not implement: "Select * from CLASS" in a
// namespace returns the instances of CLASS kept in the XML repository file named by
// appSettings["WmiRepositoryFile"] (a relative path is taken from the application's directory):
// <WmiRepository><Namespace Path="root\Name"><CLASS Property="value" ... /></Namespace></WmiRepository>
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        public static readonly string RepositorySetting = "WmiRepositoryFile";
        private static readonly Regex SelectAll = new Regex(@"^\s*select\s+\*\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase);
        private readonly string scope;
        private readonly string queryString;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            this.scope = scope;
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match query = SelectAll.Match(queryString ?? string.Empty);
            if (!query.Success)
            {
                // Only the form "select * from Class" is accepted here, and any other text throws
                // ArgumentException; System.Management runs full WQL, including WHERE clauses and
                // property lists.
                throw new ArgumentException("Unsupported query: " + queryString);
            }
            string className = query.Groups[1].Value;
            string path = RepositoryPath();
            List<ManagementObject> found = new List<ManagementObject>();
            int index = 0;
            foreach (XElement instance in Instances(XDocument.Load(path), scope, className))
            {
                found.Add(new ManagementObject(path, scope, className, index++,
                    instance.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value, StringComparer.OrdinalIgnoreCase)));
            }
            return new ManagementObjectCollection(found);
        }

        public void Dispose()
        {
            // the repository file is read and closed by each Get: nothing is held open
        }

        internal static string RepositoryPath()
        {
            string file = ConfigurationManager.AppSettings[RepositorySetting];
            if (string.IsNullOrEmpty(file))
            {
                throw new ConfigurationErrorsException("appSettings " + RepositorySetting + " names no WMI repository file");
            }
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }

        internal static IEnumerable<XElement> Instances(XDocument repository, string scope, string className)
        {
            XElement ns = repository.Root.Elements("Namespace").FirstOrDefault(
                n => string.Equals((string)n.Attribute("Path"), scope, StringComparison.OrdinalIgnoreCase));
            if (ns == null)
            {
                // An unknown namespace throws InvalidOperationException in this stub;
                // System.Management throws ManagementException.
                throw new InvalidOperationException("Invalid namespace " + scope);
            }
            return ns.Elements().Where(e => string.Equals(e.Name.LocalName, className, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// This stub only offers enumeration; the System.Management collection also implements
    /// ICollection, with Count and CopyTo.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return instances.GetEnumerator();
        }

        public void Dispose()
        {
            instances.Clear();
        }
    }
}
