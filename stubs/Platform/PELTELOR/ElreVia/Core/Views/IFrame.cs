// Stand-in for the IDE platform: the main window.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IFrame
    {
        Form Form { get; }

        /// <summary>Shows the view of the type Guid (a control) in the window, once; returns it.</summary>
        object OpenView(System.Guid viewTypeGuid, string stParameter);

        /// <summary>Opens the editor of the object in the editor area; null when no editor accepts it.</summary>
        IEditorView OpenEditorView(Objects.IMetaObjectStub stub, System.Guid editorFactoryGuid, string stParameters);

        object OpenView(System.Guid viewTypeGuid);

        event ViewEventHandler ViewOpened;

        event ViewEventHandler ViewClosed;

        IEditorView EditorViewInFront { get; set; }

        /// <summary>Closes the view (an editor's tab).</summary>
        void CloseView(IView view);

        IProgressCallback StartLengthyOperation();

        IViewFactoryManager ViewFactoryManager { get; }

        /// <summary>The icon of the object as the project tree shows it; null when it has none.</summary>
        System.Drawing.Icon GetIconForObject(Objects.IMetaObjectStub stub, bool bExpanded);

        /// <summary>Shows the context menu of the commands at the point of the control.</summary>
        void DisplayContextMenu(System.Guid contextMenuGuid, Commands.ICommand[] additionalCommands, object tag, Control control, System.Drawing.Point point);

        /// <summary>The view that the user works in (the project tree's navigator while it has the focus, else the editor of the selected tab); null when none.</summary>
        IView ActiveView { get; }

        /// <summary>The open editors of the object.</summary>
        IEditorView[] GetEditorViews(int nProjectHandle, System.Guid objectGuid);

        /// <summary>The windows that the frame shows: the navigator (the project tree), then the open editors.</summary>
        IView[] GetViews();

        /// <summary>The open views that the view factory made (the navigator: its factory's GUID).</summary>
        ProjectNavigator[] GetViews(System.Guid viewFactoryGuid);
    }
}
