/*
 * Holds what every refactoring command shares: the Refactor menu category, the tooltip taken from
 * Description, the large icon taken from the small one, visibility in every menu, and empty UI
 * hooks. Derived commands supply the name, icon, enabled state and batch handling, and call
 * GetRefactoringContextControl to find what to refactor.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The base of the commands of the "Refactor" menu.</summary>
    public abstract class AbstractRefactoringCommand : IStandardCommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(RefactoringCommandCategory)).Guid;

        public abstract string Name { get; }

        public abstract string Description { get; }

        public string ToolTipText => Description;

        public abstract Icon SmallIcon { get; }

        public Icon LargeIcon => SmallIcon;

        public abstract bool Enabled { get; }

        /// <summary>
        /// Derived commands override this to hide themselves, for example in context menus.
        /// </summary>
        public virtual bool IsVisible(bool bContextMenu) => true;

        public abstract string[] BatchCommand { get; }

        public abstract void ExecuteBatch(string[] arguments);

        public abstract string[] CreateBatchArguments();

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        /// <summary>The place the user works in: the open text editor, else the project tree; null when neither.</summary>
        protected IRefactoringCommandContext GetRefactoringContextControl()
        {
            TextEditorBase.TextEditor editor = EditorViews.ActiveView as TextEditorBase.TextEditor;
            if (editor != null)
                return new EditorRefactoringContext(editor);
            Frame frame = Core.SystemInstances.Engine.Frame as Frame;
            // Only a selected tree node tagged with an object guid counts; other tags, no
            // selection or no frame give null.
            if (frame?.ProjectTree.SelectedNode?.Tag is Guid)
                return new ProjectTreeRefactoringContext((Guid)frame.ProjectTree.SelectedNode.Tag);
            return null;
        }
    }
}
