/*
 * Reads one method description from a resource XML element. The name comes from the "name"
 * attribute, and the child elements declaration, event, returntype and variables are matched
 * without regard to case. Each text goes through ReplaceXMLTemplateIdentifierPlaceholders with the
 * library identifiers. Only the declaration receives the access-rights flag and the method name;
 * the others receive false and an empty string. FromXml returns null unless a declaration, a name
 * and a variables element were found; the properties then expose the parsed values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.CoreBaseControls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.RepositoryElementsResolver;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.VisuResource;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	internal class ResourceXMLMethodInformation
	{
		private string _stMethodName = null;
		private string _stDeclaration = null;
		private string _stAccordingEvent = null;
		private string _stReturnType = null;
		private IEnumerable<VarInfo> _variables = null;

		public static ResourceXMLMethodInformation FromXml (ILibraryIdentifiers idents, System.Xml.XmlElement elem, bool bGenerateAccessRightsCode)
		{
			System.Diagnostics.Debug.Assert (idents != null);
			ResourceXMLMethodInformation result = new ResourceXMLMethodInformation ();
			// XmlElement.GetAttribute returns an empty string, not null, when the attribute is
			// missing.
			result._stMethodName = elem.GetAttribute ("name");

			List<VarInfo> lstVars = new List<VarInfo> ();

			// Text and comment children are skipped, and a repeated element overwrites the earlier
			// value, so the last declaration wins.
			foreach (XmlNode node in elem.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					if (0 == String.Compare (node.Name, "declaration", StringComparison.OrdinalIgnoreCase))
					{
						result._stDeclaration = LanguageModelUtils.ReplaceXMLTemplateIdentifierPlaceholders (idents, node.InnerText, bGenerateAccessRightsCode, result._stMethodName);
					}
					else if (0 == String.Compare (node.Name, "event", StringComparison.OrdinalIgnoreCase))
					{
						result._stAccordingEvent = LanguageModelUtils.ReplaceXMLTemplateIdentifierPlaceholders (idents, node.InnerText, false, string.Empty);
					}
					else if (0 == String.Compare (node.Name, "returntype", StringComparison.OrdinalIgnoreCase))
					{
						result._stReturnType = LanguageModelUtils.ReplaceXMLTemplateIdentifierPlaceholders (idents, node.InnerText, false, string.Empty);
					}
					else if (0 == String.Compare (node.Name, "variables", StringComparison.OrdinalIgnoreCase))
					{
						foreach (XmlNode nodeVar in node.ChildNodes)
						{
							if (nodeVar.NodeType == XmlNodeType.Element && (0 == String.Compare (nodeVar.Name, "variable", StringComparison.OrdinalIgnoreCase)))
							{
								// Attributes with other names are ignored, and missing ones leave
								// the values set by VarInfo.Create.
								VarInfo info = VarInfo.Create ();

								foreach (System.Xml.XmlAttribute attr in nodeVar.Attributes)
								{
									if (0 == String.Compare (attr.Name, "name", StringComparison.OrdinalIgnoreCase))
									{
										info.name = attr.Value;
									}
									else if (0 == String.Compare (attr.Name, "type", StringComparison.OrdinalIgnoreCase))
									{
										info.type = LanguageModelUtils.ReplaceXMLTemplateIdentifierPlaceholders (idents, attr.Value, false, string.Empty);
									}
									else if (0 == String.Compare (attr.Name, "variabletype", StringComparison.OrdinalIgnoreCase))
									{
										// An unknown variabletype becomes Operator.NormalBlock.
										info.vartype = GetVariableType (attr.Value);
									}
								}
								
								lstVars.Add (info);
							}
						}
						// The list is shared across the loop, so a second variables element
						// appends to it. An empty variables element still sets a non-null list,
						// which passes the check below.
						result._variables = lstVars;
					}
				}
			}
			// If there is no variables element, _variables stays null and the whole result is
			// null.
			if (result._stDeclaration != null && result._stMethodName != null && result._variables != null)
			{
				return result;
			}
			return null;
		}

		public string MethodName
		{
			get { return _stMethodName; }
		}

		public string ReturnType
		{
			get { return _stReturnType; }
		}

		public IEnumerable<VarInfo> Variables
		{
			get { return _variables; }
		}

		public string Declaration
		{
			get { return _stDeclaration; }
		}

		/// <summary>
		/// Falls back to the method name when no event element was given; HasEvent tells whether
		/// the event was explicit.
		/// </summary>
		public string AccordingEvent
		{
			get
			{
				if (_stAccordingEvent != null)
				{
					return _stAccordingEvent;
				}
				return this.MethodName;
			}
		}

		public bool HasEvent
		{
			get { return _stAccordingEvent != null; }
		}
		
		/// <summary>
		/// Matching ignores case; for example, "var_in_out" gives deklVAR_IN_OUT, and anything
		/// unmatched, such as "VAR_TEMP", gives NormalBlock.
		/// </summary>
		private static PELTELOR.ElreVia.Core.LanguageModel.Operator GetVariableType (string st)
		{
			if (String.Compare (st, "VAR_INPUT", StringComparison.OrdinalIgnoreCase) == 0)
			{
				return Operator.deklVAR_INPUT;
			}
			if (String.Compare (st, "VAR", StringComparison.OrdinalIgnoreCase) == 0)
			{
				return Operator.deklVAR;
			}
			if (String.Compare (st, "VAR_OUTPUT", StringComparison.OrdinalIgnoreCase) == 0)
			{
				return Operator.deklVAR_OUTPUT;
			}
			if (String.Compare (st, "VAR_IN_OUT", StringComparison.OrdinalIgnoreCase) == 0)
			{
				return Operator.deklVAR_IN_OUT;
			}
			return Operator.NormalBlock;
		}
	}
}
