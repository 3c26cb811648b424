using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Helpers of the CIP device editor that several classes share.
    /// </summary>
    public static class CIPHelper
    {
        /// <summary>
        /// Splits a value of an EDS entry at the commas that stand outside double quotes. The items
        /// keep their quotes and are trimmed; "a, \"b,c\", ,d" gives a, "b,c", (empty) and d.
        /// </summary>
        public static string[] SplitLine(string stLine)
        {
            List<string> items = new List<string>();
            if (stLine == null)
                return items.ToArray();
            StringBuilder sb = new StringBuilder();
            bool bQuoted = false;
            for (int i = 0; i < stLine.Length; i++)
            {
                char c = stLine[i];
                if (c == '"' && (i == 0 || stLine[i - 1] != '\\'))
                    bQuoted = !bQuoted;
                if (c == ',' && !bQuoted)
                {
                    items.Add(sb.ToString().Trim());
                    sb.Clear();
                }
                else
                {
                    sb.Append(c);
                }
            }
            items.Add(sb.ToString().Trim());
            return items.ToArray();
        }

        /// <summary>The device object that the meta object holds; null for another object.</summary>
        public static IDeviceObject GetDeviceObject(IMetaObject metaObject)
        {
            return metaObject.Object as IDeviceObject;
        }

        /// <summary>Bytes as the IEC array literal of a host parameter: [192, 168, 0, 10].</summary>
        public static string ConvertByteArrayToString(byte[] data)
        {
            return "[" + string.Join(", ", data.Select(b => b.ToString(CultureInfo.InvariantCulture))) + "]";
        }

        /// <summary>The bytes of an IEC array literal of integers ([192, 168, 16#0, 10]); an empty literal gives none.</summary>
        public static byte[] ConvertStringToByteArray(string stValue)
        {
            IConverterFromIEC2 converter = (IConverterFromIEC2)APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            List<byte> data = new List<byte>();
            foreach (string stItem in stValue.Replace("[", "").Replace("]", "").Split(','))
            {
                if (stItem.Trim().Length == 0)
                    continue;
                object value;
                TypeClass typeClass;
                converter.GetInteger(stItem.Trim(), out value, out typeClass);
                data.Add(Convert.ToByte(value, CultureInfo.InvariantCulture));
            }
            return data.ToArray();
        }

        /// <summary>The IEC type of a CIP data type name: the elementary types bear the same names; short strings are STRINGs.</summary>
        public static string MapCIPTypeToIECType(string stCIPType)
        {
            return stCIPType == CIPDataType.SSTRING.ToDataTypeString() ? "STRING" : stCIPType;
        }

        /// <summary>
        /// The cycle time in microseconds of the task that runs the bus of the scanner: the task
        /// that one of its connectors names as bus cycle task, else the fastest cyclic task of its
        /// project; 0 where there is none.
        /// </summary>
        public static long GetBusTaskCycleTime(IDeviceObject2 scanner)
        {
            IMetaObject meta = scanner?.MetaObject;
            if (meta == null)
                return 0;
            Guid[] busTasks = scanner.Connectors.Cast<IConnector>().Select(c => c.BusCycleTaskGuid).Where(g => g != Guid.Empty).ToArray();
            long[] cycles = SystemInstances.ObjectMgr.GetAllObjects(meta.ProjectHandle)
                .Where(g => busTasks.Length == 0 || busTasks.Contains(g))
                .Select(g => SystemInstances.ObjectMgr.GetObjectToRead(meta.ProjectHandle, g).Object as ITaskObject)
                .Where(t => t != null && t.KindOf == KindOfTask.Cyclic)
                .Select(t => CycleTime(t.Interval, t.IntervalUnit)).Where(l => l > 0).ToArray();
            return cycles.Length > 0 ? cycles.Min() : 0;
        }

        /// <summary>The bus cycle time of the scanner in milliseconds (GetBusTaskCycleTime).</summary>
        public static uint GetBusTaskCycleTimeInMs(IDeviceObject2 scanner)
        {
            return (uint)(GetBusTaskCycleTime(scanner) / 1000);
        }

        /// <summary>A task's interval in microseconds: a number in its unit (us, ms, s) or a TIME literal (T#4ms); 0 when it is none.</summary>
        private static long CycleTime(string stInterval, string stUnit)
        {
            string st = (stInterval ?? string.Empty).Trim().ToLowerInvariant();
            string stTimeUnit = (stUnit ?? "ms").Trim().ToLowerInvariant();
            if (st.StartsWith("t#") || st.StartsWith("time#"))
            {
                st = st.Substring(st.IndexOf('#') + 1);
                stTimeUnit = new string(st.SkipWhile(c => char.IsDigit(c) || c == '.').ToArray());
                st = st.Substring(0, st.Length - stTimeUnit.Length);
            }
            double dValue;
            if (!double.TryParse(st, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                return 0;
            switch (stTimeUnit)
            {
                case "us": return (long)dValue;
                case "ms": return (long)(dValue * 1000);
                case "s": return (long)(dValue * 1000000);
                default: return 0;
            }
        }
    }
}
