using Common.Containers;
using Common.SharedObject.Award;
using Unity;
using Xunit;

namespace Velsaria.Tests
{
    public class ContainerTests
    {
        [Fact]
        public void GetConfiguredContainer_ResolvesEveryRegistrationToItsClass()
        {
            var container = UnityContainerCommonBehavior.GetConfiguredContainer();

            Assert.All(container.Registrations, a => Assert.IsType(a.MappedToType, container.Resolve(a.RegisteredType, a.Name)));
            Assert.Same(container.Resolve<IAwardClassification>(), container.Resolve<IAwardClassification>());
        }
    }
}
