/*
 * Registers TaskConfigWindow as the editor for every object type that implements ITaskObject,
 * whatever the embedded types; each Create returns a new window.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskEditor
{
    /// <summary>Opens the task editor (TaskConfigWindow) on tasks.</summary>
    [TypeGuid("{2A9D6E13-8C47-4B05-9F3A-6E1C0B7D5A82}")]
    public class TaskEditorFactory : IEditorViewFactory
    {
        public string Name => "Task editor";

        public string Description => "Edits a task: its interval, priority and POU calls.";

        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes) => typeof(ITaskObject).IsAssignableFrom(objectType);

        public IEditorView Create() => new TaskConfigWindow();
    }
}
