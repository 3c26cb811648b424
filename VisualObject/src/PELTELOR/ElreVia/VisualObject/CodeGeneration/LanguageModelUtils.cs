/*
 * Static helpers for visualization code generation. They read the NoPoolObjects OEM setting,
 * remove generated objects from the language model manager, and write pou and method elements into
 * language model XML. They also replace library identifier placeholders in template code, match
 * method version attributes, test input configurations for content, decide which table column
 * variable assignments are skipped, and build style-entry warning statements.
 */
using System;
using System.Diagnostics;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGenerationTableDefinition;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    internal static class LanguageModelUtils
    {
        /// <summary>
        /// When bUseProjectHandle is true, a project-specific key in the "Visualization" section,
        /// such as "NoPoolObjects_3" for handle 3, wins over the general "NoPoolObjects" key. When
        /// it is false, only the general key is read. The result is false when no key exists.
        /// </summary>
        public static Boolean GetNoPoolObjectsProjectSpecific(Int32 iProjectHandle, Boolean bUseProjectHandle)
        {
            IOEMCustomization oc = APEnvironment.Engine.OEMCustomization;
            if (bUseProjectHandle)
            {
                if (oc.HasValue("Visualization", string.Format("NoPoolObjects_{0}", iProjectHandle)))
                {
                    return oc.GetBoolValue("Visualization", string.Format("NoPoolObjects_{0}", iProjectHandle));
                }
                else if (oc.HasValue("Visualization", "NoPoolObjects"))
                {
                    return oc.GetBoolValue("Visualization", "NoPoolObjects");
                }
            }
            else
            {
                if (oc.HasValue("Visualization", "NoPoolObjects"))
                {
                    return oc.GetBoolValue("Visualization", "NoPoolObjects");
                }
            }
            return false;
        }

        public static void RemoveLanguageModelOfFbDesc(GenericFbDescription fbDesc, Int32 nProjectHandle)
        {
            if (fbDesc == null)
                throw new ArgumentNullException("fbDesc");
            // Removes each method's model first, then the function block's own model.
            foreach (Guid gd in fbDesc.Methods.Values)
            {
                RemoveLanguageModelOfObject(nProjectHandle, gd);
            }
            RemoveLanguageModelOfObject(nProjectHandle, fbDesc.FbGuid);
        }

        public static void RemoveLanguageModelOfObject(Int32 nProjectHandle, Guid lmGuid)
        {
            // Guid.Empty is skipped, so unset Guids cause no call to the manager.
            if (lmGuid == Guid.Empty)
                return;
            APEnvironment.LanguageModelMgr.RemoveLanguageModelOfObject(nProjectHandle, lmGuid, false);
        }

        /// <summary>Writes a POU (its declaration, the body or an empty one) as the generated language model holds it.</summary>
        public static void GeneratePouLanguagemodel(XmlWriter xmlwriter, String stName, Guid pouGuid, String stDeclaration, String stBody, String stMessageGuidPragma)
        {
            xmlwriter.WriteStartElement("pou");
            xmlwriter.WriteAttributeString("id", pouGuid.ToString());
            xmlwriter.WriteAttributeString("name", stName);
            xmlwriter.WriteElementString("interface", stMessageGuidPragma + stDeclaration);
            xmlwriter.WriteElementString("body", stMessageGuidPragma + (stBody ?? ";"));
            xmlwriter.WriteEndElement();
        }

        /// <summary>Writes a method of a POU; bImplicit marks its declaration as generated ({implicit}).</summary>
        public static void GenerateMethodLanguageModel(XmlWriter xmlwriter, String stName, Guid pouGuid, Guid methodGuid, String stDeclaration, String stImplementation, String stMessageGuidPragma, Boolean bImplicit)
        {
            xmlwriter.WriteStartElement("method");
            xmlwriter.WriteAttributeString("id", methodGuid.ToString());
            xmlwriter.WriteAttributeString("pou-id", pouGuid.ToString());
            xmlwriter.WriteAttributeString("name", stName);
            xmlwriter.WriteElementString("interface", stMessageGuidPragma + (bImplicit ? "{implicit}\r\n" : String.Empty) + stDeclaration);
            xmlwriter.WriteElementString("body", stMessageGuidPragma + stImplementation);
            xmlwriter.WriteEndElement();
        }

        public static String ReplaceXMLTemplateIdentifierPlaceholders(ILibraryIdentifiers idents, String stCode, Boolean bGenerateAccessRightsCode, String methName)
        {
            // Null or empty code is returned unchanged before the assert, so idents is only needed
            // when there is code.
            if (string.IsNullOrEmpty(stCode))
                return stCode;

            Debug.Assert(idents != null);
            string result = stCode;
            // string.Replace is ordinal and case-sensitive, and it replaces every occurrence of
            // each $...$ token with the matching name from idents. The last token gets a fixed
            // name.
            result = result.Replace("$VISUSTRUCTPOINT$", idents.VisuStructPoint);
            result = result.Replace("$IVISUALISATION$", idents.Interfaces.IVisualization);
            result = result.Replace("$VISUSTRUCTCLIENTDATA$", idents.VisuStructClientData);
            result = result.Replace("$IVISUALELEMENT$", idents.Interfaces.IVisualElement);
            result = result.Replace("$VISUSTRUCTFONT$", idents.VisuStructFont);
            result = result.Replace("$IVISUALISATIONDIALOG$", idents.Interfaces.IVisualizationDialog);
            result = result.Replace("$VISUENUMCURSOR$", idents.VisuEnumCursor);
            result = result.Replace("$VISUSTRUCTSIMPLERECTANGLE$", idents.VisuStructSimpleRectangle);
            result = result.Replace("$VISUFBCOMMANDBUFFER$", idents.VisuFbCommandBuffer);
            result = result.Replace("$VISU_STRUCTELEMENTINFO$", idents.Visu_StructElementInfo);
            result = result.Replace("$IVISUTEXTTRANSLATOR$", idents.Interfaces.IVisuTextTranslator);
            result = result.Replace("$VISUSTRUCTEVENT$", idents.VisuStructEvent);
            result = result.Replace("$VISU_DIALOGRESULT$", idents.Visu_DialogResult);
            result = result.Replace("$VISU_TYPESTRING$", idents.Visu_TypeString);
            result = result.Replace("$IVISUALELEMENT$", idents.Interfaces.IVisualElement);
            result = result.Replace("$ITARGETVISULIGHT$", "TVL.ITargetVisuLight");

            // Only ExecuteKeyDown and ExecuteKeyUp get a VAR block declaring _dwUserGroup, with
            // its lines separated by "\r". In this case methName must not be null, because calling
            // Equals on null throws NullReferenceException.
            if (bGenerateAccessRightsCode)
            {
                if (methName.Equals("ExecuteKeyDown") ||
                    methName.Equals("ExecuteKeyUp"))
                {
                    // The initializer literal for _dwUserGroup is chosen by the GE_V35_5 compiler
                    // version flag.
                    if (CompilerVersions.GE_V35_5)
                    {
                        result += "\r" +
                            "VAR\r" +
                            "_dwUserGroup : DWORD := 4294967295;\r" +
                            "END_VAR";
                    }
                    else
                    {
                        result += "\r" +
                            "VAR\r" +
                            "_dwUserGroup : DWORD := -1;\r" +
                            "END_VAR";
                    }
                }
            }
            return result;
        }

        public static Boolean IsMethodAllowedForMajorLMVersion(XmlAttribute attr, MajorLanguageModelVersion version)
        {
            Debug.Assert(attr != null);
            // The attribute value is read as a comma-separated list. Int32.TryParse allows
            // surrounding whitespace, so "2, 3" matches a version whose numeric value is 3.
            // Entries that are not numbers are ignored, and an empty value gives false.
            String[] values = attr.Value.Split(',');
            foreach (String value in values)
            {
                if (Int32.TryParse(value, out Int32 allowedVersion) && allowedVersion == (Int32)version)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false for null. Returns true as soon as there is any complex input, or any input
        /// event with at least one action.
        /// </summary>
        public static Boolean HasConfiguredInputByInputConfiguration(IInputConfiguration config)
        {
            if (config == null)
                return false;

            if (config.ComplexInputs.Length > 0)
                return true;

            foreach (IInputEvent ie in config.InputEvents)
            {
                if (ie.Actions.Length > 0)
                    return true;
            }
            return false;
        }

        internal static Boolean MustOmitColumnVarAssign(ITypeNode node)
        {
            // A null path never leads to omission.
            string strP = node.CompletePath;
            Boolean bOmitColumn = false;
            if (strP != null)
            {
                // Paths inside "Columns.Column.[" are omitted when they contain any entry of
                // OMITTABLE_VARIABLES, and the loop stops at the first match.
                if (strP.IndexOf("Columns.Column.[") >= 0)
                {
                    int i = 0;
                    while (!bOmitColumn && (i < VariableInitializationMapping.OMITTABLE_VARIABLES.Length))
                    {
                        if (strP.IndexOf(VariableInitializationMapping.OMITTABLE_VARIABLES[i]) >= 0)
                            bOmitColumn = true;
                        else
                            i++;
                    }
                }
            }
            if (!bOmitColumn)
            {
                // A second rule applies to row header cells. For example,
                // "m_RowHeaderColumn.m_arrCells[2].m_pInputHandler" starts and ends with the
                // required parts, so it is omitted.
                bOmitColumn = strP != null && strP.StartsWith("m_RowHeaderColumn.m_arrCells") && strP.EndsWith("m_pInputHandler"); //if VariableInitializationMapping.OMITTABLE_VARIABLES change, here must be also changed
            }
            return bOmitColumn;
        }

        internal static IStatement CreateStyleEntryNotExistingWarning(LanguageModelHelper lmHelp, String styleEntryName, IExprementPosition optPosition)
        {
            Debug.Assert(lmHelp != null, "lmHelp != null");
            Debug.Assert(styleEntryName != null, "styleEntryName != null");
            String stMsg = String.Format(Strings.StyleValueNotDefined_Warning, styleEntryName);
            IStatement result = lmHelp.CreateMessageStatement(stMsg, Core.Messages.Severity.Warning, optPosition, true);
            if (CompilerVersions.GE_V35_7)
            {
                IExpression checkExpr = lmHelp.CreateCheckAllPoolObjectsDefined(); //no object has to be referenced
                IExpression ifExpr = lmHelp.Builder.CreatePragmaOperatorExpression(null, Core.LanguageModel.Operator.GenericPragma, checkExpr, null);
                return lmHelp.Builder.CreatePragmaIfStatement(null, ifExpr, lmHelp.CreateSequenceStatement(result), null);
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Builds the same warning, using the canonical name of the named style object as the entry
        /// name.
        /// </summary>
        internal static IStatement CreateStyleEntryNotExistingWarning(LanguageModelHelper lmHelp, INamedStyleObject nso, IExprementPosition optPosition)
        {
            Debug.Assert(nso != null, "nso != null");
            return CreateStyleEntryNotExistingWarning(lmHelp, nso.CanonicalName, optPosition);
        }
    }
}
