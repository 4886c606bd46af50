/*
 * Binds IFactory, IEntity and two object bindings named "factory" and "kernel", then passes the
 * kernel to the static Factory.Initialize. xUnit builds a new instance per test, so this setup
 * runs before each test.
 */
using DalveRel.Common.DI;
using Ninject;
using Xunit;

public interface IEntity { }

public class Entity(int id) : IEntity
{
    public int Id = id;
}

public class FactoryTests
{
    public FactoryTests()
    {
        var kernel = new StandardKernel();
        kernel.Bind<IFactory>().To<Factory>();
        kernel.Bind<IEntity>().To<Entity>();
        kernel.Bind<object>().To<Factory>().Named("factory");
        kernel.Bind<object>().To<StandardKernel>().Named("kernel");
        Factory.Initialize(kernel);
    }

    [Fact]
    public void ConstructionWaitsForInitialize()
    {
        // Initialize is static, so this null state lasts until the next test's constructor calls
        // Initialize again.
        Factory.Initialize(null);
        Assert.Throws<FactoryException>(() => new Factory());
    }

    [Fact]
    public void GetFactory() => Assert.IsType<Factory>(Factory.GetFactory());

    [Fact]
    public void Resolve() => Assert.IsType<Factory>(new Factory().Resolve<IFactory>());

    [Fact]
    public void ResolveByName() => Assert.IsType<Factory>(new Factory().Resolve<object>("factory"));

    [Fact]
    public void GetEntityWithAndWithoutBinding()
    {
        Assert.Equal(42, ((Entity)new Factory().GetEntity<IEntity>(42)).Id);
        // Entity itself has no binding here, unlike IEntity.
        Assert.Equal(42, new Factory().GetEntity<Entity>(42).Id);
    }

    [Fact]
    public void GetEntityByType() => Assert.Equal(42, ((Entity)new Factory().GetEntity(typeof(Entity), 42)).Id);
}
