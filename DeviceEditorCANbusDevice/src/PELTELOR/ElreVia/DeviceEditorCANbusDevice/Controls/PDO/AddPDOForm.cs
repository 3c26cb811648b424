using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO {
	public partial class AddPDOForm : Form {
		private PDONodeModel _model;
		private List<PDOObject> _lPdos;
		
		public AddPDOForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Provide access to form data.
		/// </summary>
		/// <returns>A collection of selected form items.</returns>
		public List<PDOObject> GetFormData()
		{
			var lPDOs = new List<PDOObject>();
			// _lPdos holds the PDO rows from the last SelectionChanged.
			foreach(var form in _lPdos)
			{
				// Each selected PDO is returned as a clone with MappingObject cleared.
				var newObj = form.Clone() as PDOObject;
				if (newObj != null)
				{
					newObj.MappingObject = null;
					lPDOs.Add(newObj);
				}
			}
			return lPDOs;
		}

		public void SetFormData(SortedList<uint, PDOObject> lPDOTemplates, SortedList<uint, PDOObject> lConfigPDOs)
		{
			_model = new PDONodeModel(_PDOView);
			foreach (var PDO in lPDOTemplates.Values)
			{
				// Check to see if it's already configured.
				PDOObject obj = null;
				// Templates are matched to configured PDOs by uiIndex; only those not yet
				// configured are offered.
				if (!lConfigPDOs.TryGetValue(PDO.uiIndex, out obj))
				{
					_model.AddPDONode(PDO);
				}
			}
			// The model is assigned after all nodes have been added, so the view receives the
			// complete tree.
			_PDOView.Model = _model;
			_PDOView.Refresh();
		}
		public uint NumberOfItems
		{
			get
			{
				// This is the number of unconfigured PDOs listed, and zero means nothing is left
				// to add. It requires SetFormData to have run first.
				return _model.NumberOfItems;
			}
		}

		private void _PDOView_SelectionChanged(object sender, EventArgs e)
		{
			// Set the OK button's enabled state depending
			// upon whether there are nodes selected or not
			var bEnable = false;
			_lPdos = new List<PDOObject>();
			if (_PDOView.SelectedNodes.Count > 0)
			{
				foreach (TreeTableViewNode node in _PDOView.SelectedNodes)
				{
					var PDONode = _PDOView.GetModelNode(node) as PDONode;
					// Mapping rows are skipped, so OK is enabled only when at least one PDO row is
					// selected.
					if (PDONode != null)
					{
						_lPdos.Add(PDONode.ItemData);
						bEnable = true;
					}
				}
			}
			if (bEnable)
			{
				_btOK.Enabled = true;
			}
			else
			{
				_btOK.Enabled = false;
				_lPdos.Clear();
			}
		}

		private void _PDOView_DoubleClick(object sender, EventArgs e)
		{
			// Make sure a single PDO is selected.
			if ((_PDOView.SelectedNodes.Count == 1) && (_PDOView.GetModelNode(_PDOView.SelectedNodes[0]) as PDONode != null))
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}
}
