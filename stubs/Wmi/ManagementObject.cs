// Stand-in for System.Management.ManagementObject (a WMI instance): its properties as read from the
// repository file of ManagementObjectSearcher; Put writes the properties set since into that file.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly string repositoryPath;
        private readonly string scope;
        private readonly string className;
        private readonly int index;
        private readonly Dictionary<string, string> properties;
        private readonly HashSet<string> changed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string repositoryPath, string scope, string className, int index, Dictionary<string, string> properties)
        {
            this.repositoryPath = repositoryPath;
            this.scope = scope;
            this.className = className;
            this.index = index;
            this.properties = properties;
        }

        /// <summary>
        /// The property's value; null when the instance has none.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                string value;
                // Unlike System.Management, which throws ManagementException for a property the
                // class lacks and gives typed values, this returns null or a string.
                return properties.TryGetValue(propertyName, out value) ? value : null;
            }
            set
            {
                properties[propertyName] = value == null ? null : value.ToString();
                changed.Add(propertyName);
            }
        }

        /// <summary>
        /// Returns nothing here; the real Put returns the instance's ManagementPath.
        /// </summary>
        public void Put()
        {
            XDocument repository = XDocument.Load(repositoryPath);
            XElement instance = ManagementObjectSearcher.Instances(repository, scope, className).ElementAtOrDefault(index);
            if (instance == null)
            {
                throw new InvalidOperationException("The " + className + " instance is no longer in " + repositoryPath);
            }
            foreach (string name in changed)
            {
                instance.SetAttributeValue(name, properties[name]);
            }
            repository.Save(repositoryPath);
            changed.Clear();
        }
    }
}
