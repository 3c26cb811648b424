/*
 * Fills a five-column table with one row per variable of the library's signature, showing the
 * value the reference gives that variable, looked up by name. Only the value column may be edited,
 * and only for a top-level reference with an owner. An edit goes from the node to SetValue, which
 * writes it into the library manager object of the owner's project.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// The parameters of a library (its parameter list): name, type, default and the value that the
	/// reference gives. The value of a top-level reference is edited and stored in the library manager.
	/// </summary>
	public class ParameterView : UserControl
	{
		private readonly TreeTableView _table = new TreeTableView { Dock = DockStyle.Fill, OpenEditOnDblClk = true, MultiSelect = false };
		private readonly ParameterModel _model = new ParameterModel();
		private ILibManItem3 _item;
		private ILibManEditor _owner;

		public ParameterView()
		{
			_table.Model = _model;
			Controls.Add(_table);
			// These are shares for the five columns, summing to 100, applied once the control
			// loads.
			Load += (s, e) => _table.DistributeColumnWidths(new[] { 20, 15, 20, 20, 25 });
		}

		internal void Initialize(ISignature signature, ILibManItem3 item, ILibManEditor owner, bool bTopLevelItem)
		{
			_item = item;
			_owner = owner;
			// Without stored values, every value cell stays blank.
			Dictionary<string, IExpression> values = item.GetParameterValues() ?? new Dictionary<string, IExpression>();
			_model.UnderlyingModel.ClearRootNodes();
			foreach (IVariable variable in signature.All)
			{
				IExpression value;
				values.TryGetValue(variable.OrgName, out value);
				// Editing needs the owner, because SetValue takes its project handle and object
				// guid.
				_model.UnderlyingModel.AddRootNode(new ParameterNode(this, variable, value?.ToString(), bTopLevelItem && owner != null));
			}
			_table.Model = _model;
		}

		/// <summary>The value of the parameter to the reference in the library manager (empty: the default).</summary>
		internal void SetValue(string stName, string stValue)
		{
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(_owner.ProjectHandle, _owner.ObjectGuid);
			try
			{
				// The item is looked up by Id in the object opened for modifying, so the change
				// lands there. A blank value becomes null, and any other value is trimmed, so " 5
				// " becomes "5".
				ILibManItem item = ((ILibManObject)mo.Object).Find(_item.Id);
				((AbstractLibManItem)item).SetParameterValue(stName, string.IsNullOrWhiteSpace(stValue) ? null : stValue.Trim());
			}
			finally
			{
				// SetObject runs in finally, so the object is handed back even when the lookup or
				// the cast throws.
				APEnvironment.ObjectMgr.SetObject(mo, true, null);
			}
		}

		internal ITreeTableModel Model => _model;

		private class ParameterModel : AbstractTreeTableModel
		{
			public ParameterModel()
			{
				UnderlyingModel.AddColumn(Strings.ColumnName, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
				UnderlyingModel.AddColumn(Strings.ColumnType, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
				UnderlyingModel.AddColumn(Strings.ColumnInitial, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
				// Only the value column has a text box editor.
				UnderlyingModel.AddColumn(Strings.ColumnValue, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
				UnderlyingModel.AddColumn(Strings.ColumnComment, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
			}
		}

		private class ParameterNode : ITreeTableNode
		{
			private readonly ParameterView _view;
			private readonly IVariable _variable;
			private string _stValue;
			private readonly bool _bEditable;

			public ParameterNode(ParameterView view, IVariable variable, string stValue, bool bEditable)
			{
				_view = view;
				_variable = variable;
				_stValue = stValue;
				_bEditable = bEditable;
			}

			public object GetValue(int nColumnIndex)
			{
				switch (nColumnIndex)
				{
					case 0: return _variable.OrgName;
					case 1: return _variable.Type?.ToString() ?? string.Empty;
					case 2: return _variable.Initial?.ToString() ?? string.Empty;
					case 3: return _stValue ?? string.Empty;
					default: return _variable.Comment ?? string.Empty;
				}
			}

			public void SetValue(int nColumnIndex, object value)
			{
				// The column index is not checked because IsEditable allows only column 3. A
				// non-string value becomes null, and so the default.
				_stValue = value as string;
				_view.SetValue(_variable.OrgName, _stValue);
			}

			public bool IsEditable(int nColumnIndex) => nColumnIndex == 3 && _bEditable;

			/// <summary>
			/// Parameters form a flat list: no node has children or a parent.
			/// </summary>
			public int ChildCount => 0;

			public bool HasChildren => false;

			public ITreeTableNode Parent => null;

			public ITreeTableNode GetChild(int nIndex) => throw new ArgumentOutOfRangeException(nameof(nIndex));

			public int GetIndex(ITreeTableNode node) => -1;

			public void SwapChildren(int nIndex1, int nIndex2)
			{
			}
		}
	}
}
