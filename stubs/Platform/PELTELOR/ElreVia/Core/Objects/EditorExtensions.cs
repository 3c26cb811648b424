// Stand-in for the IDE platform: what an editor reads and modifies, its object in the object manager.
namespace PELTELOR.ElreVia.Core.Objects
{
    public static class EditorExtensions
    {
        /// <summary>The editor's object, to read.</summary>
        public static IMetaObject GetObjectToRead(this IEditor editor)
        {
            return SystemInstances.ObjectMgr.GetObjectToRead(editor.ProjectHandle, editor.ObjectGuid);
        }

        /// <summary>The editor's object, to modify (SetObject stores it).</summary>
        public static IMetaObject GetObjectToModify(this IEditor editor)
        {
            return SystemInstances.ObjectMgr.GetObjectToModify(editor.ProjectHandle, editor.ObjectGuid);
        }
    }
}
