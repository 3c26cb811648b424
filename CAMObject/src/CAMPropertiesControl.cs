/*
 * Moves a cam's properties between two fixed lists and the object. SetObject stores the target and
 * reloads, Reload reads the object, and Save writes back through a modify handle. Initialize must
 * get a non-null editor, and Reload and Save need SetObject to have been called first.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// The properties page of a cam: how it is compiled, and the number of points of a value table.
	/// </summary>
	public class CAMPropertiesControl : UserControl, IPropertiesEditorView
	{
		readonly ComboBox _cbCompileType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 10, Width = 180 };
		readonly ComboBox _cbPoints = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 40, Width = 180 };
		IEditor _editor;

		public CAMPropertiesControl()
		{
			Controls.Add(new Label { Text = "Compile type", Left = 10, Top = 13, Width = 105 });
			Controls.Add(new Label { Text = "Points", Left = 10, Top = 43, Width = 105 });
			_cbCompileType.Items.AddRange(Array.ConvertAll((CAMCompileType[])Enum.GetValues(typeof(CAMCompileType)), t => (object)t));
			// Only 128 and 256 are offered; they are boxed as int, so Save can cast the selection
			// back to int.
			_cbPoints.Items.AddRange(new object[] { 128, 256 });
			Controls.Add(_cbCompileType);
			Controls.Add(_cbPoints);
		}

		public Control Control => this;

		public int ProjectHandle { get; private set; }

		public Guid ObjectGuid { get; private set; }

		public void Initialize(IEditor editor)
		{
			_editor = editor ?? throw new ArgumentNullException(nameof(editor));
		}

		public void SetObject(int nProjectHandle, Guid objectGuid)
		{
			ProjectHandle = nProjectHandle;
			ObjectGuid = objectGuid;
			Reload();
		}

		CAMProperty Properties(bool bModify)
		{
			// Reload gets read access and Save gets modify access. Both cast the object to
			// CAMObject, so a guid that belongs to another object type throws
			// InvalidCastException.
			IMetaObject mo = bModify ? APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid) : APEnvironment.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid);
			return ((CAMObject)mo.Object).Properties;
		}

		public void Reload()
		{
			CAMProperty properties = Properties(false);
			_cbCompileType.SelectedItem = properties.CompileType;
			_cbPoints.SelectedItem = properties.Points;
		}

		public void Save(bool bCommit)
		{
			// Opens the object for modification, so the changes below go onto its properties.
			CAMProperty properties = Properties(true);
			properties.CompileType = (CAMCompileType)_cbCompileType.SelectedItem;
			// When no points item is selected, the stored point count stays as it was.
			if (_cbPoints.SelectedItem != null)
				properties.Points = (int)_cbPoints.SelectedItem;
		}

		/// <summary>Chooses the compile type as the user does in the list.</summary>
		public void SelectCompileType(CAMCompileType compileType)
		{
			// Only the list changes; the object takes the new type at the next Save.
			_cbCompileType.SelectedItem = compileType;
		}
	}
}
