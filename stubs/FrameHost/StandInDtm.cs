// Stand-in for the device-side DTM: serves the items of a data folder, prints every call it gets
// and answers the read-back of a value with the value last set, enabled, a rack in its read form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Interop.dtmMANAGERSatellite_01;
using Jigfdt.Fdt100;

namespace FrameHost
{
    /// <summary>
    /// The DTM of the frame. An item is the content of the data folder's file named after its key,
    /// with each "::" written as "." (e.g. "Item_AddressTable.xml"); DTMInfo is the file "DTMInfo",
    /// and the texts are the "key=text" lines of the file "texts".
    /// </summary>
    internal class StandInDtm : IDtm, IDTMBaseServices, IPrivateActiveXCommunication
    {
        private const string SetValueKey = "SetValue::";
        private const string ConfigDataSingleKey = "ItemKeyConfigDataSingle::";
        private const string OnApplyDataSetKey = "OnApplyDataSet";
        private const string RackIdElement = "<RackId>";

        private readonly string _folder;
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public StandInDtm(string folder)
        {
            _folder = folder;
            string texts = Read("texts") ?? string.Empty;
            foreach (string line in texts.Split('\n'))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    _texts[line.Substring(0, separator)] = line.Substring(separator + 1).TrimEnd('\r');
                }
            }
        }

        /// <summary>
        /// Raised with the invoke id when the user interface asks the frame to close it.
        /// </summary>
        public event Action<string> CloseRequested;

        /// <summary>
        /// Gets the user interface registered for call-backs, or null.
        /// </summary>
        public object RegisteredControl { get; private set; }

        public string GetDTMInfo()
        {
            Console.WriteLine("GetDTMInfo()");
            return Read("DTMInfo");
        }

        /// <summary>
        /// A read-back "ItemKeyConfigDataSingle::&lt;tag&gt;..." of a tag that was set answers its new
        /// value, marked modified; "OnApplyDataSet" answers the values set since the last apply, no
        /// longer modified. Each answered control is enabled, as the control it was set from.
        /// </summary>
        public object GetItem(string itemKey)
        {
            Console.WriteLine("GetItem({0})", itemKey);
            string tag = itemKey.StartsWith(ConfigDataSingleKey) ? itemKey.Substring(ConfigDataSingleKey.Length).Split(':')[0] : string.Empty;
            if (_values.ContainsKey(tag))
            {
                return ViewData(new[] { tag }, true);
            }
            if (itemKey == OnApplyDataSetKey)
            {
                string viewData = ViewData(_values.Keys, false);
                _values.Clear();
                return viewData;
            }
            return Read(itemKey.Replace("::", "."));
        }

        public void SetItem(string itemKey, object value)
        {
            Console.WriteLine("SetItem({0}, {1})", itemKey, value);
            if (itemKey.StartsWith(SetValueKey))
            {
                _values[itemKey.Substring(SetValueKey.Length)] = Convert.ToString(value);
            }
        }

        public string GetNLSString(string key)
        {
            Console.WriteLine("GetNLSString({0})", key);
            string text;
            return _texts.TryGetValue(key, out text) ? text : "##" + key;
        }

        /// <summary>
        /// Keeps the user interface and answers that the data set is not locked.
        /// </summary>
        public bool RegisterActiveXControl(string progId, string invokeId, object activeXControl, bool flag)
        {
            Console.WriteLine("RegisterActiveXControl({0}, {1}, {2}, {3})", progId, invokeId, activeXControl, flag);
            RegisteredControl = activeXControl;
            return false;
        }

        public void UnregisterActiveXControl(string invokeId, bool flag)
        {
            Console.WriteLine("UnregisterActiveXControl({0}, {1})", invokeId, flag);
            RegisteredControl = null;
        }

        public void CloseRequest(string invokeId)
        {
            Console.WriteLine("CloseRequest({0})", invokeId);
            CloseRequested?.Invoke(invokeId);
        }

        /// <summary>
        /// A ViewData document with the values last set of the tags, enabled.
        /// </summary>
        private string ViewData(IEnumerable<string> tags, bool modified)
        {
            return new XElement("ViewData", tags.Select(tag => new XElement("ControlData", new XAttribute("tag", tag),
                new XAttribute("enabled", true), new XAttribute("value", ReadForm(_values[tag], modified)),
                new XAttribute("modified", modified)))).ToString();
        }

        /// <summary>
        /// A rack set in its written form, &lt;RackId&gt;&lt;Par RackValue="…" CraValue="…" …/&gt;&lt;/RackId&gt;,
        /// in the form the data set holds it: &lt;Par RackId="…" CRA_Number="…" Modified="1|0"/&gt;.
        /// Every other value as it was set.
        /// </summary>
        private static string ReadForm(string value, bool modified)
        {
            int start = value.IndexOf(RackIdElement, StringComparison.Ordinal);
            if (start < 0)
            {
                return value;
            }
            XElement par = XElement.Parse(value.Substring(start)).Element("Par");
            return new XElement("Par", new XAttribute("RackId", (string)par.Attribute("RackValue")),
                new XAttribute("CRA_Number", (string)par.Attribute("CraValue")),
                new XAttribute("Modified", modified ? "1" : "0")).ToString();
        }

        /// <summary>
        /// The trimmed content of the data folder's file with the name and any extension, or null.
        /// </summary>
        private string Read(string name)
        {
            string path = Directory.GetFiles(_folder, name + ".*").FirstOrDefault();
            return path == null ? null : File.ReadAllText(path).Trim();
        }
    }
}
