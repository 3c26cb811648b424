/*
 * One cache entry holds the parsed EDS, its file reference, and the last access time that EdsCache
 * uses to expire it.
 */
using System;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
   
   public class EdsCacheInfo
	{
	   public DateTime LastAccess { get; set; }

	   public EdsCacheInfo(IRepositoryFileReference2 fileRef, CIPEDSFile EDS)
		{
		   this.LastAccess = DateTime.Now;
		   this.EDS = EDS;
		   this.FileRef = fileRef;
		}

	   public IRepositoryFileReference2 FileRef { get; }

	   public CIPEDSFile EDS { get; }

	}

}
