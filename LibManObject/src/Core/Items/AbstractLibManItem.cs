using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.External;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// A library reference of a library manager: its id, name and namespace, the attributes that
	/// the editor sets, the parameter values, and the library it loads (through the library loader).
	/// </summary>
	public abstract class AbstractLibManItem : GenericObject2, ILibManItem5, IExtendedLibManItemAttributes5
	{
		[DefaultSerialization("Id")]
		private long _nId;
		[DefaultSerialization("Name")]
		private string _stName;
		[DefaultSerialization("Namespace")]
		private string _stNamespace;
		[DefaultSerialization("HideWhenReferencedAsDependency")]
		private bool _bHideWhenReferencedAsDependency;
		[DefaultSerialization("PublishSymbolsInContainer")]
		private bool _bPublishSymbolsInContainer;
		[DefaultSerialization("SystemLibrary")]
		private bool _bSystemLibrary;
		[DefaultSerialization("LinkAllContent")]
		private bool _bLinkAllContent;
		[DefaultSerialization("QualifiedOnly")]
		private bool _bQualifiedOnly;
		[DefaultSerialization("Optional")]
		private bool _bOptional;
		[DefaultSerialization("ParameterValues")]
		private Dictionary<string, string> _parameterValues = new Dictionary<string, string>();

		protected AbstractLibManItem()
		{
		}

		protected AbstractLibManItem(long nId, string stName)
		{
			_nId = nId;
			_stName = stName;
		}

		public long Id => _nId;

		public string Name => _stName;

		/// <summary>The namespace given to the reference, else the library's default namespace.</summary>
		public string Namespace
		{
			get { return string.IsNullOrEmpty(_stNamespace) ? DefaultNamespace : _stNamespace; }
			set
			{
				_stNamespace = value;
				RaiseChanged();
			}
		}

		/// <summary>The namespace where the reference names none.</summary>
		protected virtual string DefaultNamespace => Common.MakeValidIdentifier(Name);

		/// <summary>The project of the library manager at the root of the references (-1: none, the item is not in the primary project).</summary>
		internal int RootLibManProjectHandle { get; set; } = -1;

		internal Guid RootLibManObjectGuid { get; set; }

		public bool HideWhenReferencedAsDependency
		{
			get { return _bHideWhenReferencedAsDependency; }
			set { _bHideWhenReferencedAsDependency = value; RaiseChanged(); }
		}

		public bool PublishSymbolsInContainer
		{
			get { return _bPublishSymbolsInContainer; }
			set { _bPublishSymbolsInContainer = value; RaiseChanged(); }
		}

		public bool SystemLibrary
		{
			get { return _bSystemLibrary; }
			set { _bSystemLibrary = value; RaiseChanged(); }
		}

		public bool LinkAllContent
		{
			get { return _bLinkAllContent; }
			set { _bLinkAllContent = value; RaiseChanged(); }
		}

		public bool QualifiedOnly
		{
			get { return _bQualifiedOnly; }
			set { _bQualifiedOnly = value; RaiseChanged(); }
		}

		public bool Optional
		{
			get { return _bOptional; }
			set { _bOptional = value; RaiseChanged(); }
		}

		/// <summary>Sets the value of a library parameter (null removes it).</summary>
		public void SetParameterValue(string stName, string stValue)
		{
			if (stValue == null)
				_parameterValues.Remove(stName);
			else
				_parameterValues[stName] = stValue;
			RaiseChanged();
		}

		public Dictionary<string, IExpression> GetParameterValues() => GetParameterValues(null);

		/// <summary>The parameter values as expressions, or null where none is given.</summary>
		public Dictionary<string, IExpression> GetParameterValues(ILibraryResolutionContext ctx)
		{
			if (_parameterValues == null || _parameterValues.Count == 0)
				return null;
			LanguageModelBuilder builder = new LanguageModelBuilder(RootLibManProjectHandle, RootLibManObjectGuid);
			Dictionary<string, IExpression> result = new Dictionary<string, IExpression>();
			foreach (KeyValuePair<string, string> entry in _parameterValues)
				result[entry.Key] = builder.ParseExpression(entry.Value);
			return result;
		}

		/// <summary>The file of the library that the reference loads, or null where it resolves to none.</summary>
		internal abstract string GetPath(ILibraryResolutionContext ctx);

		/// <summary>The installed library that the reference loads, or null.</summary>
		internal virtual IManagedLibrary GetLibraryToLoad(ILibraryResolutionContext ctx) => null;

		public IFileReference FileReference
		{
			get
			{
				string stPath = GetPath(null);
				return stPath == null ? null : APEnvironment.LibraryLoader.GetFileReference(stPath);
			}
		}

		public void Load()
		{
			Exception ex = TryLoad(null);
			if (ex != null)
				throw ex;
		}

		public Exception TryLoad() => TryLoad(null);

		/// <summary>Opens the referenced library (once) as a project; null when it is open, else why not.</summary>
		public virtual Exception TryLoad(ILibraryResolutionContext ctx)
		{
			string stPath;
			try
			{
				stPath = GetPath(ctx);
			}
			catch (Exception ex)
			{
				return ex;
			}
			if (stPath == null)
				return new ManagedLibraryNotInstalledException(Name);
			IManagedLibrary library = GetLibraryToLoad(ctx);
			return library != null
				? APEnvironment.LibraryLoader.TryLoadLibrary(library, stPath, null, false)
				: APEnvironment.LibraryLoader.TryLoadLibrary(stPath);
		}

		public void Release()
		{
		}

		public ILibManItem[] GetDependencies() => GetDependencies(null);

		public ILibManItem[] GetDependencies(ILibraryResolutionContext ctx)
		{
			string stPath = GetPath(ctx);
			if (stPath == null || TryLoad(ctx) != null)
				return new ILibManItem[0];
			return APEnvironment.LibraryLoader.GetDependencies(ctx, stPath, RootLibManProjectHandle, RootLibManObjectGuid);
		}

		public object Clone(ILibraryResolutionContext ctx) => Clone();

		public override object Clone()
		{
			AbstractLibManItem copy = (AbstractLibManItem)base.Clone();
			copy.RootLibManProjectHandle = RootLibManProjectHandle;
			copy.RootLibManObjectGuid = RootLibManObjectGuid;
			return copy;
		}

		public event EventHandler Changed;

		public event EventHandler ContentChanged;

		protected void RaiseChanged() => Changed?.Invoke(this, EventArgs.Empty);

		/// <summary>Tells the holders that the library's content changed (reloaded, licence came).</summary>
		internal void RaiseContentChanged() => ContentChanged?.Invoke(this, EventArgs.Empty);

		public override string ToString() => Name;
	}
}
