using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>What a view shows of a library's object: the signature of its POU, or a property of its parent POU.</summary>
	internal class SignatureOrPropertyInfo
	{
		public SignatureOrPropertyInfo(ISignature signature)
		{
			Signature = signature;
		}

		public SignatureOrPropertyInfo(PropertyInfo propertyInfo)
		{
			PropertyInfo = propertyInfo;
		}

		public ISignature Signature { get; }

		public PropertyInfo PropertyInfo { get; }

		/// <summary>The library that holds the signature or the property.</summary>
		public string LibraryPath => Signature?.LibraryPath ?? PropertyInfo?.Getter?.LibraryPath ?? PropertyInfo?.Setter?.LibraryPath;

		/// <summary>The signature whose scope names in the declaration are found in: the signature, or a property's accessor.</summary>
		public ISignature SignatureForCreatingScope => Signature ?? PropertyInfo.Getter ?? PropertyInfo.Setter;
	}

	/// <summary>A property: its variable in the parent POU and its GET and SET accessors (each may be missing).</summary>
	internal class PropertyInfo
	{
		public PropertyInfo(IVariable variable, ISignature getter, ISignature setter)
		{
			Variable = variable;
			Getter = getter;
			Setter = setter;
		}

		public IVariable Variable { get; }

		public ISignature Getter { get; }

		public ISignature Setter { get; }

		public SignatureFlag GetterVisibility => Common.ExtractVisibilityFlags(Getter);

		public SignatureFlag SetterVisibility => Common.ExtractVisibilityFlags(Setter);
	}
}
