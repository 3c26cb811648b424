using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.Core.Messages;
using System.Diagnostics;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen
{
	internal abstract class ExportElement
	{
		internal readonly SymbolConfigDataModel Model;
		internal readonly string Name;
		internal readonly string InstanceBaseName;
		internal readonly CommentAndAttributeInfo CommentsAndAttributes;

		internal ExportElement(SymbolConfigDataModel model, string name, CommentAndAttributeInfo commentsAndAttributes, string instanceBaseName)
		{
			// Trace.Assert also fires in release builds; the model is needed next to make the
			// instance name unique.
			System.Diagnostics.Trace.Assert(model != null);
			Model = model;
			Name = name;
			// The base name is passed through the model to get a unique variable name, so
			// InstanceBaseName may differ from the argument.
			InstanceBaseName = Model.GetUniqueVariableName(instanceBaseName);
			CommentsAndAttributes = commentsAndAttributes;
		}

		/// <summary>
		/// Shared empty arrays avoid allocating a new array for every element without executables
		/// or signatures.
		/// </summary>
		internal static readonly ExportedExecutableSignature[] NO_EXECUTABLE_SIGS = new ExportedExecutableSignature[0];
		internal static readonly ISignature[] NO_SIGNATURES = new ISignature[0];
		
		internal void VerifyNameSpaceComponents(string[] modifiedNamespace, ISignature signature)
		{
			// Casready names that start with two underscores are explicitly not available to the 
			// programmer. Thus we are using double underscores for names that are hidden from the user
			// for some reason. In this case we take the suffix the user has given as attribute as XML
			// compatible identifier (otherwise we would have no case advanced names here).
			// Therefore it is necessary only for the original name to have two leading underscores. 
			bool requireDoubleUnderscore = signature.OrgName.StartsWith("__", StringComparison.Ordinal);
			foreach (string s in modifiedNamespace)
			{
				if (!Common.IsValidNamespaceIdentifier(s, requireDoubleUnderscore))
				{
					// Each invalid part gets its own error, so one namespace can produce several
					// messages.
					Model.AddMessage(string.Format("Invalid identifier in namespace: '{0}'", s), signature, Severity.Error);
				}
			}
		}
		internal string PreferredComment
		{
			get
			{
				// The result is never null: with no comments it is empty; with both it is the
				// documentation comment directly followed by the normal one, with no separator.
				string s = "";
				CommentAndAttributeInfo commentsAndAttributes = CommentsAndAttributes;
				if (commentsAndAttributes != null)
				{
					Attribute? docuComment = commentsAndAttributes.DocuComment;
					if (docuComment != null)
					{
						string docuCommentValue = docuComment.Value.Value;
						if (!string.IsNullOrEmpty(docuCommentValue))
						{
							s += docuCommentValue;
						}
					}
					Attribute? normalComment = commentsAndAttributes.NormalComment;
					if (normalComment != null)
					{
						string normalCommentValue = normalComment.Value.Value;
						if (!string.IsNullOrEmpty(normalCommentValue))
						{
							s += normalCommentValue;
						}
					}
				}
				return s;
			}
		}

		internal void VerifyNameSpaceComponents(string[] modifiedNamespace, ISignature signature, IVariable variable)
		{
			// Cascade names that start with two underscores are explicitly not available to the 
			// programmer. Thus we are using double underscores for names that are hidden from the user
			// for some reason. In this case we take the suffix the user has given as attribute as XML
			// compatible identifier (otherwise we would have no case advanced names here).
			// Therefore it is necessary only for the original name to have two leading underscores. 
			bool requireDoubleUnderscore = signature.OrgName.StartsWith("__", StringComparison.Ordinal);
			// Here the double-underscore allowance also follows from the variable's name or a
			// temporary-name flag, any one being enough.
			requireDoubleUnderscore |= variable.OrgName.StartsWith("__", StringComparison.Ordinal);
			requireDoubleUnderscore |= variable.HasFlag(VarFlag.TempName);

			foreach (string s in modifiedNamespace)
			{
				if (!Common.IsValidNamespaceIdentifier(s, requireDoubleUnderscore))
				{
					Model.AddMessage(string.Format("Invalid identifier in namespace: '{0}'", s), signature, variable, Severity.Error);
				}
			}
		}


		protected static string GetNamespaceForSignature(SymbolConfigDataModel model, ISignature6 signature)
		{
			// Null means no namespace was set; an empty string means an explicit empty namespace.
			string nameSpace = null;
			if (signature.HasAttribute("namespace"))
			{
				nameSpace = signature.GetAttributeValue("namespace");
			}
			else if (model.EmptyNamespaceByDefault)
			{
				nameSpace = string.Empty;
			}
			return nameSpace;
		}

		protected static string GetNamespaceForVariable(SymbolConfigDataModel model, IVariable4 variable)
		{
			string nameSpace = null;
			if (variable.HasAttribute("namespace"))
			{
				nameSpace = variable.GetAttributeValue("namespace");
			}
			else if (model.EmptyNamespaceByDefault && !APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 14, 20))
			{
				nameSpace = string.Empty;
			}
			return nameSpace;
		}
	}

	internal abstract class AbstractExportSignature<TVariable, TPropertyVariable, TExecutableMember, TSignature>
		: ExportElement
		where TVariable : AbstractExportMember<TVariable, TPropertyVariable, TExecutableMember, TSignature>
		where TPropertyVariable: TVariable
		where TExecutableMember : TVariable
		where TSignature : AbstractExportSignature<TVariable, TPropertyVariable, TExecutableMember, TSignature>
	{
		internal readonly LList<TVariable> ExportedVars = new LList<TVariable>();
		internal readonly LList<TPropertyVariable> ExportedProps = new LList<TPropertyVariable>();
		/// <summary>
		/// Static per closed generic type, so each combination of type arguments shares one empty
		/// array.
		/// </summary>
		internal static readonly TExecutableMember[] NO_EXECUTABLE_MEMBERS = new TExecutableMember[0];

		internal virtual IList<TExecutableMember> ExportedExecutables
		{
			get
			{
				// The base has no executables; subclasses override this to supply them.
				return NO_EXECUTABLE_MEMBERS;
			}
		}

		/// <summary>
		/// Without an explicit base name, instance names derive from "T_" plus the type name, e.g.
		/// "T_Motor".
		/// </summary>
		internal AbstractExportSignature(SymbolConfigDataModel model, string name, CommentAndAttributeInfo commentsAndAttributes)
			: base(model, name, commentsAndAttributes, "T_" + name)
		{
		}

		internal AbstractExportSignature(SymbolConfigDataModel model, string name, CommentAndAttributeInfo commentsAndAttributes, string instanceBaseName)
			: base(model, name, commentsAndAttributes, instanceBaseName)
		{
		}

		internal IEnumerable<TVariable> ExportedMembers
		{
			get
			{
				// Order is variables, then properties, then executables.
				return ExportedVars.ConcatNullable(ExportedProps).ConcatNullable(ExportedExecutables);
			}
		}

		internal int ExportedMemberCount
		{
			get
			{
				// Checked arithmetic throws OverflowException instead of wrapping if the sum
				// exceeds int range.
				return checked(ExportedVars.Count + ExportedProps.Count + ExportedExecutables.Count);
			}
		}
	}
}
