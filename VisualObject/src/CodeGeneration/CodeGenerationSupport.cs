using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>The types that a generation declares in the visualisation's own scope (tables, charts).</summary>
    public interface ILocalCodegenTypesMap
    {
    }

    public partial class GlobalErrorChecks
    {
        /// <summary>The errors as {error} pragmas, each after the position of its element.</summary>
        public string ErrorMessages
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (_stMissingProfileError != null)
                    sb.AppendFormat("{{error '{0}'}}\r\n", _stMissingProfileError);
                foreach (MissingElementInfo mei in _notInstalledElements)
                    sb.AppendFormat("{0}\r\n{{error '{1}'}}\r\n", GetElementPosition(mei.IndexOrID).PositionPragma, string.Format(Strings.VisuElemNotInstalled_Pattern, mei.Name));
                foreach (VisualElemIndexOrID ident in _duplicateElementIds)
                    sb.AppendFormat("{0}\r\n{{error '{1}'}}\r\n", GetElementPosition(ident).PositionPragma, Strings.DuplicateElementIds_Error);
                foreach (NotAllowedElementInfo nai in _notAllowedElement)
                    sb.AppendFormat("{0}\r\n{{error '{1}'}}\r\n", GetElementPosition(nai.IndexOrID).PositionPragma, string.Format(Strings.OverlayError_ElementNotAllowed, nai.Name));
                return sb.ToString();
            }
        }
    }

    /// <summary>Writes the expression that reaches a type node of an element (its path below the element's instance).</summary>
    public interface ITypeNodeExpressionGenerator
    {
        string Prefix { get; set; }

        ITypeNode Node { get; set; }

        string Expression { get; }
    }

    [TypeGuid("{09042DCE-016A-4E51-AD46-BF1D9859039B}")]
    public class TypeNodeExpressionGenerator : ITypeNodeExpressionGenerator
    {
        public string Prefix { get; set; }

        public ITypeNode Node { get; set; }

        public string Expression => string.IsNullOrEmpty(Prefix) ? Node.CompletePath : Prefix + "." + Node.CompletePath;
    }

    /// <summary>Makes the objects of a generation (the language-model or, without a language-model helper, the text way).</summary>
    internal interface ICodegenerationObjectFactory
    {
        CodeGenContext Context { get; }
    }

    internal class ObjectFactory : ICodegenerationObjectFactory
    {
        public ObjectFactory(CodeGenContext context)
        {
            Context = context;
        }

        public CodeGenContext Context { get; }
    }

    /// <summary>
    /// Which elements are drawn once into the background and need no instance. The visual editor
    /// gives no element such a static mark, so every element keeps its instance.
    /// </summary>
    internal static class StaticElementOptimizer
    {
        internal static IVisualElemList GetElementListWithoutStaticElements(IVisualElemList list, int nProjectHandle, Guid objectGuid)
        {
            return list;
        }
    }

    internal static class VisuNameUtils
    {
        /// <summary>The visualisation's name after the folders it lies in below its application, joined by '.'.</summary>
        internal static string GetFullVisuname(VisualObject vo, Guid stopAt, bool bWithoutSpaces)
        {
            string st = GetFullVisuname(vo.MetaObject, stopAt);
            return bWithoutSpaces ? st.Replace(" ", string.Empty) : st;
        }

        /// <summary>The same for a visualisation's object; one of a library is named after the library first (LIBRARY.NAME).</summary>
        internal static string GetFullVisuname(IMetaObjectStub mo, Guid stopAt)
        {
            List<string> names = new List<string> { mo.Name };
            for (Guid guid = mo.ParentObjectGuid; guid != Guid.Empty && guid != stopAt; )
            {
                IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(mo.ProjectHandle, guid);
                if (mos.ObjectType.Name.IndexOf("Folder", StringComparison.OrdinalIgnoreCase) < 0)
                    break;
                names.Insert(0, mos.Name);
                guid = mos.ParentObjectGuid;
            }
            IProject project = SystemInstances.Engine.Projects.GetProjectByHandle(mo.ProjectHandle);
            if (project != null && project.Library)
                names.Insert(0, project.Id);
            return string.Join(".", names);
        }
    }

    /// <summary>The visualisation options that the code generation reads.</summary>
    internal class VisualOptionsWatcher
    {
        internal static VisualOptionsWatcher Singleton { get; } = new VisualOptionsWatcher();

        /// <summary>Whether the visualisations use WSTRING (VISU_USEWSTRING); off unless set.</summary>
        internal bool UseUnicodeStrings { get; set; }

        /// <summary>Whether generated code may read properties through variables (off unless set).</summary>
        internal bool GeneralPropertySupport { get; set; }
    }

    internal static class ObsoleteUtilities
    {
        /// <summary>The most elements that a frame shows: the largest element count of the visualisations it shows (compilers before 3.3.1.0).</summary>
        [Obsolete]
        internal static int CalculateMaximalElementCountInElement(IVisualElem frame, int nProjectHandle)
        {
            int nMax = 0;
            if (nProjectHandle < 0 || frame.FrameInformation == null)
                return nMax;
            foreach (string stVisu in frame.FrameInformation.ContainedVisualizations)
                foreach (Guid guid in SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle))
                {
                    IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                    if (typeof(VisualObject).IsAssignableFrom(mos.ObjectType) && string.Equals(mos.Name, stVisu, StringComparison.OrdinalIgnoreCase))
                        nMax = Math.Max(nMax, new FlatVisualElementList(((VisualObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, guid).Object).VisualElemList).Count);
                }
            return nMax;
        }
    }

    internal static class TypeInformationUtil
    {
        private static readonly HashSet<string> s_scalar = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "BOOL", "BYTE", "WORD", "DWORD", "LWORD", "SINT", "USINT", "INT", "UINT", "DINT", "UDINT", "LINT", "ULINT",
            "REAL", "LREAL", "TIME", "LTIME", "DATE", "TIME_OF_DAY", "TOD", "DATE_AND_TIME", "DT", "STRING", "WSTRING"
        };

        /// <summary>Whether the type is elementary (a string of any length included).</summary>
        internal static bool IsScalarDataType(string stType)
        {
            string st = stType.Trim();
            int nParen = st.IndexOfAny(new[] { '(', '[' });
            return s_scalar.Contains(nParen > 0 ? st.Substring(0, nParen).Trim() : st);
        }
    }
}

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Obsolete
{
    internal class ObsoleteObjectFactory : ICodegenerationObjectFactory
    {
        public ObsoleteObjectFactory(CodeGenContext context)
        {
            Context = context;
        }

        public CodeGenContext Context { get; }
    }
}
