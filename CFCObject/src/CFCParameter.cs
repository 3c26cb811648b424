/*
 * Holds one constant input of a box: the input's identifier, its type as text, and its value and
 * initial value, all stored as strings under the keys named in their attributes. A visitor reaches
 * it through the ICFCParameter overload.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A parameter of a box: an input of its function block set to a constant value.</summary>
    [TypeGuid("{16471219-97CE-4580-8682-E60492A6D970}")]
    public class CFCParameter : CFCItem, ICFCParameter
    {
        /// <summary>
        /// All four strings start as null. Nothing here changes a null that is set later, unlike
        /// CFCText, which turns null into an empty string.
        /// </summary>
        [DefaultSerialization("Identifier")]
        private string _stIdentifier;

        [DefaultSerialization("Type")]
        private string _stType;

        [DefaultSerialization("Value")]
        private string _stValue;

        [DefaultSerialization("InitialValue")]
        private string _stInitialValue;

        public string Identifier
        {
            get { return _stIdentifier; }
            set { _stIdentifier = value; }
        }

        /// <summary>The declared type; kept as its text.</summary>
        public object Type
        {
            get { return _stType; }
            set { _stType = value?.ToString(); }
        }

        public string Value
        {
            get { return _stValue; }
            set { _stValue = value; }
        }

        public string InitialValue
        {
            get { return _stInitialValue; }
            set { _stInitialValue = value; }
        }

        public override void Accept(ICFCItemVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
