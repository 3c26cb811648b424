/*
 * Wraps ILanguageModelBuilder6 in short calls for building the expressions and statements of
 * generated code. Some helpers create model nodes directly, with no position. The others write the
 * text of their parts into a source string and parse it back, so they depend on each expression's
 * ToString giving its source text. Initialize must run first, because every helper goes through
 * LMB, which stays null until then.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>A local variable that a call-tree node declares in the generated program.</summary>
	public class LBHVariable
	{
		public LBHVariable(string stName, string stType, IExpression optInitialValue = null)
		{
			Name = stName;
			Type = stType;
			InitialValue = optInitialValue;
		}

		public string Name { get; }

		public string Type { get; }

		public IExpression InitialValue { get; }
	}

	/// <summary>Short forms of the language model builder's expressions and statements.</summary>
	public interface ILanguageModelBuilderHelper
	{
		ILanguageModelBuilder6 LMB { get; }

		void Initialize(ILanguageModelBuilder6 builder, int nProjectHandle, Guid objectGuid);

		IExpression Var(string stName);

		IExpression Lit(object value);

		IExpression Compo(string stLeft, string stMember);

		IExpression Compo(IExpression left, string stMember);

		IExpression Adr(IExpression expression);

		IExpression Dup(IExpression expression);

		IStatement Stmt(IExpression expression);

		IExpression CreateMethodCallExpression(string stInstance, string stMethod, params IExpression[] arguments);

		IExpression CreateMethodCallExpression(IExpression instance, string stMethod, params IExpression[] arguments);

		IExpression CreateLiteralArrayAccess(string stArray, int nIndex);

		IStatement Assign(IExpression left, IExpression right);

		IStatement CreateAssignToCompo(IExpression instance, string stMember, IExpression value);

		/// <summary>A call that passes only inputs, in order.</summary>
		IStatement CreateCallInputsOnly(IExpression callee, params IExpression[] inputs);
	}

	internal class LanguageModelBuilderHelper : ILanguageModelBuilderHelper
	{
		public ILanguageModelBuilder6 LMB { get; private set; }

		/// <summary>
		/// Only the builder is kept, and every later helper call uses it.
		/// </summary>
		public void Initialize(ILanguageModelBuilder6 builder, int nProjectHandle, Guid objectGuid)
		{
			LMB = builder;
		}

		public IExpression Var(string stName) => LMB.CreateVariableExpression(null, stName);

		public IExpression Lit(object value) => LMB.CreateLiteralExpression(null, value);

		public IExpression Compo(string stLeft, string stMember) => Compo(Var(stLeft), stMember);

		/// <summary>
		/// The member name becomes a variable expression on the right of the access, so Compo("a",
		/// "b") stands for a.b.
		/// </summary>
		public IExpression Compo(IExpression left, string stMember) => LMB.CreateCompoAccessExpression(null, left, Var(stMember));

		/// <summary>
		/// Builds the text ADR(...) around the expression's text and parses that text.
		/// </summary>
		public IExpression Adr(IExpression expression) => LMB.ParseExpression("ADR(" + expression + ")");

		public IExpression Dup(IExpression expression) => (IExpression)LMB.DuplicateExprement(expression);

		public IStatement Stmt(IExpression expression) => LMB.CreateExpressionStatement(expression);

		public IExpression CreateMethodCallExpression(string stInstance, string stMethod, params IExpression[] arguments) =>
			CreateMethodCallExpression(Var(stInstance), stMethod, arguments);

		/// <summary>
		/// With instance text fb, method Run and arguments whose texts are x and y, the parsed text
		/// is fb.Run(x, y). With no arguments it is fb.Run().
		/// </summary>
		public IExpression CreateMethodCallExpression(IExpression instance, string stMethod, params IExpression[] arguments) =>
			LMB.ParseExpression(instance + "." + stMethod + "(" + string.Join(", ", arguments.Select(a => a.ToString())) + ")");

		/// <summary>
		/// For array arr and index 3 the parsed text is arr[3]. The index is not checked against
		/// any bound here.
		/// </summary>
		public IExpression CreateLiteralArrayAccess(string stArray, int nIndex) => LMB.ParseExpression(stArray + "[" + nIndex + "]");

		public IStatement Assign(IExpression left, IExpression right) => LMB.CreateAssignmentStatement(null, left, right);

		public IStatement CreateAssignToCompo(IExpression instance, string stMember, IExpression value) => Assign(Compo(instance, stMember), value);

		/// <summary>
		/// The callee's text is followed by the inputs' texts, separated by commas, inside
		/// parentheses, and the parsed call is wrapped as a statement. With no inputs the text ends
		/// in ().
		/// </summary>
		public IStatement CreateCallInputsOnly(IExpression callee, params IExpression[] inputs) =>
			Stmt(LMB.ParseExpression(callee + "(" + string.Join(", ", inputs.Select(i => i.ToString())) + ")"));
	}
}
