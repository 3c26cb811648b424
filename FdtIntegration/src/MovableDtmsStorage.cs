/*
 * Caches exported DTM data (DTMImportExportData) by DTM id and keeps a second map from object Guid
 * to DTM id, so that cached data can be found and removed through the object's Guid.
 * AddOrUpdateDtmInStorage exports the DTM's current data from its frame project and stores it, and
 * TakeExportedDataFromStorage returns the data and can drop it at the same time. The
 * FdtIntegration instance is fetched on the first add or take and reused after that. Both of these
 * methods first ask FdtIntegration for the DTM id, and use the stored Guid mapping only when that
 * call returns an empty string.
 */
using System;
using System.Collections.Generic;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Xml;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.FdtIntegration
{
   class MovableDtmsStorage
   {
      private FdtIntegration _fdt = null;
      /// <summary>
      /// Cached export data by DTM id, kept in step with _objectGuidToDtmId by the add, take and
      /// remove methods.
      /// </summary>
      private Dictionary< string, DTMImportExportData > _movableDtms = new Dictionary< string, DTMImportExportData >();
      private Dictionary< Guid, string > _objectGuidToDtmId = new Dictionary< Guid, string >();

      internal MovableDtmsStorage()
      {
     
      }

      #region Methods
      //return true if there is stored Data for the DTM with the given object Guid.
      internal bool ContainsExportData( Guid objectGuid )
      {
         try
         {
            // Only the Guid map is checked, so this reports a known Guid even before its export
            // data is stored.
            return _objectGuidToDtmId.ContainsKey( objectGuid );
         }
         catch
         {
            return false;
         }
      }
         
      /// <summary>
      /// Removes the cached data and the Guid mapping together, and returns false for an unknown
      /// Guid.
      /// </summary>
      internal bool RemoveDtmFromStorage( Guid objectGuid )
      {
         string stDtmId = null;
         _objectGuidToDtmId.TryGetValue( objectGuid, out stDtmId );
         if( stDtmId != null )
         {
            try
            {
               _movableDtms.Remove( stDtmId );
               _objectGuidToDtmId.Remove( objectGuid );
               return true;
            }
            catch
            {
               return false;
            }
         }
         else
         {
            return false;
         }
      }

      internal bool AddOrUpdateDtmInStorage( Guid objectGuid  )
      {
         if( _fdt == null )
         {
            _fdt = FdtHelper.GetFdtIntegration();
         }
         string stDtmId = _fdt.GetDtmIDFromMetaObject( _fdt.FdtProjectHandle, objectGuid );
         // When the project no longer resolves the Guid, the DTM id stored earlier is used
         // instead; if there is none, TryGetValue leaves stDtmId null and the method returns
         // false.
         if (string.Empty == stDtmId && !_objectGuidToDtmId.TryGetValue(objectGuid, out stDtmId))
         {
             return false;
         }

         IFrameProject frameProject = FdtHelper.GetFrameProject(stDtmId);
         if (frameProject != null)
         {
            DTMImportExportData exportData = null;
            exportData = frameProject.DTMs.ExportDTM( stDtmId );
            if( exportData != null )
            {  //exportData valid
               //Check for old version of the requested DTM in _movableDtms Dictionary
               if (_movableDtms.ContainsKey(stDtmId))
               {  //Update with newest data
                  _movableDtms[stDtmId] = exportData;
               }
               else
               {
                  //Add new DTM to movable dtms
                  if (_objectGuidToDtmId.ContainsKey(objectGuid))
                  {
                     _movableDtms.Remove(_objectGuidToDtmId[objectGuid]);
                     _objectGuidToDtmId[objectGuid] = stDtmId;
                  }
                  else
                  {
                     _objectGuidToDtmId.Add(objectGuid, stDtmId);
                  }
                  _movableDtms.Add(stDtmId, exportData);
               }
               return true;
            }
         }
         // Reached when no frame project is found or the export returns null, and the cache is
         // left unchanged.
         return false;
      }

      /// <summary>
      /// Returns null when the DTM id can't be resolved or nothing is cached for it. When
      /// bRemoveData is true, both maps are cleared for this entry, but only if data was found.
      /// </summary>
      internal DTMImportExportData TakeExportedDataFromStorage( Guid objectGuid, bool bRemoveData )
      {
          if( _fdt == null )
          {
              _fdt = FdtHelper.GetFdtIntegration();
          }

          string stDtmId = _fdt.GetDtmIDFromMetaObject( _fdt.FdtProjectHandle, objectGuid );
          if (string.Empty == stDtmId && !_objectGuidToDtmId.TryGetValue(objectGuid, out stDtmId))
          {
              return null;
          }

          DTMImportExportData exportData = null;
          if (_movableDtms.TryGetValue(stDtmId, out exportData))
         {  //Found Data for requested DTM
            if (bRemoveData)
            {  //remove Data from storage
               _objectGuidToDtmId.Remove(objectGuid);
               _movableDtms.Remove( stDtmId );
            }
         }   
         return exportData;
      }

      internal void ClearStorage()
      {
         _movableDtms.Clear();
         _objectGuidToDtmId.Clear();
      }
      #endregion
   }
}
