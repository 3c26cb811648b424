/*
 * Shows the return-to-normal part of an alarm entry in a checkbox and a tree table of string
 * nodes. Assigning an entry copies its Enabled state into the checkbox, refills the one shared
 * model with the entry's visible nodes and subscribes to its StringNodeAdded event. Ticking the
 * checkbox writes the state back to the entry.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;

namespace AEConfiguration
{
	/// <summary>
	/// Zusammenfassung für ReturnToNormalControl.
	/// </summary>
	public class ReturnToNormalControl : System.Windows.Forms.UserControl
	{
		private PELTELOR.ElreVia.Controls.Controls.TreeTableView _treeViewRetToNormalMsg;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox _cbReturnToNormal;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		//member for model for tree of alarm messages
		private ModelTreeViewStrings					_modelRetToNorm;

		/// <summary>
		/// Null until the first non-null assignment; only its StringNodeAdded event is subscribed.
		/// </summary>
		private ReturnToNormalAlarmEntry				_retNormEntry;

		public ReturnToNormalControl()
		{
			// Erforderlich für die Windows Form-Designerunterstützung
			InitializeComponent();
			// The view keeps this single model; the setter empties and refills it rather than
			// replacing it.
			_modelRetToNorm = new ModelTreeViewStrings(); 
			_treeViewRetToNormalMsg.Model = _modelRetToNorm;
		}

		public ReturnToNormalAlarmEntry ReturnToNormEntry
		{
			get
			{
				return _retNormEntry;
			}
			set
			{
				// A null assignment is ignored, so the current entry and its nodes stay displayed.
				if (value == null)
					return;
				// Detaching from the old entry stops its later nodes from appearing in this view.
				if (_retNormEntry != null)
					_retNormEntry.StringNodeAdded -= new StringNodesAddedEventHandler(_retNormEntry_StringNodeAdded);
				// Assigned before the checkbox is set, so the CheckedChanged handler sees matching
				// values and returns without writing back.
				_retNormEntry = value;
				_cbReturnToNormal.Checked = value.Enabled;
			
				//fill nodes for each subentries that are visible.
				_modelRetToNorm.RemoveNodes();
				// Later additions arrive through the StringNodeAdded handler instead of a refill.
				foreach(StringNode node in _retNormEntry.GetVisibleStringNodes())
				{
					_modelRetToNorm.AddNode(node);
				}

				// Removing before adding keeps one subscription when the same entry is assigned
				// again; a previously assigned different entry was unsubscribed above.
				_retNormEntry.StringNodeAdded -= new StringNodesAddedEventHandler(_retNormEntry_StringNodeAdded);
				_retNormEntry.StringNodeAdded += new StringNodesAddedEventHandler(_retNormEntry_StringNodeAdded);
			}
		}

		private void _retNormEntry_StringNodeAdded(object sender, StringNodeAddedArgs args)
		{
			// Nodes of other alarm subtypes are dropped, so only ReturnToNormal nodes are shown.
			if(args.AlarmType.Equals(AlarmSubEntryType.ReturnToNormal))
				_modelRetToNorm.AddNode(args.Node);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);
			// Integer division of the view width; a 600 pixel view gives 100 and 300 for the first
			// two columns.
			_treeViewRetToNormalMsg.Columns[0].Width = _treeViewRetToNormalMsg.Width/6;
			_treeViewRetToNormalMsg.Columns[1].Width = _treeViewRetToNormalMsg.Width/2;
		}

		private void _cbReturnToNormal_CheckedChanged(object sender, System.EventArgs e)
		{
			// Skips the write when the entry already matches, as after the setter copies Enabled
			// into the checkbox.
			if(_cbReturnToNormal.Checked == _retNormEntry.Enabled)
				return;
			_retNormEntry.SetRetNormEnabled(_cbReturnToNormal.Checked, false);
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnToNormalControl));
            this.label5 = new System.Windows.Forms.Label();
            this._cbReturnToNormal = new System.Windows.Forms.CheckBox();
            this._treeViewRetToNormalMsg = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _cbReturnToNormal
            // 
            resources.ApplyResources(this._cbReturnToNormal, "_cbReturnToNormal");
            this._cbReturnToNormal.Name = "_cbReturnToNormal";
            this._cbReturnToNormal.UseVisualStyleBackColor = true;
            this._cbReturnToNormal.CheckedChanged += new System.EventHandler(this._cbReturnToNormal_CheckedChanged);
            // 
            // _treeViewRetToNormalMsg
            // 
            resources.ApplyResources(this._treeViewRetToNormalMsg, "_treeViewRetToNormalMsg");
            this._treeViewRetToNormalMsg.BackColor = System.Drawing.SystemColors.Window;
            this._treeViewRetToNormalMsg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._treeViewRetToNormalMsg.DoNotShrinkColumnsAutomatically = false;
            this._treeViewRetToNormalMsg.GridLines = false;
            this._treeViewRetToNormalMsg.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this._treeViewRetToNormalMsg.HideSelection = true;
            this._treeViewRetToNormalMsg.ImmediateEdit = false;
            this._treeViewRetToNormalMsg.Indent = 20;
            this._treeViewRetToNormalMsg.KeepColumnWidthsAdjusted = false;
            this._treeViewRetToNormalMsg.Model = null;
            this._treeViewRetToNormalMsg.MultiSelect = true;
            this._treeViewRetToNormalMsg.Name = "_treeViewRetToNormalMsg";
            this._treeViewRetToNormalMsg.OpenEditOnDblClk = false;
            this._treeViewRetToNormalMsg.ReadOnly = false;
            this._treeViewRetToNormalMsg.Scrollable = true;
            this._treeViewRetToNormalMsg.ShowLines = false;
            this._treeViewRetToNormalMsg.ShowPlusMinus = false;
            this._treeViewRetToNormalMsg.ShowRootLines = false;
            // 
            // ReturnToNormalControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._treeViewRetToNormalMsg);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._cbReturnToNormal);
            this.Name = "ReturnToNormalControl";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
