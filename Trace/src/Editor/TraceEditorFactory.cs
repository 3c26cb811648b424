/*
 * Lets the editor framework open a TraceEditor on any object whose type is TraceObject or derives
 * from it. Each Create call returns a new, separate editor instance.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.TraceObject;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>Opens the trace editor on trace objects.</summary>
    [TypeGuid("{D41F6B2A-8C37-4E95-A0B3-5E27C9F1D864}")]
    public class TraceEditorFactory : IModelessEditorViewFactory
    {
        public string Name => Strings.TraceEditor_Name;

        public string Description => Strings.TraceEditor_Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
        {
            // The embedded object types are ignored; only the object's own type decides.
            return typeof(TraceObject.TraceObject).IsAssignableFrom(objectType);
        }

        public IEditorView Create()
        {
            return new TraceEditor();
        }
    }
}
