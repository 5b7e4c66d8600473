/*
 * Loads a code-to-text table from a file of key|value lines and answers lookups from it, giving an
 * empty string for any unknown code. UpdateUnitInfo can be called again after construction to add
 * or overwrite entries; it never clears earlier ones.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Mx80HARTGatewayGUI.Views.InstrValues
{
    public class unitTypeManager
    {
        private Dictionary<string, string[]> UnitTypes = new Dictionary<string, string[]>();

        public unitTypeManager(string filePath)
        {
            UpdateUnitInfo(filePath);
        }

        public void UpdateUnitInfo(string filePath)
        {
            if ((!String.IsNullOrEmpty(filePath)) && File.Exists(filePath))
            {
                string[] lines = File.ReadAllLines(filePath);
                string[] split;
                foreach (string sl in lines)
                {
                    // Splitting into at most two parts keeps later '|' characters in the value:
                    // "12|m/s|speed" gives key "12" and value "m/s|speed". Lines without '|' are
                    // skipped, and a repeated key keeps its last value.
                    split = sl.Split(new char[] { '|' }, 2);//needed to use a char array
                    if (split != null)
                    {
                        if (split.Length == 2)
                        {
                            UnitTypes[split[0]] = new string[] {split[1]};
                        }
                    }
                }
            }
        }

        public string GetUnitInfo(string unitCode)
        {
            string unitInfo = String.Empty;
            if (UnitTypes.ContainsKey(unitCode))
            {
                string[] tempUnitInfo = UnitTypes[unitCode];
                if (tempUnitInfo != null)
                {
                    if (tempUnitInfo.Length == 1)
                    {
                        unitInfo = tempUnitInfo[0];
                    }
                }
            }
            return unitInfo;
        }
    }
}
