/*
 * Repository contract for OrderHeader aggregates. It adds a lookup by order ID, the detail lines
 * of one order, and a paged list of one user's orders.
 */
using System.Collections.Generic;
using Dalravik.Infrastructure.RepositoryFramework;

namespace Dalravik.Model.Orders
{
    public interface IOrderRepository : IRepository<OrderHeader>
    {
        OrderHeader FindBy(int orderId);
        IList<OrderDetail> GetOrderDetails(int orderId);
        IList<OrderHeader> GetUserOrders(int userId, int pageSize, int currentPageIndex, out int recordCount);

    }
}
