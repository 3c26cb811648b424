/*
 * Binds the "Storage" configuration section to StorageOptions and registers both the options and
 * AzureBlobClient as singletons. One BlobServiceClient therefore serves every consumer of
 * IAzureBlobClient.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Melmenex.Framework
{
    public static class StorageExtension
    {
        public static IServiceCollection AzureBlobClient(this IServiceCollection services, IConfiguration configuration)
        {
            var options = configuration.GetSection("Storage").Get<StorageOptions>();
            services.AddSingleton(options);
            services.AddSingleton<IAzureBlobClient, AzureBlobClient>();

            return services;
        }
    }

    public class StorageOptions
    {
        public string AzureBlobConnectionString { get; set; }
    }
}
