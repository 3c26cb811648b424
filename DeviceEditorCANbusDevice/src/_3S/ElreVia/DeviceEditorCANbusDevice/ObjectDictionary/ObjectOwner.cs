using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// Possible object owners. The owner defines some properties of
    /// an object, their existance isn't handled by this plugin.
    /// </summary>
    public enum ObjectOwner : int
    {
        /// <summary>
        /// Owner is an EDS device
        /// </summary>
        EDS,

        /// <summary>
        /// Owner is the IO-Range Plugin
        /// </summary>
        IORange,

        /// <summary>
        /// Owner is the SDO Plugin
        /// </summary>
        SDORange,

        /// <summary>
        /// Owner is the User
        /// </summary>
        User,

        /// <summary>
        /// SafeIORange is 4 by declaration order. The PDO view items grey out only IORange-owned
        /// PDOs, not this owner.
        /// </summary>
        SafeIORange,

        /// <summary>
        /// Owner not known (an object read without its owner)
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// Owner is the device profile: the object is mandatory
        /// </summary>
        Mandatory,

        /// <summary>
        /// Owner is the current object dictionary (editable as the user's)
        /// </summary>
        CurrentOD
    }
}
