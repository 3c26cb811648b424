/*
 * Holds shared string keys, limits and fixed values for data models, data connections and blob
 * file handling, so callers compare against one spelling. Several literals in SqlServerConnection,
 * such as listTable, getTableSchema, previewData and limit, match the field and property values
 * defined here.
 */
namespace Melmenex.DBService
{
    public static class DataModelConstants
    {
        /// <summary>
        /// Name of the environment variable that holds the hosting environment name.
        /// </summary>
        public const string CurrentEnv = "ASPNETCORE_ENVIRONMENT";
        public const string UnitTestEnv = "UNITTEST";
        public const string DbName = "demo";
        public const int SqlConnectionTimeoutSeconds = 30;
        /// <summary>
        /// Command timeout is 120 s, four times the 30 s connection timeout.
        /// </summary>
        public const int SqlCommandTimeoutSeconds = 120;

        public const string MySqlConfigName = "Database";
        public const string PrimeryKeyName = "id";

        /// <summary>
        /// 16777216 bytes is 16 × 1024 × 1024; the extensions on the next line are the accepted
        /// import formats.
        /// </summary>
        public const int TableImportFileSize = 16777216; //16MB
        public readonly static List<string> TableImportExts = new() { "xls", "xlsx", "csv" };
        public readonly static Guid ConnectionId = Guid.Parse("d5bcd78d-9536-11ec-896f-122dabd21c13");

        /// <summary>
        /// Reserved request keys for filters, ordering, key lists and parameters; each starts with
        /// a dollar sign.
        /// </summary>
        public const string FilterKey = "$filters";
        public const string OrderKey = "$orders";
        public const string IdsKey = "$keys";
        public const string ParamsKey = "$params";

        /// <summary>
        /// Method names for table data models, one for each of the four CRUD operations.
        /// </summary>
        public const string TableDataModelMethod_Create = "Create";
        public const string TableDataModelMethod_Get = "Get";
        public const string TableDataModelMethod_Update = "Update";
        public const string TableDataModelMethod_Delete = "Delete";

        public const string WorkflowDataModelMethod_Execute = "Execute";
        public const string WorkflowDataModelMethod_ViewJobs = "ViewJobs";
        public const string WorkflowDataModelMethod_ViewResult = "ViewResult";

        public const string DataConnectionPropertiy_Connectionstring = "connectionstring";

        public const string DataConnectionType_MySql = "MySql";
        /// <summary>
        /// Except for MySql, each connection type value carries an Odbc_ prefix before the engine
        /// name, so compare the exact strings, including case.
        /// </summary>
        public const string DataConnectionType_SqlServer = "Odbc_SQLServer";
        public const string DataConnectionType_PostgreSQL = "Odbc_PostgreSQL";
        public const string DataConnectionType_Oracle = "Odbc_Oracle";
        public const string DataConnectionType_MongoDB = "Odbc_MongoDB";
        public const string DataConnectionType_DB2 = "Odbc_DB2";

        /// <summary>
        /// Field names requested from a connection's profile call; the SQL Server connection writes
        /// its results under these same keys.
        /// </summary>
        public const string DataConnectionType_Fields_ListTable = "listTable";
        public const string DataConnectionType_Fields_PreviewData = "previewData";
        public const string DataConnectionType_Fields_GetTableSchema = "getTableSchema";

        /// <summary>
        /// Property key for the preview row count; the SQL Server connection matches it ignoring
        /// case and falls back to 20 rows when it is absent or not positive.
        /// </summary>
        public const string DataConnectionType_Propertiy_Limit = "limit";

        public const string DataConnectionType_Fields_ListFile = "listFile";
        public const string DataConnectionType_Fields_Recursive = "recursive";
        public const string DataConnectionType_Fields_ReturnMetaFile = "returnMetaFile";

        /// <summary>
        /// System parameter names use dotted paths under System, grouped by user, company,
        /// department and current time.
        /// </summary>
        public const string SystemParamUserId = "System.User.Id";
        public const string SystemParamUserEmail = "System.User.Email";
        public const string SystemParamUserName = "System.User.Name";
        public const string SystemParamUserPhoneNumber = "System.User.PhoneNumber";
        public const string SystemParamCompanyId = "System.Company.Id";
        public const string SystemParamDepartmentId = "System.Department.Id";
        public const string SystemParamNow = "System.Now";
        public const string SystemParamUtcNow = "System.UtcNow";

        //最大单个文件容量，目前暂定5GB
        public const long MaxSingleFileSize = 5368709120;
        //默认块大小为10M
        public const long DefaultBlockSize = 104857600 / 10;
        //默认开启分片上传阈值为60M
        public const long DefaultMultiPartUploadEnableSize = 104857600L * 60 / 100;
        //Blob文件夹contentType
        public const string DirMetaMimeType = "x-application/dir";
        //Blob文件夹描述文件名
        public const string DirMeta = ".dirmeta";
        //Blob文件Meta
        public const string FileMeta = ".filemeta.";
        /// <summary>
        /// Content-Disposition type used for multipart form uploads.
        /// </summary>
        public const string FormDataContentDispositionType = "form-data";

        public const string ContainerName = "containerName";

        public const string SubPath = "subPath";

        public const string RootFolderPath = "/";

        public const string FileName = "fileName";
        public const string FolderPath = "folderPath";
        public const string FilePath = "filePath";
        /// <summary>
        /// Result text returned for a successful file delete.
        /// </summary>
        public const string DeleteFileSucceed = "Succeed";
        public const string HttpVerb_PUT = "PUT";
        public const bool TestConnectionSucceed = true;

        /// <summary>
        /// 文件存在
        /// </summary>
        public const string BlobErrorCode_BlobAlreadyExists = "BlobAlreadyExists";

    }
}
