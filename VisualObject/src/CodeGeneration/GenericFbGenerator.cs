/*
 * Builds an empty function block from a generic description. Each method named in the description
 * is declared with its return type, inputs and outputs taken from two fixed tables, and gets the
 * method Guid the description holds for it. Methods are added in case-insensitive name order.
 * Library type names in the tables carry a {0} placeholder, which is filled with a prefix derived
 * from the library's IVisualization identifier.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// Makes the empty function block of a visualisation from its description: a block that
    /// implements the library's visualisation interface (or its dialog interface), with each method
    /// of the description declared as that interface declares it, under the Guid that the
    /// description keeps for it. The code generator fills the bodies.
    /// </summary>
    public static class GenericFbGenerator
    {
        /// <summary>Return type and inputs (name, type; "{0}" is the library's prefix, as the library identifiers give it) of the interface's methods.</summary>
        private static readonly Dictionary<string, string[]> s_signatures = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Initialize", new[] { "BOOL", "pParent", "{0}IVisualization" } },
            { "Update", new[] { "BOOL" } },
            { "GetUpdateRects", new[] { "BOOL", "iRectIndex", "INT" } },
            { "SetClientData", new[] { "BOOL", "pClientData", "POINTER TO {0}VisuStructClientData" } },
            { "HandleInput", new[] { "BOOL", "pEvent", "POINTER TO {0}VisuStructEvent" } },
            { "Paint", new[] { "BOOL", "dwPaintFlags", "DWORD", "bStaticOnly", "BOOL", "bDynamicOnly", "BOOL" } },
            { "SetStaticState", new[] { "BOOL" } },
            { "ContainsPoint", new[] { "BOOL", "pt", "{0}VisuStructPoint" } },
            { "Destruct", new[] { "BOOL" } },
            { "GetClientData", new[] { "BOOL" } },
            { "GetTextProperties", new[] { "BOOL" } },
            { "GetSurroundingRect", new[] { "BOOL" } },
            { "GetClientSpecificData", new[] { "BOOL" } },
            { "ElementInfo", new[] { "INT", "pData", "POINTER TO {0}Visu_StructElementInfo" } },
            { "GetText", new[] { "STRING" } },
            { "GetTooltip", new[] { "STRING" } },
            { "GetSize", new[] { "{0}VisuStructPoint" } },
            { "GetTranslator", new[] { "{0}IVisuTextTranslator" } },
            { "SetVisuFlagsInternal", new[] { "BOOL", "dwFlags", "DWORD", "dwParam", "DWORD" } },
            { "GetNamespace", new[] { "POINTER TO STRING" } },
            { "GetName", new[] { "STRING", "bFullName", "BOOL" } },
            { "GetElementArray", new[] { "POINTER TO {0}IVisualElement" } },
            { "GetElementIdArray", new[] { "POINTER TO INT" } },
            { "GetInterface", new[] { "BOOL", "pInterface", "POINTER TO BYTE" } },
            { "SetInterface", new[] { "BOOL", "pInterface", "POINTER TO BYTE" } },
            { "GetInterfaceSize", new[] { "DINT" } },
            { "GetDialogInterface", new[] { "BOOL", "pInterface", "POINTER TO BYTE" } },
            { "SetDialogInterface", new[] { "BOOL", "pInterface", "POINTER TO BYTE" } },
            { "GetDialogInterfaceSize", new[] { "DINT" } },
            { "GetInstance", new[] { "POINTER TO BYTE" } },
            { "GetResult", new[] { "{0}Visu_DialogResult" } },
            { "SetResult", new[] { "BOOL", "result", "{0}Visu_DialogResult" } },
            { "FB_Reinit", new[] { "BOOL" } },
            { "GetInitializeVersion", new[] { "UDINT" } },
            { "FB_Exit", new[] { "BOOL", "bInCopyCode", "BOOL" } },
        };

        /// <summary>The outputs of the methods that give more than their result.</summary>
        private static readonly Dictionary<string, string[]> s_outputs = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "GetElementArray", new[] { "nElementCount", "INT" } },
            { "GetElementIdArray", new[] { "nElementCount", "INT" } },
        };

        /// <param name="stName">The name of the block (empty: the description's).</param>
        public static FbHelper CreateEmptyIVisualisationFb(string stName, GenericFbDescription desc, MajorLanguageModelVersion version)
        {
            // Both entry points read the interface identifiers the same way and differ only in the
            // interface implemented. The prefix is always derived from IVisualization, also for
            // the dialog block.
            LibraryInterfaceIdentifiers interfaces = LibraryIdentifiersFactory.CreateLibraryIdentifiers(null).Interfaces;
            return Create(stName, desc, interfaces, interfaces.IVisualization);
        }

        public static FbHelper CreateEmptyIVisualisationDialogFb(string stName, GenericFbDescription desc, MajorLanguageModelVersion version)
        {
            LibraryInterfaceIdentifiers interfaces = LibraryIdentifiersFactory.CreateLibraryIdentifiers(null).Interfaces;
            return Create(stName, desc, interfaces, interfaces.IVisualizationDialog);
        }

        private static FbHelper Create(string stName, GenericFbDescription desc, LibraryInterfaceIdentifiers interfaces, string stInterface)
        {
            // Cuts the length of "IVisualization" from the end of the identifier without checking
            // that ending: "Lib.IVisualization" gives "Lib.", so "{0}IVisualization" turns back
            // into "Lib.IVisualization". An identifier shorter than that makes Substring throw
            // ArgumentOutOfRangeException.
            string stPrefix = interfaces.IVisualization.Substring(0, interfaces.IVisualization.Length - "IVisualization".Length);
            // A null or empty name falls back to the description's block name; the IMPLEMENTS
            // clause is appended to the block header.
            FbHelper fb = new FbHelper(string.IsNullOrEmpty(stName) ? desc.FbName : stName, " IMPLEMENTS " + stInterface, false);
            fb.Guid = desc.FbGuid;
            List<string> names = new List<string>();
            foreach (DictionaryEntry method in desc.Methods)
                names.Add((string)method.Key);
            // Sorting fixes the order of the methods in the generated block, whatever order the
            // description's dictionary enumerates them in.
            names.Sort(StringComparer.OrdinalIgnoreCase);
            foreach (string stMethod in names)
            {
                string[] signature;
                // A method missing from the table is declared returning BOOL with no inputs.
                if (!s_signatures.TryGetValue(stMethod, out signature))
                    signature = new[] { "BOOL" };
                MethodHelper mh = new MethodHelper(stMethod, string.Format(signature[0], stPrefix));
                // Inputs follow the return type as (name, type) pairs. For Paint, i takes 1, 3 and
                // 5, declaring dwPaintFlags : DWORD, bStaticOnly : BOOL and bDynamicOnly : BOOL,
                // and the loop stops at 7. Only the type is formatted with the prefix.
                for (int i = 1; i + 1 < signature.Length; i += 2)
                    mh.Declaration.AddVariable(Operator.VAR_INPUT, string.Format(signature[i + 1], stPrefix), signature[i]);
                string[] outputs;
                if (s_outputs.TryGetValue(stMethod, out outputs))
                    mh.Declaration.AddVariable(Operator.VAR_OUTPUT, outputs[1], outputs[0]);
                fb.AddMethod(mh);
                // The key comes from the description itself, so the lookup finds the entry
                // enumerated above. A value other than a boxed Guid makes the cast throw.
                mh.Guid = (Guid)desc.Methods[stMethod];
            }
            return fb;
        }
    
        /// <summary>The text with the library's identifiers in place of their placeholders ($VISUSTRUCTCLIENTDATA$, ...).</summary>
        public static string ReplaceIdentifierPlaceholders(ILibraryIdentifiers idents, string stText)
        {
            // Delegates entirely to the language model utility's template replacement.
            return LanguageModelUtils.ReplaceXMLTemplateIdentifierPlaceholders(idents, stText, false, null);
        }
    }
}
