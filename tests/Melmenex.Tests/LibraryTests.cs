/*
 * Checks shared utilities. ExceptionService and HttpExceptionProcess shape errors, ServiceHost
 * logs requests, IdHelper and KeyHelper produce sortable ids and keys, and AutoMapper resolvers
 * move DateTimeOffset values into a named time zone. The trace id reaches hand-built services
 * through HttpContext.Items and reaches the host through a trace-id request header.
 */
using System.Net;
using AutoMapper;
using Melmenex.DBService;
using Melmenex.Framework;
using Melmenex.Framework.Extensions;
using Melmenex.Services;
using Melmenex.Utilities;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Melmenex.Tests;

public class LibraryTests
{
    [Fact]
    public void ErrorsAreCodedDtosWithTheRequestTraceId()
    {
        var http = new DefaultHttpContext();
        http.Items["trace-id"] = "trace-7";
        var service = new ExceptionService(new HttpContextAccessor { HttpContext = http });

        // The message is a format string whose {0} is filled from the trailing arguments, giving
        // "Data Connection plc Not Exists"; the null argument means there is no inner exception.
        var error = service.Exception("Data Connection {0} Not Exists", null, "plc");
        Assert.IsType<ServerErrorException>(error);
        Assert.Equal("Data Connection plc Not Exists", error.Error.Message);
        Assert.Equal("trace-7", error.Error.TraceId);
        // An inner exception's message is appended after a comma, so "Sql failed" and "timeout"
        // give "Sql failed,timeout".
        var wrapped = service.Exception("Sql failed", new InvalidOperationException("timeout"));
        Assert.Equal("Sql failed,timeout", wrapped.Message);
        Assert.Equal("trace-7", wrapped.Error.TraceId);

        var processor = new HttpExceptionProcess();
        // ArgumentException maps to 400 with one field error named by its ParamName, and
        // NotFoundException maps to 404. Any other exception is expected to come back as a thrown
        // plain Exception.
        var badRequest = (ObjectResult)processor.ExceptionProcess(new ArgumentException("must be positive", "limit"));
        Assert.Equal(400, badRequest.StatusCode);
        var dto = Assert.IsType<MelmenexErrorDto>(badRequest.Value);
        Assert.Equal("limit", Assert.Single(dto.Errors).Field);
        Assert.Equal(404, ((ObjectResult)processor.ExceptionProcess(new NotFoundException())).StatusCode);
        Assert.Throws<Exception>(() => processor.ExceptionProcess(new InvalidOperationException()));
    }

    [Fact]
    public void PlainRequestsAreLoggedWithTheirTraceId()
    {
        using var host = new ServiceHost();
        using var client = new HttpClient();
        // The request demands HTTP/2 exactly over plain HTTP, with no fallback to 1.1, and the
        // answer to GET / is expected to mention gRPC.
        var request = new HttpRequestMessage(HttpMethod.Get, host.Address + "/") { Version = HttpVersion.Version20, VersionPolicy = HttpVersionPolicy.RequestVersionExact };
        request.Headers.Add("trace-id", "trace-42");
        Assert.Contains("gRPC", client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
        // The log line is written after the response, so the test waits before reading the
        // captured Output.
        Thread.Sleep(500);
        Assert.Contains("trace-42", host.Output);
        // Expected line shape: the level, the trace id, then the method and path in brackets, and
        // the status code.
        Assert.Matches(@"inf trace-42 .*\[get\] \[/\] .*\[200\]", host.Output);
    }

    [Fact]
    public void IdsAndKeysSortAsTheirValues()
    {
        // Numbers are padded to ten digits so ordinal order equals numeric order; plain text would
        // put "10" before "9".
        Assert.True(string.CompareOrdinal(IdHelper.ToIdString(5), IdHelper.ToIdString(40)) < 0);
        Assert.True(string.CompareOrdinal(IdHelper.ToIdString(9L), IdHelper.ToIdString(10L)) < 0);
        var older = new DateTime(2024, 1, 1);
        // Dates sort newest first: the later day compares lower.
        Assert.True(string.CompareOrdinal(IdHelper.ToIdString(older.AddDays(1)), IdHelper.ToIdString(older)) < 0);
        // Several parts are joined with underscores, with the number padded and the bool written
        // as True.
        Assert.Equal("0000000001_plc_True", IdHelper.ToIdString(1, "plc", true));
        // Keys are padded the same way and joined with a dash.
        Assert.Equal("0000000001-0000000002", KeyHelper.ToKey(KeyHelper.ToKey(1), KeyHelper.ToKey(2)));
        // A fractional number is rejected with ArgumentException.
        Assert.Throws<ArgumentException>(() => IdHelper.ToIdString(1.5));
    }

    /// <summary>
    /// Stamp maps onto itself, so the resolvers are the only source of change in the values.
    /// </summary>
    public class Stamp { public DateTimeOffset At { get; set; } public DateTimeOffset? Until { get; set; } }

    [Fact]
    public void DateTimeResolversMoveMappedTimesIntoTheUsersZone()
    {
        var mapper = new MapperConfiguration(c => c.CreateMap<Stamp, Stamp>()
            .ForMember(d => d.At, o => o.MapFrom<DateTimeResolver<Stamp, Stamp>, DateTimeOffset>(s => s.At))
            .ForMember(d => d.Until, o => o.MapFrom<NullableDateTimeResolver<Stamp, Stamp>, DateTimeOffset?>(s => s.Until))).CreateMapper();
        // 12:00 UTC moved into Asia/Tokyo becomes 21:00 at a +9 hour offset, and a null Until
        // stays null through the nullable resolver.
        var utc = new DateTimeOffset(2024, 5, 1, 12, 0, 0, TimeSpan.Zero);

        var local = mapper.ObjectMapTo<Stamp, Stamp>(new Stamp { At = utc }, "Asia/Tokyo");
        Assert.Equal(TimeSpan.FromHours(9), local.At.Offset);
        Assert.Equal(21, local.At.Hour);
        Assert.Null(local.Until);
        // An unknown zone id makes mapping throw; the exact exception type is not fixed.
        Assert.ThrowsAny<Exception>(() => mapper.ObjectMapTo<Stamp, Stamp>(new Stamp { At = utc }, "Nowhere/Zone"));
    }
}
