using System;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Util
{
    /// <summary>
    /// Keeps a run of I/O channel parameters, one per assembly element, at the size asked for.
    /// </summary>
    public static class IOParameterUtil
    {
        /// <summary>Makes the parameters startID .. startID+size-1 exist (named prefix + index, of
        /// the type given) and removes those after them.</summary>
        public static void AdjustIOAssemblySize(IParameterSet2 pset, long startID, int size, ChannelType channelType, string paramType, string stParamPrefix)
        {
            for (long id = startID + size; pset.GetParameter(id) != null; id++)
                pset.RemoveParameter(id);
            for (int i = 0; i < size; i++)
            {
                if (pset.GetParameter(startID + i) == null)
                    pset.AddParameter(startID + i, pset.StringTable.CreateStringRef("", "", stParamPrefix + i), pset.StringTable.CreateStringRef("", "", ""),
                        AccessRight.ReadWrite, AccessRight.ReadWrite, channelType, paramType, null);
            }
        }
    }
}
