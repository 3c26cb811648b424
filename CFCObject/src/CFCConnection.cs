/*
 * Links an output pin to an input pin by serializing both pin ids and caching pin objects that are
 * either set directly or found by id through the chart that holds the connection. Setting an id
 * drops a cached pin whose id differs, and setting a pin rewrites the stored id, so the id and the
 * cached pin never disagree. The expression the connection carries is asked of the element that
 * owns the source pin.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A connection from an output pin to an input pin, stored by the pins' ids.</summary>
    [TypeGuid("{5AE2E111-ECFF-4a21-B647-2D4DA63F8DB7}")]
    public class CFCConnection : CFCItem, ICFCConnection
    {
        /// <summary>
        /// -1 means no pin has been set.
        /// </summary>
        [DefaultSerialization("SourcePinId")]
        private long _lSourcePinId = -1;

        [DefaultSerialization("DestinationPinId")]
        private long _lDestinationPinId = -1;

        /// <summary>
        /// Not serialized, so after reading or cloning it is null and the getter finds the pin by
        /// id instead.
        /// </summary>
        private ICFCPin _sourcePin;

        private ICFCPin _destinationPin;

        public long SourcePinId
        {
            get { return _lSourcePinId; }
            set
            {
                _lSourcePinId = value;
                if (_sourcePin != null && _sourcePin.Id != value)
                    _sourcePin = null;
            }
        }

        public long DestinationPinId
        {
            get { return _lDestinationPinId; }
            set
            {
                _lDestinationPinId = value;
                if (_destinationPin != null && _destinationPin.Id != value)
                    _destinationPin = null;
            }
        }

        /// <summary>The source pin; found in the chart by its id unless one was set.</summary>
        public ICFCPin SourcePin
        {
            get { return _sourcePin ?? ImplementationObject?.Find(_lSourcePinId) as ICFCPin; }
            set
            {
                _sourcePin = value;
                if (value != null)
                    _lSourcePinId = value.Id;
            }
        }

        public ICFCPin DestinationPin
        {
            get { return _destinationPin ?? ImplementationObject?.Find(_lDestinationPinId) as ICFCPin; }
            set
            {
                _destinationPin = value;
                if (value != null)
                    _lDestinationPinId = value.Id;
            }
        }

        /// <summary>The expression that the connection carries: that of its source pin.</summary>
        public string GetExpression(int nIndex)
        {
            ICFCPin source = SourcePin;
            ICFCElement element = source?.OwningList?.Owner as ICFCElement;
            if (element == null)
                return null;
            // Builds the element's combined index, with inputs first: an output at position 1 of
            // an element with 3 inputs gives 3 + 1 = 4.
            int index = element.Inputs.IndexOf(source);
            if (index < 0)
                index = element.Inputs.Count + element.Outputs.IndexOf(source);
            return element.GetExpression(index);
        }

        public override void Accept(ICFCItemVisitor visitor)
        {
            visitor.Visit(this);
        }

        public override object Clone()
        {
            CFCConnection clone = (CFCConnection)base.Clone();
            // Dropping the cached pins makes the clone look its pins up by id in whatever chart
            // holds it, rather than keep the pins of the source chart.
            clone._sourcePin = null;
            clone._destinationPin = null;
            return clone;
        }
    }
}
