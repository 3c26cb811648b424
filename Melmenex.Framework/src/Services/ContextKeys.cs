/*
 * Shared string constants naming HTTP headers, HttpContext item keys and per-user context values,
 * so every reader and writer spells each key the same way.
 */
namespace Melmenex.Services;

public static class ContextKeys
{
    /// <summary>
    /// Serves both as the HttpContext.Items key and as the outgoing request header name, so both
    /// sides use one string.
    /// </summary>
    public const string TraceIdKey = "trace-id";
    public const string HealthChecksURI = "/health";
    /// <summary>
    /// Despite its name, this is the If-Match request header name.
    /// </summary>
    public const string ETagKey = "If-Match";
    public const string ClientIPKey = "ClientIP";
    /// <summary>
    /// Same text as the literal header name used by GeneralHeaderHttpClientHandler.
    /// </summary>
    public const string AcceptLanguageKey = "Accept-Language";
    public const string ClientName = "client_name";
    public const string ClientType = "client_type";
    public const string HeaderAuthorizationKey = "Authorization";
    public const string ImpersonationTokenKey = "ImpersonationToken";

    /// <summary>
    /// Key names for application access values.
    /// </summary>
    public static class AppsKeys
    {
        public const string AccessKey = "AccessKey";
    }

    /// <summary>
    /// Key names for per-user identity, tenant, department, company, time zone and contact values.
    /// </summary>
    public static class UserKeys
    {
        public const string IdKey = "Id";

        public const string TenantKey = "TenantId";

        public const string TenantVersionKey = "TenantVersion";

        public const string ResourceGroupKey = "ResourceGroupId";

        public const string DepartmentKey = "DepartmentId";
        public const string DepartmentNameKey = "DepartmentName";

        public const string CompanyKey = "CompanyId";
        public const string CompanyNameKey = "CompanyName";
        public const string TimeZoneIdKey = "TimeZoneId";

        public const string UserIdKey = "UserId";

        public const string CompanyUserIdKey = "CompanyUserId";
        public const string CompanyUserNameKey = "CompanyUserName";

        /// <summary>
        /// Flags and lists describing the user's department scope.
        /// </summary>
        public const string IsRootDepartmentKey = "IsRootDepartment";
        public const string ContainsSubDepartmentKey = "ContainsSubDepartment";
        public const string SubDepartmentIdsKey = "SubDepartmentIds";

        public const string NameKey = "Name";
        public const string EmailKey = "Email";
        public const string PhoneNumberKey = "PhoneNumber";
    }
}
