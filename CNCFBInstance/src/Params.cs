using System.Collections.Generic;

namespace PELTELOR.ElreVia.CNCFBInstance
{
	/// <summary>How a parameter value is written: exactly, for a program to read back, or short, for the user.</summary>
	public enum SerializeMode
	{
		Program,
		UI
	}

	/// <summary>The type of a block parameter; writes and reads its values as text.</summary>
	public interface IParamType
	{
		string Serialize(IParamValue val, SerializeMode mode);
		IParamValue DeSerialize(string s);
	}

	public interface IParamTypeLReal : IParamType
	{
		double GetMin();
		double GetMax();
	}

	public interface IParamTypeInteger : IParamType
	{
		long GetMin();
		long GetMax();
	}

	/// <summary>One named value of an enumeration parameter.</summary>
	public interface IEnumEntry
	{
		string Name { get; }
		string Desc { get; }
		short Value { get; }
	}

	public interface IParamTypeEnum : IParamType
	{
		IEnumerable<IEnumEntry> GetValues();
	}

	public interface IParamTypeBitSet : IParamType
	{
		/// <summary>The name of each bit; an empty name marks an unused bit.</summary>
		string[] GetNames();
	}

	/// <summary>The type of a parameter that the block does not know (kept as its text).</summary>
	public interface IParamTypeUnknown : IParamType
	{
	}

	/// <summary>A value of a block parameter, with its type.</summary>
	public interface IParamValue
	{
		IParamType GetParamType();
	}

	public interface IParamValueLReal : IParamValue
	{
		double GetValue();
		IParamValueLReal Update(double d);
	}

	public interface IParamValueInteger : IParamValue
	{
		long GetValue();
		IParamValueInteger Update(long l);
	}

	public interface IParamValueEnum : IParamValue
	{
		short GetValue();
		IParamValueEnum Update(short s);
	}

	public interface IParamValueBitSet : IParamValue
	{
		int GetValue();
		IParamValueBitSet Update(int i);
	}

	public interface IParamValueUnknown : IParamValue
	{
		string GetValue();
	}

	/// <summary>A parameter of a block: its name, description and default value.</summary>
	public interface IFBParam
	{
		string GetName();
		string GetDescription();
		IParamValue GetDefaultValue();
	}

	/// <summary>A parameter set to a value in a block's configuration.</summary>
	public interface IFBParamAss
	{
		string Name { get; }
		IParamValue Val { get; set; }
	}

	/// <summary>The configuration of one block in a chain: its name and its parameter values.</summary>
	public interface IFBConfigData
	{
		IFBConfigData Clone();
		string GetName();
		IEnumerable<IFBParamAss> GetParams();
		/// <summary>"Name(p:v,...)" with exact values, to be read back.</summary>
		string Serialize();
		/// <summary>"Name(p:v,...)" with short values, to be shown.</summary>
		string Display();
	}

	/// <summary>Writes and reads block configurations as text.</summary>
	public interface IFBConfigPersistor
	{
		IFBConfigData DeSerialize(string st, IFBFactory f);
		IEnumerable<IFBConfigData> ParseList(string st, IFBFactory f);
		string SerializeList(IEnumerable<IFBConfigData> cfgs);
	}
}
