using System;

namespace PELTELOR.ElreVia.CommonIcons
{
    #region class CommonIconNames
    //----------------------------------------------------------------------------
    /// <summary>
    /// Type safe collection of names of common icons used by PELTELOR<br></br>
    /// Provide the names to be used as arguments of the method<br></br>
    /// <b><see cref="ICommonIconsProvider.GetIcon(String)"/></b>
    /// </summary>
    public abstract class CommonIconNames
    {
        //-------------------- constructors ------------------------------------------

        /// <summary>Avoid instances of CommonIconNames</summary>
        protected CommonIconNames () {}

        //-------------------- public values -----------------------------------------

        /// <summary>Small icon for IO input</summary>
        public static readonly string IO_INPUT = "IoInput";
        /// <summary>Small icon for IO output</summary>
        public static readonly string IO_OUTPUT = "IoOutput";
        /// <summary>Small icon for IO device</summary>
        public static readonly string IO_DEVICE = "IoDevice";

        /// <summary>Small icon for a closed folder</summary>
        public static readonly string FOLDER_SMALL = "FolderSmall";
        /// <summary>Large icon for a closed folder</summary>
        public static readonly string FOLDER_LARGE = "FolderLarge";


        /// <summary>Small icon for a parameter</summary>
        public static readonly string PARAMETER_SMALL = "ParameterSmall";

        /// <summary>Large icon for an empty slot</summary>
        public static readonly string EMPTY_SLOT = "EmptySlot";
        /// <summary>Large icon for an used slot</summary>
        public static readonly string USED_SLOT = "UsedSlot";

        //------------------------------------------------------------------------------

    } // class CommonIconNames
    #endregion
}
