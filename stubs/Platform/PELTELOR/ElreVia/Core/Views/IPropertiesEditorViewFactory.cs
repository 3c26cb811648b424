// Stand-in for the IDE platform: makes the properties page of the objects that it accepts.
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IPropertiesEditorViewFactory
    {
        IPropertiesEditorView Create(IMetaObjectStub mos);

        bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes);

        string Name { get; }

        string Description { get; }

        Icon LargeIcon { get; }

        Icon SmallIcon { get; }
    }
}
