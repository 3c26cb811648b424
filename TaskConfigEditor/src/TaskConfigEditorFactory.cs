/*
 * Registers the task configuration editor for every object type that implements ITaskConfigObject,
 * whatever the embedded types. Each Create call returns a new TaskConfigEditor instance.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>Opens the task configuration editor on task configuration objects.</summary>
    [TypeGuid("{6C2F0B94-3E7A-4D15-9B8C-1A5E7D3F2C60}")]
    public class TaskConfigEditorFactory : IEditorViewFactory
    {
        public string Name => "Task configuration editor";

        public string Description => "Edits the task configuration of an application.";

        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes) => typeof(ITaskConfigObject).IsAssignableFrom(objectType);

        public IEditorView Create() => new TaskConfigEditor();
    }
}
