/*
 * Collects every node two levels below the provider's property roots (root, then visualisation,
 * then variable) into a list, with one text field and one checkbox per variable in the same order.
 * Each field starts from the variable's data object as a string, and each checkbox is checked when
 * the standard object of the variable's type item is 0. Closing with OK writes all field values
 * back through the property model in one ChangeProperties call, then stores 0 for checked and 1
 * for unchecked on each type item.
 */
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// The types of the visualisations' interface variables (a field each, VISU.VARIABLE) and whether each is
	/// a VAR_INPUT (checked) or a VAR_IN_OUT; OK hands the types to the provider's model and sets the choices.
	/// </summary>
	internal class VisualInterfaceTypesDialog : LibManInputDialog
	{
		/// <summary>
		/// Index i matches the i-th field and the i-th flag, and Apply relies on that order.
		/// </summary>
		private readonly List<IPropertyNode> _variables = new List<IPropertyNode>();
		private IPropertyModelProvider _provider;

		public VisualInterfaceTypesDialog() : base(Strings.VisualInterfaceTypes, null)
		{
			// Apply runs on every close whose result is OK, whatever triggered the close; any
			// other result leaves the model untouched.
			FormClosing += (s, e) => { if (DialogResult == System.Windows.Forms.DialogResult.OK) Apply(); };
		}

		/// <summary>
		/// _variables is appended to and never reset, so this is called once, before the dialog
		/// shows.
		/// </summary>
		public void SetPropertyModelProvider(IPropertyModelProvider provider)
		{
			_provider = provider;
			foreach (IPropertyNode root in provider.PropertyRootNodes)
				for (int i = 0; i < root.ChildCount; i++)
				{
					IPropertyNode visu = (IPropertyNode)root.GetChild(i);
					for (int j = 0; j < visu.ChildCount; j++)
					{
						IPropertyNode variable = (IPropertyNode)visu.GetChild(j);
						_variables.Add(variable);
						AddField(visu.PropertyItem.Name + "." + variable.PropertyItem.Name);
					}
				}
			string[] values = new string[_variables.Count];
			for (int i = 0; i < values.Length; i++)
			{
				// A data object that is not a string shows as an empty field.
				values[i] = _variables[i].PropertyItem.DataObject as string ?? string.Empty;
				AddFlag(_variables[i].PropertyItem.Name + ": VAR_INPUT", (int)TypeOf(_variables[i]).ObjectWrapper.StandardObject == 0);
			}
			Values = values;
		}

		/// <summary>
		/// The type item is the property item of the variable's first child node.
		/// </summary>
		private static IPropertyItem TypeOf(IPropertyNode variable) => ((IPropertyNode)variable.GetChild(0)).PropertyItem;

		private void Apply()
		{
			// Values is read back in field order, so each value pairs with the variable at the
			// same index.
			_provider.PropertyModel.ChangeProperties(_variables.ToArray(), new ArrayList(Values));
			bool[] inputs = Flags;
			for (int i = 0; i < _variables.Count; i++)
				TypeOf(_variables[i]).ObjectWrapper.StandardObject = inputs[i] ? 0 : 1;
		}
	}
}
