/*
 * Supplies the localized name and description of the category that the CFC editor commands report,
 * and exposes this category's GUID for them to return.
 */
using System;

using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCEditor
{
    [TypeGuid("{F5614D69-B692-4b91-BA8B-F64121DDA81C}")]
    public class CFCCommandCategory : ICommandCategory
    {
        #region ICommandCategory Members

        public string Description
        {
            get { return Strings.CFCCommandCategory_Description; }
        }

        public string Text
        {
            get { return Strings.CFCCommandCategory_Name; }
        }

        #endregion

        public static Guid TypeGuid
        {
            get
            {
                // Reads the TypeGuid attribute by reflection on each call, and the index 0 relies
                // on the attribute declared on this class.
                return ((TypeGuidAttribute) typeof(CFCCommandCategory).GetCustomAttributes(typeof(TypeGuidAttribute), false)[0]).Guid;
            }
        }
    }
}
