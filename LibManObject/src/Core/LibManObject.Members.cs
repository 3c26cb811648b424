using System;
using System.Linq;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The members of the library manager object that its interfaces name and LibManObject.cs lacks.</summary>
	public partial class LibManObject
	{
		/// <summary>The library manager has no IEC texts: its model is the structured one (GetStructuredLanguageModel).</summary>
		public ITextDocument[] GetSourceDocuments() => new ITextDocument[0];

		/// <summary>
		/// The applications whose language models take this library manager's libraries: for a
		/// top-level library manager, those applications of the project that have none of their own.
		/// </summary>
		public Guid[] ObjectsToUpdate
		{
			get
			{
				if (_metaObject == null || _metaObject.ParentObjectGuid != Guid.Empty)
					return new Guid[0];
				int nHandle = _metaObject.ProjectHandle;
				IMetaObjectStub[] stubs = APEnvironment.ObjectMgr.GetAllObjects(nHandle).Select(g => APEnvironment.ObjectMgr.GetMetaObjectStub(nHandle, g)).ToArray();
				return stubs.Where(app => typeof(IApplicationObject).IsAssignableFrom(app.ObjectType)
						&& !stubs.Any(lm => lm.ParentObjectGuid == app.ObjectGuid && typeof(ILibManObject).IsAssignableFrom(lm.ObjectType)))
					.Select(app => app.ObjectGuid).ToArray();
			}
		}

		/// <summary>Library managers compare by their references' names, in order.</summary>
		public int CompareTo(object obj)
		{
			ILibManObject other = obj as ILibManObject;
			if (other == null)
				return 1;
			return string.CompareOrdinal(string.Join("\n", GetAllLibraries(false).Select(i => i.Name)), string.Join("\n", other.GetAllLibraries(false).Select(i => i.Name)));
		}
	}
}
