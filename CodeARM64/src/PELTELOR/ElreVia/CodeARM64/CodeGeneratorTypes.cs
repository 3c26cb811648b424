using System.Collections.Generic;
using System.IO;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CodeARM64
{
	/// <summary>
	/// The condition field of A64 conditional instructions. None stands for "always" (AL).
	/// </summary>
	public enum Condition : uint
	{
		EQ = 0, NE = 1, CS = 2, CC = 3, MI = 4, PL = 5, VS = 6, VC = 7,
		HI = 8, LS = 9, GE = 10, LT = 11, GT = 12, LE = 13, None = 14
	}

	/// <summary>
	/// The move-wide immediates: MOVZ, MOVN and MOVK.
	/// </summary>
	public enum MOV { Zero, Negate, Keep }

	/// <summary>
	/// Stored as a single byte per message entry.
	/// </summary>
	internal enum StringEntryType : byte
	{
		Unknown = 0,
		Comment = 1,
		Error = 2
	}

	/// <summary>
	/// The options of the ARM64 back end.
	/// </summary>
	public class Options : IRiscOptions
	{
		public bool MotorolaByteOrder { get; set; }
	}

	/// <summary>
	/// The area and base address that the global data pointer (GP) holds in the code generated
	/// so far; area -1 means that GP is not loaded.
	/// </summary>
	public class GlobalDataInfo
	{
		public int CurrentLoadedArea { get; private set; } = -1;

		public int CurrentLoadedAddress { get; private set; }

		public void Invalidate()
		{
			CurrentLoadedArea = -1;
			CurrentLoadedAddress = 0;
		}

		public void SetCurrent(int nAddress, int iArea)
		{
			CurrentLoadedAddress = nAddress;
			CurrentLoadedArea = iArea;
		}

		public bool IsAreaValid(int iArea)
		{
			return iArea >= 0 && iArea == CurrentLoadedArea;
		}
	}

	/// <summary>
	/// A comment or an error in the code stream: no code, only text in the disassembly.
	/// </summary>
	internal class StringEntry : IRiscCompiledCodeEntry
	{
		private readonly StringEntryType _type;
		private readonly string _st;

		public StringEntry(StringEntryType type, string st)
		{
			_type = type;
			_st = st;
		}

		public bool IsInstruction() { return false; }

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd) { }

		public uint CodeSize { get { return 0; } }

		public string ErrorMessage { get { return _type == StringEntryType.Error ? _st : null; } }

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			sb.Append(_st);
			return true;
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset) { }

		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc) { }

		public IBreakpoint Breakpoint { get { return null; } set { } }

		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd) { return false; }
	}

	/// <summary>
	/// The bytes of a string constant inline in the code, padded to whole words.
	/// </summary>
	public class StringConstantEntry : IRiscCompiledCodeEntry
	{
		private readonly string _st;
		private readonly byte[] _bytes;

		public StringConstantEntry(string st, byte[] bytes)
		{
			_st = st;
			_bytes = bytes;
		}

		public bool IsInstruction() { return false; }

		public uint CodeSize { get { return BitHelper.Align((uint)_bytes.Length, 4); } }

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{
			bw.Write(_bytes);
			for (uint ui = (uint)_bytes.Length; ui < CodeSize; ui++)
				bw.Write((byte)0);
		}

		public string ErrorMessage { get { return null; } }

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			sb.AppendFormat("{0:X8}    \t.string '{1}' ({2} bytes)", uiStartAddress, _st, CodeSize);
			return true;
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset) { }

		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc) { }

		public IBreakpoint Breakpoint { get { return null; } set { } }

		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd) { return false; }
	}

	/// <summary>
	/// One constant of the constant table: 4 or 8 bytes; an address constant also names its
	/// relocation area.
	/// </summary>
	public class ConstantTableEntry
	{
		public ConstantTableEntry(ulong ulValue, int nSize, int iArea)
		{
			Value = ulValue;
			Size = nSize;
			Area = iArea;
		}

		public ulong Value { get; }

		public int Size { get; }

		/// <summary>Relocation area of an address constant, or -1.</summary>
		public int Area { get; }
	}

	/// <summary>
	/// The literal pool appended after the code of a POU; PC-relative loads read from it. Each
	/// constant lies at an offset aligned to its size; equal constants are stored once.
	/// </summary>
	public class ConstantTable : IRiscCompiledCodeEntry
	{
		private readonly List<ConstantTableEntry> _entries = new List<ConstantTableEntry>();
		private readonly Dictionary<ConstantTableEntry, int> _offsets = new Dictionary<ConstantTableEntry, int>();
		private int _nSize;

		public int Count { get { return _entries.Count; } }

		public ConstantTableEntry Add(float f)
		{
			Int64Union union = Int64Union.Empty();
			union.m_float = f;
			return Add(union.m_uint0, 4, -1);
		}

		public ConstantTableEntry Add(double d)
		{
			Int64Union union = Int64Union.Empty();
			union.m_double = d;
			return Add(union.m_ulong, 8, -1);
		}

		public ConstantTableEntry Add(ulong ul)
		{
			return Add(ul, 8, -1);
		}

		public ConstantTableEntry AddAddress(ulong ulAddress, int iArea)
		{
			return Add(ulAddress, 8, iArea);
		}

		private ConstantTableEntry Add(ulong ul, int nSize, int iArea)
		{
			foreach (ConstantTableEntry e in _entries)
			{
				if (e.Value == ul && e.Size == nSize && e.Area == iArea)
					return e;
			}
			ConstantTableEntry cte = new ConstantTableEntry(ul, nSize, iArea);
			_nSize = (int)BitHelper.Align((uint)_nSize, (uint)nSize);
			_offsets[cte] = _nSize;
			_nSize += nSize;
			_entries.Add(cte);
			return cte;
		}

		/// <summary>Offset of the constant from the start of the table.</summary>
		public int GetOffset(ConstantTableEntry cte)
		{
			return _offsets[cte];
		}

		public bool IsInstruction() { return false; }

		public uint CodeSize { get { return BitHelper.Align((uint)_nSize, 8); } }

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{
			int nPos = 0;
			foreach (ConstantTableEntry cte in _entries)
			{
				for (; nPos < _offsets[cte]; nPos++)
					bw.Write((byte)0);
				if (cte.Size == 4)
					bw.Write((uint)cte.Value);
				else
					bw.Write(cte.Value);
				nPos += cte.Size;
			}
			for (; nPos < CodeSize; nPos++)
				bw.Write((byte)0);
		}

		public string ErrorMessage { get { return null; } }

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			sb.Append(";constant table");
			foreach (ConstantTableEntry cte in _entries)
			{
				sb.Append("\r\n");
				sb.AppendFormat(cte.Size == 4 ? "{0:X8}    \t.word  0x{1:X8}" : "{0:X8}    \t.dword 0x{1:X16}", uiStartAddress + (uint)_offsets[cte], cte.Value);
				if (cte.Area >= 0)
					sb.AppendFormat(" (area {0})", cte.Area);
			}
			return true;
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset)
		{
			foreach (ConstantTableEntry cte in _entries)
			{
				if (cte.Area >= 0)
					rl.AddRelocation(cte.Area, nCurrentOffset + _offsets[cte]);
			}
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc) { }

		public IBreakpoint Breakpoint { get { return null; } set { } }

		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd) { return false; }
	}

	/// <summary>
	/// The jump table of a CASE statement: one 32-bit word per value from Start to End, each the
	/// distance from the start of the table to the label of that value.
	/// </summary>
	public class JumpTable : IRiscJumpTable, IRiscCompiledCodeEntry
	{
		private readonly string[] _labels;
		private readonly int[] _distances;

		public JumpTable(TypeClass tc, long lStart, long lEnd)
		{
			TypeClass = tc;
			Start = lStart;
			_labels = new string[lEnd - lStart + 1];
			_distances = new int[_labels.Length];
		}

		public TypeClass TypeClass { get; }

		public long Start { get; }

		public long Length { get { return _labels.Length; } }

		public void SetLabel(long lValue, string stLabel)
		{
			_labels[lValue - Start] = stLabel;
		}

		/// <summary>Registers the table's use of each label, so that the code resolves their distances.</summary>
		public void UseLabels(IRiscCompiledCode code)
		{
			foreach (string stLabel in _labels)
			{
				if (stLabel != null)
					code.UseLabel(stLabel);
			}
		}

		public bool IsInstruction() { return false; }

		public uint CodeSize { get { return (uint)(4 * _labels.Length); } }

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{
			foreach (int n in _distances)
				bw.Write(n);
		}

		public string ErrorMessage { get { return null; } }

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			for (int i = 0; i < _distances.Length; i++)
			{
				if (i > 0)
					sb.Append("\r\n");
				sb.AppendFormat("{0:X8}    \t.word  0x{1:X8}\t; {2} -> {3}", uiStartAddress + 4 * i, _distances[i], Start + i, _labels[i]);
			}
			return true;
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset) { }

		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc) { }

		public IBreakpoint Breakpoint { get { return null; } set { } }

		/// <summary>
		/// nDistance counts from the word after the table's start, as for a branch; each entry
		/// holds the distance from the table's start.
		/// </summary>
		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd)
		{
			for (int i = 0; i < _labels.Length; i++)
			{
				if (_labels[i] == stLabel)
					_distances[i] = nDistance + 4;
			}
			return true;
		}
	}
}
