using System;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The library manager editor, as the views that it shows see their owner.</summary>
	public interface ILibManEditor
	{
		int ProjectHandle { get; }

		Guid ObjectGuid { get; }
	}
}

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A view of the library manager editor on an object of a library (inputs/outputs, documentation, ...).</summary>
	public interface ILibManEditorViewFactory
	{
		string Name { get; }

		string Description { get; }

		System.Drawing.Icon SmallIcon { get; }

		System.Drawing.Icon LargeIcon { get; }

		bool AcceptsObject(ILibManItem item, int nProjectHandle, Guid objectGuid);

		System.Windows.Forms.Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid);
	}

	public interface ILibManEditorViewFactory2 : ILibManEditorViewFactory
	{
		System.Windows.Forms.Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid, ILibManEditor owner);
	}

	public interface ILibManEditorViewFactory3 : ILibManEditorViewFactory2
	{
		System.Windows.Forms.Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid, ILibManEditor owner, bool bTopLevelItem);
	}

	public interface ILibManEditorViewFactory4 : ILibManEditorViewFactory3
	{
		bool SupportsVariableSelection { get; }

		System.Windows.Forms.Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid, ILibManEditor owner, bool bTopLevelItem, string variableToSelect, out System.Windows.Forms.Control variableControlToFocus);
	}

	/// <summary>A view that the editor tells when it is shown.</summary>
	public interface ILibManEditorView
	{
		void Initialize(bool firstCall);
	}

	/// <summary>A view that executes standard commands (copy, select all) of the editor.</summary>
	public interface ILibManEditorViewHasExtendedFunctions : ILibManEditorView
	{
		bool CanExecuteStandardCommand(Guid commandGuid);

		void ExecuteStandardCommand(Guid commandGuid);
	}
}
