using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CommonIcons
{
    #region ICommonIconsProvider interface
    //----------------------------------------------------------------------------
    /// <summary>
    /// Offer access to common icons of PELTELOR<br></br>
    /// To get access to the provider use the method 
    /// <b>GetInterface</b> of the class <b>ComponenetManager</b>.<br></br>
    /// Provide the names of the icons to be used as arguments of the method<br></br>
    /// <b><see cref="GetIcon(String)"/></b>
    /// <seealso cref="CommonIconNames"/>
    /// </summary>
    [ReleasedInterface]
    public interface ICommonIconsProvider
    {
        //-------------------- methods ----------------------------------------------

        /// <summary>Offer access to common icons</summary>
        /// <param name="stIconName">
        /// the name of the icon you want to get<br></br>
        /// Provide the names of the icons to be used as arguments of the method
        /// <b><see cref="ICommonIconsProvider.GetIcon(String)"/></b>
        /// </param>
        /// <returns>access to the _Icon</returns>
        /// <seealso cref="CommonIconNames"/>
        Icon GetIcon (string stIconName);

        //---------------------------------------------------------------------------

    }  // interface ICommonIconsProvider
    #endregion
}
