/*
 * Holds the relocations of one numbered area in insertion order. Callers build it by appending
 * plain or call relocations, or by appending another area's entries. AddOffset shifts every stored
 * offset, and Dump writes the count followed by each offset to a binary stream. Both fields carry
 * serialization attributes, so the area index and the list are persisted.
 */
using System;
using System.IO;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Codex86_64
{
	[TypeGuid("{08539BA4-DBB3-469d-9743-B026F95BB155}")]
	[StorageVersion("3.4.2.0")]
	public class RelocationArea : GenericObject2, IRelocationAreaList2
	{
		[DefaultSerialization("Area")]
		[StorageVersion("3.4.2.0")]
		int m_iArea = -1;
		[DefaultSerialization("Relocations")]
		[StorageVersion("3.4.2.0")]
		[StorageSaveAsNonGenericCollection("3.4.2.0-3.5.0.255")]
		LList<IRelocation> m_alRelocations = new LList<IRelocation>(10);

		public RelocationArea()
		{
		}

		public RelocationArea(int iArea)
		{
			m_iArea = iArea;
		}

		public int Area { get { return m_iArea; } }
		public int Count { get { return m_alRelocations.Count; } }
		public Relocation Get(int iIndex)
		{
			// Returns null when the element at iIndex is not a Relocation.
			return m_alRelocations[iIndex] as Relocation;
		}

		public RelocationArea Duplicate()
		{
			RelocationArea ra = new RelocationArea(m_iArea);
			// Each entry is duplicated, so shifting the copy's offsets leaves this area unchanged.
			foreach (Relocation r in m_alRelocations)
				ra.AppendRelocation(r.Duplicate());
			return ra;
		}

		public void AppendRelocation(int nOffset)
		{
			Relocation r = new Relocation(nOffset);
			m_alRelocations.Add(r);
		}

		public void AppendCallRelocation(int nOffset, int nSignatureId)
		{
			CallRelocation r = new CallRelocation(nOffset, nSignatureId);
			m_alRelocations.Add(r);
		}

		public void AppendRelocation(Relocation r)
		{
			// Stores the reference itself, so areas filled through AppendRelocations share
			// entries, and AddOffset on either area moves both.
			m_alRelocations.Add(r);
		}

		public void AppendRelocations(RelocationArea ra)
		{
			for (int i = 0; i < ra.Count; ++i)
				AppendRelocation(ra.Get(i));
		}

		public void AddOffset(int nOffset)
		{
			// With offsets 4 and 12 and nOffset 100, the offsets become 104 and 112.
			foreach (Relocation r in m_alRelocations)
				r.Offset += nOffset;
		}

		public void Dump(BinaryWriter bw)
		{
			bw.Write(m_alRelocations.Count);
			// Only offsets are written, so a CallRelocation's signature id is not part of the
			// dump.
			foreach (Relocation r in m_alRelocations)
				bw.Write(r.Offset);
		}


		#region IRelocationAreaList
		public IRelocation[] Relocations
		{
			get
			{
				// Returns a new array, so changing the array leaves the list unchanged.
				Relocation[] rla = new Relocation[m_alRelocations.Count];
				m_alRelocations.CopyTo(rla, 0);
				return rla;
			}
		}
		public System.Collections.Generic.IList<IRelocation> RelocationsEx
		{
			get
			{
				// Returns the live list, so edits through it change this area directly.
				return m_alRelocations;
			}
		}
		#endregion
	}
}
