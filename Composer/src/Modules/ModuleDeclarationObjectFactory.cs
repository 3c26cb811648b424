/*
 * Creates module declaration objects for the "add object" command. Without arguments it makes a
 * fixed default declaration. From a batch call it takes two arguments, a name and a declaration
 * text, and turns each escaped "\n" pair into a real line break. The name is kept in a field and
 * is then offered as the object's base name; until a batch call sets it, the base name is
 * "Module".
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>"Add object" of a module declaration: object add[below] [PARENT] "Module declaration" NAME TEXT (\n for new lines).</summary>
    [TypeGuid("{D17B4E28-93A6-4C5F-8E02-B6F14A7C3D95}")]
    public class ModuleDeclarationObjectFactory : IObjectFactory
    {
        private string _stName;

        public string Name => "Module declaration";

        public string Description => "The declaration of a composer module.";

        public string ObjectBaseName => _stName ?? "Module";

        public Type ObjectType => typeof(ModuleDeclarationObject);

        public bool AcceptsParentObject(IObject parentObject) => true;

        public IObject Create() => new ModuleDeclarationObject("MODULE Module IMPLEMENTED_BY FB");

        public IObject Create(string[] stBatchArguments)
        {
            if (stBatchArguments.Length != 2)
                throw new ArgumentException("Give the name of the module and its declaration.");
            // The name outlives this call, so later reads of ObjectBaseName return it, even for
            // objects made afterwards through Create().
            _stName = stBatchArguments[0];
            return new ModuleDeclarationObject(stBatchArguments[1].Replace("\\n", "\n"));
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
