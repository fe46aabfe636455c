/*
 * Registers the MediatR handlers found in this assembly and adds an open generic request
 * pre-processor, as a singleton, for requests sent through MediatR.
 */
using telvetro.Common;
using Microsoft.Extensions.DependencyInjection;
using System.Reflection;

namespace telvetro
{
    public static class ApplicationExtensions
    {
        public static IServiceCollection AddApplication(this IServiceCollection services)
        {
            return services.AddMediatR(config =>
            {
                config.RegisterServicesFromAssembly(Assembly.GetExecutingAssembly());

                // One singleton instance per closed request type serves every request of that
                // type, so it must not keep per-request state.
                config.AddOpenRequestPreProcessor(typeof(CompatibilityRequestPreProcessor<>), ServiceLifetime.Singleton);
            });
        }
    }
}
