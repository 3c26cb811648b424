// Stand-in for the IDE platform: "object addbelow PARENT FACTORY ARGS..." adds an object that the
// named object factory creates below the object PARENT (a path such as "Device/Application"), as
// "Add object" does with an object selected in the project tree.
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{D3E8A4C1-52B6-47F9-8A0D-6C1E2B3F4A95}")]
    public class AddObjectBelowCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "object", "addbelow" };

        public override string Name => "Add object below";

        public override string Description => "Adds an object that an object factory creates below another object.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length < 2)
                throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 2);
            Guid parent = ObjectPaths.Find(arguments[0]);
            IObjectFactory factory = ObjectFactories.All.FirstOrDefault(f => string.Equals(f.Name, arguments[1], StringComparison.OrdinalIgnoreCase));
            if (factory == null)
                throw new ArgumentException("No object factory is named '" + arguments[1] + "'.");
            IMetaObject mo = ObjectFactories.Add(factory, parent, arguments.Skip(2).ToArray());
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Added '" + mo.Name + "'.", Severity.Text));
        }
    }
}
