/*
 * Checks SimpleContainer's rules: scopes decide whether instances are shared, and two options
 * control overriding and the resolution of unregistered concrete types. Small nested types serve
 * as the services.
 */
using Cyrodor.UI.Injection;
using Xunit;

namespace Wellelor.Tests.UI
{
    [Collection("UI")]
    public class ContainerTests
    {
        public interface IService { }
        public class ServiceA : IService { }
        public class ServiceB : IService { }
        public class Concrete { public Concrete(IService service) { Service = service; } public IService Service { get; } }

        [Fact]
        public void ScopesDecideWhetherInstancesAreShared()
        {
            var container = new SimpleContainer(new SimpleContainerOptions());
            container.Register<IService, ServiceA>();
            container.Register<ServiceB>(Scope.Transient);
            // The factory passes null, so Concrete here has no service; Global scope means the
            // factory result is reused.
            container.Register<Concrete>(() => new Concrete(null), Scope.Global);

            // A registration with no scope is shared, and ServiceLocator hands out the same
            // instance as this container.
            Assert.Same(container.GetService<IService>(), ServiceLocator.GetService<IService>());
            Assert.NotSame(container.GetService<ServiceB>(), container.GetService<ServiceB>());
            Assert.Same(container.GetService<Concrete>(), container.GetService<Concrete>());
            Assert.Equal(Scope.Transient, container.GetServiceScope<ServiceB>());
        }

        [Fact]
        public void OverridingAndUnregisteredConcreteTypesFollowTheOptions()
        {
            var strict = new SimpleContainer(new SimpleContainerOptions());
            strict.Register<IService, ServiceA>();
            // With default options, a second registration for IService throws, and a concrete type
            // that was never registered cannot be resolved.
            Assert.ThrowsAny<System.InvalidOperationException>(() => strict.Register<IService, ServiceB>());
            Assert.ThrowsAny<System.Exception>(() => strict.GetService<Concrete>());

            var lenient = new SimpleContainer(new SimpleContainerOptions { AllowOverriding = true, ResolveUnregisteredConcreteTypes = true });
            lenient.Register<IService, ServiceA>();
            lenient.Register<IService, ServiceB>();
            // Here the later ServiceB registration wins, and Concrete is built through its
            // constructor with that service injected.
            Assert.IsType<ServiceB>(lenient.GetService<Concrete>().Service);
        }
    }
}
