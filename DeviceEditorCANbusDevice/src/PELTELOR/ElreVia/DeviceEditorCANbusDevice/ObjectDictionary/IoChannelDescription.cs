/*
 * Holds plain settable data describing one I/O channel and the section it belongs to.
 * IoChannelDescription carries the channel's name, description, data type text, safety flag,
 * channel type and variable mappings, and points to an IParameterSection. IoChannelSection is a
 * section with a name, a description and an optional parent section, so sections can form a chain
 * up to a root whose parent is null. Neither class checks or derives anything; every property
 * simply stores and returns what was set.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.DeviceObject;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class IoChannelDescription : IIoChannelDescription
    {
        /// <summary>
        /// Kept apart from VariableMapping; nothing in this class links the two or fills either
        /// one.
        /// </summary>
        public List<VariableMapping> SubVariableMapping { get; set; }

        public VariableMapping VariableMapping { get; set; }

        bool _bSafety;


        string _stName;


        string _stDescription;


        string _stDataType;


        public bool Safety
        {
            get
            {
                return this._bSafety;
            }
            set
            {
                this._bSafety = value;
            }
        }

        public ChannelType IOChannelType
        {
            get
            {
                return this._channelType;
            }

            set
            {
                this._channelType = value;
            }
        }
        ChannelType _channelType;


        public string stName
        {
            get
            {
                return this._stName;
            }
            set
            {
                _stName = value;
            }
        }


        public string stDescription
        {
            get
            {
                return this._stDescription;
            }
            set
            {
                this._stDescription = value;
            }
        }


        public string stDataType
        {
            get
            {
                return this._stDataType;
            }
            set
            {
                this._stDataType = value;
            }
        }


        /// <summary>
        /// Accepts any IParameterSection implementation, unlike IoChannelSection.Section, which
        /// keeps only IoChannelSection parents.
        /// </summary>
        public IParameterSection Section
        {
            get
            {
                return this._section;
            }
            set
            {
                this._section = value;
            }
        }
        IParameterSection _section;
    }//class

    public class IoChannelSection : IParameterSection
    {
        string _stName;


        string _stDescription;


        IoChannelSection _parent;


        /// <summary>
        /// Name of the section
        /// </summary>
        public string Name
        {
            get
            {
                return this._stName;
            }
            set
            {
                _stName = value;
            }
        }

        /// <summary>
        /// Description text
        /// </summary>
        public string Description
        {
            get
            {
                return this._stDescription;
            }
            set
            {
                _stDescription = value;
            }
        }
        /// <summary>
        /// Returns the parent section.
        /// If no parent exists, it returns null.
        /// </summary>
        public IParameterSection Section
        {
            get
            {
                return (IParameterSection)this._parent;
            }
            // The cast with "as" stores null when the value is some other IParameterSection type,
            // so the getter then reports no parent.
            set
            {
                _parent = value as IoChannelSection;
            }
        }
    }//class
}//namespace
