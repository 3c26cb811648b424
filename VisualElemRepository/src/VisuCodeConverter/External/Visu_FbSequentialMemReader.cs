/*
 * Returns the hand-written body of ReadString for the sequential memory-reader block, loaded as
 * text from an embedded resource whose file extension follows the target language. Before loading,
 * it checks that both the block name and the function name are the expected ones, and throws an
 * Exception if either differs. GetDeclaredIdentifiers lists the method and the variables that the
 * resource code uses.
 */
using System;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.Components;

using System.IO;
using System.Reflection;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    [TypeGuid("{C3964A43-AC8E-4bef-A597-E9E8FDD52523}")]
    internal sealed class Visu_FbSequentialMemReader : IExternalImplementation
    {
        const string ReadStringMethod = "ReadString";
       
        private const string FBName = "Visu_FbSequentialMemReader";

        public string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
        {
            IIdentifierGenerator idGenerator = converterContext.IdentifierGenerator;
            TargetLanguage language = converterContext.ConversionConfiguration.Target;

            string normalizedFb = idGenerator.GetNormalizedIdentifier(FBName, IdentifierType.PouName);
            // Only FBName is normalized here. The incoming block name is compared as given, with
            // case ignored. A mismatch, including a null block name, throws.
            if (!normalizedFb.Equals(stFunctionBlockName, StringComparison.OrdinalIgnoreCase))
            {
                // The message is formatted with the method name, not with the block name that was
                // received.
                throw new Exception(String.Format(Strings.UnexpectedFunktionblockParameter_Error, ReadStringMethod));
            }

            string normalizedName = idGenerator.GetNormalizedIdentifier(ReadStringMethod, IdentifierType.FunctionName);
            // Unlike the stub classes, a wrong or null function name throws instead of giving an
            // empty string. The comparison ignores case.
            if (!normalizedName.Equals(stFunctionName, StringComparison.OrdinalIgnoreCase))
            {

                throw new Exception(String.Format(Strings.UnexpectedFunctionCallParameter_Error, stFunctionName, normalizedName));
            }

            

            // For a C# target, the path ends in
            // Resources.Visu_FbSequentialMemReader_ReadString.cs. Any target other than JAVA gets
            // .cs.
            StringBuilder stPath = new StringBuilder();
            stPath.Append("PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External.Resources.");
            stPath.Append(FBName);
            stPath.Append('_');
            stPath.Append(ReadStringMethod);

            if (language == TargetLanguage.JAVA)
            {
                stPath.Append(".java");
            }
            else
            {
                stPath.Append(".cs");
            }

            return GetStringFromResource(stPath.ToString(), GetType());
        }

        public Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            // These names must match the identifiers in both resource files, the Java one and the
            // C# one.
            return new Dictionary<string, IdentifierType>()
            {
			        { ReadStringMethod, IdentifierType.MemberName },
                    { "pStrBufferResult", IdentifierType.Variable},
                    { "uiBufferSize", IdentifierType.Variable},
                    { "_pData", IdentifierType.Variable},
                    { "_iOffset", IdentifierType.Variable},
                    { "_iSize", IdentifierType.Variable}

            };
        }

        /// <summary>
        /// Reads the whole named manifest resource, as text, from the assembly that defines type.
        /// If the name is not found, GetManifestResourceStream returns null and the StreamReader
        /// constructor throws ArgumentNullException.
        /// </summary>
        internal static string GetStringFromResource(string stFilename, Type type)
        {
            Assembly assembly = Assembly.GetAssembly(type);
            Stream stream = assembly.GetManifestResourceStream(stFilename);
            StreamReader reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }

    }
}
