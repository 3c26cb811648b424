/*
 * Holds a fixed set of Guid identifiers in one place so the rest of the assembly reads them by
 * name instead of repeating literal strings.
 */
namespace PELTELOR.ElreVia.TrendRecordingEditors
{
	/// <summary>
	/// Being static, the class cannot be instantiated, and without an access modifier it is
	/// internal, so only code in this assembly can reach these fields.
	/// </summary>
	static class Guids
	{
		/// <summary>
		/// The fields are static readonly rather than const because C# does not allow Guid
		/// constants; each value is parsed once from its braced string when the type initializes.
		/// Each snippet provider field has a matching field with a _CONTEXT suffix.
		/// </summary>
		internal static readonly System.Guid
			TRACE_CONFIG_EDITOR = new System.Guid("{3C7CC765-B8CE-4576-B785-BE34F3BAAF87}"),
            OBJECT_MANAGER_UTILITIES = new System.Guid("{41892AE0-6612-4007-9931-DD544013765F}"),			
    		TREND_RECORDING_OBJECT =   new System.Guid("{ABF325DA-EDEF-4010-9B49-0DE4EC1BB653}"),
            NO_LIMIT =                 new System.Guid("{AE2496D7-9F83-4F98-820E-9A5FA48827B8}"),
            COUNT_RECORDS_LIMIT =      new System.Guid("{C8240798-5E24-4ECB-BB4F-B7C7A766C414}"),
            STORAGE_SIZE_LIMIT =       new System.Guid("{852D9F11-9705-4F18-A8B2-2505AFBD9BF1}"),
        
        	GENERIC_DIFF_VIEWER =     new System.Guid("{4AB31B8F-5888-43B3-AE11-04940ADFB1AA}"),
			DIFF_MODIFICATIONS_TABLE = new System.Guid("{4F50D56B-3093-4C7B-840B-5A0F4C5AC66E}"),
			
			PACKET_SNIPPET_PROVIDER = new System.Guid("{60B857A3-520F-442C-8FDF-572FCD1EC806}"),
			VARIABLES_SNIPPET_PROVIDER = new System.Guid("{6460ACC1-7A18-43FB-A5EC-F6444B61C664}"),
			FILE_LIMIT_SNIPPET_PROVIDER = new System.Guid("{C4E325A6-D497-4B80-9E70-BBF0AB58B06B}"),
			PACKET_SNIPPET_PROVIDER_CONTEXT = new System.Guid("{42E59DF8-936E-44D7-A9CA-675E7303D004}"),
			VARIABLES_SNIPPET_PROVIDER_CONTEXT = new System.Guid("{B50AC343-8FFC-416D-8042-F9E7FC60D032}"),
			FILE_LIMIT_SNIPPET_PROVIDER_CONTEXT = new System.Guid("{7AD96629-A94C-4C8C-936F-F6A94EB3605B}");
			
	}
}
