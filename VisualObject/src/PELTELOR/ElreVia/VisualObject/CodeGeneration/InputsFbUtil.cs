/*
 * Reads an XML resource embedded in the assembly and builds static tables from it: the known input
 * methods with their declarations, variables and events, the names of special and locked
 * variables, and the methods used for hotkey down and hotkey up. The tables are rebuilt whenever
 * library identifiers change. Each instance collects content only for the methods requested
 * through its indexer, plus optional extra declarations. CreateLanguageModel then writes a
 * function block that extends VisuFbInputBase2, writes one method for each requested method, and
 * removes from the project every other method listed in the FB description. Callers should pass
 * only names for which IsKnownMethod is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;
using PELTELOR.ElreVia.VisualElemRepository;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	#region internal class InputsFbUtil
	/// <summary>
	/// Static class to retrieve information about the VisuFbInput-methods.
	/// Also provides all required variables for generation and finally builds
	/// the content of a POU / LanguageModel.
	/// </summary>
	internal class InputsFbUtil
	{
		public const string InitializeMethodName = "Initialize";

		/// <summary>
		/// Keys compare case-insensitively, so "initialize" and "Initialize" reach the same entry.
		/// </summary>
		private static Dictionary<string, MethodInformation> s_methods =
			new Dictionary<string, MethodInformation>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Maps an event name to a method name; a method whose event name equals its own name gets
		/// no entry here.
		/// </summary>
		private static Dictionary<string, string> s_Event2Method =
			new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// These names stay empty until the specialvariables section sets them. Clear does not
		/// reset them, so on a reload each one keeps its old value unless the resource sets it
		/// again.
		/// </summary>
		private static string s_ElemNrVariable = string.Empty;
		private static string s_OwningElemVariable = string.Empty;
		private static string s_ParentVisuVariable = string.Empty;
		private static string s_ClientDataVariable = string.Empty;
		private static string s_MousePosVariable = string.Empty;
		private static string s_ParentVisuParamVariable = string.Empty;
		private static string s_KeyCodeParamVariable = string.Empty;
		private static string s_KeyModifiersParamVariable = string.Empty;

		/// <summary>
		/// Locked variable names in resource order; cleared and refilled on each reload.
		/// </summary>
		private static List<string> s_lstLockedVars = new List<string>();
        /// <summary>
        /// Set from a method's usage attribute; like the special variable names, they are not reset
        /// by Clear.
        /// </summary>
        private static string s_HotkeyDownMethod = string.Empty;
        private static string s_HotkeyUpMethod = string.Empty;
		
		/// <summary>
		/// Filled lazily by the indexer; only the methods stored here are generated by
		/// CreateLanguageModel.
		/// </summary>
		private Dictionary<string, InputsMethodContent> _methods
			= new Dictionary<string, InputsMethodContent>(StringComparer.OrdinalIgnoreCase);

		private string _stAdditionalDeclarations = string.Empty;

		/// <summary>
		/// Every getter reads the static property at the time it is called, so the singleton
		/// reflects any reload.
		/// </summary>
		public static readonly IInputSpecialVariables SpecialVariablesSingleton
			= new SpecialVariables();

		#region class SpecialVariables : IInputSpecialVariables
		private class SpecialVariables : IInputSpecialVariables
		{
			public string ElementNumberVariable
			{
				get { return InputsFbUtil.ElemNrVariable; }
			}

			public string OwningElementVariable
			{
				get { return InputsFbUtil.OwningElemVariable; }
			}

			public string ParentVisuVariable
			{
				get { return InputsFbUtil.ParentVisuVariable; }
			}

			public string ClientDataVariable
			{
				get { return InputsFbUtil.ClientDataVariable; }
			}

			public string MousePositionVariable
			{
				get { return InputsFbUtil.MousePositionVariable; }
			}
		}
		#endregion

		/// <summary>
		/// The handler is subscribed before the first fill, so any identifier change after that
		/// triggers a rebuild of the static tables.
		/// </summary>
		static InputsFbUtil()
		{
            LibraryIdentifiersFactory.LibraryIdentifersChanged += new EventHandler(OnLibraryIdentifiersChanged);
			FillInformation();
		}

		private static void OnLibraryIdentifiersChanged(object sender, EventArgs e)
		{
			FillInformation();
		}

		/// <summary>
		/// The assert runs only in debug builds; in release an unknown name makes the dictionary
		/// lookup throw KeyNotFoundException.
		/// </summary>
		public static string GetDeclaration(string stMethod)
		{
			System.Diagnostics.Debug.Assert(IsKnownMethod(stMethod));
			return s_methods[stMethod].Declaration;
		}

		public static bool IsKnownMethod(string stMethod)
		{
			return s_methods.ContainsKey(stMethod);
		}

		public static string ElemNrVariable
		{
			get { return s_ElemNrVariable; }
		}

		public static string OwningElemVariable
		{
			get { return s_OwningElemVariable; }
		}

		public static string ParentVisuVariable
		{
			get { return s_ParentVisuVariable; }
		}

		public static string ParentVisuParameterVariable
		{
			get { return s_ParentVisuParamVariable; }
		}

		public static string ClientDataVariable
		{
			get { return s_ClientDataVariable; }
		}

		public static string MousePositionVariable
		{
			get { return s_MousePosVariable; }
		}

		public static string KeyCodeVariable
		{
			get { return s_KeyCodeParamVariable; }
		}

		public static string KeyModifiersVariable
		{
			get { return s_KeyModifiersParamVariable; }
		}

		/// <summary>
		/// Returns a copy of the keys in dictionary enumeration order, not necessarily resource
		/// order.
		/// </summary>
		public static string[] GetAllMethodNames()
		{
			string[] info = new string[s_methods.Count];
			s_methods.Keys.CopyTo(info, 0);

			return info;
		}

		/// <summary>
		/// Returns a new array, so changes by the caller do not affect the shared list.
		/// </summary>
		public static string[] GetLockedVariables()
		{
			return s_lstLockedVars.ToArray();
		}

		public string AdditionalDeclarations
		{
			get
			{
				return _stAdditionalDeclarations;
			}
			set
			{
				// Null is rejected but an empty string is allowed; the text is placed on its own
				// line after the FUNCTION_BLOCK header.
				if (value == null)
					throw new ArgumentNullException("value");

				_stAdditionalDeclarations = value;
			}
		}

        /// <summary>
        /// Gets or sets the variable content of a method. Creates it first if method is unknown
        /// to this instance.
        /// </summary>
        /// <param name="stMethod">Method name</param>
        /// <returns>varcontents instanceC</returns>
        /// <remarks>
        /// Only methods known by <see cref="IsKnownMethod"/> are allowed
        /// </remarks>
		public InputsMethodContent this[string stMethod]
		{
			// Asking twice for the same name, in any letter case, returns the same content object,
			// so content accumulates instead of being duplicated.
			get
			{
				System.Diagnostics.Debug.Assert(IsKnownMethod(stMethod));

				if(_methods.ContainsKey(stMethod))
					return _methods[stMethod];

				InputsMethodContent mc = new InputsMethodContent(stMethod);
				_methods.Add(stMethod, mc);
				return mc;
			}
		}

		public InputsMethodContent[] AllUsedMethods
		{
			get
			{
				InputsMethodContent[] output = new InputsMethodContent[_methods.Count];
				_methods.Values.CopyTo(output, 0);
				return output;
			}
		}

		public static IEnumerable<VarInfo> GetMethodVariables(string stMethodCalling)
		{
			System.Diagnostics.Debug.Assert(IsKnownMethod(stMethodCalling));
			MethodInformation mi = s_methods[stMethodCalling];
			return mi.Variables;
		}

		/// <summary>
		/// An event whose name equals its method name is never mapped, so asking for it fails the
		/// lookup.
		/// </summary>
		public static string GetMethodByEvent(string stEvent)
		{
			System.Diagnostics.Debug.Assert(s_Event2Method.ContainsKey(stEvent));
			return s_Event2Method[stEvent];
		}
        
        /// <summary>
        /// ReactToKeyDown true selects the HotkeyDown method and false selects the HotkeyUp method;
        /// the result is empty when no method in the resource had that usage.
        /// </summary>
        public static string GetMethodByHotkey(IHotkey hotkey)
        {
            System.Diagnostics.Debug.Assert(hotkey != null);
            return GetMethodByHotkeyKeyDirection(hotkey.ReactToKeyDown);
        }

        internal static string GetMethodByHotkeyKeyDirection(bool bReactToKeyDown)
        {
            if (bReactToKeyDown)
                return s_HotkeyDownMethod;
            return s_HotkeyUpMethod;
        }

		/// <summary>
		/// Only the three collections are cleared; the special variable names and hotkey method
		/// names are left as they are.
		/// </summary>
		private static void Clear()
		{
			s_Event2Method.Clear();
			s_methods.Clear();
			s_lstLockedVars.Clear();
		}


		/// <summary>
		/// Expects a root element inputmethods with the sections methods, specialvariables and
		/// lockedvariables. Element names are compared case-insensitively, and other elements and
		/// non-element nodes are ignored.
		/// </summary>
		private static void FillInformation()
		{
			Clear();

			// Load the xml file
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(InputsFbUtil));
			System.IO.Stream stream = assembly.GetManifestResourceStream("PELTELOR.ElreVia.VisualObject.Resources.InputMethodDeclarations.xml");
			System.IO.StreamReader reader = new System.IO.StreamReader(stream);
			string xmlstring = reader.ReadToEnd();

			// Passed to MethodInformation.FromXml while each method element is parsed.
			ILibraryIdentifiers ilIds = LibraryIdentifiersFactory.CreateLibraryIdentifiers(null);

			System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
			// With no resolver, external entities and DTDs referenced by the XML are not fetched
			// while it is parsed.
			xmldoc.XmlResolver = null;
			xmldoc.LoadXml(xmlstring);
			System.Xml.XmlElement root = xmldoc["inputmethods"];
			if (root.NodeType == System.Xml.XmlNodeType.Element)
			{
				foreach (System.Xml.XmlNode nod in root.ChildNodes)
				{
					if (nod.NodeType == System.Xml.XmlNodeType.Element)
					{
						if (String.Compare(nod.Name, "methods", StringComparison.OrdinalIgnoreCase) == 0)
						{
							foreach (System.Xml.XmlNode nod2 in nod.ChildNodes)
							{
								if (nod2.NodeType == System.Xml.XmlNodeType.Element
									&& String.Compare(nod2.Name, "method", StringComparison.OrdinalIgnoreCase) == 0)
								{
									MethodInformation mi = MethodInformation.FromXml(ilIds, (System.Xml.XmlElement)nod2);
									// A method element for which FromXml returns null is skipped.
									if (mi != null)
									{
										System.Diagnostics.Debug.Assert(!s_methods.ContainsKey(mi.MethodName));
										s_methods.Add(mi.MethodName, mi);

										if (mi.MethodName != mi.AccordingEvent)
										{
											System.Diagnostics.Debug.Assert(!s_Event2Method.ContainsKey(mi.AccordingEvent));
											s_Event2Method.Add(mi.AccordingEvent, mi.MethodName);
										}

                                        // If several methods carry the same usage value, the last
                                        // one in the resource wins.
                                        foreach (System.Xml.XmlAttribute xmlAtt in nod2.Attributes)
                                        {
                                            if (xmlAtt.Name == "usage")
                                            {
                                                if (xmlAtt.Value.Equals("HotkeyDown", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    s_HotkeyDownMethod = mi.MethodName;
                                                }
                                                else if (xmlAtt.Value.Equals("HotkeyUp", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    s_HotkeyUpMethod = mi.MethodName;
                                                }
                                            }
                                        }
									}
								}
							}
						}
						else if (String.Compare(nod.Name, "specialvariables", StringComparison.OrdinalIgnoreCase) == 0)
						{
							foreach (System.Xml.XmlNode nod2 in nod.ChildNodes)
							{

								if (nod2.NodeType == System.Xml.XmlNodeType.Element)
								{
									// Each name is taken verbatim from the element's InnerText;
									// unrecognised element names are ignored.
									if (String.Compare(nod2.Name, "elementnumber", StringComparison.OrdinalIgnoreCase) == 0)
										s_ElemNrVariable = nod2.InnerText;
									else if (String.Compare(nod2.Name, "owningelement", StringComparison.OrdinalIgnoreCase) == 0)
										s_OwningElemVariable = nod2.InnerText;
									else if (String.Compare(nod2.Name, "parentvisu", StringComparison.OrdinalIgnoreCase) == 0)
										s_ParentVisuVariable = nod2.InnerText;
									else if (String.Compare(nod2.Name, "clientdata", StringComparison.OrdinalIgnoreCase) == 0)
										s_ClientDataVariable = nod2.InnerText;
									else if (String.Compare(nod2.Name, "mouseposition", StringComparison.OrdinalIgnoreCase) == 0)
										s_MousePosVariable = nod2.InnerText;
									else if (String.Compare(nod2.Name, "parentvisuparam", StringComparison.OrdinalIgnoreCase) == 0)
										s_ParentVisuParamVariable = nod2.InnerText;
                                    else if (nod2.Name.Equals("keycode", StringComparison.OrdinalIgnoreCase))
                                        s_KeyCodeParamVariable = nod2.InnerText;
                                    else if (nod2.Name.Equals("keymodifiers", StringComparison.OrdinalIgnoreCase))
                                        s_KeyModifiersParamVariable = nod2.InnerText;
								}
							}
						}
						else if (String.Compare(nod.Name, "lockedvariables", StringComparison.OrdinalIgnoreCase) == 0)
						{
							foreach (System.Xml.XmlNode nod2 in nod.ChildNodes)
							{
								if (nod2.NodeType == System.Xml.XmlNodeType.Element
									&& String.Compare(nod2.Name, "lockedvariable", StringComparison.OrdinalIgnoreCase) == 0)
								{
									s_lstLockedVars.Add(nod2.InnerText);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the FB POU first and then each used method. htMeth starts with every method GUID
		/// in the FB description, and each generated method removes its own GUID. For example, if
		/// the description has three methods and this instance used one, the other two are removed
		/// from the project.
		/// </summary>
		internal void CreateLanguageModel(
			System.Xml.XmlWriter xmlwriter,
			int nProjectHandle,
			string stPouBaseName,
			string stOptAdditionalInterface,
			GenericFbDescription fbDesc,
			string stMessageGuidPragma,
			VariableDeclarationTable vars)
		{
			System.Diagnostics.Debug.Assert(xmlwriter != null);
			System.Diagnostics.Debug.Assert(fbDesc != null);

			string stFbDecl = GetFbDeclaration(stPouBaseName, stOptAdditionalInterface);

			LanguageModelUtils.GeneratePouLanguagemodel(xmlwriter,
				Common.GetVisuInputFbName(stPouBaseName), fbDesc.FbGuid, stFbDecl, null, stMessageGuidPragma);

			// Find out which methods should be removed from prev language model
			Hashtable htMeth = new Hashtable();
			// A GUID that appears twice among the description's method values would make Add
			// throw.
			foreach (Guid guid in fbDesc.Methods.Values)
				htMeth.Add(guid, null);

			foreach (InputsMethodContent mc in this.AllUsedMethods)
			{
				// Every used method must have a GUID in the FB description, because that GUID
				// identifies the method object that is written.
				System.Diagnostics.Debug.Assert(fbDesc.Methods.ContainsKey(mc.Method));
				Guid someguid = (Guid)fbDesc.Methods[mc.Method];

				LanguageModelUtils.GenerateMethodLanguageModel(xmlwriter,
					mc.Method, fbDesc.FbGuid, someguid, mc.GetDeclaration(vars),
					mc.GetImplementation(), stMessageGuidPragma, false);

				htMeth.Remove(someguid);
			}
			// Now remove from prev language model the remaining methods which aren't 
			// used by us.
			foreach (DictionaryEntry de in htMeth)
			{
				LanguageModelUtils.RemoveLanguageModelOfObject(
					nProjectHandle,
					(Guid)de.Key);
			}
		}

		internal void CreateLanguageModel(
			System.Xml.XmlWriter xmlwriter,
			VisualObject vo,
			VariableDeclarationTable vars)
		{
			this.CreateLanguageModel(
				xmlwriter,
				vo.MetaObject.ProjectHandle,
				vo.MetaObject.Name,
				null, 
				vo.LanguageModelEntries.VisuInputsPou,
				vo.MessageGuidPragma,
				vars);
		}

		/// <summary>
		/// For base "X" and no interface, the result is "{implicit}", a newline, "FUNCTION_BLOCK "
		/// plus the input FB name for "X" plus " EXTENDS VisuFbInputBase2 ", then the additional
		/// declarations. Doubled braces in the format string produce literal braces.
		/// </summary>
		private string GetFbDeclaration(string stPouBaseName, string stOptImplementingItf)
		{
			string stImplementingItf = string.Empty;
			if (stOptImplementingItf != null)
			{
				stImplementingItf = " IMPLEMENTS " + stOptImplementingItf;
			}

			string stFbDecl = string.Format(
				"{{implicit}}\r\nFUNCTION_BLOCK {0} EXTENDS VisuFbInputBase2 {2}\r\n" +
				"{1}\r\n",
				Common.GetVisuInputFbName(stPouBaseName), _stAdditionalDeclarations, stImplementingItf);

			return stFbDecl;
		}
	}
	#endregion

}
