/*
 * Collects boolean, string and DINT settings by key and turns them into a language-model XML
 * snippet for a function block that extends the settings-manager base type. Each category that has
 * entries becomes one lookup method. That method compares its STRING key input against every
 * stored key in an IF/ELSIF chain and returns its default input when nothing matches. FB_Init
 * assigns THIS^ to the settings interface identifier, and FB_Reinit calls FB_Init again. Settings
 * must be added before generation, and adding a key twice keeps only the last value.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using System.Diagnostics;

using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
	internal class VisuSettingsHelper
	{
		public const string GetDintMethod = "GetDintValue";
		public const string GetBoolMethod = "GetBoolValue";
		public const string GetStringMethod = "GetStringValue";

		/// <summary>
		/// Values are stored ready to be emitted: booleans as TRUE/FALSE text, strings as
		/// StringEntry and DINTs as boxed ints. Hashtable order is unspecified, so the order of the
		/// generated branches is not fixed.
		/// </summary>
		private Hashtable _htBoolSettings = new Hashtable();
		private Hashtable _htStringSettings = new Hashtable();
		private Hashtable _htDintSettings = new Hashtable();

		public VisuSettingsHelper()
		{
		}

		/// <summary>
		/// Generates the language model of the settings function block
		/// </summary>
		public string GenerateLanguageModelSnippet(GenericFbDescription fbDesc, string stPouName, ILibraryIdentifiers idents) {
			Debug.Assert(idents != null);
			
			// The caller's description is changed here: its FbName takes the POU name before
			// AdaptFbToDescription runs.
			fbDesc.FbName = stPouName;
			FbHelper fb = new FbHelper(stPouName, string.Format(" EXTENDS {0}", idents.Visu_FbSettingsMgr_Base), true);
			MethodHelper method;

			// An empty category produces no method at all, which also keeps GenerateMethod's
			// assertion of at least one entry true.
			if (this._htBoolSettings.Count > 0) {
				method = GenerateMethod(GetBoolMethod, "bDefault", "BOOL", _htBoolSettings);
				fb.AddMethod(method);
			}

			if (this._htStringSettings.Count > 0) {
				method = GenerateMethod(GetStringMethod, "stDefault", "STRING", this._htStringSettings);
				fb.AddMethod(method);
			}

			if (this._htDintSettings.Count > 0) {
				method = GenerateMethod(GetDintMethod, "diDefault", "DINT", this._htDintSettings);
				fb.AddMethod(method);
			}

			method = new MethodHelper("FB_Init", "BOOL");
			method.Declaration.AddVariable(PELTELOR.ElreVia.Core.LanguageModel.Operator.DeclarationInputKeyword, "BOOL", "bInitRetains");
			method.Declaration.AddVariable(PELTELOR.ElreVia.Core.LanguageModel.Operator.DeclarationInputKeyword, "BOOL", "bInCopyCode");

			StatementList lines = new StatementList();
			lines.AddStatement(string.Format("{0} := THIS^;", idents.VisuSettingsItf));
			method.Statements = lines;
			fb.AddMethod(method);

			method = new MethodHelper("FB_Reinit", "BOOL");

			lines = new StatementList();
			lines.AddStatement("FB_Init(FALSE, FALSE);");
			method.Statements = lines;
			fb.AddMethod(method);
		
			GenericFbGenerator.AdaptFbToDescription(fb, fbDesc);

			StringWriter writer = new StringWriter();
			XmlWriter xmlwriter = null;

			// Closing the XmlWriter in finally flushes any buffered XML into the StringWriter, so
			// the text read by ToString below is complete.
			try {
				xmlwriter = new XmlTextWriter(writer);
				LanguageModelGenerator generator = new LanguageModelGenerator(xmlwriter);
				fb.Generate(generator);

			} finally {

				if (xmlwriter != null)
					xmlwriter.Close();
			}

			return writer.ToString();
			
		}

		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="System.ArgumentException"></exception>
		public void AddBooleanSetting(string stKey, bool bValue) {

			if (stKey == null)
				throw new ArgumentNullException("stKey");
			if (stKey.Length == 0)
				throw new ArgumentException("stKey");			
			
			
			// Stored as literal text so GenerateMethod can emit it directly through ToString.
			this._htBoolSettings[stKey] = bValue ? "TRUE" : "FALSE";
		}

		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="System.ArgumentException"></exception>
		public void AddStringSetting(string stKey, string stValue) {
			AddStringSetting(stKey, stValue, false, false);
		}

		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="System.ArgumentException"></exception>
		public void AddStringExpressionSetting(string stKey, string stExpression, bool bImplicit) {
			AddStringSetting(stKey, stExpression, true, bImplicit);
		}

		private void AddStringSetting(string stKey, string stValue, bool bExpression, bool bImplicit) {

			if (stKey == null)
				throw new ArgumentNullException("stKey");
			if (stKey.Length == 0)
				throw new ArgumentException("stKey");

			// Values must be non-empty, while AddDintSetting accepts any int.
			if (stValue == null)
				throw new ArgumentNullException("stValue");
			if (stValue.Length == 0)
				throw new ArgumentException("stValue");

			this._htStringSettings[stKey] = new StringEntry(stValue, bExpression, bImplicit);
		}

		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="System.ArgumentException"></exception>
		public void AddDintSetting(string stKey, int iValue)
		{
			if (stKey == null)
				throw new ArgumentNullException("stKey");
			if (stKey.Length == 0)
				throw new ArgumentException("stKey");

			this._htDintSettings[stKey] = iValue;
		}

		private MethodHelper GenerateMethod(string stMethod, string stDefault,
			string stReturnType, Hashtable htData)
		{
			Debug.Assert(htData.Count >= 1);			
			
			StringBuilder sb = new StringBuilder(200 + htData.Count * 100);
			int i = 0;
			MethodHelper method = new MethodHelper(stMethod, stReturnType);
			method.Declaration.AddVariable(PELTELOR.ElreVia.Core.LanguageModel.Operator.DeclarationInputKeyword, "STRING", "stKey");
			method.Declaration.AddVariable(PELTELOR.ElreVia.Core.LanguageModel.Operator.DeclarationInputKeyword, stReturnType, stDefault);
			
			foreach (DictionaryEntry entry in htData)
			{
				// The first entry opens with IF and the later ones with ELSIF. After the last
				// entry, when i reaches Count, an ELSE returns the default and END_IF closes the
				// chain. For example, keys a→TRUE and b→FALSE give IF stKey = 'a' THEN
				// GetBoolValue := TRUE; ELSIF stKey = 'b' THEN GetBoolValue := FALSE; ELSE
				// GetBoolValue := bDefault; END_IF.
				string stIfElse = (i == 0 ? "IF" : "ELSIF");
				sb.AppendLine(string.Format("{0} stKey = '{1}' THEN", stIfElse, entry.Key));
				string stValue;
				bool bImplicit = false;
				if (entry.Value is StringEntry) {
					StringEntry se = (StringEntry) entry.Value;
					// Plain strings are wrapped in single quotes, so abc becomes 'abc'.
					// Expressions are only padded with spaces, so x+1 becomes " x+1 " and is
					// emitted as code rather than as a literal.
					char chQuote = se.Expression ? ' ' : '\'';
					stValue = string.Format("{0}{1}{0}", chQuote, se.Value);
					bImplicit = se.Implicit;
					
				} else {
					stValue = entry.Value.ToString();
				}

				if (bImplicit)
					sb.AppendLine("{implicit on}");
				
				sb.AppendLine(string.Format("\t{0} := {1};", stMethod, stValue));
				
				if (bImplicit)
					sb.AppendLine("{implicit off}");
				
				i++;
				
				if (i == htData.Count)
				{
					sb.AppendLine("ELSE");
					sb.AppendLine(string.Format("\t{0} := {1};", stMethod, stDefault));
					sb.AppendLine("END_IF");
				}
			}
			StatementList lines = new StatementList();

			// The whole IF chain is added as a single statement string.
			lines.AddStatement(sb.ToString());
			method.Statements = lines;
			
			return method;
		}

		/// <remarks>Immutable boxing value type for a setting</remarks>
		private class StringEntry {

			private string _stValue;
			private bool _bExpression;
			private bool _bImplicit;

			public StringEntry(string stValue, bool bExpression, bool bImplicit) {
				Debug.Assert(stValue != null);

				this._stValue = stValue;
				this._bExpression = bExpression;
				this._bImplicit = bImplicit;
			}

			public string Value {
				get { return this._stValue; }
			}

			public bool Expression {
				get { return this._bExpression; }
			}

			public bool Implicit {
				get { return this._bImplicit; }
			}

		}

	}
}
