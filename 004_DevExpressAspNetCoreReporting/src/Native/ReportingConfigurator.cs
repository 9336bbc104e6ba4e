/*
 * Forwards service registrations for the reporting builders to IServiceCollection. The type-based
 * helpers use TryAdd, which skips a service type that already has a registration, so the earliest
 * call wins. The instance overload uses Replace, so the latest instance wins.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using System;
namespace DevExpress.AspNetCore.Reporting.Native {
    static  class ReportingConfigurator {
        public static void RegisterTransient<T, TImpl>(IServiceCollection services) where TImpl : T {
            services.TryAddTransient(typeof(T), typeof(TImpl));
        }
        public static void RegisterSingleton<T, TImpl>(IServiceCollection services) where TImpl : class, T {
            services.TryAddSingleton(typeof(T), typeof(TImpl));
        }
        public static void RegisterScoped<T, TImpl>(IServiceCollection services) where TImpl : class, T {
            services.TryAddScoped(typeof(T), typeof(TImpl));
        }
        /// <summary>
        /// Replace removes the first existing descriptor for T, if there is one, and then adds the
        /// instance as a singleton.
        /// </summary>
        public static void RegisterSingleton<T>(IServiceCollection services, T instance) {
            services.Replace(ServiceDescriptor.Singleton(typeof(T), instance));
        }
    } 
} 
