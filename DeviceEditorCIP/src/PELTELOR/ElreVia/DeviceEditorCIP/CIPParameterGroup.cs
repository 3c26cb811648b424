using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Represents a group of parameters for categorization
    /// </summary>
    public class CIPParameterGroup
    {
        /// <summary>
        /// To track the initial number of parameters in the group before removing any parameters,
        /// since the parameters could be moved to another group by the user.
        /// </summary>
        private uint uiNoOfMembers;

        /// <summary>
        /// The string for the group union name
        /// </summary>
        public string stGroupName = string.Empty;

        /// <summary>
        /// Contains parameter indices for all parameters that are part of the group
        /// </summary>
        public List<uint> MemberList = new List<uint>();

        /// <summary>
        /// Reads a parameter group line from the input list
        /// </summary>
        /// <param name="stLine">Single parameter group line</param>
        /// <returns>Boolean indicating if reading the line was successful</returns>
        public bool ParseGroupLine(string stLine)
        {
            // Splits the group line into its tokens: group name, declared member count, then
            // member indices.
            string[] stItems = CIPHelper.SplitLine(stLine);

            int nTokenNo = 0;
            NumberStyles nsStyle = NumberStyles.None;
            foreach (string stToken in stItems)
            {
                string stValue = stToken.Trim().ToLowerInvariant();

                // Hex tokens need the prefix stripped, since NumberStyles.HexNumber does not
                // accept "0x".
                if (stValue.StartsWith("0x"))
                {
                    nsStyle = NumberStyles.HexNumber;
                    stValue = stValue.Replace("0x", "");
                }
                else
                {
                    nsStyle = NumberStyles.Integer;
                }

                // if token has a value and it is enclosed with "", remove the quotes
                string stText = stToken;
                if (stText.StartsWith("\"") && stText.EndsWith("\""))
                {
                    stText = stText.Remove(0, 1);
                    stText = stText.Remove(stText.Length - 1, 1);
                    stText = Regex.Unescape(stText);
                }

                switch (nTokenNo)
                {
                    case 0: // parameter group name
                        stGroupName = stText;
                        if(string.IsNullOrEmpty(stGroupName))
                        {
                            return false;
                        }
                        break;
                    case 1: // number of members in the group
                        // A failed parse leaves the count at zero; the count is not checked
                        // against the actual members read.
                        uint.TryParse(stValue, nsStyle, null, out uiNoOfMembers);
                        break;
                    case 2:
                        uint uiParameterIndex = 0;
                        // Member indices that fail to parse are skipped silently, and duplicates
                        // are added only once.
                        if (uint.TryParse(stValue, nsStyle, null, out uiParameterIndex))
                        {
                            if (!MemberList.Contains(uiParameterIndex))
                            {
                                MemberList.Add(uiParameterIndex);
                            }
                        }
                        break;
                    default:
                        break;
                }

                // all remaining tokens are member indices
                if (nTokenNo != 2)
                {
                    nTokenNo++;
                }
            }

            // parameter group has to have at least one member
            if (MemberList.Count == 0)
            {
                return false;
            }

            return true;
        }
    }
}
