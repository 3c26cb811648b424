/*
 * Makes complex-input creators by implementation name. Only the toggle input is known. Its creator
 * just carries the variable that VisualElemCreatorFactory copies into an element's toggle inputs.
 */
using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Makes the creators of the complex inputs: the toggle (Visu_ToggleInput).</summary>
    [TypeGuid("{A5EABA99-3712-4780-9C10-937FC16A5BDF}")]
    public class ComplexInputCreatorFactory : IComplexInputCreatorFactory
    {
        private class ToggleCreator : IToggleCreator
        {
            public string ImplementationName => TOGGLE;

            public string Variable { get; set; }
        }

        public const string TOGGLE = "Visu_ToggleInput";

        public IComplexInputCreator CreateInstance(string stImplementationName)
        {
            // The name is matched ignoring case, so "visu_toggleinput" is accepted. A null name or
            // any other name throws ArgumentException, and every call returns a new creator whose
            // Variable is null.
            if (!string.Equals(stImplementationName, TOGGLE, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("No complex input '" + stImplementationName + "'.");
            return new ToggleCreator();
        }
    }
}
