/*
 * Defines the optional attributes of a library reference as a chain of interfaces, each adding one
 * or two flags to the one before it, and a plain class that copies them out of any item.
 * CreateFromItem tests every version on its own, so an item that implements only the older
 * interfaces gives their flags and false for the rest.
 */
namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The attributes of a library reference that the editor sets (versions as 082 casts to them).</summary>
	public interface IExtendedLibManItemAttributes
	{
		bool HideWhenReferencedAsDependency { get; set; }

		bool PublishSymbolsInContainer { get; set; }
	}

	public interface IExtendedLibManItemAttributes2 : IExtendedLibManItemAttributes
	{
		bool SystemLibrary { get; set; }
	}

	public interface IExtendedLibManItemAttributes3 : IExtendedLibManItemAttributes2
	{
		bool LinkAllContent { get; set; }
	}

	public interface IExtendedLibManItemAttributes4 : IExtendedLibManItemAttributes3
	{
		bool QualifiedOnly { get; set; }
	}

	public interface IExtendedLibManItemAttributes5 : IExtendedLibManItemAttributes4
	{
		bool Optional { get; set; }
	}

	/// <summary>The attributes of a library reference, read from it (all false where it has none).</summary>
	public class ExtendedLibManItemAttributes
	{
		public bool HideWhenReferencedAsDependency { get; set; }

		public bool PublishSymbolsInContainer { get; set; }

		public bool SystemLibrary { get; set; }

		public bool LinkAllContent { get; set; }

		public bool QualifiedOnly { get; set; }

		public bool Optional { get; set; }

		/// <summary>
		/// Example: an item that implements up to IExtendedLibManItemAttributes3 yields its hide,
		/// publish, system and link-all values, while QualifiedOnly and Optional stay false; an
		/// item implementing none yields all false.
		/// </summary>
		public static ExtendedLibManItemAttributes CreateFromItem(ILibManItem item)
		{
			ExtendedLibManItemAttributes result = new ExtendedLibManItemAttributes();
			if (item is IExtendedLibManItemAttributes a1)
			{
				result.HideWhenReferencedAsDependency = a1.HideWhenReferencedAsDependency;
				result.PublishSymbolsInContainer = a1.PublishSymbolsInContainer;
			}
			// Each later interface extends the earlier one, so these checks pass as a prefix: once
			// one fails, every later one fails too.
			if (item is IExtendedLibManItemAttributes2 a2)
				result.SystemLibrary = a2.SystemLibrary;
			if (item is IExtendedLibManItemAttributes3 a3)
				result.LinkAllContent = a3.LinkAllContent;
			if (item is IExtendedLibManItemAttributes4 a4)
				result.QualifiedOnly = a4.QualifiedOnly;
			if (item is IExtendedLibManItemAttributes5 a5)
				result.Optional = a5.Optional;
			return result;
		}
	}
}
