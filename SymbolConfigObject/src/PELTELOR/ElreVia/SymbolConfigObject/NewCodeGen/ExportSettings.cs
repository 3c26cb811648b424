using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen
{
	/// <summary>What the export writes beside the types and variables.</summary>
	[Flags]
	internal enum SymbolConfigContentFeatureFlags
	{
		None = 0,
		Comments = 1,
		Attributes = 2,
		TypeNodeAttributes = 4,
		NodeFlags = 8,
		GenerateExecutables = 16,
		GenerateCallableVariables = 32,
		ContentFlagImplicitCallables = 64,
		ContentFlagAccessMethodCallMixedAccess = 128,
	}

	/// <summary>Which comments of a declaration are exported: the documentation comment, else the normal one; or both.</summary>
	internal enum SymbolCommentFilterType
	{
		Default = 0,
		ExppAllBothComments = 1,
	}

	/// <summary>Which attributes of a declaration are exported: all of them.</summary>
	internal enum SymbolAttributeFilterType
	{
		All = 0,
	}

	/// <summary>The access that a client gets to a symbol.</summary>
	[Flags]
	internal enum SymbolAccess
	{
		None = 0,
		Read = 1,
		Write = 2,
		ReadWrite = Read | Write,
		ExecutionControl = 4,
	}

	[Flags]
	internal enum NamespaceNodeFlags
	{
		Normal = 0,
		/// <summary>The node of the application's name, above all others.</summary>
		BranchNodeApplicationName = 1,
	}

	internal static class NamespaceFlagFormatter
	{
		internal static string GetXmlRepresentation(NamespaceNodeFlags flags) => flags.ToString().Replace(", ", "|");
	}

	/// <summary>A comment or an attribute of a declaration: its name and value.</summary>
	internal struct Attribute
	{
		internal Attribute(string stName, string stValue)
		{
			Name = stName;
			Value = stValue;
		}

		internal string Name { get; }

		internal string Value { get; }
	}

	/// <summary>The comments and attributes of a declaration that the export writes.</summary>
	internal sealed class CommentAndAttributeInfo
	{
		internal Attribute? DocuComment;

		internal Attribute? NormalComment;

		internal readonly List<Attribute> AttributeList = new List<Attribute>();

		/// <summary>Null when the declaration has neither a comment nor an attribute.</summary>
		internal static CommentAndAttributeInfo Create(string stComment, string[] attributes, Func<string, string> getValue)
		{
			if (string.IsNullOrEmpty(stComment) && (attributes == null || attributes.Length == 0))
				return null;
			CommentAndAttributeInfo info = new CommentAndAttributeInfo();
			if (!string.IsNullOrEmpty(stComment))
				info.NormalComment = new Attribute(CompileAttributes.ATTRIBUTE_COMMENT, Regex.Replace(stComment, @"^//\s*|^\(\*\s*|\s*\*\)$", string.Empty).Trim());
			foreach (string stName in attributes ?? new string[0])
				info.AttributeList.Add(new Attribute(stName, getValue(stName)));
			return info;
		}
	}

	/// <summary>Attribute names and values that mark properties for the monitoring.</summary>
	internal static class Attributes
	{
		internal const string ATTRIBUTE_MONITORING = "monitoring";
		internal const string ATTRIBUTEVALUE_VARIABLE = "variable";
		internal const string ATTRIBUTEVALUE_CALL = "call";
	}

	internal static class Common
	{
		internal static string PLUGIN_VERSION => typeof(Common).Assembly.GetName().Version.ToString();

		internal static string ActiveLMMVersionForDiagnosticsOnly => SystemInstances.LanguageModelMgr.GetType().Assembly.GetName().Version.ToString();

		internal static string ActiveProfileName => ComponentManager.Singleton?.ActiveProfileName ?? string.Empty;

		/// <summary>A literal as IEC writes it: a string quoted, a number in invariant form.</summary>
		internal static string StringForLiteralValue(object value)
		{
			string st = value as string;
			if (st != null)
				return "'" + st.Replace("'", "$'") + "'";
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>A letter or underscore, then letters, digits and single underscores; two leading underscores only where required.</summary>
		internal static bool IsValidNamespaceIdentifier(string st, bool bRequireDoubleUnderscore)
		{
			if (string.IsNullOrEmpty(st) || !Regex.IsMatch(st, @"^[A-Za-z_][A-Za-z0-9_]*$"))
				return false;
			string stRest = st.StartsWith("__", StringComparison.Ordinal) && bRequireDoubleUnderscore ? st.Substring(2) : st;
			return !stRest.Contains("__");
		}
	}

	/// <summary>Whether the compiler that the project uses is at least the version of the name.</summary>
	internal static class CompilerVersions
	{
		internal static bool GE_V35_6_40 => APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 6, 40);
		internal static bool GE_V35_8_0 => APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 8, 0);
		internal static bool GE_V35_9_0 => APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 9, 0);
		internal static bool GE_V35_13_0 => APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 13, 0);

		internal static string ActiveCompilerVersionForDiagnosticsOnly => APEnvironment.CompilerVersionMgr.CompilerVersionToUse().ToString();
	}

	/// <summary>What the export takes from the platform.</summary>
	internal static class APEnvironment
	{
		internal static ICompilerVersionManager CompilerVersionMgr => (ICompilerVersionManager)ComponentManager.Singleton.GetSystemInstance(typeof(ICompilerVersionManager).FullName);
	}
}
