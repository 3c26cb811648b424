/*
 * Registers IHttpContextAccessor so handlers and services can read the current request.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace Melmenex.Services;

public static class ControllerInjectionExtension
{
    public static IServiceCollection AddContextServices(this IServiceCollection serviceCollection) => serviceCollection.AddHttpContextAccessor();
}
