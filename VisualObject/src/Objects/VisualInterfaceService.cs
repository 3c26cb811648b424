/*
 * Reads a visualisation's interface variables by pattern matching over its declaration text.
 * Initialize has to run first to hold the visualisation; each GetVariables call then rescans the
 * current text.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>The variables of a visualisation's interface: "NAME, NAME : TYPE := VALUE;" in its VAR_INPUT, VAR_OUTPUT and VAR_IN_OUT sections.</summary>
	[TypeGuid("{45B724B3-D433-4D3D-BD0D-71042292ED0B}")]
	public class VisualInterfaceService : IVisualInterfaceService
	{
		private class Variable : IVisualInterfaceVariable
		{
			public string Name { get; set; }

			public string Type { get; set; }

			public Operator VariableType { get; set; }
		}

		private IVisualObject _visualObject;

		public void Initialize(IVisualObject visualObject) => _visualObject = visualObject;

		public IVisualInterfaceVariable[] GetVariables(int nFlags)
		{
			List<IVisualInterfaceVariable> result = new List<IVisualInterfaceVariable>();
			// Each section runs lazily from its keyword to the nearest END_VAR, and Singleline
			// lets it span lines; a missing interface counts as empty text and gives an empty
			// array.
			foreach (Match section in Regex.Matches(_visualObject.Interface?.Text ?? string.Empty, @"\b(VAR_INPUT|VAR_OUTPUT|VAR_IN_OUT)\b(.*?)\bEND_VAR\b", RegexOptions.Singleline))
			{
				Operator kind = section.Groups[1].Value == "VAR_INPUT" ? Operator.VAR_INPUT : section.Groups[1].Value == "VAR_OUTPUT" ? Operator.VAR_OUTPUT : Operator.VAR_IN_OUT;
				// Several names may share one declaration; the type ends before := or the
				// semicolon, and any initial value is skipped, so "a, b : INT := 5;" gives a and
				// b, both INT.
				foreach (Match m in Regex.Matches(section.Groups[2].Value, @"(\w+(?:\s*,\s*\w+)*)\s*:\s*([^;:]+?)\s*(?::=[^;]*)?;"))
					foreach (string name in Regex.Split(m.Groups[1].Value, @"\s*,\s*"))
						result.Add(new Variable { Name = name, Type = m.Groups[2].Value, VariableType = kind });
			}
			return result.ToArray();
		}
	}
}
