/*
 * Each class here is one command of the CFC editor, offered to the host's command framework both
 * as a menu or toolbar item and as a batch verb. For the UI side, a class reports its name,
 * description, icons, category, visibility and enabled state. For the batch side, it reports a
 * two-word verb and an ExecuteBatch method. CreateBatchArguments turns a UI action into string
 * arguments, sometimes by showing a dialog first. ExecuteBatch checks the count and type of those
 * strings and then calls the matching method on Common.FocusedCFCEditor. No class keeps
 * per-instance state: every query reads the focused editor again, and the only fields are the
 * static verb arrays.
 */
using System;
using System.ComponentModel;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Components;


namespace PELTELOR.ElreVia.CFCEditor
{
	#region Comands

	#region CFCCommands

	#region RemoveUnusedPinsCommand

	/// <summary>
	/// Handler command for remove unused pins from connectors.
	/// </summary>
	[TypeGuid("{C812F0EE-5F4E-4de8-BBEA-0C620EFF4A96}")]
	[AssociatedOnlineHelpTopic("core.CFCEditor.CFC.chm::/Remove_unused_pins.htm")]
	public class RemoveUnusedPinsCommand : IStandardCommand
	{
		/// <summary>
		/// Batch verb for this command: the group word "cfc" followed by the command word. It is
		/// static readonly and BatchCommand returns this same array instance to every caller.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "removeunusedpins" };

		#region IStandardCommand Members
		
		/// <summary>
		/// The command takes no parameters, so the UI produces an empty array. That matches
		/// ExecuteBatch, which rejects any non-empty array with BatchTooManyArgumentsException.
		/// </summary>
		public string[] CreateBatchArguments()
		{
			return new string[0];
		}

		public void AddedToUI()
		{
			// nothing to do			
		}

		public void RemovedFromUI()
		{
			// nothing to do			
		}

		/// <summary>
		/// Every command here reports CFCCommandCategory.TypeGuid as its category, which groups
		/// them together.
		/// </summary>
		public Guid Category
		{
			get
			{
				return CFCCommandCategory.TypeGuid;
			}
		}

		public string Name
		{
			get
			{
				return Strings.RemoveUnusedPinsCommand_Name;
			}
		}

		public string Description
		{
			get
			{
				return Strings.RemoveUnusedPinsCommand_Description;
			}
		}

		/// <summary>
		/// The tooltip reuses the localized Name rather than having a string of its own.
		/// </summary>
		public string ToolTipText
		{
			get
			{
				return this.Name;
			}
		}

		public System.Drawing.Icon SmallIcon
		{
			get
			{
				// Loads the icon from an embedded resource looked up through this type's assembly.
				// The resource path must match the .ico file's embedded name exactly.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.RemoveUnusedPinsSmall.ico");
			}
		}

		public System.Drawing.Icon LargeIcon
		{
			get
			{
				return this.SmallIcon;
			}
		}

		/// <summary>
		/// False while no CFC editor has focus. Otherwise the focused editor's CanRemoveUnusedPins
		/// decides, so the value is recomputed on every query.
		/// </summary>
		public bool Enabled
		{
			get
			{
				CFCEditor editor = Common.FocusedCFCEditor;
				if (editor == null)
					return false;
				return editor.CanRemoveUnusedPins;
			}
		}

		/// <summary>
		/// In a context menu the item appears whenever a CFC editor is focused; elsewhere it
		/// appears while Common.IsEditingCFCObject holds. Visibility does not check Enabled, so the
		/// item can be shown greyed out.
		/// </summary>
		public bool IsVisible(bool bContextMenu)
		{
			if (bContextMenu)
				return Common.FocusedCFCEditor != null;
			else
				return Common.IsEditingCFCObject;
		}		
		#endregion
				
		#region IBatchCommand Members
		
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}

		/// <summary>
		/// A null array throws ArgumentNullException and any argument at all throws
		/// BatchTooManyArgumentsException. With valid input and no focused editor, nothing happens
		/// and no error is raised.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				throw new ArgumentNullException("arguments");
			if (arguments.Length > 0)
				throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 0);
			CFCEditor editor = Common.FocusedCFCEditor;
			if (editor != null)
				editor.RemoveUnusedPins();
		}
		#endregion		
	}
	#endregion	

	#region SetExecutionOrderCommand

	/// <summary>
	/// Handler command for setting the execution order in CFC
	/// </summary>
	[TypeGuid("{DCF1CB68-C372-4898-AFE5-ABEDC50BA9C8}")]
	[AssociatedOnlineHelpTopic("core.CFCEditor.CFC.chm::/Set_Execution_Order.htm")]
	public class SetExecutionOrderCommand : IStandardCommand
	{
		private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "setexecutionorder" };

		#region IStandardCommand Members
		
		/// <summary>
		/// Asks the focused editor for the order number through SelectExecutionOrder. A result of 3
		/// becomes {"3"}. A negative result, or no focused editor, returns null instead of an
		/// argument array.
		/// </summary>
		public string[] CreateBatchArguments()
		{
			CFCEditor editor = Common.FocusedCFCEditor;
			if (editor != null)
			{
				int number = editor.SelectExecutionOrder();
				if (number >= 0)
					return new string[] { number.ToString() };
			}
			return null;
		}

		public void AddedToUI()
		{
			// nothing to do
		}

		public void RemovedFromUI()
		{
			// nothing to do
		}

		public Guid Category
		{
			get
			{
				return CFCCommandCategory.TypeGuid;
			}
		}

		public string Name
		{
			get
			{
				return Strings.SetExecutionOrderCommand_Name;
			}
		}

		public string Description
		{
			get
			{
				return Strings.SetExecutionOrderCommand_Description;
			}
		}

		public string ToolTipText
		{
			get
			{
				return this.Name;
			}
		}

		public System.Drawing.Icon SmallIcon
		{
			get
			{
				// This command has no icon; LargeIcon mirrors the null small icon.
				return null;
			}
		}

		public System.Drawing.Icon LargeIcon
		{
			get
			{
				return this.SmallIcon;
			}
		}

		public bool Enabled
		{
			get
			{
				CFCEditor editor = Common.FocusedCFCEditor;
				if (editor == null)
					return false;
				// The editor's CanSetExecutionOrder decides availability once an editor is
				// focused.
				return editor.CanSetExecutionOrder;
			}
		}

		public bool IsVisible(bool bContextMenu)
		{
			if (bContextMenu)
				return Common.FocusedCFCEditor != null;
			else
				return Common.IsEditingCFCObject;
		}
		#endregion

		#region IBatchCommand Members
		
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}

		/// <summary>
		/// Requires exactly one argument, parsed with int.TryParse. "5" calls SetExecutionOrder(5),
		/// while "abc" throws BatchWrongArgumentTypeException for index 0. A negative number such
		/// as "-1" parses and is passed on, even though CreateBatchArguments never produces one.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				throw new System.ArgumentNullException("arguments");
			if (arguments.Length < 1)
				throw new BatchTooFewArgumentsException(this.BatchCommand, arguments.Length, 1);
			if (arguments.Length > 1)
				throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 1);
			int number;
			if( !int.TryParse(arguments[0], out number) )
				throw new BatchWrongArgumentTypeException(this.BatchCommand, 0, "int");
			// The editor is looked up only after parsing succeeds, so malformed input throws even
			// when no editor is focused.
			CFCEditor editor = Common.FocusedCFCEditor;
			if (editor != null)
				editor.SetExecutionOrder(number);
		}
		#endregion
	}
	#endregion	

	#region ConnectSelectedPinsCommand

	/// <summary>
	/// Handler command for build connections between selected connection pins.
	/// </summary>
	[TypeGuid("{8BA75516-D455-48d6-A26B-3007A11BAF2B}")]
	[AssociatedOnlineHelpTopic("core.CFCEditor.CFC.chm::/Connect_Selected_Pins.htm")]
	public class ConnectSelectedPinsCommand : IStandardCommand
	{
		private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "connectselectedpins" };

		#region IStandardCommand Members
		
		/// <summary>
		/// No parameters are needed, so the UI passes an empty array straight to ExecuteBatch.
		/// </summary>
		public string[] CreateBatchArguments()
		{
			return new string[0];
		}

		public void AddedToUI()
		{
			// nothing to do			
		}

		public void RemovedFromUI()
		{
			// nothing to do			
		}

		public Guid Category
		{
			get
			{
				return CFCCommandCategory.TypeGuid;
			}
		}

		public string Name
		{
			get
			{
				return Strings.ConnectSelectedPinsCommand_Name;
			}
		}

		public string Description
		{
			get
			{
				return Strings.ConnectSelectedPinsCommand_Description;
			}
		}

		public string ToolTipText
		{
			get
			{
				return this.Name;
			}
		}

		public System.Drawing.Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.ConnectSelectedPinsSmall.ico");
			}
		}

		public System.Drawing.Icon LargeIcon
		{
			get
			{
				return this.SmallIcon;
			}
		}

		public bool Enabled
		{
			get
			{
				CFCEditor editor = Common.FocusedCFCEditor;
				if (editor == null)
					return false;
				// With a focused editor, CanConnectSelectedPins on that editor controls whether
				// the item is enabled.
				return editor.CanConnectSelectedPins;
			}
		}

		public bool IsVisible(bool bContextMenu)
		{
			if (bContextMenu)
				return Common.FocusedCFCEditor != null;
			else
				return Common.IsEditingCFCObject;
		}		
		#endregion

		#region IBatchCommand Members
		
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}

		/// <summary>
		/// Accepts only an empty argument array. The connection work is done by the focused
		/// editor's ConnectSelectedPins.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				throw new ArgumentNullException("arguments");
			if (arguments.Length > 0)
				throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 0);
			CFCEditor editor = Common.FocusedCFCEditor;
			if (editor != null)
				editor.ConnectSelectedPins();			
		}
		#endregion
	}
	#endregion
	
	#region EditWorkingSheetCommand

	/// <summary>
	/// Command for edditing the properties of working sheet.
	/// </summary>
	[TypeGuid("{607B5A49-16BF-4948-812D-33B24CCD20EA}")]
	[AssociatedOnlineHelpTopic("core.CFCEditor.CFC.chm::/Edit_Working_Sheet.htm")]
	public class EditWorkingSheetCommand : IStandardCommand
	{
		private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "editworkingsheet" };

		#region IStandardCommand Members
		
		/// <summary>
		/// Reads the working sheet settings from Common.FocusedCFCEditor without checking for null,
		/// so it relies on an editor being focused; Enabled is false otherwise. The result is
		/// either null when the dialog is not confirmed, or four integer strings in the order
		/// ExecuteBatch parses them.
		/// </summary>
		public string[] CreateBatchArguments()
		{
			CFCEditor editor = Common.FocusedCFCEditor;
			bool autoDimensions;
			System.Drawing.Size canvasSize;
			System.Drawing.Rectangle boundingBox;
			editor.GetCurrentWorkingSheetSettings(out autoDimensions, out canvasSize, out boundingBox);
			EditWorkingSheetDialog dlg = new EditWorkingSheetDialog();
			// The dialog's first parameter is the inverse of autoDimensions, so an editor sizing
			// the sheet automatically opens the dialog with explicit dimensions switched off.
			dlg.Initialize(!autoDimensions, canvasSize.Width, canvasSize.Height, boundingBox);
			// When explicit dimensions are off, width and height are sent as "0", which
			// ExecuteBatch reads as automatic sizing. For example, 800x600 at offset (10,20) gives
			// {"800","600","10","20"}, and automatic sizing at the same offset gives
			// {"0","0","10","20"}. Any dialog result other than OK returns null.
			if (dlg.ShowDialog(SystemInstances.FrameForm) == DialogResult.OK)
				return new string[] { dlg.ExplicitDimensions ? dlg.CanvasWidth.ToString() : "0", dlg.ExplicitDimensions ? dlg.CanvasHeight.ToString() : "0", dlg.XOffset.ToString(), dlg.YOffset.ToString() };
			return null;
		}

		public void AddedToUI()
		{
			// nothing to do
		}

		public void RemovedFromUI()
		{
			// nothing to do
		}

		public Guid Category
		{
			get
			{
				return CFCCommandCategory.TypeGuid;
			}
		}

		public string Name
		{
			get
			{
				return Strings.EditWorkingSheetCommand_Name;
			}
		}

		public string Description
		{
			get
			{
				return Strings.EditWorkingSheetCommand_Description;
			}
		}

		public string ToolTipText
		{
			get
			{
				return this.Name;
			}
		}

		public System.Drawing.Icon SmallIcon
		{
			get
			{
				return null;
			}
		}

		public System.Drawing.Icon LargeIcon
		{
			get
			{
				return null;
			}
		}

		public bool Enabled
		{
			get
			{
				CFCEditor editor = Common.FocusedCFCEditor;
				if (editor == null)
					return false;
				return editor.CanEditWorkingSheet;
			}
		}

		/// <summary>
		/// Never offered in context menus. In other menus it appears only while a CFC object is
		/// being edited and the command is enabled, so it is hidden rather than greyed out.
		/// </summary>
		public bool IsVisible(bool bContextMenu)
		{
			if (bContextMenu)
				return false;
			
			return Common.IsEditingCFCObject && this.Enabled;
		}		
		#endregion

		#region IBatchCommand Members
		
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}

		/// <summary>
		/// Requires exactly four integers: width, height, x offset, y offset. Too few and too many
		/// are reported by separate exceptions, each carrying the expected count of 4.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				throw new ArgumentNullException("arguments");
			if (arguments.Length < 4)
				throw new BatchTooFewArgumentsException(this.BatchCommand, arguments.Length, 4);
			if (arguments.Length > 4)
				throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 4);
			// All four values are parsed before anything is applied. A bad argument, such as "x"
			// at index 2, throws with that index and leaves the sheet unchanged.
			int[] values = new int[4];
			for (int i = 0; i < 4; ++i)
			{
				if (!int.TryParse(arguments[i], out values[i]))
					throw new BatchWrongArgumentTypeException(this.BatchCommand, i, "int");
			}
			CFCEditor editor = Common.FocusedCFCEditor;
			// Automatic sizing is chosen only when both width and height are 0. {"0","0","5","5"}
			// gives auto size at offset (5,5), whereas {"0","600","5","5"} is treated as explicit
			// dimensions of 0x600.
			if (editor != null)
				editor.SetCurrentWorkingSheetSettings(values[0] == 0 && values[1] == 0, new System.Drawing.Size(values[0], values[1]), new System.Drawing.Point(values[2], values[3]));
		}
		#endregion
	}
	#endregion
		
	#region EditPageSizeCommand

	/// <summary>
	/// Command for edditing the size of CFC Pages.
	/// </summary>
	[TypeGuid("{26D06A2D-442E-42A1-AF76-0343579319CC}")]
	[AssociatedOnlineHelpTopic("core.CFCEditor.CFC.chm::/edit_page_size.htm")]
	public class EditPageSizeCommand : IStandardCommand
	{
		private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "editpagesize" };

		#region IStandardCommand Members
		
		/// <summary>
		/// Reads the current page size and margin from the focused editor, again without a null
		/// check, and prefills the dialog with them. On OK it returns width, height, margin and the
		/// set-as-default flag. Boolean ToString yields "True" or "False", which bool.TryParse in
		/// ExecuteBatch accepts. For example, 1000x700 with margin 20 set as default gives
		/// {"1000","700","20","True"}.
		/// </summary>
		public string[] CreateBatchArguments()
		{
			CFCEditor editor = Common.FocusedCFCEditor;
			System.Drawing.Size pageSize;
			int marginWidth;
			editor.GetCurrentPageSize(out pageSize, out marginWidth);
			EditPageSizeDialog dlg = new EditPageSizeDialog();
			dlg.Initialize(pageSize, marginWidth);
			if (dlg.ShowDialog(SystemInstances.FrameForm) == DialogResult.OK)
				return new string[] { dlg.PageSize.Width.ToString(), dlg.PageSize.Height.ToString(), dlg.MarginWidth.ToString(), dlg.SetAsDefault.ToString() };
			return null;
		}

		public void AddedToUI()
		{
			// nothing to do
		}

		public void RemovedFromUI()
		{
			// nothing to do
		}

		public Guid Category
		{
			get
			{
				return CFCCommandCategory.TypeGuid;
			}
		}

		public string Name
		{
			get
			{
				return Strings.EditPageSizeCommand_Name;
			}
		}

		public string Description
		{
			get
			{
				return Strings.EditPageSizeCommand_Description;
			}
		}

		public string ToolTipText
		{
			get
			{
				return this.Name;
			}
		}

		public System.Drawing.Icon SmallIcon
		{
			get
			{
				return null;
			}
		}

		public System.Drawing.Icon LargeIcon
		{
			get
			{
				return null;
			}
		}

		public bool Enabled
		{
			get
			{
				CFCEditor editor = Common.FocusedCFCEditor;
				if (editor == null)
					return false;
				return editor.CanEditPageSize;
			}
		}

		/// <summary>
		/// Hidden from context menus; in other menus it is visible only when editing a CFC object
		/// and the command is enabled.
		/// </summary>
		public bool IsVisible(bool bContextMenu)
		{
			if (bContextMenu)
				return false;

			return Common.IsEditingCFCObject && this.Enabled;
		}		
		#endregion

		#region IBatchCommand Members
		
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}

		/// <summary>
		/// Takes exactly four arguments: three integers followed by one boolean. The first three
		/// are parsed into a three-element array, and argument 3 is parsed separately as a bool.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				throw new ArgumentNullException("arguments");
			if (arguments.Length < 4)
				throw new BatchTooFewArgumentsException(this.BatchCommand, arguments.Length, 4);
			if (arguments.Length > 4)
				throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 4);
			int[] values = new int[3];
			for (int i = 0; i < 3; ++i)
			{
				if (!int.TryParse(arguments[i], out values[i]))
					throw new BatchWrongArgumentTypeException(this.BatchCommand, i, "int");
			}
			bool setAsDefault;
			// Any text bool.TryParse rejects, such as "yes" or "1", throws with index 3 and type
			// "bool".
			if (!bool.TryParse(arguments[3], out setAsDefault))
				throw new BatchWrongArgumentTypeException(this.BatchCommand, 3, "bool");
			CFCEditor editor = Common.FocusedCFCEditor;
			// The page size is applied only when an editor is focused. Storing the defaults below
			// does not depend on that, so setAsDefault updates OptionsHelper even when no editor
			// has focus.
			if (editor != null)
				editor.SetCurrentPageSize(new System.Drawing.Size(values[0], values[1]), values[2]);
			if (setAsDefault)
			{
				// Width, height and margin go to the application-wide defaults as the same numbers
				// just applied to the current page.
				OptionsHelper.DefaultPageWidth = values[0];
				OptionsHelper.DefaultPageHeight = values[1];
				OptionsHelper.DefaultMarginWidth = values[2];
			}
		}
		#endregion
	}
	#endregion	
	
	#region ConnectionMarkCommand

	/// <summary>
	/// Defines a command for displaying connection mark in cfc.
	/// </summary>
	[TypeGuid("{46AE2AB9-C159-427a-A903-99C241109A94}")]
	public class ConnectionMarkCommand : IToggleCommand
	{
		/// <summary>
		/// Verb for showing connection marks. This is the only command here built on
		/// IToggleCommand, which adds the Checked and RadioCheck state.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "connectionmark" };

		#region IToggleCommand Members
		
		public string[] CreateBatchArguments()
		{
			return new string[0];
		}

		/// <summary>
		/// False makes the item an independent check mark rather than one choice in a radio group.
		/// </summary>
		public bool RadioCheck
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Reports the focused editor's IsConnectionMark, and unchecked when no editor is focused.
		/// </summary>
		public bool Checked
		{
			get
			{
				CFCEditor editor = Common.FocusedCFCEditor;
				if (editor == null)
					return false;
				return editor.IsConnectionMark;
			}
		}

		public string ToolTipText
		{
			get
			{
				return this.Name;
			}
		}

		/// <summary>
		/// Unlike most commands here, both branches also require Enabled, so the item disappears
		/// instead of being greyed out when connection marks are unavailable.
		/// </summary>
		public bool IsVisible(bool bContextMenu)
		{
			if (bContextMenu)
				return Common.FocusedCFCEditor != null && this.Enabled;

			return Common.IsEditingCFCObject && this.Enabled;
		}

		public System.Drawing.Icon LargeIcon
		{
			get
			{
				return this.SmallIcon;
			}
		}

		public string Description
		{
			get
			{
				return Strings.ConnectionMarkCommand_Description;
			}
		}

		public string Name
		{
			get
			{
				return Strings.ConnectionMarkCommand_Name;
			}
		}

		public bool Enabled
		{
			get
			{
				CFCEditor editor = Common.FocusedCFCEditor;
				if (editor == null)
					return false;
				// CanConnectionMark on the focused editor decides availability.
				return editor.CanConnectionMark;
			}
		}		
		#endregion

		#region IBatchCommand Members
		
		/// <summary>
		/// No target state travels with the batch call. The effect is whatever the editor's
		/// ConnectionMark method does given its current state.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			// wrapper for command exceute
			if (arguments == null)
				throw new ArgumentNullException("arguments");
			if (arguments.Length > 0)
				throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 0);
			CFCEditor editor = Common.FocusedCFCEditor;
			if (editor != null)
				editor.ConnectionMark();
		}
		#endregion

		#region ICommand Members
		
		public void AddedToUI()
		{
			// nothing to do
		}

		public System.Drawing.Icon SmallIcon
		{
			get
			{
				// Icon taken from the embedded ConnectionMarkSmall.ico resource of this assembly.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.ConnectionMarkSmall.ico");
			}
		}

		public void RemovedFromUI()
		{
			// nothing to do
		}

		public Guid Category
		{
			get
			{
				return CFCCommandCategory.TypeGuid;
			}
		}
		
		#endregion
		#region IBatchCommand Members
		
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}
		#endregion
	}
	#endregion
	
	#region SelectConnectedPinsCommand
	
	/// <summary>
	/// Command for selecting of all pins connected to a selected one.
	/// </summary>
	[TypeGuid("{9AB88D68-4791-4F8B-92D3-D7252E4895F8}")]
	public class SelectConnectedPinsCommand : IStandardCommand
	{
		private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "selectconnectedpins" };

		#region IStandardCommand Members
		
		/// <summary>
		/// This command has no parameters, so an empty array goes to ExecuteBatch.
		/// </summary>
		public string[] CreateBatchArguments()
		{
			return new string[0];
		}

		public void AddedToUI()
		{
			// nothing to do			
		}

		public void RemovedFromUI()
		{
			// nothing to do			
		}

		public Guid Category
		{
			get
			{
				return CFCCommandCategory.TypeGuid;
			}
		}

		public string Name
		{
			get
			{
				return Strings.SelectConnectedPinsCommand_Name;
			}
		}

		public string Description
		{
			get
			{
				return Strings.SelectConnectedPinsCommand_Description;
			}
		}

		public string ToolTipText
		{
			get
			{
				return this.Name;
			}
		}

		public System.Drawing.Icon SmallIcon
		{
			get
			{
				// The icon resource name used here must match the embedded file as written.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.SelectedConnectedPinsSmall.ico");
			}
		}

		public System.Drawing.Icon LargeIcon
		{
			get
			{
				return this.SmallIcon;
			}
		}

		public bool Enabled
		{
			get
			{
				CFCEditor editor = Common.FocusedCFCEditor;
				if (editor == null)
					return false;
				// Enabled follows CanSelectConnectedPins of the focused editor.
				return editor.CanSelectConnectedPins;
			}
		}

		public bool IsVisible(bool bContextMenu)
		{
			if (bContextMenu)
				return Common.FocusedCFCEditor != null;
			else
				return Common.IsEditingCFCObject;
		}		
		#endregion

		#region IBatchCommand Members
		
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}

		/// <summary>
		/// Accepts only an empty argument array and defers the selection work to the focused
		/// editor's SelectConnectedPins.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				throw new ArgumentNullException("arguments");
			if (arguments.Length > 0)
				throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 0);
			CFCEditor editor = Common.FocusedCFCEditor;
			if (editor != null)
				editor.SelectConnectedPins();
		}
		#endregion
	}
	#endregion
	
	#region ExplictRoutingCommand
	
	/// <summary>Explicit routing of all connections.</summary>
	[TypeGuid("{08EA4856-29FD-40AD-A1DD-090070662CF3}")]
	[AssociatedOnlineHelpTopic("ms-its:elrevia.chm::/route_all_connections.htm")]
	public class ExplictRoutingCommand : IStandardCommand
	{
		/// <summary>
		/// Batch scripts use the verb "routeallconnections"; the class name does not appear in
		/// scripts.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "routeallconnections" };

		#region IStandardCommand Members
		
		public string[] CreateBatchArguments()
		{
			return new string[0];
		}

		public void AddedToUI()
		{
			// nothing to do			
		}

		public void RemovedFromUI()
		{
			// nothing to do			
		}

		public Guid Category
		{
			get
			{
				return CFCCommandCategory.TypeGuid;
			}
		}

		public string Name
		{
			get
			{
				return Strings.ExplictRoutingCommand_Name;
			}
		}

		public string Description
		{
			get
			{
				return Strings.ExplictRoutingCommand_Description;
			}
		}

		public string ToolTipText
		{
			get
			{
				return this.Name;
			}
		}

		public System.Drawing.Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.ExplicitRoutingSmall.ico");
			}
		}

		public System.Drawing.Icon LargeIcon
		{
			get
			{
				return this.SmallIcon;
			}
		}

		public bool Enabled
		{
			get
			{
				CFCEditor editor = Common.FocusedCFCEditor;
				if (editor == null)
					return false;
				// With a focused editor, CanExplicitRouting decides whether routing can run.
				return editor.CanExplicitRouting;
			}
		}

		public bool IsVisible(bool bContextMenu)
		{
			if (bContextMenu)
				return Common.FocusedCFCEditor != null;
			else
				return Common.IsEditingCFCObject;
		}		
		#endregion

		#region IBatchCommand Members
		
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}

		/// <summary>
		/// Only an empty argument array is accepted. The focused editor's ExplicitRouting then does
		/// the routing; with no editor, nothing runs.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				throw new ArgumentNullException("arguments");
			if (arguments.Length > 0)
				throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 0);
			CFCEditor editor = Common.FocusedCFCEditor;
			if (editor != null)
				editor.ExplicitRouting();
		}
		#endregion
	}
	#endregion
		
	#region CreateControlpointCommand
	
	/// <summary>Creates a control point on a connector.</summary>
	[AssociatedOnlineHelpTopic("ms-its:elrevia.chm::/create_controlpoint.htm")]
	[TypeGuid("{AF46EB34-B5D0-4226-A30A-CD4B08AAD3AB}")]
	public class CreateControlpointCommand : IStandardCommand
	{
		/// <summary>
		/// The batch verb reads "createcheckpoint", and scripts must use it as written to reach
		/// this command.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "createcheckpoint" };

		#region IStandardCommand Members
		
		public string[] CreateBatchArguments()
		{
			return new string[0];
		}

		public void AddedToUI()
		{
			// nothing to do			
		}

		public void RemovedFromUI()
		{
			// nothing to do			
		}

		public Guid Category
		{
			get
			{
				return CFCCommandCategory.TypeGuid;
			}
		}

		public string Name
		{
			get
			{
				return Strings.CreateControlpointCommand_Name;
			}
		}

		public string Description
		{
			get
			{
				return Strings.CreateControlpointCommand_Description;
			}
		}

		public string ToolTipText
		{
			get
			{
				return this.Name;
			}
		}

		public System.Drawing.Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.PointerControlpoint.ico");
			}
		}

		/// <summary>
		/// Only the small icon is provided; the large icon is explicitly null here.
		/// </summary>
		public System.Drawing.Icon LargeIcon
		{
			get
			{
				return null;
			}
		}

		public bool Enabled
		{
			get
			{
				CFCEditor editor = Common.FocusedCFCEditor;
				if (editor == null)
					return false;
				// Enabled follows CanCreateControlpoint on the focused editor.
				return editor.CanCreateControlpoint;
			}
		}

		public bool IsVisible(bool bContextMenu)
		{
			if (bContextMenu)
				return Common.FocusedCFCEditor != null;
			else
				return Common.IsEditingCFCObject;
		}		
		#endregion

		#region IBatchCommand Members
		
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}

		/// <summary>
		/// Rejects null and any arguments, then asks the focused editor to create the control point
		/// through CreateControlpoint.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				throw new ArgumentNullException("arguments");
			if (arguments.Length > 0)
				throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 0);
			CFCEditor editor = Common.FocusedCFCEditor;
			if (editor != null)
				editor.CreateControlpoint();
		}
		#endregion
	}
	#endregion

    #region RemoveControlpoint
    [AssociatedOnlineHelpTopic("ms-its:elrevia.chm::/remove_controlpoint.htm")]
    [TypeGuid("{28E7CAC5-BABE-4996-AF04-EA8159A8C4C3}")]
    public class RemoveControlpointCommand : IStandardCommand
    {
        /// <summary>
        /// Scripts call this command with the verb "removecheckpoint".
        /// </summary>
        private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "removecheckpoint" };

        #region IStandardCommand Members

        public string[] CreateBatchArguments()
        {
            return new string[0];
        }

        public void AddedToUI()
        {
            // nothing to do			
        }

        public void RemovedFromUI()
        {
            // nothing to do			
        }

        public Guid Category
        {
            get
            {
                return CFCCommandCategory.TypeGuid;
            }
        }

        public string Name
        {
            get
            {
                return Strings.RemoveControlpointCommand_Name;
            }
        }

        public string Description
        {
            get
            {
                return Strings.RemoveControlpointCommand_Description;
            }
        }

        public string ToolTipText
        {
            get
            {
                return this.Name;
            }
        }

        public System.Drawing.Icon SmallIcon
        {
            get
            {
                return null;
            }
        }

        public System.Drawing.Icon LargeIcon
        {
            get
            {
                return this.SmallIcon;
            }
        }

        /// <summary>
        /// False when no editor is focused; otherwise CanRemoveControlpoint decides.
        /// </summary>
        public bool Enabled
        {
            get
            {
                CFCEditor editor = Common.FocusedCFCEditor;
                if (editor == null)
                    return false;

                return editor.CanRemoveControlpoint;
            }
        }

        public bool IsVisible(bool bContextMenu)
        {
            if (bContextMenu)
                return Common.FocusedCFCEditor != null;
            else
                return Common.IsEditingCFCObject;
        }
        #endregion

        #region IBatchCommand Members

        public string[] BatchCommand
        {
            get
            {
                return BATCH_COMMAND;
            }
        }

        /// <summary>
        /// Same checks as the other parameterless commands; the removal itself is done by the
        /// focused editor's RemoveControlpoint.
        /// </summary>
        public void ExecuteBatch(string[] arguments)
        {
            if (arguments == null)
                throw new ArgumentNullException("arguments");
            if (arguments.Length > 0)
                throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 0);
            CFCEditor editor = Common.FocusedCFCEditor;
            if (editor != null)
                editor.RemoveControlpoint();
        }
        #endregion
    }
    #endregion	
    
    #region ClearCheckpointsCommand	
    [TypeGuid("{4CF0815A-85E8-4A9C-AEE6-FB7621C1EB83}")]
    public class ClearCheckpointsCommand : IStandardCommand
    {
        /// <summary>
        /// Scripts call this command with the verb "clearcheckpoints". The display strings come
        /// from the ClearControlpointsCommand resources.
        /// </summary>
        private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "clearcheckpoints" };

        #region IStandardCommand Members

        public string[] CreateBatchArguments()
        {
            return new string[0];
        }

        public void AddedToUI()
        {
            // nothing to do			
        }

        public void RemovedFromUI()
        {
            // nothing to do			
        }

        public Guid Category
        {
            get
            {
                return CFCCommandCategory.TypeGuid;
            }
        }

        public string Name
        {
            get
            {
                return Strings.ClearControlpointsCommand_Name;
            }
        }

        public string Description
        {
            get
            {
                return Strings.ClearControlpointsCommand_Description;
            }
        }

        public string ToolTipText
        {
            get
            {
                return this.Name;
            }
        }

        public System.Drawing.Icon SmallIcon
        {
            get
            {
                return null;
            }
        }

        public System.Drawing.Icon LargeIcon
        {
            get
            {
                return this.SmallIcon;
            }
        }

        /// <summary>
        /// Always false, regardless of which editor is focused.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Always false, so the UI never shows this command. It can still run through ExecuteBatch,
        /// which calls ClearCheckpoints on the focused editor.
        /// </summary>
        public bool IsVisible(bool bContextMenu)
        {
            return false;
        }
        #endregion

        #region IBatchCommand Members

        public string[] BatchCommand
        {
            get
            {
                return BATCH_COMMAND;
            }
        }

        /// <summary>
        /// Runs whenever a batch names the verb, independent of the Enabled and IsVisible values
        /// above.
        /// </summary>
        public void ExecuteBatch(string[] arguments)
        {
            if (arguments == null)
                throw new ArgumentNullException("arguments");
            if (arguments.Length > 0)
                throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 0);
            CFCEditor editor = Common.FocusedCFCEditor;
            if (editor != null)
                editor.ClearCheckpoints();
        }
        #endregion
    }
    #endregion	
    
    #region CreateElementGroupCommand
    [TypeGuid("{EDC96A5C-81EF-4C64-8808-7D879543A929}")]
    public class CreateElementGroupCommand : IStandardCommand
    {
        /// <summary>
        /// Scripts call this command with the verb "createelementgroup".
        /// </summary>
        private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "createelementgroup" };

        #region IStandardCommand Members

        public string[] CreateBatchArguments()
        {
            return new string[0];
        }

        public void AddedToUI()
        {
            // nothing to do			
        }

        public void RemovedFromUI()
        {
            // nothing to do			
        }

        public Guid Category
        {
            get
            {
                return CFCCommandCategory.TypeGuid;
            }
        }

        public string Name
        {
            get
            {
                return Strings.CreateElementGroupCommand_Name;
            }
        }

        public string Description
        {
            get
            {
                return Strings.CreateElementGroupCommand_Description;
            }
        }

        public string ToolTipText
        {
            get
            {
                return this.Name;
            }
        }

        public System.Drawing.Icon SmallIcon
        {
            get
            {
                // Icon loaded from the embedded CreateGroup.ico resource; LargeIcon returns the
                // same icon.
                return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.CreateGroup.ico");
            }
        }

        public System.Drawing.Icon LargeIcon
        {
            get
            {
                return this.SmallIcon;
            }
        }

        /// <summary>
        /// Enabled only while an editor is focused and its CanCreateElementGroup is true.
        /// </summary>
        public bool Enabled
        {
            get
            {
                CFCEditor editor = Common.FocusedCFCEditor;
                if (editor == null)
                    return false;

                return editor.CanCreateElementGroup;
            }
        }

        public bool IsVisible(bool bContextMenu)
        {
            if (bContextMenu)
                return Common.FocusedCFCEditor != null;
            else
                return Common.IsEditingCFCObject;
        }
        #endregion

        #region IBatchCommand Members

        public string[] BatchCommand
        {
            get
            {
                return BATCH_COMMAND;
            }
        }

        /// <summary>
        /// Accepts no arguments. Grouping is delegated to the focused editor's CreateElementGroup,
        /// and with no editor the call does nothing.
        /// </summary>
        public void ExecuteBatch(string[] arguments)
        {
            if (arguments == null)
                throw new ArgumentNullException("arguments");
            if (arguments.Length > 0)
                throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 0);
            CFCEditor editor = Common.FocusedCFCEditor;
            if (editor != null)
                editor.CreateElementGroup();
        }
        #endregion
    }
    #endregion	
	#endregion
    #endregion
}
