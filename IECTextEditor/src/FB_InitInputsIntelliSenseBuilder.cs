using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.IECTextEditor
{
	/// <summary>
	/// Offers completion for the parameters of a function block's init method while an instance is
	/// being declared with an initialisation bracket.
	/// </summary>
	internal sealed class FB_InitInputsIntelliSenseBuilder : AbstractFB_InitSupportingBuilder
	{	
		static FB_InitInputsIntelliSenseBuilder s_Instance;

		private FB_InitInputsIntelliSenseBuilder()
		{
		}

		/// <summary>
		/// Lazily created single instance. Creation is not synchronised, so concurrent first calls
		/// may each build one.
		/// </summary>
		internal static FB_InitInputsIntelliSenseBuilder Instance
		{
			get
			{
				if (s_Instance == null)
				{
                    s_Instance = new FB_InitInputsIntelliSenseBuilder();
				}
				return s_Instance;
			}
		}

        /// <summary>
        /// Returns the token text before the first "(" operator, with whitespace and comments
        /// dropped by the scanner settings. Scanning stops at the first error token, which also
        /// ends the input.
        /// </summary>
        private string GetAccessPath(string stAccessPath)
        {
            IScanner openScanner = (APEnvironment.LanguageModelMgr as ILanguageModelManager21).CreateScanner(stAccessPath, false, false, false, false);
            IToken nextToken = null;
            LStringBuilder accessPath = new LStringBuilder();
            TokenType aToken = openScanner.GetNext(ref nextToken);
            bool bBreakLoop = false;

            while (bBreakLoop == false &&
                aToken != TokenType.ERROR)
            {
                HumanReadableToken token = new HumanReadableToken(nextToken,
                    openScanner.GetTokenText(nextToken));
                bBreakLoop = (TokenType.OPERATOR == token.Token.Type && "(" == token.TokenText);
                if (!bBreakLoop)
                {
                    accessPath.Append(token.TokenText);
                }
                aToken = openScanner.GetNext(ref nextToken);
            }
            return accessPath.ToString();
        }

		/// <summary>
		/// Returns true only when the access path names a function block with an init method and
		/// the snippet opens its bracket without closing it. A non-IEC editor returns true at once,
		/// and a non-declaration editor returns false.
		/// </summary>
		internal bool IsFunctionBlockWithFB_InitMethod(AbstractIECTextEditorBase textEditor, Guid gdObject, ref string stAccessPath, string stDeclarationSnippet)
		{
			IECTextEditor ieString = textEditor as IECTextEditor;
			if (ieString == null)
			{
				return true;
			}
            if (!ieString.IsDeclarationEditor())
            {
                return false;
            }
            string stRealAccessPath = stAccessPath;
            if (stAccessPath.Contains("("))
            {
                // Strips any call bracket so the signature is looked up by the bare path.
                stRealAccessPath = GetAccessPath(stAccessPath);
            }
			ISignature aSignature;
			IPreCompileContext aPreCompileContext;
			IIdentifierInfo[] aIdentifierInfos;
            DetermineSignature(gdObject, stRealAccessPath, out aSignature, out aPreCompileContext, out aIdentifierInfos);
			ISignature aInitMethod = null;
			if (aSignature != null)
			{
				aInitMethod = FindFB_InitMethod(aSignature);
			}
			bool bCondition = (aInitMethod != null);
			if (bCondition)
			{
				bool bLastIndexInSnippetIsEqualToLastIndexInAccessPath = false;
				bool bBreakLoop;
                // cut access path at cursor position and only taken string left from the cursor 
                if (stRealAccessPath.Contains("."))
				{
					// structured variable access path
					int nLocalAccessIndex = stDeclarationSnippet.IndexOf(stRealAccessPath);
					if (0 <= nLocalAccessIndex)
					{
						// the first part of the access path could be resolved to a local variable name 
                        // and removed from access path
						bLastIndexInSnippetIsEqualToLastIndexInAccessPath = true;
                        // Keeps only the snippet text after the matched path, so the later search
                        // looks for the bracket that follows this path.
                        stDeclarationSnippet = stDeclarationSnippet.Substring(nLocalAccessIndex + stRealAccessPath.Length);
					}
				}
				// tokenize declaration snippet			
				IScanner openScanner = (APEnvironment.LanguageModelMgr as ILanguageModelManager21).CreateScanner(stDeclarationSnippet, 
					false, false, false, false);
				IToken nextToken = null;
				List<HumanReadableToken> tokens = new List<HumanReadableToken>();
				TokenType aToken = openScanner.GetNext(ref nextToken);
				while (aToken != TokenType.ERROR)
				{
					tokens.Add(new HumanReadableToken(nextToken,
						openScanner.GetTokenText(nextToken)));
					aToken = openScanner.GetNext(ref nextToken);
				}

				bool bIsAccessBracketOpened = false;
                bool bIsAccessBracketMissing = false;
                int nBracketLevel = 0;
				int nIndex = 0;

                // the parameter access path must not be at the beginning of the declarationsnippet
                // loop until the local variable name of the first part of the access path is found
                bBreakLoop = bLastIndexInSnippetIsEqualToLastIndexInAccessPath;
                // A snippet cut after a dotted path holds only what follows the path, so this
                // search is skipped there. Otherwise it finds the identifier token equal to the path.
                while (!bBreakLoop &&
                    nIndex < tokens.Count)
                {
                    // local variable => iec_identifier.iec_identifier
                    HumanReadableToken humanReadableToken = tokens[nIndex];
                    bBreakLoop = (TokenType.IDENTIFIER == humanReadableToken.Token.Type &&
                        humanReadableToken.TokenText == stRealAccessPath);
                    if (!bBreakLoop)
                    {
                        nIndex++;
                    }
                }

				// local variable found?
				if (bBreakLoop)
				{
                    // search for first opening bracket following the local variable identifier
					bBreakLoop = false;
					while (!bBreakLoop &&
						nIndex < tokens.Count)
					{
                        HumanReadableToken humanReadableToken = tokens[nIndex];

						bBreakLoop = (TokenType.OPERATOR == humanReadableToken.Token.Type &&
							humanReadableToken.TokenText == "(");
						if (!bBreakLoop)
						{
							nIndex++;
						}
					}

                    // opening bracket found?
					if (bBreakLoop)
					{
                        // search for the missing closing couple of the opening bracket 
                        // look for the matching opening bracket, if a new opening bracket is found
						nBracketLevel = 0;
						bBreakLoop = false;
						// Starts on the "(" itself, so the level is 1 after the first token. The
						// loop stops where the level returns to 0, which is the matching ")".
						while (!bBreakLoop &&
							nIndex < tokens.Count)
						{
							HumanReadableToken humanReadableToken = tokens[nIndex];
							if (TokenType.OPERATOR == humanReadableToken.Token.Type)
							{
								if ("(" == humanReadableToken.TokenText)
								{
									nBracketLevel++;
								}
								else if (")" == humanReadableToken.TokenText)
								{
									nBracketLevel--;
								}
							}
							bBreakLoop = (nBracketLevel == 0);
                            if (!bBreakLoop)
                            {
                                nIndex++;
                            }
						}
                        // closing bracket found?
						if (bBreakLoop)
						{
                            // we are on the closing bracket: parameter list is accessed in the snippet
                            bIsAccessBracketOpened = (nIndex < tokens.Count);
                        }
                        else
                        {
                            // parameter list is not accessed in the snippet
                            // next condition of this calculation method is set to true
                            // parameter capability can be used
                            bIsAccessBracketMissing = (nIndex == tokens.Count &&
                                0 < nBracketLevel);
                        }
					}
				}

				bCondition = bIsAccessBracketMissing && !bIsAccessBracketOpened;
				if (bCondition &&
					bLastIndexInSnippetIsEqualToLastIndexInAccessPath)
				{
					// The caller's path is replaced by the cleaned one only when the snippet was
					// cut at the path.
					stAccessPath = stRealAccessPath;
				}
			}
			return bCondition;
		}

		/// <summary>
		/// Returns null when there is no signature or no init method. Otherwise it returns the
		/// parameters except the default init inputs and the default output, possibly as an empty
		/// array.
		/// </summary>
		internal IntelliSenseItem[] GetIntelliSenseItems(Guid gdObject, string stAccessPath)
		{
			ISignature aSignature;
			IPreCompileContext aPreCompileContext;
			IIdentifierInfo[] aIdentifierInfos;
            DetermineSignature(gdObject, stAccessPath, out aSignature, out aPreCompileContext, out aIdentifierInfos);
			if (aSignature != null)
			{
				ISignature aInitMethod = FindFB_InitMethod(aSignature);
				if (aInitMethod != null)
				{
					// add all variables except
					//	the default fb_init inputs
					//	the default output
                    List<IntelliSenseItem> items = new List<IntelliSenseItem>();
					foreach (IVariable aVariable in aInitMethod.All)
					{				
						if (!(IsDefaultFB_InitParameter(aVariable)) &&
							!(IsDefaultVarOutput(aVariable, aInitMethod)))
						{
							items.Add(new IntelliSenseItem(Common.GetIcon(aVariable), aVariable.OrgName, aVariable.Comment));
						} // if (!(IsDefaultFB_InitParameter(aVariable))&&
					} // foreach (IVariable aVariable in aInitMethod.All) 
					return items.ToArray();
				} // if (aInitMethod != null)
			} // if (aSignature != null)
			return null;		
		}
        /// <summary>
        /// Pairs a scanner token with its text, because IToken alone does not expose the text.
        /// </summary>
        [DebuggerDisplay("{_stTokenText}")]
        private sealed class HumanReadableToken
        {
            private IToken _token;
            private string _stTokenText;

            internal HumanReadableToken(IToken token, string stTokenText)
            {
                _token = token;
                _stTokenText = stTokenText;
            }

            internal IToken Token
            {
                get
                {
                    return _token;
                }
            }

            internal string TokenText
            {
                get
                {
                    return _stTokenText;
                }
            }
        }
    }
}
