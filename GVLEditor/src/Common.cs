using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.GVLObject;

namespace PELTELOR.ElreVia.GVLEditor
{
    /// <summary>What the commands of the editor ask about the editor that the user works in.</summary>
    internal static class Common
    {
        /// <summary>The variable list editor that the user works in; null when another editor or none is.</summary>
        internal static GVLEditor FocusedGVLEditor => EditorViews.ActiveView as GVLEditor;

        private static IMetaObject FocusedObject
        {
            get
            {
                try
                {
                    return FocusedGVLEditor?.GetObjectToRead();
                }
                catch (System.ArgumentException)
                {
                    return null;
                }
            }
        }

        /// <summary>Whether the focused editor shows a persistent variable list.</summary>
        internal static bool IsPersistentObjectEdited => FocusedObject?.Object is IPersistentGVLObject;

        /// <summary>Whether the focused editor shows an extended persistent list (one that keeps gaps).</summary>
        internal static bool ExtendedPersistent => (FocusedObject?.Object as VarPersistentObject)?.ExtendedPersistent() == true;
    }
}
