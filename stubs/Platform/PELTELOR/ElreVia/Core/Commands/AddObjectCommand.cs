// Stand-in for the IDE platform: "object add FACTORY ARGS..." adds an object that the named object
// factory creates from the arguments to the top of the primary project (the "Add object" list in
// the window).
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{9A4D6F20-3C1B-4E8A-B7D5-6E0F1A2B3C72}")]
    public class AddObjectCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "object", "add" };

        public override string Name => "Add object";

        public override string Description => "Adds an object that an object factory creates.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length == 0)
                throw new ArgumentException("Name the object factory: " + string.Join(", ", ObjectFactories.All.Select(f => f.Name)) + ".");
            IObjectFactory factory = ObjectFactories.All.FirstOrDefault(f => string.Equals(f.Name, arguments[0], StringComparison.OrdinalIgnoreCase));
            if (factory == null)
                throw new ArgumentException("No object factory is named '" + arguments[0] + "'.");
            IMetaObject mo = ObjectFactories.Add(factory, Guid.Empty, arguments.Skip(1).ToArray());
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Added '" + mo.Name + "'.", Severity.Text));
        }
    }
}
