/*
 * A test double for the DTM host: WithData fills its Items with the two XML files from the Data
 * folder (relative to the working directory) plus a culture code, and fills Texts with the button
 * labels. GetItem serves from Items, GetNLSString serves from Texts, and both fall back to fixed
 * values. SetItem, GetItem and CloseRequest append to public lists that tests inspect afterwards,
 * with LastSet reading Sets.
 */
using System.Collections.Generic;
using System.IO;
using Interop.dtmMANAGERSatellite_01;
using Jigfdt.Fdt100;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// A DTM for the tests: answers items from a dictionary and records what it is asked.
    /// </summary>
    internal class TestDtm : IDtm, IDTMBaseServices
    {
        /// <summary>
        /// Tests can prefill or overwrite these entries before the code under test calls GetItem.
        /// </summary>
        public readonly Dictionary<string, object> Items = new Dictionary<string, object>();
        public readonly Dictionary<string, string> Texts = new Dictionary<string, string>();
        /// <summary>
        /// Keeps every SetItem in call order, including repeated keys, so LastSet can find the
        /// latest value.
        /// </summary>
        public readonly List<KeyValuePair<string, object>> Sets = new List<KeyValuePair<string, object>>();
        public readonly List<string> Gets = new List<string>();
        public readonly List<string> CloseRequests = new List<string>();
        public string DtmInfo = "<DTMInfo name=\"Gateway 1\" state=\"Configured\"/>";
        public object RegisteredControl;

        /// <summary>
        /// A DTM with the layout and data set of the Data folder, in culture 1033, with the button labels.
        /// </summary>
        public static TestDtm WithData()
        {
            return WithData<TestDtm>();
        }

        /// <summary>
        /// Needs a parameterless constructor, so subclasses of TestDtm get the same data; a missing
        /// Data file makes File.ReadAllText throw.
        /// </summary>
        public static T WithData<T>() where T : TestDtm, new()
        {
            T dtm = new T();
            dtm.Items["LayoutDescription"] = File.ReadAllText(Path.Combine("Data", "LayoutDescription.xml"));
            dtm.Items["CompleteDataSet"] = File.ReadAllText(Path.Combine("Data", "CompleteDataSet.xml"));
            dtm.Items["CurrentUICulture"] = "1033";
            foreach (string label in new[] { "OK", "Cancel", "Apply" })
            {
                // For example, "Cancel" becomes key "BUTTON_LABEL_CANCEL" with the text "Cancel".
                dtm.Texts["BUTTON_LABEL_" + label.ToUpperInvariant()] = label;
            }
            return dtm;
        }

        /// <summary>
        /// The value of the last SetItem with the key, or null.
        /// </summary>
        public object LastSet(string key)
        {
            object value = null;
            // The loop does not stop at the first match, so the last one wins: sets ("X",1) then
            // ("X",2) give 2.
            foreach (KeyValuePair<string, object> set in Sets)
            {
                if (set.Key == key)
                {
                    value = set.Value;
                }
            }
            return value;
        }

        public string GetDTMInfo()
        {
            return DtmInfo;
        }

        public object GetItem(string itemKey)
        {
            // The key is recorded before the lookup, so keys that are not found are logged too.
            Gets.Add(itemKey);
            object value;
            if (Items.TryGetValue(itemKey, out value))
            {
                return value;
            }
            // Keys with this prefix get an empty ViewData element and any other unknown key gets
            // null.
            return itemKey.StartsWith("ItemKeyConfigDataSingle::") ? "<ViewData/>" : null;
        }

        public void SetItem(string itemKey, object value)
        {
            Sets.Add(new KeyValuePair<string, object>(itemKey, value));
        }

        public string GetNLSString(string key)
        {
            string text;
            // A missing key yields "##" plus the key, for example "##TITLE", which a test can
            // recognise in the output.
            return Texts.TryGetValue(key, out text) ? text : "##" + key;
        }

        public bool RegisterActiveXControl(string progId, string invokeId, object activeXControl, bool flag)
        {
            RegisteredControl = activeXControl;
            // The control is stored for inspection and the call always reports false.
            return false;
        }

        public void UnregisterActiveXControl(string invokeId, bool flag)
        {
            // Clears the stored control whatever invokeId is passed.
            RegisteredControl = null;
        }

        public void CloseRequest(string invokeId)
        {
            CloseRequests.Add(invokeId);
        }
    }
}
