// Stand-in for the IDE platform: the plain text document of an object. Each line has an id from the
// object's id generator; an edit keeps the ids of the lines it does not split or join.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.TextDocument
{
    public class TextDocument : ITextDocument
    {
        private readonly List<string> _lines = new List<string> { string.Empty };
        private readonly List<long> _ids = new List<long>();
        private readonly List<IArchivable> _tags = new List<IArchivable> { null };
        private IUniqueIdGenerator _idGen = new UniqueIdGenerator();

        public TextDocument()
        {
            _ids.Add(_idGen.GetNext());
        }

        public TextDocument(IUniqueIdGenerator idGen, string stText)
        {
            _idGen = idGen;
            _ids.Add(_idGen.GetNext());
            Text = stText;
        }

        /// <summary>A document of the given lines with the given ids.</summary>
        public TextDocument(long[] lineIds, string[] lines)
        {
            _lines.Clear();
            _tags.Clear();
            _lines.AddRange(lines.Length == 0 ? new[] { string.Empty } : lines);
            _ids.AddRange(lines.Length == 0 ? new[] { _idGen.GetNext() } : lineIds);
            _tags.AddRange(new IArchivable[_lines.Count]);
        }

        public event EventHandler Changed;

        private int _nCompoundDepth;
        private bool _bChangedInCompound;

        private void OnChanged()
        {
            if (_nCompoundDepth > 0)
                _bChangedInCompound = true;
            else
                Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Changes up to the matching EndCompoundAction are one change: Changed is told once, at the end.</summary>
        public void BeginCompoundAction() => _nCompoundDepth++;

        public void EndCompoundAction()
        {
            if (--_nCompoundDepth == 0 && _bChangedInCompound)
            {
                _bChangedInCompound = false;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SetUniqueIdGenerator(IUniqueIdGenerator idGen)
        {
            _idGen = idGen;
        }

        public int Length => _lines.Sum(l => l.Length) + _lines.Count - 1;

        public int LineCount => _lines.Count;

        public IObject OwnerObject { get; set; }

        public int FindLineByOffset(int nOffset)
        {
            if (nOffset < 0 || nOffset > Length)
                throw new ArgumentOutOfRangeException(nameof(nOffset));
            int nStart = 0;
            for (int i = 0; i < _lines.Count; i++)
            {
                if (nOffset <= nStart + _lines[i].Length)
                    return i;
                nStart += _lines[i].Length + 1;
            }
            return _lines.Count - 1;
        }

        public int GetLineStartOffset(int nLine)
        {
            int nStart = 0;
            for (int i = 0; i < nLine; i++)
                nStart += _lines[i].Length + 1;
            return nStart;
        }

        public int GetLineEndOffset(int nLine) => GetLineStartOffset(nLine) + _lines[nLine].Length;

        public int GetLineLength(int nLine) => _lines[nLine].Length;

        public string GetLineText(int nLine) => _lines[nLine];

        public string GetText(int nOffset, int nLength) => Text.Substring(nOffset, nLength);

        public void Insert(int nOffset, string stText)
        {
            int nLine = FindLineByOffset(nOffset);
            int nCol = nOffset - GetLineStartOffset(nLine);
            string stLine = _lines[nLine];
            string[] parts = Split(stLine.Substring(0, nCol) + stText + stLine.Substring(nCol));
            _lines[nLine] = parts[0];
            for (int i = 1; i < parts.Length; i++)
            {
                _lines.Insert(nLine + i, parts[i]);
                _ids.Insert(nLine + i, _idGen.GetNext());
                _tags.Insert(nLine + i, null);
            }
            OnChanged();
        }

        public void Remove(int nOffset, int nLength)
        {
            int nFirst = FindLineByOffset(nOffset);
            int nLast = FindLineByOffset(nOffset + nLength);
            int nStart = GetLineStartOffset(nFirst);
            string stJoined = string.Join("\n", _lines.Skip(nFirst).Take(nLast - nFirst + 1));
            _lines[nFirst] = stJoined.Remove(nOffset - nStart, nLength);
            int nCount = nLast - nFirst;
            _lines.RemoveRange(nFirst + 1, nCount);
            _ids.RemoveRange(nFirst + 1, nCount);
            _tags.RemoveRange(nFirst + 1, nCount);
            OnChanged();
        }

        public void AppendEmptyLine(long nLineId)
        {
            _lines.Add(string.Empty);
            _ids.Add(nLineId);
            _tags.Add(null);
        }

        public string Text
        {
            get { return string.Join("\n", _lines); }
            set
            {
                string[] parts = Split(value ?? string.Empty);
                _lines.Clear();
                _lines.AddRange(parts);
                while (_ids.Count < parts.Length)
                    _ids.Add(_idGen.GetNext());
                _ids.RemoveRange(parts.Length, _ids.Count - parts.Length);
                _tags.Clear();
                _tags.AddRange(new IArchivable[parts.Length]);
                OnChanged();
            }
        }

        private static string[] Split(string stText) => stText.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');

        public long GetLineId(int nLine) => _ids[nLine];

        public int FindLineById(long nLineId) => _ids.IndexOf(nLineId);

        public IArchivable GetLineTag(int nLine) => _tags[nLine];

        public void SetLineTag(int nLine, IArchivable tag) => _tags[nLine] = tag;

        /// <summary>The rest of the line from the position (line id and offset).</summary>
        public string GetPositionText(long nPosition)
        {
            long nLineId;
            short nOffset;
            PositionHelper.SplitPosition(nPosition, out nLineId, out nOffset);
            int nLine = FindLineById(nLineId);
            return nLine < 0 ? null : _lines[nLine].Substring(Math.Min(nOffset, _lines[nLine].Length));
        }

        public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
        {
            long nLineId;
            short nOffset;
            PositionHelper.SplitPosition(nPosition, out nLineId, out nOffset);
            int nLine = FindLineById(nLineId);
            if (nLine < 0)
                return null;
            string stLine = _lines[nLine];
            if (nLength != 0)
                return stLine.Substring(nOffset, nLength);
            if (!bWord)
            {
                nPosition = PositionHelper.CombinePosition(nLineId, 0);
                nLength = stLine.Length;
                return stLine;
            }
            int nStart = TextUtilities.FindWordStart(stLine, nOffset, null);
            int nEnd = TextUtilities.FindWordEnd(stLine, nOffset, null);
            nPosition = PositionHelper.CombinePosition(nLineId, (short)nStart);
            nLength = nEnd - nStart;
            return stLine.Substring(nStart, nLength);
        }
    }
}
