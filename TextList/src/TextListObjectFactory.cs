/*
 * Creates text lists under any parent; without batch arguments the list is empty and the base name
 * is "TextList". The batch form needs at least a name and keeps it as the base name for later
 * reads.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TextList
{
    /// <summary>"Add object" of a text list: object add[below] [PARENT] "Text list" NAME [ID=TEXT ...].</summary>
    [TypeGuid("{8C2F5B17-4A6D-4E93-B1C8-07D3E9A6F241}")]
    public class TextListObjectFactory : IObjectFactory
    {
        private string _stName;

        public string Name => "Text list";

        public string Description => "Texts by ID, with their translations.";

        public string ObjectBaseName => _stName ?? "TextList";

        public Type ObjectType => typeof(TextListObject);

        public bool AcceptsParentObject(IObject parentObject) => true;

        public IObject Create() => new TextListObject();

        public IObject Create(string[] stBatchArguments)
        {
            if (stBatchArguments.Length == 0)
                throw new ArgumentException("Give the name of the text list and its rows ID=TEXT.");
            _stName = stBatchArguments[0];
            // The remaining arguments become rows: {"Msgs", "E1=Error", "W1"} gives a list Msgs
            // with E1 defaulting to Error and W1 with an empty default.
            return new TextListObject(stBatchArguments.Skip(1));
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
