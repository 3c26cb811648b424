using System;
using System.Xml;

using PELTELOR.ElreVia.Core.LanguageModel;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
	/// <summary>
	/// Wraps a extern method or event defined in a visualization object
	/// </summary>
	internal class MethodInformation
	{
		private string _stMethodName;
		private string _stDeclaration;
		private string _stAccordingEvent;
		private string _stReturnType;
		private VarInfo[] _variables;

		/// <summary>
		/// Creates an element from the given XML source
		/// </summary>
		public static MethodInformation FromXml(ILibraryIdentifiers idents, XmlElement elem) {
			
			System.Diagnostics.Debug.Assert(idents != null);
			
			MethodInformation info = new MethodInformation();

			info._stMethodName = elem.GetAttribute("name");
			
			List<VarInfo> vars = new List<VarInfo>();
			
			foreach (XmlNode node in  elem.ChildNodes) {

				if (node.NodeType != XmlNodeType.Element)
					continue;
				if (string.Compare(node.Name, "declaration", StringComparison.OrdinalIgnoreCase) == 0) {
					
					// Identifier placeholders are replaced in the declaration, event, return type
					// and variable types, but not in the method or variable names.
					info._stDeclaration = GenericFbGenerator.ReplaceIdentifierPlaceholders(idents, node.InnerText);
					
				} else if (string.Compare(node.Name, "event", StringComparison.OrdinalIgnoreCase) == 0) {

					info._stAccordingEvent = GenericFbGenerator.ReplaceIdentifierPlaceholders(idents, node.InnerText);

				} else if (string.Compare(node.Name, "returntype", StringComparison.OrdinalIgnoreCase) == 0) {

					info._stReturnType = GenericFbGenerator.ReplaceIdentifierPlaceholders(idents, node.InnerText);

				} else if (string.Compare(node.Name, "variables", StringComparison.OrdinalIgnoreCase) == 0) {

					foreach (XmlNode child in node.ChildNodes) {
						if (child.NodeType == XmlNodeType.Element && string.Compare(child.Name, "variable", StringComparison.OrdinalIgnoreCase) == 0) {
							// An attribute that is absent leaves the matching VarInfo field at its
							// default.
							VarInfo hdr = new VarInfo();
							
							foreach (XmlAttribute attr in child.Attributes) {
								if (string.Compare(attr.Name, "name", StringComparison.OrdinalIgnoreCase) == 0) 
									hdr.name = attr.Value;
								else if (string.Compare(attr.Name, "type", StringComparison.OrdinalIgnoreCase) == 0) 
									hdr.type = GenericFbGenerator.ReplaceIdentifierPlaceholders(idents, attr.Value);
								else if (string.Compare(attr.Name, "variabletype", StringComparison.OrdinalIgnoreCase) == 0)
									hdr.vartype = GetVariableType(attr.Value);
							}
							vars.Add(hdr);
						}
					}
					// The list is shared across all variables elements, so each one rebuilds the
					// array with every variable read so far.
					info._variables = vars.ToArray();	
				}
			}
            if (info._stDeclaration != null && info._stMethodName != null && info._variables != null)
				return info;
			return null;
		}

		/// <summary>
		/// Returns the name of the metod
		/// </summary>
		public string MethodName {
			get { return this._stMethodName; }
		}

		/// <summary>
		/// Returns the Return type if it is a function otherwise null
		/// </summary>
		public string ReturnType {
			get { return this._stReturnType; }
		}

		/// <summary>
		/// Returns the local variables of the method
		/// </summary>
		public VarInfo[] Variables {
			get { return _variables; }
		}

		/// <summary>
		/// Returns the declarations of all local variables as single string
		/// </summary>
		public string Declaration {
			get { return _stDeclaration; }
		}

		/// <summary>
		/// Returns the name of the event causing the call of the method
		/// If it is a simple method, then the method name is the return
		/// </summary>
		public string AccordingEvent {
			get {
				if (this._stAccordingEvent != null)
					return this._stAccordingEvent;
				// Without an event element, the method name is used as the event name.
				return this.MethodName;
			}
		}

		/// <summary>
		/// A method has a event if defined in the element
		/// If it hat no event the method name or the method return type identifies if for the call from event
		/// </summary>
		public bool HasEvent {
			get { return this._stAccordingEvent != null; }
		}
		
		private static PELTELOR.ElreVia.Core.LanguageModel.Operator GetVariableType(string st) {
			if (string.Compare(st, "VAR_INPUT", StringComparison.OrdinalIgnoreCase) == 0)
				return PELTELOR.ElreVia.Core.LanguageModel.Operator.DeclarationInputKeyword;
			if (string.Compare(st, "VAR", StringComparison.OrdinalIgnoreCase) == 0)
				return PELTELOR.ElreVia.Core.LanguageModel.Operator.DeclarationKeyword;
			if (string.Compare(st, "VAR_OUTPUT", StringComparison.OrdinalIgnoreCase) == 0)
				return PELTELOR.ElreVia.Core.LanguageModel.Operator.DeclarationOutputKeyword;
			if (string.Compare(st, "VAR_IN_OUT", StringComparison.OrdinalIgnoreCase) == 0)
				return PELTELOR.ElreVia.Core.LanguageModel.Operator.DeclarationInOutKeyword;
			// An unrecognised keyword gives the zero Operator value.
			return 0;
		}
	}

	
}
