using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// What the user set on an I/O channel parameter (name, texts, variable mappings, address,
    /// sub-channels), kept while the channel's parameter is rebuilt from a new PDO mapping.
    /// </summary>
    public class IOChannelDescription
    {
        public class Mapping
        {
            public string Variable;
            public bool CreateVariable;
        }

        public string stName;
        public string stDataType;
        public string stDescription;
        public string stUnit;
        public string stUserComment;
        public bool bAutomaticIECAddress = true;
        public string stManualAddress;
        public bool bContainsChannelVariables;
        public List<Mapping> lMappings = new List<Mapping>();
        public List<IOChannelDescription> lSubChannels = new List<IOChannelDescription>();

        public void LoadFromConfig(IDataElement param)
        {
            if (param == null)
                return;
            stName = param.VisibleName;
            stDataType = param.GetTypeString();
            stDescription = param.Description;
            stUnit = param.Unit;
            stUserComment = param.UserComment;
            lMappings.Clear();
            lSubChannels.Clear();
            if (param.IoMapping != null)
            {
                bAutomaticIECAddress = param.IoMapping.AutomaticIecAddress;
                stManualAddress = param.IoMapping.IecAddress;
                if (param.IoMapping.VariableMappings != null)
                {
                    for (int i = 0; i < param.IoMapping.VariableMappings.Count; i++)
                    {
                        IVariableMapping vm = param.IoMapping.VariableMappings[i];
                        lMappings.Add(new Mapping { Variable = vm.Variable, CreateVariable = vm.CreateVariable });
                    }
                }
            }
            bContainsChannelVariables = lMappings.Count > 0;
            if (param.HasSubElements)
            {
                foreach (IDataElement sub in param.SubElements)
                {
                    IOChannelDescription subchannel = new IOChannelDescription();
                    subchannel.LoadFromConfig(sub);
                    bContainsChannelVariables |= subchannel.bContainsChannelVariables;
                    lSubChannels.Add(subchannel);
                }
            }
        }

        /// <summary>
        /// Takes the variables of the channel that stood before where this one has none; a channel
        /// that the program writes (input) takes one variable only.
        /// </summary>
        public void MergeIOVariables(IOChannelDescription previous, ChannelType type)
        {
            if (previous == null || lMappings.Count > 0)
                return;
            foreach (Mapping mapping in previous.lMappings)
            {
                lMappings.Add(mapping);
                if (type == ChannelType.Input)
                    break;
            }
            bContainsChannelVariables |= lMappings.Count > 0;
        }
    }

    /// <summary>A channel of a module with the number of bits it takes in the PDO.</summary>
    public class ExtendedIOChannelDescription : IOChannelDescription
    {
        public uint uiBitSize;
    }

    /// <summary>The channels of one module of a modular CANopen device.</summary>
    public class IOChannelModuleDescription
    {
        public List<ExtendedIOChannelDescription> lInputs = new List<ExtendedIOChannelDescription>();
        public List<ExtendedIOChannelDescription> lOutputs = new List<ExtendedIOChannelDescription>();
    }
}
