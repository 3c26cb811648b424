/*
 * Lets the rename refactoring reach the calls listed in a task object by presenting them as a text
 * document. Supports accepts only rename-signature or rename-variable operations on a TaskObject
 * with no embedded objects. Perform then wraps the task's POU list in a RefactoringTextProvider
 * and gives it to the shared refactoring helper as both the text source and the edit target. The
 * provider treats each list entry as one line whose text is the entry's Name. It packs line index
 * and column into one integer offset, and its edits write straight back into the entries' names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TaskConfig;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.TextDocument;
using IRefactoringService = PELTELOR.ElreVia.Refactoring.IRefactoringService;



namespace PELTELOR.ElreVia.TaskObject
{
    [TypeGuid("{E37F7732-9EF0-4BBB-ADC7-81505CB95ED9}")]
    public class SymbolConfigRefactoringSupport : ISupportExternalRefactoring
    {
        /// <summary>
        /// The service is resolved from the component manager by its interface's full name on first
        /// use of s_Helper, not when the class loads; Lazy's default mode builds it only once even
        /// under concurrent first access.
        /// </summary>
        private static readonly Lazy<IRefactoringService> s_Service =
           new Lazy<IRefactoringService>(() => (IRefactoringService)ComponentManager.Singleton.
               InstanceFactory.GetSystemInstance(typeof(IRefactoringService).FullName));

        private static IRefactoringHelper s_Helper
        {
            get { return s_Service.Value.Helper; }
        }


        #region ISupportExternalRefactoring Members

        /// <summary>
        /// Type checks use exact equality, so a subclass of TaskObject is refused. A non-empty
        /// embeddedObjectTypes array also makes the answer false.
        /// </summary>
        public bool Supports(Type operation, Type objectType, Type[] embeddedObjectTypes)
        {
            if (objectType == typeof(TaskObject))
            {
                if ((embeddedObjectTypes==null || embeddedObjectTypes.Length==0)
                    && (typeof (IRefactoringRenameSignatureOperation).IsAssignableFrom(operation) ||
                        typeof (IRefactoringRenameVariableOperation).IsAssignableFrom(operation)))
                {
                    return true;
                }
            }
            return false;
        }

        public bool Perform(
            RefactoringExecutionPerformerEventArgs refactoringEvent,
            PELTELOR.ElreVia.Core.Objects.IMetaObject mo,
            PELTELOR.ElreVia.Refactoring.ICrossRefCollection crossReferences)
        {
            bool bChanged = false;
            // The cast assumes Supports was consulted first; any other object type throws
            // InvalidCastException here.
            TaskObject to = (TaskObject)mo.Object;
            IPouObjectList pouList = to.POUs;
            RefactoringTextProvider rtp = new RefactoringTextProvider(to);
            // The same provider is passed twice, so reads and writes of the rename go through one
            // view of the POU names.
            bChanged |= s_Helper.PerformRenameInText(crossReferences, rtp, rtp);

            return bChanged;
        }

        #endregion

        /// <summary>
        /// Offsets are encoded as line index in the upper 16 bits and column in the lower 16 bits,
        /// with columns carrying a two-character lead before the name text.
        /// </summary>
        [TypeGuid("{e08389a6-92c4-4108-af76-28a7a91cd6fa}")]
        [StorageVersion("3.5.5.0")]
        private class RefactoringTextProvider : GenericObject2, ITextDocument
        {
            private readonly TaskObject _taskObject;
            private readonly IPouObjectList _taskList;
            /// <summary>
            /// Maps a POU Id to its entry, so GetContentString can resolve positions by Id rather
            /// than by list index.
            /// </summary>
            private readonly Dictionary<long, IPouObject> _byId;
            /// <summary>
            /// Maps a POU Id to its index in the list, which is the line number used by the offset
            /// methods.
            /// </summary>
            private readonly Dictionary<long, int> _lineNumbers;
            
            /// <summary>
            /// Leaves every field null, so members that read the task list only work on instances
            /// made with the other constructor.
            /// </summary>
            public RefactoringTextProvider()
            {
            }

            public RefactoringTextProvider(TaskObject taskObject)
            {
                _taskObject = taskObject;
                _taskList = _taskObject.POUs;
                _byId = new Dictionary<long, IPouObject>(_taskList.Count);
                _lineNumbers = new Dictionary<long, int>(_taskList.Count);

                // The line index must fit in the 16 bits above the column, so 65535 entries is the
                // largest list accepted.
                if (_taskList.Count > (1 << 16) - 1)
                {
                    throw new InvalidOperationException("To much task calls: " + _taskList.Count);
                }

                for (int i = 0; i < _taskList.Count; i++)
                {
                    IPouObject po = _taskList[i];
                    // If two entries share an Id, the later one overwrites the earlier in both
                    // dictionaries.
                    _byId[po.Id] = po;
                    _lineNumbers[po.Id] = i;
                    // The name plus the two-character lead must fit in 16 bits of column, so 65533
                    // characters is the limit.
                    if (po.Name.Length > (1 << 16) - 3)
                    {
                        throw new InvalidOperationException("Task call expression to long: " + po.Name);
                    }
                }
            }

            public void SetUniqueIdGenerator(IUniqueIdGenerator idGen)
            {
            }

            public int Length
            {
                get { throw new NotImplementedException(); }
            }

            public int LineCount
            {
                get { return _taskList.Count; }
            }

            public int FindLineByOffset(int nOffset)
            {
                return ((1 << 16) - 1) & (nOffset >> 16);
            }

            public int GetLineStartOffset(int nLine)
            {
                return nLine << 16;
            }

            public int GetLineEndOffset(int nLine)
            {
                return ((ITextDocument)this).GetLineStartOffset(nLine) + ((ITextDocument)this).GetLineLength(nLine);
            }

            public int GetLineLength(int nLine)
            {
                return _taskList[nLine].Name.Length;
            }

            public string GetLineText(int nLine)
            {
                return _taskList[nLine].Name;
            }

            public string GetText(int nOffset, int nLength)
            {
                int l = ((ITextDocument)this).FindLineByOffset(nOffset);
                int lo = ((ITextDocument)this).GetLineStartOffset(l);
                int o = nOffset - lo - 2;
                return ((ITextDocument) this).GetLineText(l).Substring(o, nLength);
            }

            public void Insert(int nOffset, string stText)
            {
                int l = ((ITextDocument)this).FindLineByOffset(nOffset);
                int lo = ((ITextDocument)this).GetLineStartOffset(l);
                int o = nOffset - lo - 2;
                IPouObject pou = _taskList[l];
                string name = pou.Name;
                string newName = name.Insert(o, stText);
                // The edit lands directly in the POU's Name, and each line owns its own 65536-wide
                // block, so other lines' offsets stay the same.
                pou.Name = newName;
            }

            public void AppendEmptyLine(long nLineId)
            {
                throw new NotImplementedException();
            }

            public void Remove(int nOffset, int nLength)
            {
                int l = ((ITextDocument)this).FindLineByOffset(nOffset);
                int lo = ((ITextDocument)this).GetLineStartOffset(l);
                int o = nOffset - lo - 2;
                IPouObject pou = _taskList[l];
                string name = pou.Name;
                string newName = name.Remove(o, nLength);
                pou.Name = newName;
            }

            public string Text
            {
                get
                {
                    throw new NotImplementedException();
                }
                set
                {
                    throw new NotImplementedException();
                }
            }

            public long GetLineId(int nLine)
            {
                return _taskList[nLine].Id;
            }

            public int FindLineById(long nLineId)
            {
                // An Id missing from the task list throws KeyNotFoundException.
                return _lineNumbers[nLineId];
            }

            public IArchivable GetLineTag(int nLine)
            {
                throw new NotImplementedException();
            }

            public void SetLineTag(int nLine, IArchivable tag)
            {
                throw new NotImplementedException();
            }

            public IObject OwnerObject
            {
                get { return _taskObject; }
                set { throw new NotImplementedException(); }
            }


            public string GetPositionText(long nPosition)
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// Positions here are combined line-Id/offset values from PositionHelper, not the
            /// packed line-index offsets used above.
            /// </summary>
            public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
            {
                // Extract lin number and offset
                try
                {
                    long lineId;
                    Int16 nOffset;
                    PositionHelper.SplitPosition(nPosition,
                        out lineId, out nOffset);

                    // Drops the same two-character lead, giving a string index into the name.
                    nOffset -= 2;

                    // Lookup is by Id, so a position still resolves after entries are reordered,
                    // as long as the Id is present.
                    string stLine = _byId[lineId].Name;
                    if (nLength == 0)
                    {
                        if (bWord)
                        {
                            // Get word

                            // Start position is beginning of word
                            int nWordStart = TextUtilities.FindWordStart(stLine, nOffset, null);

                            // End position is last character of word
                            int nWordEnd = TextUtilities.FindWordEnd(stLine, nOffset + 1, null);

                            // The returned position points at the word start, with the same
                            // 2-character lead that incoming positions carry.
                            nPosition = PositionHelper.CombinePosition(lineId, (Int16)(nWordStart + 2));
                            // With zero length and bWord set, the word is found around the offset,
                            // and both ref arguments are rewritten to its start and extent.
                            nLength = nWordEnd - nWordStart;
                            return stLine.Substring(nWordStart, nLength);
                        }
                        else
                        {
                            // Get the whole line
                            nPosition = PositionHelper.CombinePosition(lineId, 0);
                            // The whole-line case returns offset 0 without the two-character lead
                            // and the full name length.
                            nLength = stLine.Length;
                            return stLine;
                        }
                    }
                    else
                    {
                        // A non-zero length returns that slice unchanged, without updating the ref
                        // arguments.
                        return stLine.Substring(nOffset, nLength);
                    }
                }
                catch
                {
                    // Any failure, such as an unknown Id or an out-of-range slice, is reported as
                    // null instead of an exception.
                    return null;
                }
            }
        }
    }
}
