/*
 * Creates global variable list objects, either with an empty VAR_GLOBAL block or, in batch use,
 * from a name and an optional declaration. The name is kept in a field and offered as the base
 * name of the new object.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>
    /// "Add object" for global variable lists. Batch arguments: the name, and the declaration text
    /// (a "\n" in it is a line break).
    /// </summary>
    [TypeGuid("{5C0E8B13-A6F2-4D97-8E41-B3D7A92C6F58}")]
    public class GVLObjectFactory : IObjectFactory
    {
        protected string _stName;

        public virtual string Name => "GVL";

        public virtual string Description => "A global variable list.";

        /// <summary>
        /// Falls back to Name until a batch Create stores a name; the stored name then stays for
        /// later Create calls as well.
        /// </summary>
        public string ObjectBaseName => _stName ?? Name;

        public virtual Type ObjectType => typeof(GVLObject);

        public bool AcceptsParentObject(IObject parentObject) => true;

        public virtual IObject Create() => new GVLObject("VAR_GLOBAL\nEND_VAR");

        public virtual IObject Create(string[] stBatchArguments)
        {
            if (stBatchArguments.Length < 1 || stBatchArguments.Length > 2)
                throw new ArgumentException("Give the name of the list, and its declaration.");
            _stName = stBatchArguments[0];
            // Only the two characters backslash and n become a line break, so a declaration
            // argument holding two such pairs becomes three lines.
            return new GVLObject(stBatchArguments.Length == 2 ? stBatchArguments[1].Replace("\\n", "\n") : "VAR_GLOBAL\nEND_VAR");
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
