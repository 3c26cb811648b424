/*
 * Keeps a bounded table that maps text keys to values held to 32 bits, stored in a caller-supplied
 * TableEntry array that Initialize adopts together with its capacity. Entries at indices below
 * Count are live. SetValue overwrites a matching key in place or appends at slot Count, and Remove
 * shifts later entries down one slot so the live range stays packed. Every lookup goes through
 * IndexOf, which picks FindSorted or FindLinear by the Sorted flag. FindLinear compares keys
 * either by Equals or, with ExactMatch off, by the context's CompareIecStrings. The calls that
 * touch the array return early while Entries equals the context's NullObject constant, so
 * Initialize must run before the table holds anything.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class KeyedValueTable
{
	/// <summary>
	/// Shared with the caller: Initialize stores the given array itself, and __MOVE copies this
	/// reference, so a copy made by __getDeepCopy still reads and writes the same slots.
	/// </summary>
	public TableEntry[] Entries;
	/// <summary>
	/// Number of usable slots. SetValue stops appending once Count reaches it, and Clear walks
	/// every index below it, so it must not exceed Entries.Length.
	/// </summary>
	public short Capacity;
	/// <summary>
	/// True, the __init default, makes FindLinear use Equals. False makes it accept any entry for
	/// which CompareIecStrings returns 0.
	/// </summary>
	public bool ExactMatch;
	public bool AutoRebuild;
	/// <summary>
	/// Makes IndexOf use FindSorted instead of FindLinear. SetValue resets it to false whenever it
	/// appends.
	/// </summary>
	public bool Sorted;
	/// <summary>
	/// Number of live entries, kept packed at indices 0 to Count-1.
	/// </summary>
	public short Count;
	/// <summary>
	/// Runs __init through Arm, leaving Entries null and Count 0 until Initialize supplies an
	/// array.
	/// </summary>
	public KeyedValueTable(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		Arm(false, false, GlobalContext);
	}
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		this.Entries = null;
		this.Capacity = 0;
		this.ExactMatch = true;
		this.AutoRebuild = false;
		this.Sorted = false;
		this.Count = 0;
	}
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		// __MOVE copies field values only, so the new table has its own Count and flags but points
		// at the same Entries array.
		KeyedValueTable __deepcopy = new KeyedValueTable(GlobalContext);
		__deepcopy.__MOVE(this, GlobalContext);
		return __deepcopy;
	}
	public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
	{
		KeyedValueTable __src = (KeyedValueTable)obj;
		this.Entries = __src.Entries;
		this.Capacity = __src.Capacity;
		this.ExactMatch = __src.ExactMatch;
		this.AutoRebuild = __src.AutoRebuild;
		this.Sorted = __src.Sorted;
		this.Count = __src.Count;
	}
	public virtual bool Arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
	public virtual bool SetValue(__IecString key, long value, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		key = key.__getDeepCopy();
		bool result = false;
		int index = 0;
		if ((Entries == __ctx.Visuelembase.Constants2.NullObject))
		{
			return result;
		}
		// An existing key is overwritten in place, and its slot and Count stay unchanged.
		index = IndexOf((__IecString)key, GlobalContext);
		if ((index >= 0))
		{
			// The mask keeps the low 32 bits. A value of -1 is stored as 4294967295, and
			// 4294967296 is stored as 0.
			Entries[index].Value = ((long) ((ulong)((ulong)(value)) & (ulong)(4294967295) ));
			result = true;
			return result;
		}
		// A new key is appended only while Count < Capacity. A full table leaves result false and
		// stores nothing.
		if ((Count < Capacity))
		{
			Entries[Count].Key.__MOVE(key);
			Entries[Count].Value = ((long) ((ulong)((ulong)(value)) & (ulong)(4294967295) ));
			Count = (short) ((int)(Count) + 1);
			// An append can break any ordering, so Sorted is dropped and later lookups go through
			// FindLinear.
			Sorted = false;
			result = true;
		}
		// This is reached only after an append, because the in-place update above returns before
		// this point.
		if ((AutoRebuild && result))
		{
			RebuildIndex(GlobalContext);
		}
		return result;
	}
	public virtual bool GetExactMatch(IGlobalContext GlobalContext)
	{
		bool result = false;
		bool _TestClone = false;
		_TestClone = ExactMatch;
		result = _TestClone;
		return result;
	}
	public virtual bool SetExactMatch(bool exactMatch, IGlobalContext GlobalContext)
	{
		bool result = false;
		ExactMatch = exactMatch;
		return result;
	}
	public virtual void Release(IGlobalContext GlobalContext)
	{
	}
	/// <summary>
	/// Resets one slot to value 0 and the context's EmptyText key. An entry equal to NullObject is
	/// left untouched, and the return value stays false.
	/// </summary>
	public virtual bool ClearEntry(TableEntry entry, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		bool result = false;
		if ((entry != __ctx.Visuelembase.Constants2.NullObject))
		{
			entry.Value = 0;
			entry.Key.__MOVE(__GlobalContext.EmptyText);
		}
		return result;
	}
	/// <summary>
	/// Clears every slot up to Capacity, not just the live ones, and resets Count to 0.
	/// </summary>
	public virtual bool Clear(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		bool result = false;
		short index = 0;
		if ((Entries == __ctx.Visuelembase.Constants2.NullObject))
		{
			return result;
		}
		// index is a short and the bound is Capacity - 1, so a Capacity of 0 runs no iterations.
		for (index = 0; (index <= (Capacity - 1)); index = (short) ((int)(index) + 1))
		{
			ClearEntry(Entries[index], GlobalContext);
		}
		Count = 0;
		return result;
	}
	public virtual short GetCapacity(IGlobalContext GlobalContext)
	{
		short result = 0;
		short _TestClone = 0;
		_TestClone = Capacity;
		result = _TestClone;
		return result;
	}
	public virtual bool Remove(__IecString key, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		key = key.__getDeepCopy();
		bool result = false;
		int index = 0;
		int position = 0;
		if ((Entries == __ctx.Visuelembase.Constants2.NullObject))
		{
			return result;
		}
		// A missing key returns false and leaves the table unchanged.
		index = IndexOf((__IecString)key, GlobalContext);
		if ((index < 0))
		{
			return result;
		}
		ClearEntry(Entries[index], GlobalContext);
		// Each later entry moves down by one. For example, removing index 1 with Count 4 copies
		// slot 2 into 1 and slot 3 into 2, and Count then becomes 3.
		for (position = index; (position <= (Count - 2)); position = (int) ((int)(position) + 1))
		{
			Entries[position].Key.__MOVE(Entries[position + 1].Key);
			Entries[position].Value = ((long) ((ulong)((ulong)(Entries[position + 1].Value)) & (ulong)(4294967295) ));
		}
		Count = (short) ((int)(Count) - 1);
		if (AutoRebuild)
		{
			RebuildIndex(GlobalContext);
		}
		result = true;
		return result;
	}
	public virtual long RebuildIndex(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		long index = 0;
		if ((Entries == __ctx.Visuelembase.Constants2.NullObject))
		{
			return index;
		}
		return index;
	}
	public virtual bool SetAutoRebuild(bool autoRebuild, IGlobalContext GlobalContext)
	{
		bool result = false;
		AutoRebuild = autoRebuild;
		return result;
	}
	public virtual int FindSorted(__IecString key, IGlobalContext GlobalContext)
	{
		key = key.__getDeepCopy();
		int index = 0;
		return index;
	}
	/// <summary>
	/// Scans live slots 0 to Count-1 in order and returns the first match. With ExactMatch off, an
	/// earlier entry that compares equal wins over a later one. Returns -1 when nothing matches,
	/// including when Count is 0.
	/// </summary>
	public virtual int FindLinear(__IecString key, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		key = key.__getDeepCopy();
		int index = 0;
		short position = 0;
		for (position = 0; (position <= (Count - 1)); position = (short) ((int)(position) + 1))
		{
			if (ExactMatch)
			{
				if (Entries[position].Key.Equals((object)key))
				{
					index = position;
					return index;
				}
			}
			else if ((__ctx.Visuelembase.CompareIecStrings(Entries[position].Key, key, GlobalContext) == 0))
			{
				index = position;
				return index;
			}
		}
		index = -1;
		return index;
	}
	/// <summary>
	/// Adopts the caller's array without copying it and clears it. Clearing resets Count, so a
	/// table reused with a new array starts empty.
	/// </summary>
	public virtual long Initialize(TableEntry[] entries, short capacity, IGlobalContext GlobalContext)
	{
		long result = 0;
		Entries = entries;
		// capacity is taken as given, and Clear then indexes every slot below it, so each of those
		// positions must exist in entries and hold an entry.
		Capacity = capacity;
		Clear(GlobalContext);
		return result;
	}
	public virtual bool GetAutoRebuild(IGlobalContext GlobalContext)
	{
		bool result = false;
		bool _TestClone = false;
		_TestClone = AutoRebuild;
		result = _TestClone;
		return result;
	}
	public virtual bool Contains(__IecString key, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		key = key.__getDeepCopy();
		bool result = false;
		if ((Entries == __ctx.Visuelembase.Constants2.NullObject))
		{
			return result;
		}
		// IndexOf yields -1 for a missing key, so any index of 0 or above means the key is
		// present.
		result = (IndexOf((__IecString)key, GlobalContext) >= 0);
		return result;
	}
	/// <summary>
	/// Returns 0 both for a missing key and for a key stored with value 0. Contains tells the two
	/// cases apart.
	/// </summary>
	public virtual long GetValue(__IecString key, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		key = key.__getDeepCopy();
		long result = 0;
		int index = 0;
		if ((Entries == __ctx.Visuelembase.Constants2.NullObject))
		{
			return result;
		}
		index = IndexOf((__IecString)key, GlobalContext);
		if ((index >= 0))
		{
			// Stored values are already within 32 bits because SetValue masks them, so this mask
			// leaves them unchanged.
			result = ((long) ((ulong)((ulong)(Entries[index].Value)) & (ulong)(4294967295) ));
		}
		return result;
	}
	public virtual short GetCount(IGlobalContext GlobalContext)
	{
		short result = 0;
		short _TestClone = 0;
		_TestClone = Count;
		result = _TestClone;
		return result;
	}
	/// <summary>
	/// The single lookup path for SetValue, Remove, Contains and GetValue. The choice of search
	/// depends only on Sorted.
	/// </summary>
	public virtual int IndexOf(__IecString key, IGlobalContext GlobalContext)
	{
		key = key.__getDeepCopy();
		int result = 0;
		if (Sorted)
		{
			result = FindSorted((__IecString)key, GlobalContext);
		}
		else
		{
			result = FindLinear((__IecString)key, GlobalContext);
		}
		return result;
	}
}
}
