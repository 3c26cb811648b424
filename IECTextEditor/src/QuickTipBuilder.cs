/*
 * Turns the signature resolved from an object guid and access path into QuickTipData. The result
 * starts with a regular header line holding the POU keyword, an optional parent name, the name and
 * the return type, followed by optional library path and italic comment lines. After these comes
 * one four-cell parameter row per input, output or in-out variable. GetQuickTipData lists the
 * variables reached through the identifier infos in declaration order and adds a "[return]" row
 * for a documented return variable, while GetQuickTipDataFBInit uses the FB_Init signature and
 * keeps the variables that pass the inherited filters. All comment text has summary tags removed
 * and is flattened to single spaces before display.
 */
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;
using System;
using System.Drawing;
using System.Linq;

namespace PELTELOR.ElreVia.IECTextEditor
{
	/// <summary>
	/// Class to build QuickTip
	/// </summary>
	sealed internal class QuickTipBuilder : AbstractFB_InitSupportingBuilder
	{
		#region Singleton Implementation

		/// <summary>
		/// Stays null until Instance is first read, and then holds the one shared builder.
		/// </summary>
		private static QuickTipBuilder s_Instance;
		
		/// <summary>
		/// Private so that the only way to get a builder is through Instance.
		/// </summary>
		private QuickTipBuilder()
		{ }

		/// <summary>
		/// Gets the one and only Instance of the Singleton
		/// </summary>
		internal static QuickTipBuilder Instance
		{
			get
			{
				// The builder is created on the first read, and every later read returns that same
				// object.
				if (s_Instance == null)
					s_Instance = new QuickTipBuilder();

				return s_Instance;
			}
		}

		#endregion //Singleton Implementation

		/// <summary>
		/// Creates QuickTipData for Void FB_Init
		/// </summary>
        /// <param name="gdObject"></param>
        /// <param name="stAccessPath"></param>
        /// <returns>QuickTipData</returns>
		internal QuickTipData GetQuickTipDataFBInit(Guid gdObject, string stAccessPath)
        {
            ISignature sign = null;
            IPreCompileContext pcc = null;
            IIdentifierInfo[] iis = null;

            // DetermineSignature fills all three out values, and a null sign means nothing was
            // resolved.
            DetermineSignature(gdObject, stAccessPath, out sign, out pcc, out iis);
			
			if(sign != null)
			{
                // find FB_Init Method
                ISignature sigFB_Init = FindFB_InitMethod(sign);

                // If either the signature or its FB_Init method is missing, the method falls
                // through to return null, so callers must check for null.
                if (sigFB_Init != null)
                {
                    QuickTipData quickTipData = new QuickTipData();

                    this.AddSignature(sigFB_Init, pcc, quickTipData);
                    this.AddSignatureCommentIfExists(sigFB_Init, quickTipData);

                    // Variables are visited in the order of sign.All, and AddVariable drops any
                    // that is not an input, output or in-out variable.
                    foreach (IVariable var in sigFB_Init.All)
                    {
                        if (!IsDefaultFB_InitParameter(var) && !IsDefaultVarOutput(var, sigFB_Init))
                            AddVariable(var, quickTipData);
                    }

					return quickTipData;
				}
			}

			return null;
		}

        private void AddSignature(ISignature sign, IPreCompileContext pcc, QuickTipData quickTipData)
        {
            LStringBuilder func = new LStringBuilder();
			// Each listed POU type adds its keyword with a trailing space, and an unlisted type
			// adds no keyword, so the header begins directly with the name.
			switch (sign.POUType)
			{
				case Operator.TYPE:
					func.Append("TYPE ");
					break;
				case Operator.FUNCTION_BLOCK:
					func.Append("FUNCTION_BLOCK ");
					break;
				case Operator.PROGRAM:
					func.Append("PROGRAM ");
					break;
				case Operator.FUNCTION:
					func.Append("FUNCTION ");
					break;
				case Operator.VAR_GLOBAL:
					func.Append("VAR_GLOBAL ");
					break;
				case Operator.VAR_ACCESS:
					func.Append("VAR_ACCESS ");
					break;
				case Operator.VAR_CONFIG:
					func.Append("VAR_CONFIG ");
					break;
				case Operator.METHOD:
					func.Append("METHOD ");
					break;
				case Operator.ACTION:
					func.Append("ACTION ");
					break;
				case Operator.PROPERTY:
					func.Append("PROPERTY ");
					break;
			}

			// A child signature gets its parent's original name as a prefix, e.g. method Start
			// under block Motor yields "METHOD Motor.Start", and pcc must be non-null whenever
			// this branch runs.
			if (sign.ParentObjectGuid != Guid.Empty)
			{
                ISignature pou = pcc.GetSignature(sign.ParentObjectGuid); // Action, Method and Property has always ParentGuid
				if (pou != null)
					func.Append(pou.OrgName + ".");
			}

			func.Append(sign.OrgName);

			// if return type is available, then append return type with leading colon
			IType returnType = null;
			// looking for return variable
			foreach (IVariable var in sign.All)
			{
				// The first variable whose name matches the signature name, ignoring case, counts
				// as the return variable, e.g. FUNCTION Add with variable ADD of type INT gives
				// "FUNCTION Add: INT".
				if (string.Equals(var.Name, sign.Name, StringComparison.OrdinalIgnoreCase))
				{
					returnType = var.Type;
					break;
				}
			}

			if (returnType != null)
			{
				func.Append(": ");
				func.Append(returnType.ToString());
			}

            QuickTipHeaderLine headerLine = new QuickTipHeaderLine(func.ToString(), FontStyle.Regular);
            quickTipData.AddHeaderLine(headerLine);
        }

        private void AddSignatureCommentIfExists(ISignature sign, QuickTipData quickTipData)
        {
            // The DOCU comment takes precedence over the NORMAL one.
            if (sign.HasAttribute("''DOCU__COMMENT") || sign.HasAttribute("''NORMAL__COMMENT"))
            {
                string attrvalue;
                if (sign.HasAttribute("''DOCU__COMMENT"))
                {
                    attrvalue = sign.GetAttributeValue("''DOCU__COMMENT");
                }
                else
                {
                    attrvalue = sign.GetAttributeValue("''NORMAL__COMMENT");
                }

                if (string.IsNullOrEmpty(attrvalue))
                {
                    // An empty attribute value falls back to ISignature3.Comment when sign
                    // implements it, and otherwise stays null, so no line is added.
                    attrvalue = (sign as ISignature3)?.Comment;
                }

                if (!string.IsNullOrEmpty(attrvalue))
                {
                    // Control characters become spaces because NormalizeAndTrimMultiWhiteSpaces
                    // splits only on ' ' and would otherwise keep line breaks inside words.
                    attrvalue = attrvalue.Replace("<summary>", string.Empty).Replace("</summary>", string.Empty).Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
                    attrvalue = NormalizeAndTrimMultiWhiteSpaces(attrvalue);

                    QuickTipHeaderLine headerLine = new QuickTipHeaderLine(attrvalue, FontStyle.Italic);

                    quickTipData.AddHeaderLine(headerLine);
                }
            }
        }

        private void AddVariable(IVariable var, QuickTipData quickTipData)
        {
            bool isInput = var.GetFlag(VarFlag.Input);
            bool isOutput = var.GetFlag(VarFlag.Output);
            // In-out is tested first, so VAR_IN_OUT wins even when the input or output flag is
            // also set.
            bool isInOut = var.GetFlag(VarFlag.InOut);

            if (isInput || isOutput || isInOut)
            {
                QuickTipParameterLine paramLine = new QuickTipParameterLine();
                // The row is added before its cells are filled, and it always ends up with four
                // cells: the direction, the bold name, the type text and the italic comment.
                quickTipData.AddParameterLine(paramLine);
                string direction;
                if (isInOut)
                    direction = "VAR_IN_OUT";
                else if (isInput)
                    direction = "VAR_INPUT";
                else
                    direction = "VAR_OUTPUT";
                string comment = string.Empty;
                // A null comment still produces an empty italic cell, which keeps every row at
                // four cells.
                if(var.Comment != null)
                {
                    comment = var.Comment;
                    comment = comment.Replace("<summary>", string.Empty).Replace("</summary>", string.Empty).Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
                    comment = NormalizeAndTrimMultiWhiteSpaces(comment);
                }
                
                paramLine.AddParameterCell(new QuickTipParameterCell(direction, FontStyle.Regular));
                paramLine.AddParameterCell(new QuickTipParameterCell(var.OrgName, FontStyle.Bold));
                paramLine.AddParameterCell(new QuickTipParameterCell(var.Type != null ? var.Type.ToString() : string.Empty, FontStyle.Regular));
                paramLine.AddParameterCell(new QuickTipParameterCell(comment, FontStyle.Italic));
            }
        }

		/// <summary>
		/// Creates a <see cref="QuickTipData"/> from the given Object
		/// </summary>
		/// <param name="gdObject">the Object to build the quicktip from</param>
        /// <param name="accessPath">access path to complete variable (e.g. OwnFB.SeverFB.OutputResult </param>
		/// <returns>a <see cref="QuickTipData"/> instance with all mentioned information correctly partitioned</returns>
		internal QuickTipData GetQuickTipData(Guid gdObject, string accessPath)
		{
			ISignature sign = null;
            IPreCompileContext pcc = null;
            IIdentifierInfo[] iis = null;
            
            this.DetermineSignature(gdObject, accessPath, out sign, out pcc, out iis);

			if (sign != null)
			{
				QuickTipData quickTipData = new QuickTipData();

				this.AddSignature(sign, pcc, quickTipData);

                if(!string.IsNullOrEmpty(sign.LibraryPath))
                {
                    QuickTipHeaderLine headerLine = new QuickTipHeaderLine(sign.LibraryPath, FontStyle.Regular);
                    quickTipData.AddHeaderLine(headerLine);
                }

                this.AddSignatureCommentIfExists(sign, quickTipData);

                // Each identifier info's variable is sorted by its index in sign.All, so a
                // variable absent from All gets index -1 and comes first; null variables and
                // return variables are skipped.
                foreach (IVariable var in (from ii in iis select ii.Variable).OrderBy(x => Array.IndexOf(sign.All, x)))
                    if (var != null && !IsDefaultVarOutput(var, sign))
					this.AddVariable(var, quickTipData);

                // add return-comment - if exists
                foreach (IVariable var in sign.All)
                {
                    // The return variable gets a row only when its cleaned comment is not blank,
                    // with "[return]" in the direction cell and an empty name cell.
                    if (var != null && IsDefaultVarOutput(var, sign))// checking the variable name as well as the method name is needed, so that what we have is the default return
                    {
                        string stComment = string.Empty;
                        if (var.Comment != null)
                        {
                            stComment = var.Comment;
                            stComment = stComment.Replace("<summary>", string.Empty).Replace("</summary>", string.Empty).Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
                            stComment = NormalizeAndTrimMultiWhiteSpaces(stComment);
                        }

                        if (!string.IsNullOrWhiteSpace(stComment))
                        {
                            QuickTipParameterLine paramLine = new QuickTipParameterLine();
                            quickTipData.AddParameterLine(paramLine);
                            paramLine.AddParameterCell(new QuickTipParameterCell("[return]", FontStyle.Regular));
                            paramLine.AddParameterCell(new QuickTipParameterCell("", FontStyle.Bold));
                            paramLine.AddParameterCell(new QuickTipParameterCell(var.Type != null ? var.Type.ToString() : string.Empty, FontStyle.Regular));
                            paramLine.AddParameterCell(new QuickTipParameterCell(stComment, FontStyle.Italic));
                        }
                    }
                }

				return quickTipData;
			}

			return null;
		}

        #region private helper methods
        /// <summary>
        /// Normalize multi whitespaces to single whitespaces
        /// <sample>input: "This is a   comment.", output: "This is a comment."</sample>
        /// </summary>
        /// <param name="stInputComment"></param>
        /// <returns></returns>
        private string NormalizeAndTrimMultiWhiteSpaces (string stInputComment)
        {
            char[] separator = { ' ' };
            // Removing empty entries drops every run of spaces, so rejoining with single spaces
            // collapses them, e.g. "  a   b " becomes "a b".
            string[] arrWorldsOfInputComment = stInputComment.Split(separator, StringSplitOptions.RemoveEmptyEntries);

            string stCommentNormalized = "";
            foreach (string w in arrWorldsOfInputComment)
                stCommentNormalized += w + " ";

            // Trim removes the trailing space left by the loop, and input made only of spaces
            // yields "".
            stCommentNormalized = stCommentNormalized.Trim();
            return stCommentNormalized;
        }
        #endregion
    }
}
