using PELTELOR.ElreVia.DeviceObject;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    /// <summary>
    /// Collection of static methods for parameterset interactions related to IO value handling
    /// </summary>
    /// <remarks>
    /// These methods are device-class spezific. They depend on implementation rules of the related implementatious of <see cref="IConnectorEditorFactory"/>
    /// </remarks>
    public class IOParameterUtil
    {
        /// <summary>
        /// Creates or remvoes Input or Output paramaters of a device communication class.
        /// </summary>
        /// <param name="pset">parameterset fromthe designer connectoreditor or simulation connector</param>
        /// <param name="size">number of bitfield values required</param>
        /// <param name="channelType">input or output</param>
        /// <param name="paramType">parameter type sn string representation (classname or enumerationtyp element) of the QW or IW stype</param>
        /// <param name="stParamPrefix">the assumption that paramaters are namend following an increase nummeering style with prefix 'QW' or 'IW'</param>
        public static void AdjustIOAssemblySize(IParameterSet2 pset, int size, ChannelType channelType, string paramType, string stParamPrefix)
        {
            String sectionName = (channelType == ChannelType.Input) ? "Input" : "Output";
            // Input ids start at 1000 and output ids at 2000, so each list holds at most 1000
            // entries before the two ranges meet.
            int startIndex = (channelType == ChannelType.Input) ? 1000 : 2000;

            // Only top-level sections are searched. A missing section is created with an empty
            // description.
            IParameterSection section = FindSection(pset, sectionName);
            if (section == null)
            {
                section = CreateSection(pset, sectionName, "");
            }
            // This is a snapshot of the section's parameters in parameter set order, so the
            // removals below do not disturb the iteration.
            List<IParameter> paramList = FindParamsBySection(pset, section);

            // Example: with 2 existing entries and size 5, the delta is -3, which adds entries 2,
            // 3 and 4. Size 0 removes every entry.
            int listDelta = (paramList.Count - size);
            IStringTable st = pset.StringTable;
            if (listDelta < 0)
            {
                for (int i = 0; i < -listDelta; i++)
                {
                    // Numbering continues from the current count and assumes the existing entries
                    // are numbered 0 to Count-1 without gaps. For example, input entry 2 is named
                    // IW2 with id 1002.
                    int nameNo = paramList.Count + i;
                    IStringRef name = st.CreateStringRef("", "", stParamPrefix + nameNo);
                    IStringRef description = st.CreateStringRef("", "", "");
                    int paramID = startIndex + nameNo;
                    pset.AddParameter(paramID, name, description, AccessRight.ReadWrite, AccessRight.ReadWrite, channelType, paramType, section);
                }
            }
            else if (listDelta > 0)
            {
                for (int i = 0; i < listDelta; i++)
                {
                    // Removes from the end of the list, so the entries listed first are the ones
                    // kept.
                    int index = paramList.Count - i - 1;
                    if (index >= 0)
                    {
                        IParameter param = paramList[index];
                        pset.RemoveParameter(param.Id);
                    }
                }
            }
        }

        private static List<IParameter> FindParamsBySection(IParameterSet2 pset, IParameterSection section)
        {
            List<IParameter> paramList = new List<IParameter>();
            foreach (object item in pset)
            {
                IParameter param = item as IParameter;
                // Matches by section reference, so the section must be the object returned by this
                // same parameter set.
                if (param != null && param.Section == section)
                {
                    paramList.Add(param);
                }
            }
            return paramList;
        }

        private static IParameterSection FindSection(IParameterSet2 pset, string stName)
        {
            if (pset != null)
            {
                IParameterSection[] sets = pset.GetTopLevelSections();
                foreach (IParameterSection section in sets)
                {
                    if (section.Name == stName)
                    {
                        return section;
                    }
                }
            }
            return null;
        }

        private static IParameterSection CreateSection(IParameterSet2 pset, string name, string description)
        {
            IParameterSection section = null;
            if (pset != null)
            {
                IStringTable st = pset.StringTable;
                section = pset.AddParameterSection(st.CreateStringRef("", "", name), st.CreateStringRef("", "", description), -1);
            }
            return section;
        }
    }
}
