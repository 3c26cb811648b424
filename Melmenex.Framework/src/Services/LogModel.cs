/*
 * Access-log record for one HTTP request. The context constructors fill request-side fields from
 * HttpContext and configuration; the caller later sets response code, cost and message. Missing
 * values become "-" (pod name, pod IP, client IP, application, tenant, resource group) or empty
 * (method, path). SetTraceId throws on a null context, so both context constructors need a
 * non-null HttpContext.
 */
using System;

using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.Extensions.Configuration;

using Serilog.Events;

using Melmenex.Utilities;

namespace Melmenex.Services;

public class LogModel
{
    public LogModel() { }

    /// <summary>
    /// Sets Timestamp after the request fields; the two-argument constructor leaves it at its
    /// default.
    /// </summary>
    public LogModel(IConfiguration configuration, HttpContext httpContext, DateTimeOffset datetime) : this(configuration, httpContext)
    {
        SetTimestamp(datetime);
    }

    public LogModel(IConfiguration configuration, HttpContext httpContext)
    {
        // Runs first, so a null httpContext throws before any other field is set.
        SetTraceId(httpContext);
        SetInstanceId(configuration);
        SetHost(configuration);
        SetRequestMethod(httpContext);
        SetRequestPath(httpContext);
        SetRequestApplicationId(httpContext);
        SetRequestLength(httpContext);
        SetRequestClientIP(httpContext);

        SetRequestTenantId(httpContext);
        SetRequestResourceGroupId(httpContext);
    }

    public DateTimeOffset Timestamp { get; private set; }

    public string TraceId { get; private set; }

    public string TenantId { get; private set; }

    public string ResourceGroupId { get; private set; }

    public string InstanceId { get; private set; }

    public string Host { get; private set; }

    public string RequestMethod { get; private set; }

    public string RequestPath { get; private set; }

    public string RequestApplicationId { get; private set; }

    /// <summary>
    /// Elapsed milliseconds, supplied by the caller through SetCost.
    /// </summary>
    public long Cost { get; private set; }

    public long RequestLength { get; private set; }

    public string RequestClientIP { get; private set; }

    public long ResponseLength { get; private set; }

    public int ResponseCode { get; private set; }

    public string Message { get; private set; }

    /// <exception cref="ArgumentNullException"></exception>
    public void SetTraceId(HttpContext httpContext)
    {
        if (httpContext is null)
        {
            throw new ArgumentNullException(nameof(httpContext));
        }

        this.TraceId = httpContext.Items[ContextKeys.TraceIdKey]?.ToString();
    }

    public void SetTimestamp(DateTimeOffset dt) => this.Timestamp = dt;

    /// <summary>
    /// POD_NAME and POD_IP are read as plain configuration keys; when absent, "-" is stored.
    /// </summary>
    public void SetInstanceId(IConfiguration configuration) => this.InstanceId = configuration.GetValue<string>("POD_NAME") ?? "-";

    public void SetHost(IConfiguration configuration) => this.Host = configuration.GetValue<string>("POD_IP") ?? "-";

    /// <summary>
    /// Lower-cased, e.g. GET is stored as get.
    /// </summary>
    public void SetRequestMethod(HttpContext httpContext) => this.RequestMethod = httpContext?.Request?.Method?.ToLower() ?? string.Empty;

    public void SetRequestPath(HttpContext httpContext) => this.RequestPath = httpContext?.Request?.Path ?? string.Empty;

    public void SetRequestApplicationId(HttpContext httpContext)
    {
        // StringValues converts to string: several values join with commas, and a missing header
        // gives null, which becomes "-".
        string requestApplicationId = httpContext?.Request?.Headers["client-service"];
        this.RequestApplicationId = requestApplicationId;
        if (!string.IsNullOrWhiteSpace(requestApplicationId))
        {
            this.RequestApplicationId = requestApplicationId;
        }
        else
        {
            this.RequestApplicationId = "-";
        }
    }

    /// <summary>
    /// ContentLength is null when the request has no Content-Length header, giving 0.
    /// </summary>
    public void SetRequestLength(HttpContext httpContext) => this.RequestLength = httpContext?.Request?.ContentLength ?? 0;

    /// <summary>
    /// No context, connection or remote address yields "-".
    /// </summary>
    public void SetRequestClientIP(HttpContext httpContext) => this.RequestClientIP = httpContext?.Connection?.RemoteIpAddress?.ToString() ?? "-";

    public void SetRequestTenantId(HttpContext httpContext)
    {
        string tenantId = httpContext?.Request?.Headers["TenantId"];
        if (!string.IsNullOrWhiteSpace(tenantId))
        {
            this.TenantId = tenantId;
        }
        else
        {
            this.TenantId = "-";
        }
    }

    public void SetRequestResourceGroupId(HttpContext httpContext)
    {
        string resourceGroupId = httpContext?.Request?.Headers["ResourceGroupId"];

        if (!string.IsNullOrWhiteSpace(resourceGroupId))
        {
            this.ResourceGroupId = resourceGroupId;
        }
        else
        {
            this.ResourceGroupId = "-";
        }
    }


    /// <summary>
    /// 0 when context or response is missing; the overload below takes a code directly.
    /// </summary>
    public void SetResponseCode(HttpContext httpContext) => this.ResponseCode = httpContext?.Response?.StatusCode ?? 0;

    public void SetResponseCode(int code) => this.ResponseCode = code;

    public void SetResponseLength()
    {
    }

    public void SetCost(long millisecond) => this.Cost = millisecond;

    public void SetMessage(string message) => this.Message = message;

    /// <summary>
    /// Joins with "; ", e.g. "a" then "b" gives "a; b". A blank existing message is replaced, not
    /// joined.
    /// </summary>
    public void AppendMessage(string message)
    {
        if (StringHelper.IsNullOrWhiteSpace(this.Message))
        {
            this.Message = message;
        }
        else
        {
            this.Message = this.Message + "; " + message;
        }
    }
}
