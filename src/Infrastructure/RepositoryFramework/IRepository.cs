using Dalravik.Infrastructure.DomainBase;

namespace Dalravik.Infrastructure.RepositoryFramework
{
    /// <summary>
    /// Storage contract for an aggregate root.
    /// </summary>
    public interface IRepository<T> where T : IAggregateRoot
    {
    }
}
