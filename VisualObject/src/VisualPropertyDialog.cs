/*
 * Shows and edits the size, usage type and internal flag of a visualization object on a properties
 * page, and stores them in a VisualProperty attached to that object. Reload copies the property,
 * or defaults when there is none, into the controls. During Reload a flag makes every change
 * handler return early, so filling the controls writes nothing back. Each handler gets the object
 * to modify from the editor, adds a VisualProperty if none exists, and writes the single value it
 * owns. If no modifiable object is available, the handler reloads instead, which discards the
 * user's edit.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.VisualObject
{
	#region Property Dialog
	
	/// <summary>
	/// Initialize must be called before Reload, ObjectGuid, ProjectHandle or any handler, because
	/// all of them go through _editor.
	/// </summary>
	public class VisualPropertiesControl : UserControl, PELTELOR.ElreVia.Core.Views.IPropertiesEditorView
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox _tbWidth;
		private System.Windows.Forms.TextBox _tbHeight;
		
		#region "private members / windows forms designer"

		private System.Windows.Forms.Label label2;

		private PELTELOR.ElreVia.Core.Objects.IEditor _editor;

		#endregion

		private System.Windows.Forms.CheckBox _cbIncludeBackgroundImage;
		private System.Windows.Forms.GroupBox _gbVisuType;
		private System.Windows.Forms.RadioButton _rbTypeNumKeyPad;
		private System.Windows.Forms.RadioButton _rbTypeDialog;
		private System.Windows.Forms.RadioButton _rbTypeVisu;
		private System.Windows.Forms.RadioButton _rbSpecifiedVisuSize;
		private System.Windows.Forms.RadioButton _rbAutoVisuSize;
		private System.Windows.Forms.CheckBox _cbInternalUsage;
		/// <summary>
		/// Shows the non-numeric warning next to the width or height box. It is cleared with an
		/// empty string once the text parses.
		/// </summary>
		private System.Windows.Forms.ErrorProvider _errorProvider;
		private System.ComponentModel.IContainer components;

		public VisualPropertiesControl() : base()
		{
			InitializeComponent();
		}
		
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualPropertiesControl));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._tbHeight = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this._tbWidth = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this._cbIncludeBackgroundImage = new System.Windows.Forms.CheckBox();
			this._gbVisuType = new System.Windows.Forms.GroupBox();
			this._rbTypeNumKeyPad = new System.Windows.Forms.RadioButton();
			this._rbTypeDialog = new System.Windows.Forms.RadioButton();
			this._rbTypeVisu = new System.Windows.Forms.RadioButton();
			this._rbSpecifiedVisuSize = new System.Windows.Forms.RadioButton();
			this._rbAutoVisuSize = new System.Windows.Forms.RadioButton();
			this._cbInternalUsage = new System.Windows.Forms.CheckBox();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1.SuspendLayout();
			this._gbVisuType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this._tbHeight);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this._tbWidth);
			this.groupBox1.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// _tbHeight
			// 
			resources.ApplyResources(this._tbHeight, "_tbHeight");
			this._tbHeight.Name = "_tbHeight";
			this._tbHeight.TextChanged += new System.EventHandler(this._tbHeight_TextChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// _tbWidth
			// 
			resources.ApplyResources(this._tbWidth, "_tbWidth");
			this._tbWidth.Name = "_tbWidth";
			this._tbWidth.TextChanged += new System.EventHandler(this._tbWidth_TextChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _cbIncludeBackgroundImage
			// 
			resources.ApplyResources(this._cbIncludeBackgroundImage, "_cbIncludeBackgroundImage");
			this._cbIncludeBackgroundImage.Name = "_cbIncludeBackgroundImage";
			this._cbIncludeBackgroundImage.UseVisualStyleBackColor = true;
			this._cbIncludeBackgroundImage.CheckedChanged += new System.EventHandler(this._cbIncludeBackgroundImage_CheckedChanged);
			// 
			// _gbVisuType
			// 
			this._gbVisuType.Controls.Add(this._rbTypeNumKeyPad);
			this._gbVisuType.Controls.Add(this._rbTypeDialog);
			this._gbVisuType.Controls.Add(this._rbTypeVisu);
			resources.ApplyResources(this._gbVisuType, "_gbVisuType");
			this._gbVisuType.Name = "_gbVisuType";
			this._gbVisuType.TabStop = false;
			// 
			// _rbTypeNumKeyPad
			// 
			resources.ApplyResources(this._rbTypeNumKeyPad, "_rbTypeNumKeyPad");
			this._rbTypeNumKeyPad.Name = "_rbTypeNumKeyPad";
			this._rbTypeNumKeyPad.TabStop = true;
			this._rbTypeNumKeyPad.UseVisualStyleBackColor = true;
			this._rbTypeNumKeyPad.CheckedChanged += new System.EventHandler(this._rbTypeNumKeyPad_CheckedChanged);
			// 
			// _rbTypeDialog
			// 
			resources.ApplyResources(this._rbTypeDialog, "_rbTypeDialog");
			this._rbTypeDialog.Name = "_rbTypeDialog";
			this._rbTypeDialog.TabStop = true;
			this._rbTypeDialog.UseVisualStyleBackColor = true;
			this._rbTypeDialog.CheckedChanged += new System.EventHandler(this._rbTypeDialog_CheckedChanged);
			// 
			// _rbTypeVisu
			// 
			resources.ApplyResources(this._rbTypeVisu, "_rbTypeVisu");
			this._rbTypeVisu.Name = "_rbTypeVisu";
			this._rbTypeVisu.TabStop = true;
			this._rbTypeVisu.UseVisualStyleBackColor = true;
			this._rbTypeVisu.CheckedChanged += new System.EventHandler(this._rbTypeVisu_CheckedChanged);
			// 
			// _rbSpecifiedVisuSize
			// 
			resources.ApplyResources(this._rbSpecifiedVisuSize, "_rbSpecifiedVisuSize");
			this._rbSpecifiedVisuSize.Name = "_rbSpecifiedVisuSize";
			this._rbSpecifiedVisuSize.TabStop = true;
			this._rbSpecifiedVisuSize.UseVisualStyleBackColor = true;
			this._rbSpecifiedVisuSize.CheckedChanged += new System.EventHandler(this._rbSpecifiedVisuSize_CheckedChanged);
			// 
			// _rbAutoVisuSize
			// 
			resources.ApplyResources(this._rbAutoVisuSize, "_rbAutoVisuSize");
			this._rbAutoVisuSize.Name = "_rbAutoVisuSize";
			this._rbAutoVisuSize.TabStop = true;
			this._rbAutoVisuSize.UseVisualStyleBackColor = true;
			this._rbAutoVisuSize.CheckedChanged += new System.EventHandler(this._rbAutoVisuSize_CheckedChanged);
			// 
			// _cbInternalUsage
			// 
			resources.ApplyResources(this._cbInternalUsage, "_cbInternalUsage");
			this._cbInternalUsage.Name = "_cbInternalUsage";
			this._cbInternalUsage.UseVisualStyleBackColor = true;
			this._cbInternalUsage.CheckedChanged += new System.EventHandler(this._cbInternalUsage_CheckedChanged);
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// VisualPropertiesControl
			// 
			this.Controls.Add(this._cbInternalUsage);
			this.Controls.Add(this._rbAutoVisuSize);
			this.Controls.Add(this._rbSpecifiedVisuSize);
			this.Controls.Add(this._gbVisuType);
			this.Controls.Add(this._cbIncludeBackgroundImage);
			this.Controls.Add(this.groupBox1);
			this.Name = "VisualPropertiesControl";
			resources.ApplyResources(this, "$this");
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this._gbVisuType.ResumeLayout(false);
			this._gbVisuType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#region IPropertiesEditorView Members

		public Control Control
		{
			get { return this; }
		}

		/// <summary>
		/// Rejects null here, because every later call goes through _editor without checking it.
		/// </summary>
		public void Initialize(PELTELOR.ElreVia.Core.Objects.IEditor editor)
		{
			if(editor == null)
				throw new ArgumentNullException("editor");

			_editor = editor;
		}

		public PELTELOR.ElreVia.Core.Objects.IMetaObject GetObjectToRead()
		{
			return _editor.GetObjectToRead();
		}

		public Guid ObjectGuid
		{
			get { return _editor.ObjectGuid; }
		}

		/// <summary>
		/// True only while Reload fills the controls. Handlers check it first, so programmatic
		/// updates neither write into the object nor call Reload again.
		/// </summary>
		bool _bDuringReload = false;

		/// <summary>
		/// The finally block clears the flag even when reading throws; otherwise every handler
		/// would stay silenced.
		/// </summary>
		public void Reload()
		{
			try
			{
				_bDuringReload = true;
				PELTELOR.ElreVia.Core.Objects.IMetaObject pIObj = GetObjectToRead();
				System.Diagnostics.Debug.Assert(pIObj != null);

				VisualProperty visualProperty = pIObj.GetProperty(VisualProperty.Guid) as VisualProperty;

				string width;
				string height;


				// The width must be read from the property SizeX
				if (visualProperty != null)
				{
					width = visualProperty.Size.Width.ToString();
					height = visualProperty.Size.Height.ToString();

					// FullDialog and Normal both mean automatic size and differ only in the
					// background-image box. Any other mode selects the explicit size button and
					// leaves that box's checked state unchanged.
					if (visualProperty.VisuSizeMode == VisualVisuSizeMode.FullDialog)
					{
						_rbAutoVisuSize.Checked = true;
						_cbIncludeBackgroundImage.Checked = true;
					}
					else if (visualProperty.VisuSizeMode == VisualVisuSizeMode.Normal)
					{
						_rbAutoVisuSize.Checked = true;
						_cbIncludeBackgroundImage.Checked = false;
					}
					else
					{
						_rbSpecifiedVisuSize.Checked = true;
					}

					// The background image option applies only to automatic size, so it is greyed
					// out whenever explicit size is selected.
					if (!_rbAutoVisuSize.Checked)
						_cbIncludeBackgroundImage.Enabled = false;

					// Any usage type other than Visu or VisuDialog selects the num-key-pad button.
					if(visualProperty.UsageType == VisualUsageType.Visu)
						_rbTypeVisu.Checked = true;
					else if (visualProperty.UsageType == VisualUsageType.VisuDialog)
						_rbTypeDialog.Checked = true;
					else // VisualUsageType.NumKeyPad
						_rbTypeNumKeyPad.Checked = true;

					_cbInternalUsage.Checked = visualProperty.Internal;
				}
				else  // There is no VisualProperty
				{
					// In this case initialize width and height with the defauts
					width = VisualProperty.DefaultWidth.ToString();
					// With no stored property, the page shows DefaultWidth by DefaultHeight,
					// automatic size and Visu usage. Nothing is added to the object until the user
					// changes a value.
					height = VisualProperty.DefaultHeight.ToString();
					_rbAutoVisuSize.Checked = true;
					_rbTypeVisu.Checked = true;
					_cbInternalUsage.Checked = false;
				}

				// Setting Text raises TextChanged, and the reload flag suppresses that event here.
				_tbWidth.Text = width;
				_tbHeight.Text = height;
			}
			finally
			{
				_bDuringReload = false;
			}
		}

		/// <summary>
		/// Empty: the control works only through the editor passed to Initialize.
		/// </summary>
		public void SetObject(int nProjectHandle, Guid objectGuid)
		{}

		public int ProjectHandle
		{
			get { return _editor.ProjectHandle; }
		}

		/// <summary>
		/// Nothing is buffered, because each handler writes straight into the object to modify.
		/// </summary>
		public void Save(bool bCommit)
		{}
		#endregion

		public PELTELOR.ElreVia.Core.Objects.IMetaObject GetObjectToModify()
		{
			return _editor.GetObjectToModify();
		}

		/// <summary>
		/// TryParse accepts any Int32, and zero and negative numbers are stored as they are. If
		/// parsing fails, the error icon is shown and the stored width is left as it was.
		/// </summary>
		private void _tbWidth_TextChanged(object sender, EventArgs e)
		{
			if(_bDuringReload)
				return;

			int width = 0;

			if(Int32.TryParse(_tbWidth.Text, out width))
			{
				_errorProvider.SetError(_tbWidth, string.Empty);
				PELTELOR.ElreVia.Core.Objects.IMetaObject pIMetaObj = GetObjectToModify();

				if(pIMetaObj != null)
				{
					VisualProperty visualProperty = pIMetaObj.GetProperty(VisualProperty.Guid) as VisualProperty;

					if(visualProperty == null)
					{
						visualProperty = new VisualProperty();
						pIMetaObj.AddProperty(visualProperty);
					}
					visualProperty.Width = width;
				}
				else
				{
					// There is no writable object, so reloading puts the stored value back in the
					// box and discards the edit.
					Reload();
				}
			}
			else
				_errorProvider.SetError(_tbWidth, Strings.ValueMustBeNumeric);
		}

		/// <summary>
		/// Mirrors the width handler, writing to Height instead of Width.
		/// </summary>
		private void _tbHeight_TextChanged(object sender, EventArgs e)
		{
			if(_bDuringReload)
				return;

			int height = 0;

			if(Int32.TryParse(_tbHeight.Text, out height))
			{
				_errorProvider.SetError(_tbHeight, string.Empty);

				PELTELOR.ElreVia.Core.Objects.IMetaObject pIMetaObj = GetObjectToModify();

				if(pIMetaObj != null)
				{
					VisualProperty visualProperty = pIMetaObj.GetProperty(VisualProperty.Guid) as VisualProperty;

					if(visualProperty == null)
					{
						visualProperty = new VisualProperty();
						pIMetaObj.AddProperty(visualProperty);
					}

					visualProperty.Height = height;
				}
				else
				{
					Reload();
				}
			}
			else
				_errorProvider.SetError(_tbHeight, Strings.ValueMustBeNumeric);
		}

		/// <summary>
		/// Wraps the text in a VisualMessage and adds it to the global message storage, under a
		/// category instance created from Guids.VisualMessageCategory.
		/// </summary>
		private void AddMessageStorageMessage(Guid gdObj, int iProjectHandle, string stText, PELTELOR.ElreVia.Core.Messages.Severity sev)
		{
			VisualMessage pMessage = new VisualMessage(gdObj, iProjectHandle, stText, sev);
			PELTELOR.ElreVia.Core.Messages.IMessageCategory pMessageCategory = (PELTELOR.ElreVia.Core.Messages.IMessageCategory)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(Guids.VisualMessageCategory);
			PELTELOR.ElreVia.Core.SystemInstances.MessageStorage.AddMessage(pMessageCategory, pMessage);
		}

		private void _cbIncludeBackgroundImage_CheckedChanged(object sender, EventArgs e)
		{
			if (_bDuringReload)
				return;

			PELTELOR.ElreVia.Core.Objects.IMetaObject pIMetaObj = GetObjectToModify();

			if (pIMetaObj != null)
			{
				VisualProperty visualProperty = pIMetaObj.GetProperty(VisualProperty.Guid) as VisualProperty;

				if (visualProperty == null)
				{
					visualProperty = new VisualProperty();
					pIMetaObj.AddProperty(visualProperty);
				}

				// Checked maps to FullDialog and unchecked maps to Normal.
				if (_cbIncludeBackgroundImage.Checked)
					visualProperty.VisuSizeMode = VisualVisuSizeMode.FullDialog;
				else
					visualProperty.VisuSizeMode = VisualVisuSizeMode.Normal;
			}
			else
				Reload();
		}

		/// <summary>
		/// Shared by all three usage buttons. A click raises CheckedChanged on both the button
		/// losing the check and the one gaining it, so this can run twice. The second run finds the
		/// type unchanged and does not refresh again.
		/// </summary>
		private void UpdateUsageType()
		{
			if (_bDuringReload)
				return;

			PELTELOR.ElreVia.Core.Objects.IMetaObject pIMetaObj = GetObjectToModify();

			if (pIMetaObj != null)
			{
				VisualProperty visualProperty = pIMetaObj.GetProperty(VisualProperty.Guid) as VisualProperty;

				if (visualProperty == null)
				{
					visualProperty = new VisualProperty();
					pIMetaObj.AddProperty(visualProperty);
				}

				// Visu is the fallback when neither the dialog button nor the num-key-pad button
				// is checked.
				VisualUsageType viUsageType = VisualUsageType.Visu;
				if (_rbTypeDialog.Checked)
					viUsageType = VisualUsageType.VisuDialog;
				else if (_rbTypeNumKeyPad.Checked)
					viUsageType = VisualUsageType.NumKeyPad;

				VisualUsageType old = visualProperty.UsageType;
				visualProperty.UsageType = viUsageType;
				// Only a real change refreshes the visual object's language model GUIDs. The cast
				// requires the object to implement IVisualObject3.
				if (old != viUsageType)
				{
					((IVisualObject3)pIMetaObj.Object).UpdateLanguageModelGuids();
				}
			}
			else
				Reload();
		}

		private void _rbTypeVisu_CheckedChanged(object sender, EventArgs e)
		{
			UpdateUsageType();
		}

		private void _rbTypeDialog_CheckedChanged(object sender, EventArgs e)
		{
			UpdateUsageType();
		}

		private void _rbTypeNumKeyPad_CheckedChanged(object sender, EventArgs e)
		{
			UpdateUsageType();
		}

		/// <summary>
		/// The mode is Specified when this button is checked. Otherwise it is FullDialog when
		/// automatic size is selected and the background box is ticked, and Normal in any other
		/// case.
		/// </summary>
		private void _rbSpecifiedVisuSize_CheckedChanged(object sender, EventArgs e)
		{
			if (_bDuringReload)
				return;

			PELTELOR.ElreVia.Core.Objects.IMetaObject pIMetaObj = GetObjectToModify();

			if (pIMetaObj != null)
			{
				VisualProperty visualProperty = pIMetaObj.GetProperty(VisualProperty.Guid) as VisualProperty;

				if (visualProperty == null)
				{
					visualProperty = new VisualProperty();
					pIMetaObj.AddProperty(visualProperty);
				}

				VisualVisuSizeMode viVisuSizeMode = VisualVisuSizeMode.Normal;

				if (_rbAutoVisuSize.Checked && _cbIncludeBackgroundImage.Checked)
					viVisuSizeMode = VisualVisuSizeMode.FullDialog;
				else if (_rbSpecifiedVisuSize.Checked)
					viVisuSizeMode = VisualVisuSizeMode.Specified;

				visualProperty.VisuSizeMode = viVisuSizeMode;

				// Setting _rbAutoVisuSize.Checked raises that button's handler. It stores the same
				// mode and sets this button to the value it already has, which raises no further
				// event, so the exchange stops.
				if (_rbSpecifiedVisuSize.Checked)
				{
					_rbAutoVisuSize.Checked = false;
					_cbIncludeBackgroundImage.Enabled = false;
				}
				else
				{
					_rbAutoVisuSize.Checked = true;
					_cbIncludeBackgroundImage.Enabled = true;
				}
			}
			else
				Reload();
		}

		private void _rbAutoVisuSize_CheckedChanged(object sender, EventArgs e)
		{
			if (_bDuringReload)
				return;

			PELTELOR.ElreVia.Core.Objects.IMetaObject pIMetaObj = GetObjectToModify();

			if (pIMetaObj != null)
			{
				VisualProperty visualProperty = pIMetaObj.GetProperty(VisualProperty.Guid) as VisualProperty;

				if (visualProperty == null)
				{
					visualProperty = new VisualProperty();
					pIMetaObj.AddProperty(visualProperty);
				}

				VisualVisuSizeMode viVisuSizeMode = VisualVisuSizeMode.Normal;

				if (_rbAutoVisuSize.Checked && _cbIncludeBackgroundImage.Checked)
					viVisuSizeMode = VisualVisuSizeMode.FullDialog;
				else if (_rbSpecifiedVisuSize.Checked)
					viVisuSizeMode = VisualVisuSizeMode.Specified;

				visualProperty.VisuSizeMode = viVisuSizeMode;

				// Keeps the explicit size button opposite to this one. A CheckedChanged event
				// follows only if the value actually changes.
				_rbSpecifiedVisuSize.Checked = !_rbAutoVisuSize.Checked;
			}
			else
				Reload();

		}

		private void _cbInternalUsage_CheckedChanged(object sender, EventArgs e)
		{
			if (_bDuringReload)
				return;

			PELTELOR.ElreVia.Core.Objects.IMetaObject pIMetaObj = GetObjectToModify();

			if (pIMetaObj != null)
			{
				VisualProperty visualProperty = pIMetaObj.GetProperty(VisualProperty.Guid) as VisualProperty;

				if (visualProperty == null)
				{
					visualProperty = new VisualProperty();
					pIMetaObj.AddProperty(visualProperty);
				}

				// Stores the flag directly; unlike a usage type change, no language model refresh
				// follows.
				visualProperty.Internal = _cbInternalUsage.Checked;
			}
			else
				Reload();
		}
	}
	#endregion

	#region VisualPropertiesControlFactory
	[PELTELOR.ElreVia.Core.Components.TypeGuid("{358504D1-1E17-43E5-8E66-7E7719E67C39}")]
	public class VisualPropertiesControlFactory : PELTELOR.ElreVia.Core.Views.IPropertiesEditorViewFactory
	{
		#region IPropertiesEditorViewFactory Members

		/// <summary>
		/// The stub is not consulted. Each call returns a new control that still needs Initialize
		/// before use.
		/// </summary>
		public PELTELOR.ElreVia.Core.Views.IPropertiesEditorView Create(PELTELOR.ElreVia.Core.Objects.IMetaObjectStub mos)
		{
			return new VisualPropertiesControl();
		}

		/// <summary>
		/// A null type is refused. The embedded types are not consulted; only assignability to
		/// IVisualObject decides.
		/// </summary>
		public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
	{
		return objectType != null && typeof(IVisualObject).IsAssignableFrom(objectType);
	}

		#endregion

		#region IEditorViewFactory Members

		/// <summary>
		/// Icons and texts are looked up through the engine's resource manager on every access.
		/// </summary>
		public System.Drawing.Icon LargeIcon
		{
			get { return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.VisualObject.Resources.VisualLarge.ico"); }
		}

		public string Description
		{
			get { return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "VisualPropertiesControlFactory_Description"); }
		}

		public string Name
		{
			get { return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "VisualPropertiesControlFactory_Name"); }
		}

		public System.Drawing.Icon SmallIcon
		{
			get { return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.VisualObject.Resources.VisualSmall.ico"); }
		}

		#endregion
	}
	#endregion

	/// <summary>
	/// Value holder stored on a visualization object under VisualProperty.Guid. Attributed fields
	/// carry a DefaultSerialization name for storage and a DefaultDuplication choice of Ignore or
	/// Value.
	/// </summary>
	[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0")]
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{477D844B-9B2A-407E-90A4-D36FD6DDE2FC}")]
    public class VisualProperty : PELTELOR.ElreVia.Core.Objects.GenericObject2, PELTELOR.ElreVia.Core.Objects.IObjectProperty, PELTELOR.ElreVia.Core.Objects.IArchivable, ICloneable, IComparable, IVisualProperty3
	{
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0")]
		[PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Ignore)]
		[PELTELOR.ElreVia.Core.Objects.DefaultSerialization("IsStartVisu")]
		bool _bStartVisu = false;

		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0")]
		[PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Ignore)]
		[PELTELOR.ElreVia.Core.Objects.DefaultSerialization("VisuSizeMode")]
		VisualVisuSizeMode _dwVisuSizeMode = VisualVisuSizeMode.Normal;

		/// <summary>
		/// Has no serialization attribute of its own. It is persisted through the VisuUsageType int
		/// property, which casts to and from this enum.
		/// </summary>
		VisualUsageType _dwUsageType = VisualUsageType.Visu;

		[PELTELOR.ElreVia.Core.StorageVersion("3.5.4.0")]
		[PELTELOR.ElreVia.Core.Objects.DefaultSerialization("Internal")]
		[PELTELOR.ElreVia.Core.StorageDefaultValue(false) ]
		[PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Value)]
		bool _bInternal = false;

		[PELTELOR.ElreVia.Core.Objects.DefaultSerialization("SizeX")]
		[PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Ignore)]
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0")]
		int _iSizeX = DefaultWidth;

		[PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Ignore)]
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0")]
		[PELTELOR.ElreVia.Core.Objects.DefaultSerialization("SizeY")]
		int _iSizeY = DefaultHeight;

		public VisualProperty()
		{}

		#region IVisualProperty Members

		/// <summary>
		/// Reads this class's TypeGuid attribute through reflection on every access, so the value
		/// always equals the declared attribute.
		/// </summary>
		public static Guid Guid
		{
			get
			{
				return ((PELTELOR.ElreVia.Core.Components.TypeGuidAttribute)(typeof(VisualProperty).GetCustomAttributes(typeof(PELTELOR.ElreVia.Core.Components.TypeGuidAttribute), false)[0])).Guid;
			}
		}

        /// <summary>
        /// Write-only; the width is read back through Size.Width.
        /// </summary>
        internal int Width
		{
			set
			{
				_iSizeX = value;
			}
		}

        internal int Height
		{
			set
			{
				_iSizeY = value;
			}
		}

		public VisualVisuSizeMode VisuSizeMode
		{
			get
			{
				return _dwVisuSizeMode;
			}
			set
			{
				_dwVisuSizeMode = value;
			}
		}

		/// <summary>
		/// Specifies the usage type of the Visu.
		/// </summary>
		public VisualUsageType UsageType
		{
			get { return _dwUsageType;  }
			set { _dwUsageType = value; }
		}

		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0")]
		[PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Value)]
		[PELTELOR.ElreVia.Core.Objects.DefaultSerialization("VisuUsageType")]
		public int VisuUsageType
		{
			get
			{
				int nVal = (int)_dwUsageType;
				return nVal;
			}
			set
			{
				// The int is cast straight to the enum. Reload treats any value other than Visu or
				// VisuDialog as NumKeyPad.
				_dwUsageType = (VisualUsageType)value;
			}
		}

		public static int DefaultWidth
		{
			get
			{
				return 1024;
			}
		}

		public static int DefaultHeight
		{
			get
			{
				return 768;
			}
		}

		/// <summary>
		/// Packs the two stored ints. Setting it overwrites both at once, the same as setting Width
		/// and Height.
		/// </summary>
		public Size Size
		{
			get
			{
				return new Size(_iSizeX, _iSizeY);
			}

			set
			{
				_iSizeX = value.Width;
				_iSizeY = value.Height;
			}
		}

		/// <summary>
		/// Serialized as "IsStartVisu" but not shown or changed by the properties control.
		/// </summary>
		public bool IsStartVisu
		{
			get
			{
				return _bStartVisu;
			}

			set
			{
				_bStartVisu = value;
			}
		}

		/// <summary>
		/// Get or sets whether this visualization is an internal dialog of the application.
		/// </summary>
		public bool Internal
		{
			get { return _bInternal; }
			set { _bInternal = value; }
		}
		#endregion
	}
}
