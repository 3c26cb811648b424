/*
 * Registers named HttpClients for service endpoints read from ServiceEndpoints:{serviceKey},
 * optionally retrying transient errors. The generic overload also adds a Refit typed client for
 * TServiceApi, serialized with Newtonsoft JSON and sent through the header-forwarding handler.
 */
using System.Net.Http;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

using Polly;

using Refit;

namespace Melmenex.Services
{
    public static class ServiceClientExtensions
    {
        /// <summary>
        /// Only this overload attaches GeneralHeaderHttpClientHandler; the other one just registers
        /// it.
        /// </summary>
        public static IServiceCollection AddServiceClient<TServiceApi>(this IServiceCollection collection,IConfiguration config,string serviceKey) where TServiceApi : class
        {
            var httpClientBuilder = collection.AddServiceClient(config, serviceKey);

            _ = httpClientBuilder.AddTypedClient(c => RestService.For<TServiceApi>(c, new RefitSettings()
            {
                ContentSerializer = new NewtonsoftJsonContentSerializer()
            })).AddHttpMessageHandler<GeneralHeaderHttpClientHandler>();

            return collection;
        }

        public static IHttpClientBuilder AddServiceClient(this IServiceCollection collection, IConfiguration config, string serviceKey)
        {

            var service= config.GetSection("ServiceEndpoints").GetSection(serviceKey);

            var maxRetryCount = service.GetValue("MaxRetryCount", 0);
            // Defaults are no retries and 1000 ms between attempts.
            var maxDuration = service.GetValue("RetryIntervalMilliseconds", 1000);

            collection.AddTransient<GeneralHeaderHttpClientHandler>();

            var httpClientBuilder= collection.AddHttpClient(serviceKey, client =>
            {
                // BaseAddress must be present and absolute. This runs when a client is created, so
                // a bad value fails then, not at registration.
                client.BaseAddress=new System.Uri(service["BaseAddress"]);
            });

            if (maxRetryCount > 0 && maxDuration >= 0)
            {
                
                // Fixed wait per attempt, e.g. MaxRetryCount 3 and 500 ms retries up to three
                // times, 500 ms apart. It covers 5xx, 408 and HttpRequestException.
                httpClientBuilder.AddTransientHttpErrorPolicy(builder =>
                    builder.WaitAndRetryAsync(maxRetryCount, _ => System.TimeSpan.FromMilliseconds(maxDuration)));
            }

            return httpClientBuilder;
        }
    }
}
