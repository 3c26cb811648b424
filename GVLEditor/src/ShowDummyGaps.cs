/*
 * Runs "Show dummy gaps", from the UI or as a batch command with no arguments. It takes the
 * focused GVL editor's object and calls ShowDummyGaps on it if that object implements
 * IPersistentGVLObject2. The command is enabled only while Common.IsPersistentObjectEdited holds,
 * and its visibility follows Common.ExtendedPersistent.
 */
using System;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using System.Drawing;
using PELTELOR.ElreVia.GVLObject;

namespace PELTELOR.ElreVia.GVLEditor
{
	[TypeGuid("{7D3F1110-DE71-448a-ABDD-81D58901675D}")]
	public class ShowDummyGaps : IStandardCommand
	{
		#region ICommand implementation
		public string[] CreateBatchArguments()
		{
			// No arguments are produced, which matches ExecuteBatch, since it rejects any
			// argument.
			return new string[]{};
		}

		public void AddedToUI()
		{
			///hier ist keine Implementierung notwendig
		}

		public void RemovedFromUI()
		{
			///hier ist keine Implementierung notwendig
		}

		public Guid Category
		{
			get
			{
				return GVLCommands.TheGuid;
			}
		}

		public string Name
		{
			get
			{
				return Core.SystemInstances.Engine.ResourceManager.GetString(typeof(Strings),"Command_ShowDummyGaps_Name");
			}
		}

		public string Description
		{
			get
			{
				return Core.SystemInstances.Engine.ResourceManager.GetString(typeof(Strings),"Command_ShowDummyGaps_Desc");
			}
		}

		public string ToolTipText
		{
			get
			{
				return this.Description;
			}
		}

		public Icon SmallIcon
		{
			get
			{
				// No icon is supplied, and LargeIcon returns this value, so both icons are null.
				return null;
			}
		}

		public Icon LargeIcon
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
				return Common.IsPersistentObjectEdited;
			}
		}

		public bool IsVisible(bool bContextMenu)
		{
			return Common.ExtendedPersistent;
		}

		/// <summary>
		/// These are the words that name the command in batch mode; the array is also passed to the
		/// too-many-arguments exception.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[]{"Show", "dummy", "gaps"};
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}


		/// <summary>
		/// Executes the command with the given arguments.
		/// </summary>
		/// <param name="arguments">The command line arguments.</param>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
			{
				throw new ArgumentNullException("arguments");
			}
			// Any argument throws; for example, one argument reports 1 given against 0 allowed.
			if (arguments.Length > 0)
			{
				throw new BatchTooManyArgumentsException(BATCH_COMMAND, arguments.Length, 0);
			}
			GVLEditor editor = Common.FocusedGVLEditor;
			// With no focused editor, or nothing to read, the command does nothing and reports no
			// error.
			if (editor == null)
			{
				return;
			}
			IMetaObject metaObject = editor.GetObjectToRead();
			if (metaObject == null)
			{
				return;
			}
			// Objects that do not implement IPersistentGVLObject2 are skipped without error.
			if (metaObject.Object is IPersistentGVLObject2)
			{
				IPersistentGVLObject2 persistentObject = metaObject.Object as IPersistentGVLObject2;
				persistentObject.ShowDummyGaps();
			}
		}

		#endregion
	}
}
