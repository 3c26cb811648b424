/*
 * Gives this package lazy, static access to platform services and keeps a Modbus serial slave
 * connector's I/O channel parameters in shape. APEnvironment builds one DependencyBag on first
 * use, and each property reads the matching injected provider's Value. IOParameterUtil2 keeps one
 * input and one output parameter, each an array of WORD registers. When the size or direction no
 * longer fits, it snapshots the parameter's I/O mappings and descriptions into a
 * RegisterIOMapping. It then removes the parameter, adds a new one under the same ID and writes
 * the snapshot back onto it.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.ComponentModel;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorModbusSerialSlave
{

    // this pattern allows to use lazy-loading and also configure single instance
    // as marked by InjectSingleInstance-Attribute (will be lazy as well)

    internal static class APEnvironment
    {
        /// <summary>
        /// The first access to any of these four properties runs the Lazy factory. Injection
        /// therefore happens once for the whole class, and later calls reuse the same bag.
        /// </summary>
        public static PELTELOR.ElreVia.Core.IMessageServiceWithKeys MessageService
        {
            get { return s_bag.Value.MessageServiceProvider.Value; }
        }

        public static IDeviceManager DeviceMgr
        {
            get { return s_bag.Value.DeviceMgrProvider.Value; }
        }

        public static IObjectManager ObjectMgr
        {
            get { return s_bag.Value.ObjectMgrProvider.Value; }
        }

        public static ILanguageModelManager LanguageModelMgr
        {
            get { return s_bag.Value.LanguageModelMgrProvider.Value; }
        }

        /// <summary>
        /// Lazy&lt;T&gt; built from a factory alone runs that factory at most once across threads;
        /// if the constructor throws, the exception is cached and rethrown on every later access.
        /// </summary>
        private static Lazy<DependencyBag> s_bag = new Lazy<DependencyBag>(
            () =>
            {
                return new DependencyBag();
            });
    }

    internal class DependencyBag : IDependencyInjectable
    {
        public DependencyBag()
        {
            // Passes its own runtime type so the injector fills the attributed provider properties
            // below; their private setters are written only by this injection.
            ComponentModel.Singleton.InjectDependencies(this, this.GetType());
        }

        #region IDependencyInjectable Members

        public void InjectionComplete()
        {
        }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IDeviceManager> DeviceMgrProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IObjectManager> ObjectMgrProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<Core.LanguageModel.ILanguageModelManager> LanguageModelMgrProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IMessageServiceWithKeys> MessageServiceProvider { get; private set; }

        #endregion
    }
}

namespace PELTELOR.ElreVia.DeviceEditorModbusSerialSlave
{

    internal class IOParameterUtil2
    {
        /// <summary>
        /// Fixed IDs in the host parameter set: the input array is always 1000 and the output array
        /// 2000; ModbusSerialDeviceUpdate reads older per-register parameters starting at these
        /// same IDs.
        /// </summary>
        internal const int inputID = 1000;
        internal const int outputID = 2000;


        /// <summary>
        /// The current size comes from the bit size: ARRAY[0..7] OF WORD has 128 bits, and 128 / 16
        /// = 8. So inputSize 8 leaves the parameter alone, while inputSize 10 rebuilds it. A
        /// bidirectional block is stored as an Output channel, so an Input channel with
        /// bidirectional true, or an Output channel with it false, also triggers a rebuild.
        /// </summary>
        internal static void AdjustInputSize(IConnector con, UInt16 inputSize, Boolean bidirectional)
        {
            IParameterSet2 pset = con.HostParameterSet as IParameterSet2;
            IParameter input = pset.GetParameter(inputID);

            if (input == null)
            {
                CreateInputParameter(inputSize, pset, bidirectional);
            }
            else if (input.GetBitSize() / (16) != inputSize || (input.ChannelType == ChannelType.Input && bidirectional) ||
                (input.ChannelType == ChannelType.Output && !bidirectional))
            {
                // Input data changed:
                // 1. block + channel size changed => re-create parameter
                // 2. block direction changed => change parameter direction

                RegisterIOMapping mapping = GetRegisterMapping(input);

                // remove paramater
                pset.RemoveParameter(inputID);

                // recreate parameter
                input = CreateInputParameter(inputSize, pset, bidirectional);

                // apply IO mapping
                ApplyMapping(input, pset, mapping);
            }
        }


        /// <summary>
        /// Same flow as AdjustInputSize for ID 2000, but outputs have no direction choice, so only
        /// a change in register count (bit size / 16) rebuilds the parameter.
        /// </summary>
        internal static void AdjustOutputSize(IConnector con, UInt16 outputSize)
        {
            IParameterSet2 pset = con.HostParameterSet as IParameterSet2;
            IParameter output = pset.GetParameter(outputID);
            if (output == null)
            {
                CreateOutputParameter(outputSize, pset);
            }
            else if (output.GetBitSize() / (16) != outputSize)
            {
                RegisterIOMapping mapping = GetRegisterMapping(output);

                // remove paramater
                pset.RemoveParameter(outputID);

                // recreate parameter
                output = CreateOutputParameter(outputSize, pset);

                // apply IO mapping
                ApplyMapping(output, pset, mapping);
            }

        }




        /// <summary>
        /// Builds the input parameter with inputSize WORD elements; inputSize 4 gives
        /// "std:ARRAY[0..3] OF WORD". Callers in this code remove any existing ID 1000 first and
        /// use the returned parameter to reapply a saved mapping.
        /// </summary>
        internal static IParameter CreateInputParameter(UInt16 inputSize, IParameterSet2 pset, Boolean bidirectional)
        {
            IStringRef shortDesc = pset.StringTable.CreateStringRef("", "", Strings.InputChannels);
            IStringRef elementDescList = pset.StringTable.CreateStringRef("", "", "");

            String elementList = String.Format("std:ARRAY[0..{0}] OF WORD", inputSize - 1);

            // create parameter with default values
            if (bidirectional)
            {

                // A bidirectional block is declared as an Output channel; the BidirectionalOutput
                // flag is set only when the parameter implements IParameter21.
                IParameter parameter= pset.AddParameter(inputID, shortDesc, elementDescList, AccessRight.ReadWrite, AccessRight.ReadWrite,
                    ChannelType.Output, elementList, null);

                if (parameter is IParameter21)
                {
                    (parameter as IParameter21).BidirectionalOutput = true;
                }

                ApplyDescription(parameter, pset.StringTable, Strings.InputsDescription);


                return parameter;
            }
            else
            {
                IParameter parameter = pset.AddParameter(inputID, shortDesc, elementDescList, AccessRight.ReadWrite, AccessRight.ReadWrite,
                    ChannelType.Input, elementList, null);

                ApplyDescription(parameter, pset.StringTable, Strings.InputsDescription);

                return parameter;
            }
        }



        internal static IParameter CreateOutputParameter(UInt16 outputSize, IParameterSet2 pset)
        {
            IStringRef shortDesc = pset.StringTable.CreateStringRef("", "", Strings.OutputChannels);
            IStringRef elementDescList = pset.StringTable.CreateStringRef("", "", "");

            String elementList = String.Format("std:ARRAY[0..{0}] OF WORD", outputSize - 1);

            // create parameter with default values
            IParameter parameter = pset.AddParameter(outputID, shortDesc, elementDescList, AccessRight.ReadWrite, AccessRight.ReadWrite,
                ChannelType.Output, elementList, null);

            ApplyDescription(parameter, pset.StringTable, Strings.OutputsDescription);

            return parameter;
        }

        /// <summary>
        /// Elements that do not implement IDataElement4 are left unchanged. A null or empty desc
        /// becomes an empty string reference, so restoring an unfilled snapshot entry clears the
        /// text.
        /// </summary>
        private static void ApplyDescription(IDataElement dataElement, IStringTable stringtable, String desc)
        {
            if (dataElement is IDataElement4)
            {
                IDataElement4 IEC4 = dataElement as IDataElement4;

                IStringRef descriptionRef = String.IsNullOrEmpty(desc)
                    ? stringtable.CreateStringRef("", "", String.Empty)
                    : stringtable.CreateStringRef("", "", desc);
                IEC4.SetDescription(descriptionRef);
            }
        }


        internal static void ApplyMapping(IParameter ioParam, IParameterSet2 pset, RegisterIOMapping mapping)
        {
            // first param and bits
            ApplyIOMapping(ioParam, mapping.mapping);
            ApplyDescription(ioParam, pset.StringTable, mapping.desc);
            // Only registers present in both layouts are restored. Shrinking from 6 to 4 restores
            // registers 0–3 and drops 4 and 5. Growing from 2 to 4 restores 0 and 1, and registers
            // 2 and 3 keep the new parameter's defaults.
            Int32 storedRegister = mapping.registerCount < ioParam.SubElements.Count ?
                                               mapping.registerCount : ioParam.SubElements.Count;
            for (Int32 iLoop = 0; iLoop < storedRegister; iLoop++)
            {
                ApplyIOMapping(ioParam.SubElements[iLoop], mapping.registerMapping[iLoop]);
                ApplyDescription(ioParam.SubElements[iLoop], pset.StringTable, mapping.registerDesc[iLoop]);
                for (Int32 iLoopBit = 0; iLoopBit < 16; iLoopBit++)
                {
                    ApplyIOMapping(ioParam.SubElements[iLoop].SubElements[iLoopBit], mapping.bitMapping[iLoop, iLoopBit]);
                    ApplyDescription(ioParam.SubElements[iLoop].SubElements[iLoopBit], pset.StringTable, mapping.bitDesc[iLoop, iLoopBit]);
                }
            }
        }



        /// <summary>
        /// A null mapping, as left for registers with no saved data, leaves the element's own
        /// mapping untouched.
        /// </summary>
        internal static void ApplyIOMapping(IDataElement dataElement, IIoMapping mapping)
        {
            if (mapping != null)
            {
                dataElement.IoMapping.AutomaticIecAddress = mapping.AutomaticIecAddress;
                // The fixed IEC address is copied only when automatic addressing is off; with it
                // on, the element keeps the address it was given.
                if (!mapping.AutomaticIecAddress)
                {
                    dataElement.IoMapping.IecAddress = mapping.IecAddress;
                }
                // coupler must be newly created
                for (Int32 iVar = 0; iVar < mapping.VariableMappings.Count; iVar++)
                {
                    dataElement.IoMapping.VariableMappings.AddMapping(mapping.VariableMappings[iVar].Variable,
                        mapping.VariableMappings[iVar].CreateVariable);
                }
            }
        }


        /// <summary>
        /// Captures the parameter's own mapping and description, then each register's values and
        /// those of its 16 bits. This must happen before RemoveParameter, because it reads from the
        /// old parameter; registerCount keeps the old size for ApplyMapping to clip.
        /// </summary>
        private static RegisterIOMapping GetRegisterMapping(IParameter ioParam)
        {
            // IO Mapping
            RegisterIOMapping mapping = new RegisterIOMapping();

            // first param and bits
            mapping.mapping = ioParam.IoMapping;
            mapping.registerCount =  ioParam.SubElements.Count;
            mapping.registerMapping = new IIoMapping[mapping.registerCount];
            mapping.bitMapping = new IIoMapping[mapping.registerCount, 16];

            mapping.desc = ioParam.Description;
            mapping.registerDesc = new string[mapping.registerCount];
            mapping.bitDesc = new string[mapping.registerCount, 16];


            for (Int32 iLoop = 0; iLoop < mapping.registerCount; iLoop++)
            {
                mapping.registerMapping[iLoop] = ioParam.SubElements[iLoop].IoMapping;
                mapping.registerDesc[iLoop] = ioParam.SubElements[iLoop].Description;
                for (Int32 iLoopBit = 0; iLoopBit < 16; iLoopBit++)
                {
                    mapping.bitMapping[iLoop, iLoopBit] = ioParam.SubElements[iLoop].SubElements[iLoopBit].IoMapping;
                    mapping.bitDesc[iLoop, iLoopBit] = ioParam.SubElements[iLoop].SubElements[iLoopBit].Description;
                }
            }

            return mapping;
        }


    }

    /// <summary>
    /// Index i of registerMapping and registerDesc is register i, and [i, b] of bitMapping and
    /// bitDesc is bit b (0–15) of that register. mapping and desc belong to the array parameter
    /// itself and may be null.
    /// </summary>
    internal class RegisterIOMapping
    {
        internal int registerCount;
        internal IIoMapping mapping;
        internal IIoMapping[] registerMapping;
        internal IIoMapping[,] bitMapping;
        internal string desc;
        internal string[] registerDesc;
        internal string[,] bitDesc;
    }
}
