namespace Brinofen.Web.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Web.Http.Dependencies;

    using AutoMapper;

    using Brinofen.Services.Shared;
    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;

    using StructureMap;

    /// <summary>
    /// The container: the services of the assemblies in bin/ by their interfaces, every notification
    /// area, and one IMapper made from every IConfigureAutoMapping model.
    /// </summary>
    public static class ContainerConfig
    {
        public static IContainer Create()
        {
            return new Container(c =>
            {
                c.Scan(scan =>
                {
                    scan.AssembliesFromPath(
                        AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory,
                        a => a.GetName().Name.StartsWith("Brinofen.") && !a.GetName().Name.EndsWith(".Tests"));
                    scan.WithDefaultConventions();
                    scan.SingleImplementationsOfInterface();
                    scan.AddAllTypesOf<INotificationAreaService>();
                    scan.LookForRegistries();
                });
                c.For<IMapper>().Singleton().Use(CreateMapper(typeof(ContainerConfig).Assembly));
            });
        }

        public static IMapper CreateMapper(params Assembly[] assemblies)
        {
            var models = assemblies.SelectMany(a => a.GetTypes())
                .Where(t => typeof(IConfigureAutoMapping).IsAssignableFrom(t) && !t.IsInterface);
            return new MapperConfiguration(config =>
            {
                foreach (var model in models)
                {
                    model.GetMethod("ConfigureAutoMapping", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                        ?.Invoke(null, new object[] { config });
                }
            }).CreateMapper();
        }
    }

    /// <summary>
    /// Web API's dependency resolver over the container; each request gets a nested container.
    /// </summary>
    public class StructureMapDependencyResolver : IDependencyResolver
    {
        private readonly IContainer _container;

        public StructureMapDependencyResolver(IContainer container)
        {
            _container = container;
        }

        public IDependencyScope BeginScope()
        {
            return new StructureMapDependencyResolver(_container.GetNestedContainer());
        }

        public object GetService(Type serviceType)
        {
            return serviceType.IsAbstract || serviceType.IsInterface
                ? _container.TryGetInstance(serviceType)
                : _container.GetInstance(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return _container.GetAllInstances(serviceType).Cast<object>();
        }

        public void Dispose()
        {
            _container.Dispose();
        }
    }
}
