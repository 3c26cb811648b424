/*
 * Describes each kind of CFC editor tool-box entry as a small stateless class. Each one supplies a
 * name and description from Strings, an icon loaded through the engine's resource manager, a drag
 * flag and an ItemType value. The abstract base fixes the parts every entry shares: the same CFC
 * category, an always-enabled state, and the small icon reused as the large one. Subclasses differ
 * only in their strings, icon resource name, drag flag and ItemType. Because ItemType is internal,
 * only this assembly can map an entry back to the object kind it stands for.
 */
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ToolBox;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal abstract class AbstractCFCToolBoxItem : IToolBoxItem
	{
		#region Implementation of IToolBoxItem
		public abstract string Name { get; }
		public abstract string Description { get; }
		/// <summary>
		/// Returns the shared singleton, so every CFC entry reports the very same category
		/// instance.
		/// </summary>
		public IToolBoxCategory Category
		{
			get
			{
				return CFCToolBoxCategory.Singleton;
			}
		}
		public abstract System.Drawing.Icon SmallIcon { get; }
		/// <summary>
		/// There is no separate large icon. This calls the subclass SmallIcon getter, which
		/// performs a fresh GetIcon lookup on each access.
		/// </summary>
		public System.Drawing.Icon LargeIcon
		{
			get
			{
				return this.SmallIcon;
			}
		}
		/// <summary>
		/// Always true, so no entry of this family can be shown as disabled through this property.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return true;
			}
		}
		public abstract bool Draggable { get; }
		#endregion

		/// <summary>
		/// Each subclass below returns a different ItemType member, so the value identifies the
		/// entry kind one-to-one.
		/// </summary>
		internal abstract ItemType ItemType { get; }
	}
	

	internal class CFCControlpointPointerToolBoxItem : AbstractCFCToolBoxItem
	{
		public override string Description
		{
			get
			{
				// The name and description are read from Strings on every access and are not
				// cached here.
				return Strings.CFCControlpointPointerToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCControlpointPointerToolBoxItem_Name;
			}
		}

		/// <summary>
		/// Draggable, unlike the plain pointer entry that follows.
		/// </summary>
		public override bool Draggable
		{
			get
			{
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				// GetType() gives the runtime type, so a further subclass would pass its own type.
				// The second argument is a full resource path and must match the embedded icon's
				// name exactly.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.PointerControlpoint.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				return ItemType.CFCControlpointPointer;
			}
		}
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="CFCPointerToolBoxItem"/>.
	/// </summary>
	internal class CFCPointerToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		/// <summary>
		/// The constructor is empty because the entry holds no fields; every value comes from a
		/// getter.
		/// </summary>
		public CFCPointerToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCPointerToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCPointerToolBoxItem_Name;
			}
		}

		/// <summary>
		/// Among the entries in this file, only this one returns false. All the others return true.
		/// </summary>
		public override bool Draggable
		{
			get
			{
				return false;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.PointerSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				return ItemType.CFCPointer;
			}
		}
		#endregion
	}
	
	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCPage"/>.
	/// </summary>
	internal class CFCPageToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		/// <summary>
		/// Like the other entries, this class has no state, so separate instances behave
		/// identically.
		/// </summary>
		public CFCPageToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Name
		{
			get
			{
				return Strings.CFCPageToolBoxItem_Name;
			}
		}


		public override string Description
		{
			get
			{
				return Strings.CFCPageToolBoxItem_Description;
			}
		}


		public override Icon SmallIcon
		{
			get
			{
				// The icon name follows the pattern used throughout this file: the Resources
				// namespace path followed by the kind name and Small.ico.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.PageSmall.ico");
			}
		}
		public override bool Draggable
		{
			get
			{
				return true;
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// This value distinguishes the page entry from the pointer entries, which also
				// appear in the tool box.
				return ItemType.CFCPage;
			}
		}
		#endregion
	}

	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCInput"/>.
	/// </summary>
	internal class CFCInputToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		/// <summary>
		/// The constructor does nothing; the getters below supply all the data.
		/// </summary>
		public CFCInputToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCInputToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCInputToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				// Changing the icon file requires changing this string, since the lookup is by
				// exact resource name.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.InputSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// Input and output entries map to separate ItemType members even though their
				// icons and strings follow the same pattern.
				return ItemType.CFCInput;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCOutput"/>.
	/// </summary>
	internal class CFCOutputToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		public CFCOutputToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCOutputToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCOutputToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				// True, as for every entry except the plain pointer.
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				// The icon is looked up again on each call, and LargeIcon in the base repeats the
				// same lookup.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OutputSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// Pairs with CFCOutput. The InputPin and OutputPin entries further on use their
				// own members.
				return ItemType.CFCOutput;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCBox"/>.
	/// </summary>
	internal class CFCBoxToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		public CFCBoxToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCBoxToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCBoxToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				// Draggable like the other placeable kinds.
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				// The resource name must match the box icon's embedded path.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.BoxSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// This value is what the assembly receives back when the box entry is picked.
				return ItemType.CFCBox;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCJump"/>.
	/// </summary>
	internal class CFCJumpToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		public CFCJumpToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCJumpToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCJumpToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				// The jump entry can be dragged like the other object kinds.
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.JumpSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// Jump, Label and Return each have their own ItemType member, so none of them
				// share handling through this value.
				return ItemType.CFCJump;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCLabel"/>.
	/// </summary>
	internal class CFCLabelToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		public CFCLabelToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCLabelToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCLabelToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				// True, so the label entry can be dragged onto the sheet like the others.
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				// The icon lookup uses the same resource-manager call and naming pattern as every
				// sibling entry.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.LabelSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				return ItemType.CFCLabel;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCReturn"/>.
	/// </summary>
	internal class CFCReturnToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		public CFCReturnToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCReturnToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCReturnToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				// The return entry's icon follows the same naming pattern; a missing resource
				// would surface only when the icon is requested.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.ReturnSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// Maps this entry to CFCReturn.
				return ItemType.CFCReturn;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCComposer"/>.
	/// </summary>
	internal class CFCComposerToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		public CFCComposerToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCComposerToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCComposerToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				// The composer entry is draggable like the other placeable entries.
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.ComposerSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// Composer and Selector map to separate ItemType members.
				return ItemType.CFCComposer;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCSelector"/>.
	/// </summary>
	internal class CFCSelectorToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		public CFCSelectorToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCSelectorToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCSelectorToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				// The selector entry is draggable like its siblings.
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.SelectorSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// Maps this entry to CFCSelector.
				return ItemType.CFCSelector;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCComment"/>.
	/// </summary>
	internal class CFCCommentToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		public CFCCommentToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCCommentToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCCommentToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				// Even the comment entry is draggable; only the plain pointer is not.
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.CommentSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// Maps this entry to CFCComment.
				return ItemType.CFCComment;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCInputPin"/>.
	/// </summary>
	internal class CFCInputPinToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		public CFCInputPinToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCInputPinToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCInputPinToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				// Pin entries are draggable like the object kinds.
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.InputPinSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// Input and output pins have their own ItemType members, separate from CFCInput
				// and CFCOutput.
				return ItemType.CFCInputPin;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCOutputPin"/>.
	/// </summary>
	internal class CFCOutputPinToolBoxItem : AbstractCFCToolBoxItem
	{
		#region Constructors
		public CFCOutputPinToolBoxItem()
		{
		}
		#endregion


		#region ICFCToolBoxItem Members

		public override string Description
		{
			get
			{
				return Strings.CFCOutputPinToolBoxItem_Description;
			}
		}


		public override string Name
		{
			get
			{
				return Strings.CFCOutputPinToolBoxItem_Name;
			}
		}

		public override bool Draggable
		{
			get
			{
				// True, matching the input pin entry.
				return true;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OutputPinSmall.ico");
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// Maps this entry to CFCOutputPin.
				return ItemType.CFCOutputPin;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCSourceConnectionMark"/>.
	/// </summary>
	internal class CFCSourceConnectionMarkToolBoxItem : AbstractCFCToolBoxItem
	{
		#region ICFCToolBoxItem Members

		/// <summary>
		/// No constructor is declared here or in the sink entry; the implicit parameterless one
		/// serves the same purpose as the empty ones above.
		/// </summary>
		public override string Name
		{
			get
			{
				return Strings.CFCSourceConnectionMarkToolBoxItem_Name;
			}
		}

		public override string Description
		{
			get
			{
				return Strings.CFCSourceConnectionMarkToolBoxItem_Description;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.SourceConnectionMarkSmall.ico");
			}
		}

		public override bool Draggable
		{
			get
			{
				// Connection marks are draggable like the other entries.
				return true;
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// Source and sink marks map to two separate ItemType members.
				return ItemType.CFCSourceConnectionMark;
			}
		}
		#endregion
	}


	/// <summary>
	/// <see cref="IToolBoxItem"/> for <see cref="ICFCSinkConnectionMark"/>.
	/// </summary>
	internal class CFCSinkConnectionMarkToolBoxItem : AbstractCFCToolBoxItem
	{
		#region ICFCToolBoxItem Members

		public override string Name
		{
			get
			{
				return Strings.CFCSinkConnectionMarkToolBoxItem_Name;
			}
		}

		public override string Description
		{
			get
			{
				return Strings.CFCSinkConnectionMarkToolBoxItem_Description;
			}
		}

		public override Icon SmallIcon
		{
			get
			{
				// The resource name differs from the source entry's only in its kind prefix.
				return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.SinkConnectionMarkSmall.ico");
			}
		}

		public override bool Draggable
		{
			get
			{
				return true;
			}
		}

		internal override ItemType ItemType
		{
			get
			{
				// The last of the sixteen distinct ItemType values returned by the entries in this
				// file.
				return ItemType.CFCSinkConnectionMark;
			}
		}
		#endregion
	}
}
