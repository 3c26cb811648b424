using PELTELOR.ElreVia.DeviceEditor.Util;
using PELTELOR.ElreVia.DeviceEditorEthernetIPSlave.Util;
using PELTELOR.ElreVia.DeviceObject;
using System;
using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave 
{
    /// <summary>
    /// Editor model for the four configuration parameters. Ids 0 and 1 hold the input and output
    /// assembly instances, and ids 2 and 3 hold their sizes.
    /// </summary>
    public class EthernetIPSlaveModel : AbstractViewModel, IDataErrorInfo
    {
        // member variables
        private string _lastError = "";

        /// <summary>
        /// Instances are kept as text so that an entry which is not a valid byte can stay in the
        /// field. It is then reported through the indexer instead of being rejected by the binding.
        /// </summary>
        private string _InputAssemblyInstance;
        private string _OutputAssemblyInstance;
        /// <summary>
        /// Sizes are bytes, from 0 to 255. They also give the number of IW and QW list entries
        /// created on save.
        /// </summary>
        private byte _InputAssemblySize;
        private byte _OutputAssemblySize;

        #region AbstractViewModel implementation

        /// <summary>
        /// Checks the parameter of the received event.
        /// If it affects the model values. Reloading is triggered.
        /// </summary>
        /// <param name="e">Parameter change event args communicated fromthe device editor parameterset</param>
        /// <param name="sender">The sender, communicated fromthe device editor parameterset</param>
        public override bool CheckReload(Object sender, ParameterChangedEventArgs e)
        {
            long prmID = e.Parameter.Id;
            // Only ids 0 to 3 feed this model. The online status ids from 100 and the IW and QW
            // parameters from 1000 never trigger a reload.
            bool mustReload = 0 <= prmID 
                           && prmID <= 3;
            return mustReload;
        }

        /// <summary>
        /// Loads device parameters from the ParameterSet of a connector to the data model
        /// </summary>
        /// <remarks>Connector may be simulation or configuration</remarks>
        /// <param name="con">Connector may be simulation or configuration</param>
        public override void LoadData(IConnector con)
        {
            ParameterSetAdapter psa = new ParameterSetAdapter(con.HostParameterSet as IParameterSet2);

            // A missing or unparsable parameter leaves NumericValue at 0, so the field then shows
            // "0" rather than being empty.
            InputAssemblyInstance = psa.readNumber<byte>(0L).NumericValue.ToString();
            InputAssemblySize = psa.readNumber<byte>(2L).NumericValue;

            OutputAssemblyInstance = psa.readNumber<byte>(1L).NumericValue.ToString();
            OutputAssemblySize = psa.readNumber<byte>(3L).NumericValue;
        }

        /// <summary>
        /// Saves the values from data model to the ParameterSet of the connector
        /// </summary>
        /// <param name = "con">The connector must be a configuration connector (not a simulation connector) with writable paramterset</param>
        public override void SaveData(IConnector con)
        {
            ParameterSetAdapter psa = new ParameterSetAdapter(con.HostParameterSet as IParameterSet2);

            byte valui;
            // An instance that does not parse as a byte is not written, and the parameter keeps
            // its previous value. When it does parse, the entered text is stored, not the parsed
            // byte.
            if (ConvertIEC.TryParseNumeric<byte>(InputAssemblyInstance, out valui)) {
                psa.write(0L, InputAssemblyInstance);
            }

            // IO assemblies
            psa.write(2L, InputAssemblySize.ToString());
            if (ConvertIEC.TryParseNumeric<byte>(OutputAssemblyInstance, out valui)) {
                psa.write(1L, OutputAssemblyInstance);
            }
            psa.write(3L, OutputAssemblySize.ToString());

            // Runs after the writes so the IW and QW lists follow the sizes just saved. It reads
            // the model properties, not the parameters.
            AdjustIOAssemblySize(con);
        }

        #endregion

        public void AdjustIOAssemblySize(IConnector con)
        {
            IParameterSet2 pset = con.HostParameterSet as IParameterSet2;
            // Without an IParameterSet2 the lists are left unchanged.
            if (pset != null)
            {
                // Input words go to the "Input" section as IW0, IW1 and so on. Output words go to
                // the "Output" section as QW0, QW1 and so on.
                IOParameterUtil.AdjustIOAssemblySize(pset, InputAssemblySize, ChannelType.Input, "localTypes:TBitFieldWord", "IW");
                IOParameterUtil.AdjustIOAssemblySize(pset, OutputAssemblySize, ChannelType.Output, "localTypes:TBitFieldWord", "QW");
            }
        }
        #region IDataErrorInfo interface implementation

        /// <summary>
        /// WPF binding
        /// Dummy, required by the IDataErrorInfo interface
        /// </summary>
        public string Error { get { return string.Empty; }}

        /// <summary>
        /// WPF binding
        /// Checks the propertyname, if it contains numeric values
        /// and sets the lastError properly, so the WPF binding can validate correctly.
        /// </summary>
        /// <param name="columnName">The property to validate</param>
        /// <returns>lastError used for WPF validation</returns>
        public string this[string columnName]
        {
            get
            {
                // _lastError is overwritten on every query, so it only holds the result for the
                // column asked last.
                switch (columnName)
                {
                    case "InputAssemblyInstance":
                        {
                            Validator.CheckNumber<byte>(InputAssemblyInstance, out _lastError);
                            break;
                        }
                    case "OutputAssemblyInstance":
                        {
                            Validator.CheckNumber<byte>(OutputAssemblyInstance, out _lastError);
                            break;
                        }
                    // Sizes and any other column never report an error here.
                    default:
                        _lastError = string.Empty;
                        break;
                }

                return _lastError;
            }
        }
        #endregion

        /// <summary>
        /// WPF bindig
        /// </summary>
        public string InputAssemblyInstance
        {
            get { return _InputAssemblyInstance; }
            set
            {
                _InputAssemblyInstance = value;
                NotifyPropertyChanged("InputAssemblyInstance");
            }
        }

        /// <summary>
        /// WPF bindig
        /// </summary>
        public string OutputAssemblyInstance
        {
            get { return _OutputAssemblyInstance; }
            set
            {
                _OutputAssemblyInstance = value;
                NotifyPropertyChanged("OutputAssemblyInstance");
            }
        }

        /// <summary>
        /// WPF bindig
        /// </summary>
        public byte InputAssemblySize
        {
            get { return _InputAssemblySize; }
            set
            {
                _InputAssemblySize = value;
                NotifyPropertyChanged("InputAssemblySize");
            }
        }

        /// <summary>
        /// WPF bindig
        /// </summary>
        public byte OutputAssemblySize
        {
            get { return _OutputAssemblySize; }
            set
            {
                _OutputAssemblySize = value;
                NotifyPropertyChanged("OutputAssemblySize");
            }
        }
    }
}
