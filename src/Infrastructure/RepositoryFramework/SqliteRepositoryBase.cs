using System;
using Microsoft.Data.Sqlite;

namespace Dalravik.Infrastructure.RepositoryFramework
{
    /// <summary>
    /// Base of the repositories: keeps their unit of work and connects to the SQLite database
    /// whose connection string the environment variable DALRAVIK_DB holds.
    /// </summary>
    public abstract class SqliteRepositoryBase
    {
        private readonly IUnitOfWork unitOfWork;

        protected SqliteRepositoryBase(IUnitOfWork unitOfWork)
        {
            this.unitOfWork = unitOfWork;
        }

        protected static SqliteConnection Connect()
        {
            return new SqliteConnection(Environment.GetEnvironmentVariable("DALRAVIK_DB"));
        }
    }
}
