/*
 * Reads order headers and order lines with Dapper. Each method opens its own connection and
 * disposes it on return. Rows are copied into lists with ToList inside the using block, so they
 * are read before the connection closes. GetUserOrders runs two queries on one connection: a count
 * and a single page.
 */
using System.Collections.Generic;
using System.Linq;
using Dalravik.Infrastructure;
using Dalravik.Infrastructure.RepositoryFramework;
using Dapper;
using Microsoft.Data.Sqlite;

namespace Dalravik.Model.Orders
{
    /// <summary>
    /// Reads orders and their lines from the tables OrderHeader and OrderDetail.
    /// </summary>
    public class OrderRepository : SqliteRepositoryBase, IOrderRepository
    {
        public OrderRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        public OrderHeader FindBy(int orderId)
        {
            using (SqliteConnection connection = Connect())
            {
                // Returns null when no row matches. More than one matching row throws.
                return connection.QuerySingleOrDefault<OrderHeader>(
                    "SELECT * FROM OrderHeader WHERE OrderID = @orderId", new { orderId });
            }
        }

        public IList<OrderDetail> GetOrderDetails(int orderId)
        {
            using (SqliteConnection connection = Connect())
            {
                return connection.Query<OrderDetail>(
                    "SELECT * FROM OrderDetail WHERE OrderId = @orderId ORDER BY OrderDetailId",
                    new { orderId }).ToList();
            }
        }

        /// <summary>
        /// Page currentPageIndex, counted from 0, of the user's orders, newest first.
        /// </summary>
        public IList<OrderHeader> GetUserOrders(int userId, int pageSize, int currentPageIndex, out int recordCount)
        {
            using (SqliteConnection connection = Connect())
            {
                // The count covers every order of the user, whatever page is asked for.
                recordCount = connection.ExecuteScalar<int>(
                    "SELECT COUNT(*) FROM OrderHeader WHERE OrderUser = @userId", new { userId });
                // Orders with equal OrderTime are ordered by OrderID descending, which keeps the
                // paging order fixed. The offset is pageSize times the index: size 2 and index 1
                // skip 2 rows.
                return connection.Query<OrderHeader>(
                    "SELECT * FROM OrderHeader WHERE OrderUser = @userId ORDER BY OrderTime DESC, OrderID DESC "
                    + "LIMIT @pageSize OFFSET @offset",
                    new { userId, pageSize, offset = pageSize * currentPageIndex }).ToList();
            }
        }
    }
}
