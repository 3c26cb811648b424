namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System;
using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

/// <summary>
/// Describes one colored range of a scale by a float begin, a float end and a long color. Besides
/// the usual reset and copy members, it implements IGenericSetterProvider so that callers can set
/// fields by string key.
/// </summary>
public class MeterSegment : IGenericSetterProvider
{
	public float RangeBegin;
	
	public float RangeEnd;
	
	public long Color;
	
	
	public MeterSegment(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		 Prepare(false,false,GlobalContext);
	}
	
	public MeterSegment()
	{
	}
	
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		this.RangeBegin = ((float) (0.0f));
		this.RangeEnd = ((float) (0.0f));
		// A new segment spans an empty range, from 0 to 0.
		this.Color = ((long) (0xffffffff));
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		MeterSegment cp = new MeterSegment();
		cp.__MOVE(this, GlobalContext);
		return cp;
	}
	
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterSegment src = (MeterSegment) obj;
		this.RangeBegin = src.RangeBegin;
		this.RangeEnd = src.RangeEnd;
		this.Color = src.Color;
	}
	
	/// <summary>
	/// Matches the key case-insensitively against three names, and any other key is ignored without
	/// error. For example, key "RBegin" with the double 2.5 sets RangeBegin to 2.5f. Conversion
	/// failures and a null key are caught and written to the console, and the field keeps its old
	/// value.
	/// </summary>
	public void SetValueGeneric(string key, object value)
	{
		try
		{
			string raw = key.ToLowerInvariant();

			if (raw.Equals("rbegin"))
			{
				RangeBegin = Convert.ToSingle(value);
			}
			else if (raw.Equals("rend"))
			{
				RangeEnd = Convert.ToSingle(value);
			}
			else if (raw.Equals("dwcolor"))
			{
				Color = Convert.ToInt64(value);
			}
		}
		catch (Exception e)
		{
			Console.WriteLine($"Invalid assignment: key = {key}, value = {value}");
			Console.WriteLine(e.StackTrace);
		}
	}
	
	public virtual bool Prepare(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)	{
		__init(GlobalContext);
		bool __ret__ = (bool) false;
		return ((bool) __ret__);
	} // end

}
