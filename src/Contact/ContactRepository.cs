/*
 * Answers whether a contact id exists in the Contact table, opening a new connection from the base
 * class on each call.
 */
using Dalravik.Infrastructure;
using Dalravik.Infrastructure.RepositoryFramework;
using Dapper;
using Microsoft.Data.Sqlite;

namespace Dalravik.Model.Contact
{
    /// <summary>
    /// Reads customer records from the table Contact.
    /// </summary>
    public class ContactRepository : SqliteRepositoryBase, IContactRepository
    {
        public ContactRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        public UserInfo FindBy(int contactId)
        {
            using (SqliteConnection connection = Connect())
            {
                // COUNT(*) is read as a bool, so any nonzero count, duplicates included, gives a
                // UserInfo keyed by the id, and zero gives null.
                bool stored = connection.ExecuteScalar<bool>(
                    "SELECT COUNT(*) FROM Contact WHERE ContactID = @contactId", new { contactId });
                return stored ? new UserInfo(contactId) : null;
            }
        }
    }
}
