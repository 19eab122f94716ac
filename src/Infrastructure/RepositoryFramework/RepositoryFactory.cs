using System;
using System.Linq;
using Dalravik.Infrastructure.DomainBase;

namespace Dalravik.Infrastructure.RepositoryFramework
{
    public static class RepositoryFactory
    {
        /// <summary>
        /// Creates this library's class that implements TRepository, handing it the unit of work.
        /// </summary>
        public static TRepository GetRepository<TRepository, TEntity>(IUnitOfWork unitOfWork)
            where TRepository : IRepository<TEntity>
            where TEntity : IAggregateRoot
        {
            Type type = typeof(RepositoryFactory).Assembly.GetTypes()
                .First(t => t.IsClass && !t.IsAbstract && typeof(TRepository).IsAssignableFrom(t));
            return (TRepository)Activator.CreateInstance(type, unitOfWork);
        }
    }
}
