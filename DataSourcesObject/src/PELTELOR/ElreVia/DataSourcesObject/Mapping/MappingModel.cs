using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>How the local variable or type of a mapping is made: not at all, qualified only, or either.</summary>
	public enum MapCreateType
	{
		NotExist,
		QualifiedOnly,
		NotExistOrQualifedOnly
	}

	/// <summary>The page of the data source editor that a source position points at.</summary>
	public enum DataSourceEditorPageType
	{
		Instance,
		Type,
		TypeMember
	}

	/// <summary>The detail of a mapping that a source position points at (its low 8 bits).</summary>
	public enum MappingPositionInfo : byte
	{
		None = 0,
		Invalid = 0xFF
	}

	/// <summary>The variables of a data source: the top-level mappings and the types they use.</summary>
	public interface IMappingInformation
	{
		IMappingInstances ToplevelMappings { get; }

		IEnumerable<IMappingTypeBase> MappingTypes { get; }

		/// <summary>Null when no type has that name.</summary>
		IMappingTypeBase GetMappingTypeByName(string stName);
	}

	public interface IMappingInstances
	{
		IEnumerable<IMappingInstanceBase> Mappings { get; }
	}

	/// <summary>A local variable mapped to a remote one, of a mapping type.</summary>
	public interface IMappingInstanceBase
	{
		string LocalVariableName { get; }

		string RemoteVariableName { get; }

		string MappingTypeName { get; }
	}

	public interface IMappingInstanceToplevel : IMappingInstanceBase
	{
		MapCreateType MapCreateType { get; }
	}

	public interface IMappingInstanceMember : IMappingInstanceBase
	{
	}

	public interface IMappingTypeBase
	{
		long Id { get; }

		string Name { get; }

		/// <summary>The local type ("INT", or a structure's name; '#' stands for a namespace dot).</summary>
		string LocalType { get; }
	}

	public interface IMappingTypeScalar : IMappingTypeBase
	{
	}

	public interface IMappingTypeStructured : IMappingTypeBase
	{
		IMappingInstances Mappings { get; }

		MapCreateType MapCreateType { get; }
	}

	public interface IMappingTypeStructured2 : IMappingTypeStructured
	{
		/// <summary>The structure that this one extends; empty for none.</summary>
		string BaseType { get; }
	}

	public class MappingInformation : IMappingInformation
	{
		public MappingInstances Toplevel { get; } = new MappingInstances();

		public List<IMappingTypeBase> Types { get; } = new List<IMappingTypeBase>();

		public IMappingInstances ToplevelMappings => Toplevel;

		public IEnumerable<IMappingTypeBase> MappingTypes => Types;

		public IMappingTypeBase GetMappingTypeByName(string stName) => Types.FirstOrDefault(t => string.Equals(t.Name, stName, StringComparison.OrdinalIgnoreCase));
	}

	public class MappingInstances : IMappingInstances
	{
		public List<IMappingInstanceBase> List { get; } = new List<IMappingInstanceBase>();

		public IEnumerable<IMappingInstanceBase> Mappings => List;
	}

	public class MappingInstanceToplevel : IMappingInstanceToplevel
	{
		public long Id { get; set; }

		public string LocalVariableName { get; set; }

		public string RemoteVariableName { get; set; }

		public string MappingTypeName { get; set; }

		public MapCreateType MapCreateType { get; set; } = MapCreateType.NotExistOrQualifedOnly;
	}

	public class MappingInstanceMember : IMappingInstanceMember
	{
		public long Id { get; set; }

		public string LocalVariableName { get; set; }

		public string RemoteVariableName { get; set; }

		public string MappingTypeName { get; set; }
	}

	public class MappingTypeScalar : IMappingTypeScalar
	{
		public long Id { get; set; }

		public string Name { get; set; }

		public string LocalType { get; set; }
	}

	public class MappingTypeStructured : IMappingTypeStructured2
	{
		public long Id { get; set; }

		public string Name { get; set; }

		public string LocalType { get; set; }

		public string BaseType { get; set; } = string.Empty;

		public MappingInstances Members { get; } = new MappingInstances();

		public IMappingInstances Mappings => Members;

		public MapCreateType MapCreateType { get; set; } = MapCreateType.NotExistOrQualifedOnly;
	}
}
