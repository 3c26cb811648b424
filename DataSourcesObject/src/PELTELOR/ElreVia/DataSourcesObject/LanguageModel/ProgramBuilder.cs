using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>A generated program: its attributes, local variables and statements.</summary>
	public interface IProgramBuilder
	{
		string Name { get; }

		void AddAttribute(string stName, string stValue = null);

		void AddVariableDeclaration(IExprementPosition position, VarFlag flag, string stName, string stType, IExpression optInitialValue = null);

		void AddVariableDeclaration(IExprementPosition position, VarFlag flag, string stName, TypeClass type, IExpression initialValue);

		void AddStatement(IExprementPosition position, IStatement statement);
	}

	/// <summary>A generated global variable list.</summary>
	public interface IGVLBuilder
	{
		string Name { get; set; }

		void Initialize(ILanguageModelBuilder6 builder, Guid gvlGuid, Guid objectGuid);

		void AddAttribute(string stName, string stValue = null);

		void SetSignatureFlag(SignatureFlag flag);

		void AddVariableDeclaration(IExprementPosition position, VarFlag flag, string stName, string stType, IExpression optInitialValue = null);

		void AddVariableDeclaration(IExprementPosition position, VarFlag flag, string stName, TypeClass type, IExpression initialValue);
	}

	public interface IGVLBuilder2 : IGVLBuilder
	{
		/// <summary>A message of the list, for the object, that the build reports.</summary>
		void AddMessage(string stMessage, Severity severity, Guid objectGuid, IExprementPosition position, short nLength);
	}

	/// <summary>The declarations and attributes that a program and a variable list share.</summary>
	internal abstract class DeclarationsBuilder
	{
		private readonly List<string> _attributes = new List<string>();
		/// <summary>
		/// Declarations in the order added, each with the VarFlag that picks its declaration list.
		/// </summary>
		private readonly List<KeyValuePair<VarFlag, IStatement>> _declarations = new List<KeyValuePair<VarFlag, IStatement>>();

		protected ILanguageModelBuilder6 Builder { get; set; }

		public string Name { get; set; }

		public void AddAttribute(string stName, string stValue = null)
		{
			// AddAttribute("a") stores attribute 'a', and AddAttribute("a", "1") stores attribute
			// 'a' := '1'.
			_attributes.Add(stValue == null ? string.Format("attribute '{0}'", stName) : string.Format("attribute '{0}' := '{1}'", stName, stValue));
		}

		public void AddVariableDeclaration(IExprementPosition position, VarFlag flag, string stName, string stType, IExpression optInitialValue = null)
		{
			// The initial value's text is appended to the type text before parsing. So type INT
			// with an initial value whose text is 5 parses INT := 5.
			ICompiledType type = Builder.ParseType(optInitialValue == null ? stType : stType + " := " + optInitialValue);
			_declarations.Add(new KeyValuePair<VarFlag, IStatement>(flag, Builder.CreateSimpleVariableDeclarationStatement(position, stName, type)));
		}

		public void AddVariableDeclaration(IExprementPosition position, VarFlag flag, string stName, TypeClass type, IExpression initialValue)
		{
			// The type is written as the enum member's name in upper case and then handled as type
			// text.
			AddVariableDeclaration(position, flag, stName, type.ToString().ToUpperInvariant(), initialValue);
		}

		/// <summary>The attribute pragmas, the head (a POU's declaration) and a variable list per kind, in the order of their first variable.</summary>
		protected ISequenceStatement2 CreateInterface(IStatement optHead)
		{
			List<IStatement> statements = _attributes.Select(a => Builder.CreatePragmaStatement2(null, a)).ToList();
			if (optHead != null)
				statements.Add(optHead);
			// Declarations a with flag F, b with flag G and c with flag F give two lists: one for
			// F holding a and c, then one for G holding b.
			foreach (VarFlag flag in _declarations.Select(d => d.Key).Distinct())
				statements.Add(Builder.CreateVariableDeclarationListStatement(null, flag, Builder.CreateSequenceStatement(null, _declarations.Where(d => d.Key == flag).Select(d => d.Value).ToList())));
			return Builder.CreateSequenceStatement(null, statements);
		}
	}

	internal class ProgramBuilder : DeclarationsBuilder, IProgramBuilder
	{
		private readonly List<IStatement> _statements = new List<IStatement>();

		internal ProgramBuilder(ILanguageModelBuilder6 builder, string stName, Guid pouGuid)
		{
			Builder = builder;
			Name = stName;
			PouGuid = pouGuid;
		}

		internal Guid PouGuid { get; }

		public void AddStatement(IExprementPosition position, IStatement statement)
		{
			_statements.Add(statement);
		}

		internal ILMPOU CreatePou(Guid parentObjectGuid)
		{
			ILMPOU pou = Builder.CreatePou(Name, PouGuid);
			pou.ParentObjectGuid = parentObjectGuid;
			// The head declares the POU under its name, and the body keeps the statements in the
			// order added.
			pou.Interface = CreateInterface(Builder.CreatePOUDeclarationStatement(null, Operator.VarDeclaration, Name));
			pou.Body = Builder.CreateSequenceStatement(null, _statements);
			return pou;
		}
	}

	internal class GVLBuilder : DeclarationsBuilder, IGVLBuilder2
	{
		private Guid _gvlGuid;

		public void Initialize(ILanguageModelBuilder6 builder, Guid gvlGuid, Guid objectGuid)
		{
			Builder = builder;
			_gvlGuid = gvlGuid;
			ObjectGuid = objectGuid;
		}

		internal Guid ObjectGuid { get; private set; }

		public void SetSignatureFlag(SignatureFlag flag)
		{
			// The flag is stored under the signature-flag attribute as the text of its numeric
			// value, so a flag value of 4 becomes '4'.
			AddAttribute(CompileAttributes.ATTRIBUTE_SIGNATURE_FLAG, ((long)flag).ToString());
		}

		public void AddMessage(string stMessage, Severity severity, Guid objectGuid, IExprementPosition position, short nLength)
		{
			Builder.CreateCompilerMessage(position, null, stMessage, severity, ShowAttribute.Errorlist);
		}

		internal ILMGlobVarlist CreateGlobVarlist()
		{
			ILMGlobVarlist gvl = Builder.CreateGlobVarlist(Name, _gvlGuid);
			gvl.Interface = CreateInterface(null);
			return gvl;
		}
	}
}
