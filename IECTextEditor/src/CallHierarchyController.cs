/*
 * Prefixes identifiers on one editor line with the name of their global variable list when that
 * list carries the qualified_only attribute and the identifier is not already preceded by that
 * list's name and the FB separator operator. Qualify stores the control and line in fields that
 * the Determine methods read, then runs them in order: filter the auto-declarations to
 * qualified_only lists, count identifiers on the line, choose one token offset per declared name,
 * and drop tokens that are already qualified. The remaining insertions are applied from the
 * rightmost offset leftward inside one compound buffer action. DetermineAffectedLines separately
 * widens an edited line to the run of neighbouring lines that resolve to the same language-model
 * expression.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.IECTextEditor
{
	internal sealed class AutoDeclareGvlQualifierHelper
	{
		public AutoDeclareGvlQualifierHelper()
		{
		}

		[DebuggerDisplay("SimpleTokenDescription: Id = {Id}, TokenText = {TokenText}")]
		private class SimpleTokenDescription
		{
			private int _iId;
			private string _stTokenText;

			internal SimpleTokenDescription(int iId, string stTokenText)
			{
				_iId = iId;
				_stTokenText = stTokenText;
			}

			internal int Id => _iId;

			internal string TokenText => _stTokenText;
		}

		[DebuggerDisplay("SimpleQualifyingDescription: Offset = {Offset}, GvlName = {GvlName}")]
		private class SimpleQualifyingDescription
		{
			private int _iOffset;
			private string _stGvlName;

			internal SimpleQualifyingDescription(int iOffset, string stGvlName)
			{
				_iOffset = iOffset;
				_stGvlName = stGvlName;
			}

			internal int Offset => _iOffset;

			internal string GvlName => _stGvlName;
		}

		/// <summary>
		/// Orders by descending Offset, so offsets 12 and 4 sort as 12, 4; Qualify relies on this
		/// so that inserting text at 12 leaves offset 4 pointing at the same character.
		/// </summary>
		private class SimpleQualifyingDescriptionComparer: IComparer<SimpleQualifyingDescription> {
			public int Compare(SimpleQualifyingDescription x, SimpleQualifyingDescription y)
			{
				if (x.Offset > y.Offset)
				{
					return -1;
				}
				if (x.Offset < y.Offset)
				{
					return 1;
				}
				return 0;
			}
		}

		/// <summary>
		/// Set by Qualify before any Determine method runs; those methods read the line through
		/// these fields, so they must not be called before Qualify.
		/// </summary>
		private Controls.Controls.SynEdControl _synEdControl;
		private int _iLine;

		/// <summary>
		/// Keeps only global-scope declarations whose target list's declaration text parses to a
		/// signature with the qualified_only attribute, and fills htIdentifierGvl with declaration
		/// name to list name, matched case-insensitively; a later declaration with the same name
		/// overwrites the earlier entry. Lists that cannot be read, have empty text or fail to
		/// parse are skipped. Every element must implement IAutoDeclare6, since the foreach casts
		/// each one to it.
		/// </summary>
		private AutoDeclare.IAutoDeclare[] DetermineQualifiedOnlyGvlAutoDeclares(AutoDeclare.IAutoDeclare[] adDecls, out Dictionary<string, string> htIdentifierGvl)
		{
			List<AutoDeclare.IAutoDeclare> listDecls = new List<AutoDeclare.IAutoDeclare>();
			htIdentifierGvl = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
			foreach (AutoDeclare.IAutoDeclare6 adDecl in adDecls)
			{
				if (VarDeclarationScope.GlobalVariables != ((AutoDeclare.IAutoDeclare2) adDecl).Scope)
				{
					continue;
				}
				Core.Objects.IMetaObject gvl = APEnvironment.ObjectMgr.GetObjectToRead(((AutoDeclare.IAutoDeclare) adDecl).InvokedBy.ProjectHandle, ((AutoDeclare.IAutoDeclare2) adDecl).SelectedObject.ObjectGuid);
				string stGvlDeclaration = (((gvl?.Object) as GVLObject.IGVLObject)?.Interface as ITextVarDeclObject)?.TextDocument?.Text;
				if (String.IsNullOrEmpty(stGvlDeclaration))
				{
					continue;
				}
				// The declaration text is scanned and parsed as a global variable list only to
				// read its attributes.
				IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(stGvlDeclaration, false, false, true, false);
				ISignature sigGvl = (APEnvironment.LanguageModelMgr.CreateParser(scanner) as IParser3).ParseGlobalVarlist(gvl.Name);
				if (null == sigGvl)
				{
					continue;
				}
				if (sigGvl.HasAttribute("qualified_only"))
				{
					listDecls.Add((AutoDeclare.IAutoDeclare) adDecl);
					htIdentifierGvl[((AutoDeclare.IAutoDeclare) adDecl).Name] = gvl.Name;
				}
			}
			return listDecls.ToArray();
		}

		/// <summary>
		/// Counts identifier tokens on the current line by text, case-insensitively; for the line a
		/// := a + b the result is a→2 and b→1. DetermineIdentifierOffsets uses the map only to skip
		/// names that do not appear on the line.
		/// </summary>
		private Dictionary<string, int> DetermineIdentifierOccurrences()
		{
			Dictionary<string, int> htOccurrences = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
			int iOffsetStart = _synEdControl.Buffer.GetLineStartOffset(_iLine);
			for (Token token = _synEdControl.GetToken(_iLine, 0); null != token; token = token.Next)
			{
				string stTokenText = _synEdControl.Buffer.GetText(iOffsetStart + token.Offset, token.Length);
				if (AbstractTokenMarker.IDENTIFIER == token.Id)
				{
					int iOccurrences = 0;
					if (htOccurrences.TryGetValue(stTokenText, out iOccurrences))
					{
						iOccurrences++;
						htOccurrences[stTokenText] = iOccurrences;
					}
					else
					{
						htOccurrences[stTokenText] = 1;
					}
				}
			}
			return htOccurrences;
		}

		/// <summary>
		/// Picks, for each global-scope declaration present on the line, the identifier token whose
		/// column is nearest to the declaration's PositionOffset, or to 0 when it has no Position.
		/// With tokens at 3 and 20 and a PositionOffset of 18, 20 wins because |20-18| = 2 is less
		/// than |3-18| = 15; on a tie the earlier token stays because the comparison is strict.
		/// </summary>
		private Dictionary<string, int> DetermineIdentifierOffsets(AutoDeclare.IAutoDeclare[] adDecls, Dictionary<string, int> htIdentifierOccurrences)
		{
			Dictionary<string, int> htIdentifierOffsets = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
			foreach (AutoDeclare.IAutoDeclare6 adDecl in adDecls)
			{
				if (VarDeclarationScope.GlobalVariables != ((AutoDeclare.IAutoDeclare2) adDecl).Scope)
				{
					continue;
				}
				int iOccurrences = 0;
				if (false == htIdentifierOccurrences.TryGetValue(((AutoDeclare.IAutoDeclare) adDecl).Name, out iOccurrences))
				{
					continue;
				}
				int iOffsetStart = _synEdControl.Buffer.GetLineStartOffset(_iLine);
				for (Token token = _synEdControl.GetToken(_iLine, 0); null != token; token = token.Next)
				{
					string stTokenText = _synEdControl.Buffer.GetText(iOffsetStart + token.Offset, token.Length);
					if (AbstractTokenMarker.IDENTIFIER != token.Id)
					{
						continue;
					}
					// Unlike the dictionary lookups, this name comparison is case-sensitive.
					if (((AutoDeclare.IAutoDeclare) adDecl).Name != stTokenText)
					{
						continue;
					}
					int iTokenOffset = 0;
					if (htIdentifierOffsets.TryGetValue(stTokenText, out iTokenOffset))
					{
						int iPositionOffset = 0;
						if (null != adDecl.Position)
						{
							iPositionOffset = adDecl.Position.PositionOffset;
						}
						if (Math.Abs(token.Offset - iPositionOffset) < Math.Abs(iTokenOffset - iPositionOffset))
						{
							htIdentifierOffsets[stTokenText] = token.Offset;
						}
					}
					else
					{
						htIdentifierOffsets[stTokenText] = token.Offset;
					}
				}
			}
			return htIdentifierOffsets;
		}

		/// <summary>
		/// Walks the line's tokens once while keeping a history of them, and emits an insertion for
		/// each identifier sitting at its chosen offset, unless the two preceding tokens are the
		/// list name and the FB separator operator. The result is sorted rightmost first.
		/// </summary>
		private SimpleQualifyingDescription[] DetermineQualifyingActions(Dictionary<string, int> htIdentifierOffsets, Dictionary<string, string> htIdentifierGvl)
		{
			List<SimpleQualifyingDescription> listQDs = new List<SimpleQualifyingDescription>();

			int iOffsetStart = _synEdControl.Buffer.GetLineStartOffset(_iLine);
			Token token = _synEdControl.GetToken(_iLine, 0);
			List<SimpleTokenDescription> listTds = new List<SimpleTokenDescription>();
			// The scanner is created over empty text only to look up the spelling of the FB
			// separator.
			IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(String.Empty, false, false, false, false);
			while (null != token)
			{
				string stTokenText = _synEdControl.Buffer.GetText(iOffsetStart + token.Offset, token.Length);
				listTds.Add(new SimpleTokenDescription(token.Id, stTokenText));
				if (AbstractTokenMarker.IDENTIFIER == token.Id)
				{
					int iOffset = 0;
					if ((true == htIdentifierOffsets.TryGetValue(stTokenText, out iOffset)) && token.Offset == iOffset)
					{
						string stGvlName = null;
						if (true == htIdentifierGvl.TryGetValue(stTokenText, out stGvlName))
						{
							bool bIsFb = false;
							// Three entries are needed: the list name, the separator, and the
							// current identifier, which is already the last entry.
							if (2 < listTds.Count)
							{
								SimpleTokenDescription tdOperator = listTds[listTds.Count - 2];
								SimpleTokenDescription tdGvl = listTds[listTds.Count - 3];
								if (AbstractTokenMarker.OPERATOR == tdOperator.Id)
								{
									if (scanner.GetOperatorText(Operator.FB_SEPARATOR) == tdOperator.TokenText)
									{
										// The list name must match exactly here, case included.
										bIsFb = (AbstractTokenMarker.IDENTIFIER == tdGvl.Id) && (stGvlName == tdGvl.TokenText);
									}
								}
							}
							if (false == bIsFb)
							{
								listQDs.Add(new SimpleQualifyingDescription(iOffset, stGvlName));
							}
						}
					}
				}
				token = token.Next;
			}

			listQDs.Sort(new SimpleQualifyingDescriptionComparer());
			return listQDs.ToArray();
		}

		/// <summary>
		/// The fields must be assigned first because every Determine method reads them. Nothing is
		/// changed when no declaration targets a qualified_only list or no unqualified occurrence
		/// remains.
		/// </summary>
		internal void Qualify(AutoDeclare.IAutoDeclare[] adDecls, Controls.Controls.SynEdControl synEdControl, int iLine)
		{
			_synEdControl = synEdControl;
			_iLine = iLine;

			SimpleQualifyingDescription[] qualifyingDescription = null;
			Dictionary<string, string> htIdentifierGvl = null;
			var decls = DetermineQualifiedOnlyGvlAutoDeclares(adDecls, out htIdentifierGvl);
			if (decls.Length > 0)
			{
				Dictionary<string, int> htIdentifierOccurrences = DetermineIdentifierOccurrences();
				Dictionary<string, int> htIdentifierOffsets = DetermineIdentifierOffsets(decls, htIdentifierOccurrences);
				qualifyingDescription = DetermineQualifyingActions(htIdentifierOffsets, htIdentifierGvl);
				if (qualifyingDescription.Length > 0)
				{
					try
					{
						int iLineOffest = synEdControl.Buffer.GetLineStartOffset(iLine);
						// The inserts are grouped as one compound action; EndCompoundAction runs
						// in finally so the group is closed even when an insert throws.
						synEdControl.Buffer.BeginCompoundAction();
						foreach (SimpleQualifyingDescription description in qualifyingDescription)
						{
							// Offsets are relative to the line start, and the descending order
							// keeps each remaining offset unaffected by earlier inserts. For x :=
							// y with y at offset 5 in list G, the line becomes x := G.y.
							synEdControl.Buffer.Insert(iLineOffest + description.Offset, description.GvlName + ".");
						}
					}
					finally
					{
						synEdControl.Buffer.EndCompoundAction();
					}
				}
			}
		}

		/// <summary>
		/// Combines the line id with the width of the leading whitespace, so the position points at
		/// the first non-blank column; for a line starting with four spaces the column is 4.
		/// </summary>
		private long DetermineSourcePositionOfLine(TextDocument.ITextDocument textDocument, int iLine)
		{
			long iId = textDocument.GetLineId(iLine);
			int iLength = textDocument.GetLineLength(iLine);
			string stLine = textDocument.GetLineText(iLine);
			int iIndex = TextUtilities.GetLeadingWhitespace(stLine);
			int iRemove = TextUtilities.GetTrailingWhitespace(stLine);
			return PositionHelper.CombinePosition(iId, (short) iIndex);
		}

		internal void DetermineAffectedLines(int iProjectHandle, Guid gdObject, TextDocument.ITextDocument textDocument, int iEditedLine, out int iFirstLine, out int iLastLine)
		{
			iFirstLine = iEditedLine;
			iLastLine = iEditedLine;

			long iPosition = DetermineSourcePositionOfLine(textDocument, iEditedLine);
			IPreCompileContext iPreCompileContext = null;
			IExprement expEditedLine = APEnvironment.LanguageModelMgr.FindExpressionAtSourcePosition(new MySourcePosition(iProjectHandle, gdObject, iPosition, 0), WhatToFind.Token | WhatToFind.Object, out iPreCompileContext);
			if (null == expEditedLine)
			{
				return;
			}

			while (true == (0 < iFirstLine))
			{
				iFirstLine--;
				iPosition = DetermineSourcePositionOfLine(textDocument, iFirstLine);
				IExprement exp = APEnvironment.LanguageModelMgr.FindExpressionAtSourcePosition(new MySourcePosition(iProjectHandle, gdObject, iPosition, 0), WhatToFind.Token | WhatToFind.Object, out iPreCompileContext);
				if (false == expEditedLine.Equals(exp))
				{
					iFirstLine++;
					break;
				}
			}

			// Stops at the last line of the document, or where a line beyond the statement yields
			// a different or null expression.
			while (true == (iLastLine < textDocument.LineCount - 1))
			{
				iLastLine++;
				iPosition = DetermineSourcePositionOfLine(textDocument, iLastLine);
				IExprement exp = APEnvironment.LanguageModelMgr.FindExpressionAtSourcePosition(new MySourcePosition(iProjectHandle, gdObject, iPosition, 0), WhatToFind.Token | WhatToFind.Object, out iPreCompileContext);
				if (false == expEditedLine.Equals(exp))
				{
					iLastLine--;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Holds a combined line-id and column value; Position and PositionOffset split it through
	/// PositionHelper, returning the line id and the column that CombinePosition packed.
	/// </summary>
	internal class MySourcePosition : ISourcePosition
	{
		private int _nProjectHandle;
		private Guid _objectGuid;
		private long _nPosition;
		private short _nLength;

		public MySourcePosition(int nProjectHandle, Guid objectGuid, long nPosition, short nLength)
		{
			_nProjectHandle = nProjectHandle;
			_objectGuid = objectGuid;
			_nPosition = nPosition;
			_nLength = nLength;
		}

		public short Length => _nLength;

		public long Position
		{
			get
			{
				Int64 nLine;
				Int16 nOffset;
				PositionHelper.SplitPosition(_nPosition, out nLine, out nOffset);
				return nLine;
			}
		}

		public Guid ObjectGuid => _objectGuid;

		public short PositionOffset
		{
			get
			{
				Int64 nLine;
				Int16 nOffset;
				PositionHelper.SplitPosition(_nPosition, out nLine, out nOffset);
				return nOffset;
			}
		}

		/// <summary>
		/// Returns the packed value as given to the constructor, without splitting it.
		/// </summary>
		public long PositionCombination => _nPosition;

		public int ProjectHandle => _nProjectHandle;
	}
}
