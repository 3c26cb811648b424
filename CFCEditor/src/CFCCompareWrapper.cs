/*
 * Holds an implementation object for a comparison. Each read of ImplementationObjectProvider
 * builds a new compare provider around the current object. PageOriented is true only when the
 * object's type GUID matches the page-oriented one, and false when no object is set.
 */
using System;
using PELTELOR.ElreVia.CFCObject;
using System.ComponentModel.Design;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCEditor
{
	public class CFCCompareWrapper
	{
		public ICFCImplementationObjectProvider OriginalImplementationObjectProvider { get; set; }

		public CFCProjectCompareImplementationObjectProvider ImplementationObjectProvider {
			get { return new CFCProjectCompareImplementationObjectProvider(ImplementationObject); }
		}

		public ICFCImplementationObject ImplementationObject { get; set; }

		public bool PageOriented
		{
			get
			{
				if (ImplementationObject != null)
				{
					Guid implementationTypeGuid = TypeGuidAttribute.FromObject(ImplementationObject).Guid;

					return implementationTypeGuid == Common.GUID_PAGEORIENTED_CFCIMPLEMENTATIONOBJECT;
				}

				return false;
			}
		}
	}
}
