using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>An undoable change that the library manager editor makes on its object.</summary>
	internal abstract class AbstractLibManAction : IUndoableAction
	{
		protected AbstractLibManAction(LibManControl control)
		{
			Control = control;
		}

		protected LibManControl Control { get; }

		public string Description => GetType().Name;

		public abstract object Undo();

		public abstract object Redo();

		public bool Merge(IUndoableAction action) => false;
	}
}
