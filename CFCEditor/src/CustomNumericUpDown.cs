using System;

using System.Windows.Forms;
using System.Security.Permissions;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// A <see cref="NumericUpDown"/> that optionally accepts a string which will be appended to the displayed unit in its interal text output. 
	/// </summary>
	public class CustomNumericUpDown : NumericUpDown
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomNumericUpDown"/> class.
		/// </summary>
		public CustomNumericUpDown() : base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomNumericUpDown"/> class.
		/// </summary>
		/// <param name="additionUnit">An arbitrary string that will be added at the end of the ordinal text, divided by an empty space.</param>
		public CustomNumericUpDown(string additionUnit) :base()
		{
			AdditionalUnit = additionUnit;
		}

		/// <summary>
		/// Updates the edit text.
		/// </summary>
		protected override void UpdateEditText()
		{
			// With a unit, the text is the value plus a space and the unit, for example "75 %".
			// This bypasses the base formatting such as DecimalPlaces. A null or empty unit uses
			// the base formatting.
			if (!String.IsNullOrEmpty(AdditionalUnit))
			{
				Text = Value + " " + AdditionalUnit;
			}
			else
			{
				base.UpdateEditText();
			}
		}

		/// <summary>
		/// Gets or sets the additional unit.
		/// </summary>
		public string AdditionalUnit { get; set; }
	}
}
