/*
 * An empty IUnitOfWork that the tests pass to RepositoryFactory.
 */
namespace Dalravik.Infrastructure
{
    public class UnitOfWork : IUnitOfWork
    {
    }
}
