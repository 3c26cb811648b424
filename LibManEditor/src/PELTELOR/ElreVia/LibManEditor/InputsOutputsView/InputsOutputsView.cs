/*
 * Hosts the inputs/outputs tree table together with a caption and an optional hint line. It
 * creates its own InputsOutputsController and hands itself over as that controller's model
 * listener. Navigator and Initialize are passed straight on to the controller, while caption,
 * hint, visibility and table model come back through the listener methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.LibManObject;
using System.ComponentModel;
using PELTELOR.ElreVia.LanguageModelUtilities;

namespace PELTELOR.ElreVia.LibManEditor.InputsOutputsView
{
	public class InputsOutputsView: System.Windows.Forms.UserControl, IInputsOutputsModelListener 
	{
		public InputsOutputsView(): base()
		{
			InitializeComponent();
			// Created after InitializeComponent so the child controls already exist when the
			// controller calls back into this view.
			_inputsOutputsViewListener = new InputsOutputsController(this);
		}
		
		internal INavigator Navigator
		{
			set
			{
				_inputsOutputsViewListener.Navigator = value;
			}
		}

		#region IInputsOutputsModelListener Members
		
		public void SetVisible(EEditorPosition eEditorPosition, bool bVisible)
		{
			// Only the Hint position is handled; the label and its icon are always shown or hidden
			// together, and other positions are ignored.
			if (EEditorPosition.Hint == eEditorPosition)
			{
				_hintLabel.Visible = bVisible;
				_hintLabelIcon.Visible = bVisible;
			}//if
		}//SetVisible

		public void SetCaption(ILinkLabelControlContentProvider captionContentProvider)
		{
			_captionControl.SetContent(captionContentProvider);
		}//SetCaption
		
		public void SetHint(string stHint)
		{
			_hintLabel.Text = stHint;
			// A non-empty hint moves the table down by 20 pixels and shrinks it by 20 to make
			// room; an empty or null hint leaves the layout as it is.
			if (!string.IsNullOrEmpty(stHint))
			{
				_signatureView.Top += 20;
				_signatureView.Height -= 20;
			}//if
		}//SetHint

        public void SetTableModel(InputsOutputsTreeTableModel tableModel)
		{
			_signatureView.Model = tableModel;
		}//SetTableModel
      
		/// <summary>
		/// Returns the table control after selecting and focusing the node's first column, so the
		/// caller can give it focus; returns null when the table has no view node for it.
		/// </summary>
		public Control FocusNode(ITreeTableNode node)
		{
			TreeTableViewNode viewNode = _signatureView.GetViewNode(node);
			if (null != viewNode)
			{
				viewNode.Selected = true;
				viewNode.Focus(0);
				return _signatureView;
			}//if
			
			return null;
		}//FocusNode

		#endregion IInputsOutputsModelListener Members
		
		internal void Initialize(SignatureOrPropertyInfo signOrPropInfo, string variableToSelect, Guid appGuid, out Control variableControlToFocus)
		{
			_inputsOutputsViewListener.Initialize(signOrPropInfo, variableToSelect, appGuid, out variableControlToFocus);
		}//Initialize

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputsOutputsView));
			this._signatureView = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this._hintLabelIcon = new System.Windows.Forms.Label();
			this._hintLabel = new System.Windows.Forms.Label();
			this._captionControl = new PELTELOR.ElreVia.Controls.Controls.LinkLabelControl();
			this.SuspendLayout();
			// 
			// _signatureView
			// 
			this._signatureView.AllowColumnReorder = false;
			resources.ApplyResources(this._signatureView, "_signatureView");
			this._signatureView.AutoRestoreSelection = false;
			this._signatureView.BackColor = System.Drawing.SystemColors.Window;
			this._signatureView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._signatureView.DoNotShrinkColumnsAutomatically = false;
			this._signatureView.ForceFocusOnClick = false;
			this._signatureView.GridLines = true;
			this._signatureView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._signatureView.HideSelection = false;
			this._signatureView.ImmediateEdit = false;
			this._signatureView.Indent = 20;
			this._signatureView.KeepColumnWidthsAdjusted = true;
			this._signatureView.Model = null;
			this._signatureView.MultiSelect = true;
			this._signatureView.Name = "_signatureView";
			this._signatureView.NoSearchStrings = false;
			this._signatureView.OnlyWhenFocused = false;
			this._signatureView.OpenEditOnDblClk = false;
			this._signatureView.ReadOnly = false;
			this._signatureView.Scrollable = true;
			this._signatureView.ShowLines = false;
			this._signatureView.ShowPlusMinus = false;
			this._signatureView.ShowRootLines = false;
			this._signatureView.ToggleOnDblClk = false;
			// 
			// _hintLabelIcon
			// 
			resources.ApplyResources(this._hintLabelIcon, "_hintLabelIcon");
			this._hintLabelIcon.Name = "_hintLabelIcon";
			// 
			// _hintLabel
			// 
			resources.ApplyResources(this._hintLabel, "_hintLabel");
			this._hintLabel.Name = "_hintLabel";
			// 
			// _captionControl
			// 
			resources.ApplyResources(this._captionControl, "_captionControl");
			this._captionControl.Name = "_captionControl";
			// 
			// InputsOutputsView
			// 
			this.Controls.Add(this._hintLabel);
			this.Controls.Add(this._hintLabelIcon);
			this.Controls.Add(this._signatureView);
			this.Controls.Add(this._captionControl);
			resources.ApplyResources(this, "$this");
			this.Name = "InputsOutputsView";
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components!=null) )
				components.Dispose();

			base.Dispose( disposing );
		}
		
		private PELTELOR.ElreVia.Controls.Controls.TreeTableView _signatureView;
		private System.Windows.Forms.Label _hintLabelIcon;
		private System.Windows.Forms.Label _hintLabel;
		private PELTELOR.ElreVia.Controls.Controls.LinkLabelControl _captionControl;
		private System.ComponentModel.IContainer components;

		private IInputsOutputsViewListener _inputsOutputsViewListener;
	}//class InputsOutputsView
}//namespace
