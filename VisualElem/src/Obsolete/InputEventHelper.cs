/*
 * Builds a map from input-event names to method names for one visual element and answers lookups
 * against it. The constructor fills the map once, so the set of events is fixed at creation.
 * AvailableEvents and MethodFromEvent only read the map afterwards.
 */
using System;

using System.Resources;

using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;

using PELTELOR.ElreVia.Core.Object;
using PELTELOR.ElreVia.Core.Plugin;
using PELTELOR.ElreVia.PropertyView;

using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.LanguageModelUtilities;

using PELTELOR.ElreVia.ObjectManager;

using PELTELOR.ElreVia.Core.UnitConversionObject;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Refactoring;

namespace PELTELOR.ElreVia.VisualElem.Obsolete
{
	internal class InputEventHelper : PELTELOR.ElreVia.VisualElem.InputEventHelper
	{
		public InputEventHelper(GenericVisualElem elem) : base(elem)
		{
			if ( null == elem )
				throw new ArgumentNullException("elem");

			_visualelem = elem;
			// Must run after _visualelem is assigned, because FillEventList passes that field to
			// the configurable-input check.
			FillEventList();
		}

        private IVisualElem _visualelem;
        
		#region Properties

		public override System.Collections.Generic.IEnumerable<InputEventInfo> AvailableEvents
		{
			get
			{
				System.Collections.Generic.List<InputEventInfo> availableEvents = new System.Collections.Generic.List<InputEventInfo>();
				foreach ( string eventname in _htEventMethods.Keys )
				{
					// Only the event name is supplied, and the other two arguments stay null; the
					// order follows Hashtable key enumeration, which is unsorted.
					availableEvents.Add( new InputEventInfo( eventname, null, null ) );
				}
				return availableEvents;
			}
		}//AvailableEvents

		#endregion

		public override string MethodFromEvent(string stEvent)
		{
			// Yields null for an event name that is not in the map, since the Hashtable indexer
			// returns null for a missing key.
			return (string) _htEventMethods[stEvent];
		}
		
		#region Private Functions

		private System.Collections.Hashtable _htEventMethods = new System.Collections.Hashtable();
		private void FillEventList()
		{
			// If the element has no configurable inputs, or the base signature is not found, the
			// map stays empty.
			if ( InputInformationTool.Singleton.HasConfigurableInputs(_visualelem))
			{
				ISignature signature = LanguageModelUtilities.LanguageModelUtilities.FindSignatureGlobally("VisuFbInputBase");
				if (signature != null)
				{
					ISignature[] subsignatures = LanguageModelUtilities.LanguageModelUtilities.GetAllSubSignatures(signature);
					foreach (ISignature subsignature in subsignatures)
					{
						if (subsignature.HasAttribute("InputEvent"))
						{
							string attributeValue = subsignature.GetAttributeValue("InputEvent");
                            string fkt = subsignature.Name;
							// With an empty attribute value, a subsignature named X maps X to X. A
							// repeated event name overwrites the earlier entry.
							if (string.IsNullOrEmpty(attributeValue))
								attributeValue = fkt;
							// Korrektur: attributeValue als key, denn der Methodename muss eindeutig sein.
							_htEventMethods[attributeValue] = fkt;
						}
					}
				}
			}
		}
		#endregion
	}
}
