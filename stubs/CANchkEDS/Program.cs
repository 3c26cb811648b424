// Stand-in for the EDS check tool CANchkEDS.exe (an outside program that cannot be had), started by
// 089's EDSChecker as "CANchkEDS -a TOOLFOLDER -e FILE". It checks the sections of an EDS file (file
// and device info, the three object lists, each object's section and its sub-objects' sections) and
// prints one line a finding, "CANchkEDS: FILE: error: TEXT" or "...: warning: TEXT"; the exit code is
// the number of errors.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CANchkEDS
{
    internal static class Program
    {
        private static readonly string[] AccessTypes = { "ro", "wo", "rw", "rwr", "rww", "const" };

        private static int _nErrors;

        private static string _stFile;

        private static int Main(string[] args)
        {
            int i = Array.IndexOf(args, "-e");
            if (i < 0 || i + 1 >= args.Length)
            {
                Console.Error.WriteLine("usage: CANchkEDS -a TOOLFOLDER -e FILE");
                return -1;
            }
            _stFile = Path.GetFileName(args[i + 1]);
            Dictionary<string, Dictionary<string, string>> sections;
            try
            {
                sections = Read(args[i + 1]);
            }
            catch (Exception e)
            {
                Report("error", "the file cannot be read (" + e.Message + ")");
                return _nErrors;
            }
            Check(sections);
            return _nErrors;
        }

        /// <summary>The sections by name, their entries by key (both in any case); a section or key twice is reported.</summary>
        private static Dictionary<string, Dictionary<string, string>> Read(string stPath)
        {
            var sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> current = null;
            int nLine = 0;
            foreach (string stRaw in File.ReadAllLines(stPath))
            {
                nLine++;
                string stLine = stRaw.Trim();
                if (stLine.Length == 0 || stLine.StartsWith(";"))
                    continue;
                if (stLine.StartsWith("["))
                {
                    string stName = stLine.TrimStart('[').TrimEnd(']').Trim();
                    if (!stLine.EndsWith("]") || stName.Length == 0)
                        Report("error", "line " + nLine + ": '" + stLine + "' is no section header");
                    else if (sections.ContainsKey(stName))
                        Report("error", "section [" + stName + "] stands twice");
                    else
                        sections[stName] = current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    continue;
                }
                int nEqual = stLine.IndexOf('=');
                if (current == null || nEqual <= 0)
                {
                    Report("error", "line " + nLine + ": '" + stLine + "' is no entry of a section");
                    continue;
                }
                string stKey = stLine.Substring(0, nEqual).Trim();
                if (current.ContainsKey(stKey))
                    Report("warning", "line " + nLine + ": the entry " + stKey + " stands twice in its section");
                current[stKey] = stLine.Substring(nEqual + 1).Trim();
            }
            return sections;
        }

        private static void Check(Dictionary<string, Dictionary<string, string>> sections)
        {
            foreach (string stSection in new[] { "FileInfo", "DeviceInfo", "MandatoryObjects" })
                if (!sections.ContainsKey(stSection))
                    Report("error", "the section [" + stSection + "] is missing");
            Require(sections, "DeviceInfo", "VendorName", "ProductName", "NrOfRXPDO", "NrOfTXPDO");
            Dictionary<string, string> deviceInfo;
            if (sections.TryGetValue("DeviceInfo", out deviceInfo) && !deviceInfo.Any(e => e.Key.StartsWith("BaudRate_", StringComparison.OrdinalIgnoreCase) && e.Value == "1"))
                Report("error", "[DeviceInfo] supports no baud rate");

            var listed = new HashSet<uint>();
            foreach (string stList in new[] { "MandatoryObjects", "OptionalObjects", "ManufacturerObjects" })
            {
                Dictionary<string, string> list;
                if (!sections.TryGetValue(stList, out list))
                    continue;
                ulong ulCount;
                string stCount;
                if (!list.TryGetValue("SupportedObjects", out stCount) || !TryNumber(stCount, out ulCount))
                {
                    Report("error", "[" + stList + "] has no number of SupportedObjects");
                    continue;
                }
                if ((ulong)(list.Count - 1) != ulCount)
                    Report("error", "[" + stList + "] lists " + (list.Count - 1) + " objects, SupportedObjects says " + ulCount);
                for (ulong n = 1; n <= ulCount; n++)
                {
                    string stIndex;
                    ulong ulIndex;
                    if (!list.TryGetValue(n.ToString(), out stIndex) || !TryNumber(stIndex, out ulIndex))
                    {
                        Report("error", "[" + stList + "] has no object index at entry " + n);
                        continue;
                    }
                    if (!listed.Add((uint)ulIndex))
                        Report("error", "[" + stList + "] lists 0x" + ulIndex.ToString("X4") + " again");
                    if (!sections.ContainsKey(ulIndex.ToString("X")))
                        Report("error", "[" + stList + "] lists 0x" + ulIndex.ToString("X4") + ", which has no section [" + ulIndex.ToString("X") + "]");
                }
            }
            foreach (uint uiMandatory in new uint[] { 0x1000, 0x1001 })
                if (!listed.Contains(uiMandatory) && sections.ContainsKey("MandatoryObjects"))
                    Report("error", "the mandatory object 0x" + uiMandatory.ToString("X4") + " is not listed");

            foreach (var section in sections)
            {
                uint uiIndex;
                if (!uint.TryParse(section.Key, System.Globalization.NumberStyles.HexNumber, null, out uiIndex))
                    continue;
                if (!listed.Contains(uiIndex))
                    Report("warning", "[" + section.Key + "] is in no object list");
                CheckObject(sections, section.Key, section.Value, false);
            }
        }

        private static void CheckObject(Dictionary<string, Dictionary<string, string>> sections, string stName, Dictionary<string, string> entries, bool bSub)
        {
            Require(sections, stName, "ParameterName");
            string stType;
            ulong ulType = 7;
            if (entries.TryGetValue("ObjectType", out stType) && !TryNumber(stType, out ulType))
                Report("error", "[" + stName + "] has the ObjectType '" + stType + "', no number");
            if (ulType == 6 || ulType == 8 || ulType == 9)
            {
                if (bSub)
                {
                    Report("error", "[" + stName + "] is a sub-object of object type " + ulType);
                    return;
                }
                var subs = sections.Where(s => s.Key.StartsWith(stName + "sub", StringComparison.OrdinalIgnoreCase)).ToList();
                string stSubNumber;
                ulong ulSubNumber;
                if (!entries.TryGetValue("SubNumber", out stSubNumber) || !TryNumber(stSubNumber, out ulSubNumber))
                    Report("error", "[" + stName + "] has no number of sub-objects (SubNumber)");
                else if ((ulong)subs.Count != ulSubNumber)
                    Report("error", "[" + stName + "] has SubNumber " + ulSubNumber + ", but " + subs.Count + " sub-object sections stand");
                if (!sections.ContainsKey(stName + "sub0"))
                    Report("error", "[" + stName + "] has no sub-index 0 ([" + stName + "sub0])");
                foreach (var sub in subs)
                    CheckObject(sections, sub.Key, sub.Value, true);
                return;
            }
            if (ulType != 7 && ulType != 2 && ulType != 5)
                Report("error", "[" + stName + "] has the unknown ObjectType " + stType);
            Require(sections, stName, "DataType", "AccessType");
            string stAccess;
            if (entries.TryGetValue("AccessType", out stAccess) && !AccessTypes.Contains(stAccess.ToLowerInvariant()))
                Report("error", "[" + stName + "] has the unknown AccessType '" + stAccess + "'");
            string stDataType;
            ulong ulDataType;
            if (entries.TryGetValue("DataType", out stDataType) && !TryNumber(stDataType, out ulDataType))
                Report("error", "[" + stName + "] has the DataType '" + stDataType + "', no number");
        }

        private static void Require(Dictionary<string, Dictionary<string, string>> sections, string stSection, params string[] keys)
        {
            Dictionary<string, string> entries;
            if (!sections.TryGetValue(stSection, out entries))
                return;
            foreach (string stKey in keys.Where(k => !entries.ContainsKey(k)))
                Report("error", "[" + stSection + "] has no entry " + stKey);
        }

        /// <summary>A number as EDS files write it: hex with 0x, octal with a leading 0, else decimal.</summary>
        private static bool TryNumber(string stValue, out ulong ulValue)
        {
            ulValue = 0;
            try
            {
                if (stValue.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    ulValue = Convert.ToUInt64(stValue.Substring(2), 16);
                else if (stValue.Length > 1 && stValue.StartsWith("0"))
                    ulValue = Convert.ToUInt64(stValue, 8);
                else
                    ulValue = ulong.Parse(stValue);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void Report(string stSeverity, string stText)
        {
            if (stSeverity == "error")
                _nErrors++;
            Console.WriteLine("CANchkEDS: " + _stFile + ": " + stSeverity + ": " + stText);
        }
    }
}
