/*
 * Supplies redirecting implementations for the library functions registered by name in
 * HardCodedExternalImplementations; each TypeGuid here repeats one of those GUIDs. Each class
 * names the function the call is redirected to through FunctionName. GetParameters builds the
 * argument expressions from the normalized local-scope identifiers of the original parameters, and
 * the array order is the argument order of the redirected call. Functions returning text also
 * override GetResultDataTypeCast with a format string that wraps the call result in a new instance
 * of the generator's STRING type. The logging class is the one case where the redirect target
 * differs from the matched name, and it does its own matching of the called name.
 */
using System;
using System.Text;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    namespace Functions
    {
        /// <summary>
        /// Redirects the language change with a single argument, the local holding the language.
        /// </summary>
        [TypeGuid("{B3A032AC-9009-4ddd-A0B7-6AAA5F78E1FD}")]
        sealed class DynamicTextChangeLanguage : RedirectingExternalImplementation
        {
            public override string FunctionName
            {
                get { return "DynamicTextChangeLanguage"; }
            }

            /// <summary>
            /// Every override here gets names from the context's identifier generator rather than
            /// using the literal parameter names, so the emitted arguments match the identifiers
            /// the generated code actually declares.
            /// </summary>
            public override string[] GetParameters(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                string stLanguage = identifierGenerator.GetNormalizedIdentifier("stLanguage", IdentifierType.LocalScope);

                return new string[] { stLanguage };
            }
        }

        /// <summary>
        /// The IEC- and the .NET-function have different signatures (through a string length is used for the buffer)
        /// </summary>
        [TypeGuid("{CC37AAE5-BFAA-4401-BE09-33C767139A80}")]
        sealed class DynamicTextGetDefaultTextW : RedirectingExternalImplementation
        {
            /// <summary>
            /// Redirects under the same name the IEC function uses.
            /// </summary>
            public override string FunctionName
            {
                get { return "DynamicTextGetDefaultTextW"; }
            }

            /// <summary>
            /// Both arguments dereference their locals: for a normalized name N the argument text
            /// is "N.value", not N itself.
            /// </summary>
            public override string[] GetParameters(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                string stTextList = identifierGenerator.GetNormalizedIdentifier("pstTextList", IdentifierType.LocalScope);
                string stTextIndex = identifierGenerator.GetNormalizedIdentifier("pstTextIndex", IdentifierType.LocalScope);

                return new string[] { string.Format("{0}.value", stTextList), string.Format("{0}.value", stTextIndex) };
            }

            /// <summary>
            /// Produces "new T({0})", where T is whatever GetDataType returns for STRING; {0} is
            /// left as a format placeholder for the redirected call expression.
            /// </summary>
            public override string GetResultDataTypeCast(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                StringBuilder sbTypeCast = new StringBuilder();
                // Built with Append rather than string.Format, so the braces of {0} reach the
                // caller unchanged instead of being consumed here.
                sbTypeCast.Append("new ").Append(identifierGenerator.GetDataType(ElreVia.Core.LanguageModel.TypeClass.STRING)).Append("({0})");
                return sbTypeCast.ToString();
            }
        }

        /// <summary>
        /// The IEC- and the .NET-function have different signatures (through a string length is used for the buffer)
        /// </summary>
        [TypeGuid("{67B14E0D-7E24-4734-88FD-E77099225F91}")]
        sealed class DynamicTextGetTextW : RedirectingExternalImplementation
        {
            /// <summary>
            /// Same parameters and result cast as DynamicTextGetDefaultTextW; the two classes
            /// differ only in FunctionName and TypeGuid.
            /// </summary>
            public override string FunctionName
            {
                get { return "DynamicTextGetTextW"; }
            }

            public override string[] GetParameters(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                string stTextList = identifierGenerator.GetNormalizedIdentifier("pstTextList", IdentifierType.LocalScope);
                string stTextIndex = identifierGenerator.GetNormalizedIdentifier("pstTextIndex", IdentifierType.LocalScope);

                // Like the default-text variant, both arguments pass the .value member of the
                // normalized locals.
                return new string[] { string.Format("{0}.value", stTextList), string.Format("{0}.value", stTextIndex) };
            }

            /// <summary>
            /// Wraps the result as "new T({0})" with T the generator's STRING type, the same as the
            /// default-text variant.
            /// </summary>
            public override string GetResultDataTypeCast(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                StringBuilder sbTypeCast = new StringBuilder();
                sbTypeCast.Append("new ").Append(identifierGenerator.GetDataType(ElreVia.Core.LanguageModel.TypeClass.STRING)).Append("({0})");
                return sbTypeCast.ToString();
            }
        }

        /// <summary>
        /// Converts an arbitrary variable to text; the single argument is the normalized pVariable
        /// passed as is.
        /// </summary>
        [TypeGuid("{8E353E5E-EFDD-457f-B24D-C98D4050F797}")]
        sealed class Visu_FctAnyToStringConverted : RedirectingExternalImplementation
        {
            public override string FunctionName
            {
                get { return "Visu_FctAnyToStringConverted"; }
            }

            public override string[] GetParameters(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                string stVariable = identifierGenerator.GetNormalizedIdentifier("pVariable", IdentifierType.LocalScope);

                return new string[] { stVariable };
            }

            /// <summary>
            /// The text result is wrapped in the generator's STRING type in the same way as the
            /// dynamic-text functions.
            /// </summary>
            public override string GetResultDataTypeCast(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                StringBuilder sbTypeCast = new StringBuilder();
                sbTypeCast.Append("new ").Append(identifierGenerator.GetDataType(ElreVia.Core.LanguageModel.TypeClass.STRING)).Append("({0})");
                return sbTypeCast.ToString();
            }
        }

        [TypeGuid("{80269BBE-7D88-4fdf-8F11-2ED812483FB6}")]
        sealed class Visu_FctBufferPrintfRealConverted : RedirectingExternalImplementation
        {
            public override string FunctionName
            {
                get { return "Visu_FctBufferPrintfRealConverted"; }
            }

            /// <summary>
            /// The format comes first and the REAL value second; swapping the array entries would
            /// swap the arguments of the redirected call.
            /// </summary>
            public override string[] GetParameters(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                string stFormat = identifierGenerator.GetNormalizedIdentifier("pstFormat", IdentifierType.LocalScope);
                string stValue = identifierGenerator.GetNormalizedIdentifier("rVar", IdentifierType.LocalScope);

                return new string[] { stFormat, stValue };
            }
        }

        [TypeGuid("{899482B3-F64C-4302-8A17-19E32603A4E9}")]
        sealed class Visu_FctPrintfForVisuStringConverted : RedirectingExternalImplementation
        {
            public override string FunctionName
            {
                get { return "Visu_FctPrintfForVisuStringConverted"; }
            }


            /// <summary>
            /// Format and variable are passed in that order, without any .value dereference.
            /// </summary>
            public override string[] GetParameters(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                string stFormat = identifierGenerator.GetNormalizedIdentifier("pFormat", IdentifierType.LocalScope);
                string stVariable = identifierGenerator.GetNormalizedIdentifier("pVariable", IdentifierType.LocalScope);

                return new string[] { stFormat, stVariable };
            }
        }

        [TypeGuid("{CD0C7FE9-A599-4538-9467-68DA5008E37C}")]
        sealed class Visu_FctWriteValueIfValidConverted : RedirectingExternalImplementation
        {
            public override string FunctionName
            {
                get { return "Visu_FctWriteValueIfValidConverted"; }
            }

            /// <summary>
            /// Three arguments in fixed order: the value to write, the target variable, and the
            /// checks to apply.
            /// </summary>
            public override string[] GetParameters(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                string stToWrite = identifierGenerator.GetNormalizedIdentifier("pstToWrite", IdentifierType.LocalScope);
                string stVariable = identifierGenerator.GetNormalizedIdentifier("pVariable", IdentifierType.LocalScope);
                string stWriteChecks = identifierGenerator.GetNormalizedIdentifier("pChecks", IdentifierType.LocalScope);

                return new string[] { stToWrite, stVariable, stWriteChecks };
            }
        }

        [TypeGuid("{551E9966-9290-4e97-AC3C-FA489E493F57}")]
        sealed class Visu_FctGetErrorTextConverted : RedirectingExternalImplementation
        {
            public override string FunctionName
            {
                get { return "Visu_FctGetErrorTextConverted"; }
            }

            /// <summary>
            /// Single argument: the normalized local holding the error code.
            /// </summary>
            public override string[] GetParameters(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                string stErrorCode = identifierGenerator.GetNormalizedIdentifier("dwErrorCode", IdentifierType.LocalScope);

                return new string[] { stErrorCode };
            }
        }

        [TypeGuid("{08C69A44-E190-4460-B8D1-7EAA4A81E62B}")]
        sealed class Visu_FctGetDialogInterfaceConverted : RedirectingExternalImplementation
        {
            public override string FunctionName
            {
                get { return "Visu_FctGetDialogInterfaceConverted"; }
            }

            /// <summary>
            /// Single argument: the normalized local named dialog.
            /// </summary>
            public override string[] GetParameters(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                string stDialog = identifierGenerator.GetNormalizedIdentifier("dialog", IdentifierType.LocalScope);

                return new string[] { stDialog };
            }
        }

        // Implementation of log function uses some overloads of LogAdd
        [TypeGuid("{A529D6F4-AB98-4cf5-8705-A09284D161E5}")]
        sealed class Visu_Logging : RedirectingExternalImplementation
        {
            /// <summary>
            /// The redirect target is "LogMessage", so the emitted call name differs from the
            /// "LogAdd" name that selects this class.
            /// </summary>
            public override string FunctionName
            {
                get { return "LogMessage"; }
            }

            #region IRedirectingExternalImplementation

            /// <summary>
            /// Matches when the called name equals the normalized form of "LogAdd", ignoring case;
            /// the out value is always set to that normalized name, even when the match fails.
            /// </summary>
            public override bool CheckCalledFunction(string stFunctionName, IIdentifierGenerator identifierGenerator, out string stNormalizedFunctionName)
            {
                stNormalizedFunctionName = identifierGenerator.GetNormalizedIdentifier("LogAdd", IdentifierType.Function);                
                return stFunctionName.Equals(stNormalizedFunctionName, StringComparison.OrdinalIgnoreCase);
            }

            #endregion

            public override string[] GetParameters(IConverterContext converterContext)
            {
                IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

                string stClassID = identifierGenerator.GetNormalizedIdentifier("diClassID", IdentifierType.LocalScope);
                string stErrorID = identifierGenerator.GetNormalizedIdentifier("diErrorID", IdentifierType.LocalScope);
                string stInfoID = identifierGenerator.GetNormalizedIdentifier("diInfoID", IdentifierType.LocalScope);
                string stInfo = identifierGenerator.GetNormalizedIdentifier("stInfo", IdentifierType.LocalScope);

                // The fourth argument is the normalized name with ".GetString()" appended; e.g.
                // for a name N it reads "N.GetString()", so the message is passed as a string
                // value.
                return new string[] { stClassID, stErrorID, stInfoID, string.Format("{0}{1}", stInfo, ".GetString()") };
            }
        }

    }
}
