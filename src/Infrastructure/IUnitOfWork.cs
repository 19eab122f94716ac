namespace Dalravik.Infrastructure
{
    /// <summary>
    /// The unit of work that repositories share.
    /// </summary>
    public interface IUnitOfWork
    {
    }
}
