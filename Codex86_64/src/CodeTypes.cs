using System.Collections.Generic;
using System.IO;
using System.Text;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.TargetSettings;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Codex86_64
{
	/// <summary>
	/// An entry of the code list: an instruction, a jump, a jump table, a constant or a comment.
	/// </summary>
	public interface ICompiledCodeEntry
	{
		uint CodeSize { get; }
		void WriteCode(BinaryWriter bw);
		bool Disassemble(uint uiStartAddress, StringBuilder sb);
		void AddRelocations(RelocationList rl, int nCurrentOffset);
		void AddBreakpointSuccessors(int nCurrentOffset, int nSuccessorOffset, CompiledCode cc);
		bool IsInstruction();
		bool IsNOP { get; set; }
		IBreakpoint Breakpoint { get; set; }
		bool IsBranch();
	}

	/// <summary>
	/// A label of the code list: the entry after which it stands and the entries that use it.
	/// </summary>
	public class Label
	{
		private List<int> m_alUsages = new List<int>();

		public Label(string stLabel, int iInstructionIndex, bool bDefined)
		{
			LabelString = stLabel;
			InstructionIndex = iInstructionIndex;
			Defined = bDefined;
		}

		public string LabelString { get; private set; }

		public int InstructionIndex { get; set; }

		public bool Defined { get; set; }

		public List<int> Usages { get { return m_alUsages; } }

		public void AddUsage(int iEntry)
		{
			m_alUsages.Add(iEntry);
		}
	}

	/// <summary>
	/// An offset in the code where the linker writes an address of an area.
	/// </summary>
	[TypeGuid("{5B0E6F3A-2C47-4D19-9E85-7A1C3D2F6B40}")]
	[StorageVersion("3.4.2.0")]
	public class Relocation : GenericObject2, IRelocation
	{
		[DefaultSerialization("Offset")]
		[StorageVersion("3.4.2.0")]
		private int m_nOffset;

		public Relocation()
		{
		}

		public Relocation(int nOffset)
		{
			m_nOffset = nOffset;
		}

		public int Offset
		{
			get { return m_nOffset; }
			set { m_nOffset = value; }
		}

		public virtual Relocation Duplicate()
		{
			return new Relocation(m_nOffset);
		}
	}

	/// <summary>
	/// A relocation of a call: the linker writes the address of the POU of the signature.
	/// </summary>
	[TypeGuid("{C81D4A27-6E3B-4F05-A2D9-0B5E7C1F3A86}")]
	[StorageVersion("3.4.2.0")]
	public class CallRelocation : Relocation
	{
		[DefaultSerialization("SignatureId")]
		[StorageVersion("3.4.2.0")]
		private int m_nSignatureId;

		public CallRelocation()
		{
		}

		public CallRelocation(int nOffset, int nSignatureId)
			: base(nOffset)
		{
			m_nSignatureId = nSignatureId;
		}

		public int SignatureId { get { return m_nSignatureId; } }

		public override Relocation Duplicate()
		{
			return new CallRelocation(Offset, m_nSignatureId);
		}
	}

	/// <summary>
	/// The relocations of a compiled POU, one relocation area for each data area.
	/// </summary>
	[TypeGuid("{3F7A9C15-8B2E-4D60-B1C4-E95D0A6F2B73}")]
	[StorageVersion("3.4.2.0")]
	public class RelocationList : GenericObject2, IRelocationList
	{
		[DefaultSerialization("Areas")]
		[StorageVersion("3.4.2.0")]
		private LList<RelocationArea> m_alAreas = new LList<RelocationArea>();

		public void AddRelocation(int iArea, int nOffset)
		{
			RelocationArea ra = m_alAreas.Find(a => a.Area == iArea);
			if (ra == null)
			{
				ra = new RelocationArea(iArea);
				m_alAreas.Add(ra);
			}
			ra.AppendRelocation(nOffset);
		}

		public IRelocationAreaList2[] Areas
		{
			get { return m_alAreas.ToArray(); }
		}
	}

	/// <summary>
	/// The platform services that the code generator uses.
	/// </summary>
	internal static class APEnvironment
	{
		public static ICompilerVersionManager6 CompilerVersionMgr
		{
			get { return (ICompilerVersionManager6)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.LanguageModel.ICompilerVersionManager"); }
		}

		public static ITargetSettingsProvider TargetSettingsProvider
		{
			get { return (ITargetSettingsProvider)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsProvider"); }
		}
	}
}
