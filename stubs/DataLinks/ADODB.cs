// Stand-in for ADODB (Microsoft ActiveX Data Objects, Windows COM), which can't be had here:
// the Connection and its Properties as SQLInterop uses them.
using System.Collections.Generic;

namespace ADODB
{
    public class Connection
    {
        private string connectionString = string.Empty;
        private readonly Properties properties = new Properties();

        public string Provider { get; set; }

        public Properties Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// The OLE DB connection string: "Provider=...;" followed by the provider's settings.
        /// </summary>
        public string ConnectionString
        {
            get { return string.IsNullOrEmpty(Provider) ? connectionString : "Provider=" + Provider + ";" + connectionString; }
            set
            {
                List<string> rest = new List<string>();
                foreach (string part in (value ?? string.Empty).Split(';'))
                {
                    string[] pair = part.Split(new char[] { '=' }, 2);
                    if (pair[0].Trim().ToLowerInvariant() == "provider" && pair.Length == 2)
                    {
                        Provider = pair[1].Trim();
                    }
                    else if (part.Trim().Length > 0)
                    {
                        rest.Add(part.Trim());
                        if (pair.Length == 2)
                        {
                            properties[pair[0].Trim()].Value = pair[1].Trim();
                        }
                    }
                }
                connectionString = string.Join(";", rest.ToArray());
            }
        }
    }

    public class Properties
    {
        private readonly Dictionary<string, Property> items = new Dictionary<string, Property>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A name not yet in the collection gives a new empty Property, which is kept for later
        /// reads. ADO instead raises an error for a name that is not in the collection.
        /// </summary>
        public Property this[string name]
        {
            get
            {
                Property property;
                if (!items.TryGetValue(name, out property))
                {
                    property = new Property();
                    items[name] = property;
                }
                return property;
            }
        }
    }

    public class Property
    {
        public object Value { get; set; }
    }
}
