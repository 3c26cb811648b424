using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.ProjectInfoEditor
{
	/// <summary>
	/// The editor of the project-information object: one row a key (the well-known keys first, then
	/// the others that the object holds) with its value. An edited value is stored in the object, as
	/// the type of the value it replaces, or, for a new value, as the type the library manager reads
	/// under that key (text, yes/no, number, version).
	/// </summary>
	public class ProjectInfoEditorView : UserControl, IEditorView, IEditor
	{
		private readonly DataGridView _grid = new DataGridView
		{
			Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, RowHeadersVisible = false
		};
		private bool _bFilling;

		/// <summary>The well-known keys whose values the library manager reads as yes/no and as numbers.</summary>
		private static readonly string[] s_booleanKeys = { WellknownProperties.RELEASED, WellknownProperties.ACTIVATEDONGLELICENSING,
			WellknownProperties.ACTIVATEOEMLICENSING, WellknownProperties.ACTIVATESIGNING };
		private static readonly string[] s_numberKeys = { WellknownProperties.FIRMCODE, WellknownProperties.PRODUCTCODE };

		public ProjectInfoEditorView()
		{
			_grid.Columns.Add("Key", "Key");
			_grid.Columns.Add("Value", "Value");
			_grid.Columns[0].ReadOnly = true;
			_grid.CellValueChanged += OnCellValueChanged;
			Controls.Add(_grid);
		}

		/// <summary>The keys that the editor always shows: those of <see cref="WellknownProperties"/>.</summary>
		public static string[] WellknownKeys
		{
			get
			{
				return typeof(WellknownProperties).GetFields(BindingFlags.Public | BindingFlags.Static)
					.Select(f => (string)f.GetValue(null)).ToArray();
			}
		}

		public IEditor Editor => this;

		public Control Control => this;

		public string Caption => APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ProjectInfoEditor_Caption");

		public int ProjectHandle { get; private set; }

		public Guid ObjectGuid { get; private set; }

		private IProjectInfoObject InfoObject => (IProjectInfoObject)APEnvironment.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid).Object;

		public void SetObject(int nProjectHandle, Guid objectGuid)
		{
			ProjectHandle = nProjectHandle;
			ObjectGuid = objectGuid;
			Reload();
		}

		public void Reload()
		{
			IProjectInfoObject info = InfoObject;
			List<string> keys = WellknownKeys.ToList();
			keys.AddRange(info.Keys.Where(k => !keys.Contains(k, StringComparer.OrdinalIgnoreCase)));
			_bFilling = true;
			_grid.Rows.Clear();
			foreach (string stKey in keys)
				_grid.Rows.Add(stKey, Convert.ToString(info.GetValue(stKey)));
			_bFilling = false;
		}

		public void Save(bool bCommit)
		{
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid);
			APEnvironment.ObjectMgr.SetObject(mo, bCommit, null);
		}

		/// <summary>Stores the value of the row in the object.</summary>
		public void SetValue(string stKey, string stText)
		{
			IProjectInfoObject info = (IProjectInfoObject)APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid).Object;
			object old = info.GetValue(stKey);
			object value = stText;
			if (string.IsNullOrEmpty(stText))
				value = null;
			else if (old is bool || (old == null && s_booleanKeys.Contains(stKey)))
				value = bool.Parse(stText);
			else if (old is int || (old == null && s_numberKeys.Contains(stKey)))
				value = int.Parse(stText);
			else if (old is IVersion || (old == null && stKey == WellknownProperties.VERSION))
				value = VersionValue.Parse(stText);
			info.PutValue(stKey, value);
			Save(true);
		}

		private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (_bFilling || e.RowIndex < 0)
				return;
			DataGridViewRow row = _grid.Rows[e.RowIndex];
			try
			{
				SetValue((string)row.Cells[0].Value, (string)row.Cells[1].Value);
			}
			catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
			{
				APEnvironment.MessageService.Error(ex.Message);
				// The grid is still committing the edit: show the stored value again once it is done.
				BeginInvoke(new Action(Reload));
			}
		}
	}
}
