namespace Dalravik.Infrastructure.DomainBase
{
    /// <summary>
    /// Marks an entity that a repository stores as a whole.
    /// </summary>
    public interface IAggregateRoot
    {
    }
}
