/*
 * Repository contract for UserInfo contacts, adding a lookup by integer contact ID.
 */
using Dalravik.Infrastructure.RepositoryFramework;

namespace Dalravik.Model.Contact
{
    public interface IContactRepository : IRepository<UserInfo>
    {
        UserInfo FindBy(int contactId);
    }
}
