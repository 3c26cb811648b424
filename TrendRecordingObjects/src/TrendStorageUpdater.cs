/*
 * Brings an existing SQLite trend storage file up to a newer schema through four updater classes
 * that share the TrendStorageUpdater base and the ITrendStorageUpdater PerformUpdate entry point.
 * Each updater opens a connection on the file name held by the base class and runs its statements
 * through ExecuteCommand. It then calls UpdateTblRootPages on the same connection as its last step
 * before closing. CloseConnection runs at the end of the try block and again in finally, and its
 * return value is assigned back each time, so the connection is also closed when a statement
 * throws.
 */
using System;
using System.Globalization;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ApplicationObject;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using System.Windows.Forms;

#pragma warning disable 1591

namespace PELTELOR.ElreVia.TrendRecordingObjects.StorageUpdater
   {
   /// <summary>
   /// Adds the TblDiagramConfiguration table, which holds a Y-axis description and text ID per
   /// configuration, variable index and diagram.
   /// </summary>
   internal sealed class TblDiagramConfigurationCreator : TrendStorageUpdater, ITrendStorageUpdater
      {
      internal TblDiagramConfigurationCreator(string stTrendStorageFileName) : base(stTrendStorageFileName)
         {
         }


      public void PerformUpdate()
         {
         SQLiteConnection sqldbConnection = null;

         try
            {
            sqldbConnection = OpenConnection(_stTrendStorageFileName);

            ExecuteCommand(sqldbConnection, @"CREATE TABLE TblDiagramConfiguration (ConfId INTEGER, VarIdx INTEGER, DiagramId TEXT, YAxisDescription TEXT, YAxisDescriptionTextID TEXT)");
            // The index orders ConfId descending and VarIdx ascending, the same layout used for
            // IdxIdVarIdx on TblTrendConfiguration.
            ExecuteCommand(sqldbConnection, @"CREATE INDEX IdxConfIdVarIdx ON TblDiagramConfiguration (ConfId DESC, VarIdx ASC)");

            UpdateTblRootPages(sqldbConnection);

            sqldbConnection = CloseConnection(sqldbConnection);
            }
         finally
            {
            sqldbConnection = CloseConnection(sqldbConnection);
            }
         } // void PerformUpdate()
      }

   /// <summary>
   /// Stamps the storage file with schema version 4.
   /// </summary>
   internal sealed class TblVersionUpdater : TrendStorageUpdater, ITrendStorageUpdater
      {
      internal TblVersionUpdater(string stTrendStorageFileName) : base(stTrendStorageFileName)
         {
         }


      public void PerformUpdate()
         {
         SQLiteConnection sqldbConnection = null;

         try
            {
            sqldbConnection = OpenConnection(_stTrendStorageFileName);

            // The UPDATE has no WHERE clause, so every row of TblVersion gets the new version.
            ExecuteCommand(sqldbConnection, string.Format(CultureInfo.InvariantCulture, @"UPDATE TblVersion SET Version = {0}",
               4));

            UpdateTblRootPages(sqldbConnection);

            sqldbConnection = CloseConnection(sqldbConnection);
            }
         finally
            {
            sqldbConnection = CloseConnection(sqldbConnection);
            }
         } // void PerformUpdate()
      }

   /// <summary>
   /// Adds two columns and an index to TblTrendConfiguration, and tolerates only an SQLITE_ERROR
   /// raised by the index creation.
   /// </summary>
   internal sealed class TblTrendConfigurationEnhancer : TrendStorageUpdater, ITrendStorageUpdater
      {
      internal TblTrendConfigurationEnhancer(string stTrendStorageFileName) : base(stTrendStorageFileName)
         {
         }


      public void PerformUpdate()
         {
         // True only while the CREATE INDEX statement runs, so the catch block can tell which
         // statement failed.
         bool bIndexExists = false;
         SQLiteConnection sqldbConnection = null;

         try
            {
            sqldbConnection = OpenConnection(_stTrendStorageFileName);

            // These ALTER statements run while the flag is false, so any SQLiteException from them
            // is rethrown.
            ExecuteCommand(sqldbConnection, @"ALTER TABLE TblTrendConfiguration ADD COLUMN DisplayVariableName BOOL");
            ExecuteCommand(sqldbConnection, @"ALTER TABLE TblTrendConfiguration ADD COLUMN DescriptionTextID TEXT");

            bIndexExists = true;
            ExecuteCommand(sqldbConnection, @"CREATE INDEX IdxIdVarIdx ON TblTrendConfiguration (Id DESC, VarIdx ASC)");
            bIndexExists = false;

            UpdateTblRootPages(sqldbConnection);

            sqldbConnection = CloseConnection(sqldbConnection);
            }
         catch (SQLiteException sqldbEx)
            {
            // An SQLITE_ERROR from CREATE INDEX is swallowed and PerformUpdate returns normally,
            // but UpdateTblRootPages has not run in that case.
            if (bIndexExists)
               {
               if ((int)SQLCommandExecuter.EResultSQLiteDatabaseEngine.SQLITE_ERROR != ((ExternalException)sqldbEx).ErrorCode)
                  {
                  throw;   // "re-throw" to preserve stack trace
                  }
               }
            else
               {
               throw;   // "re-throw" to preserve stack trace
               }
            }
         finally
            {
            sqldbConnection = CloseConnection(sqldbConnection);
            }
         } // void PerformUpdate()
      }

   /// <summary>
   /// Widens TblTrendData to a larger column count by rebuilding the table and keeping its rows.
   /// </summary>
   internal sealed class TblTrendDataEnlarger : TrendStorageUpdater, ITrendStorageUpdater
      {
      /// <summary>
      /// Column count the caller reports for the existing table, counted with the IdRecording
      /// column included.
      /// </summary>
      int _iCountColumnsCurr;
      /// <summary>
      /// Column count the rebuilt TblTrendData is created with.
      /// </summary>
      int _iCountColumnsMax;

      internal TblTrendDataEnlarger(string stTrendStorageFileName, int iCountColumnsCurr, int iCountColumnsMax) : base(stTrendStorageFileName)
         {
         _iCountColumnsCurr = iCountColumnsCurr;
         _iCountColumnsMax = iCountColumnsMax;
         }
      

      public void PerformUpdate()
         {
         SQLiteConnection sqldbConnection = null;

         try
            {
            sqldbConnection = OpenConnection(_stTrendStorageFileName);

            // execute all statements in the calling order - the order the statements CANNOT be altered in is given below :
            // - copy all values from  TblTrendData           --> TblTrendDataCopy
            // - delete                TblTrendData
            // - create                TblTrendData
            // - copy all values from  TblTrendDataCopy       --> TblTrendData
            // - delete                TblTrendDataCopy

            ExecuteCommand(sqldbConnection, @"CREATE TABLE TblTrendDataCopy AS SELECT * FROM TblTrendData");          // don't use a fixed column count here because we want to keep this generic...
            ExecuteCommand(sqldbConnection, @"DROP TABLE TblTrendData");
            // Recreates the table at the full target width, so the new columns exist before the
            // rows are copied back.
            CreateTblTrendData(sqldbConnection, _iCountColumnsMax);
            
            // iCountColumnsCurr contains one more column than is really present in TblTrendData (1 .. IdRecording column)
            InsertIntoTblTrendData(sqldbConnection, _iCountColumnsCurr - 1);

            // The copy is dropped only after the insert, so a failure during the insert leaves
            // TblTrendDataCopy in place.
            ExecuteCommand(sqldbConnection, @"DROP TABLE TblTrendDataCopy");

            UpdateTblRootPages(sqldbConnection);

            sqldbConnection = CloseConnection(sqldbConnection);
            }
         finally
            {
            sqldbConnection = CloseConnection(sqldbConnection);
            }
         } // void PerformUpdate()
      }
   } // PELTELOR.ElreVia.TrendRecordingObjects.StorageUpdater
