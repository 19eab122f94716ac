/*
 * Tests the order and contact reads end to end on a SQLite file in the temp directory. The static
 * constructor builds that file once from schema.sql, seeds it with four orders, two lines and one
 * contact, then points DALRAVIK_DB at it. Each repository connection reads that variable.
 * Read-back rows are compared with the seed objects property by property.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Dalravik.Infrastructure;
using Dalravik.Infrastructure.RepositoryFramework;
using Dalravik.Model.Contact;
using Dalravik.Model.Orders;
using Dapper;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Dalravik.Tests
{
    /// <summary>
    /// Runs the jobs as a caller does, on a temporary database built from src/schema.sql.
    /// </summary>
    public class OrderServiceTests
    {
        /// <summary>
        /// Sets many properties to non-default values, so a column that is dropped or mapped
        /// wrongly on read-back fails FindBy_ReadsBackEveryProperty.
        /// </summary>
        private static readonly OrderHeader GroupOrder = new OrderHeader
        {
            OrderID = 2, OrderUser = 1, OrderStatus = 3, OrderType = 1, PaymentType = 4,
            OrderTime = new DateTime(2026, 3, 2, 9, 15, 30), SystemConfirmTime = new DateTime(2026, 3, 3),
            DeliverTime = new DateTime(2026, 3, 4, 18, 0, 0), PaymentStatus = 5, TotalAmount = 120.5m,
            PayAmount = 100.25m, UsedBalance = 20.25m, UserAddress = 77, DeliverID = 6, DeliverAmount = 8.5m,
            DeliverStatus = 7, TotalWeight = 2.75m, RequestTime = "after 6pm", RequestContent = "ring twice",
            OrderSocre = 120, ShowPrice = true, WareHouse = 9, GroupPurchaseID = "11,12",
        };

        /// <summary>
        /// OrderDetailIds 1 and 2 fix the order in which GetOrderDetails must return the two lines.
        /// </summary>
        private static readonly OrderDetail GiftLine = new OrderDetail
        {
            OrderDetailId = 2, OrderId = 1, ProductID = 501, UnitPrice = 0m, Quantity = 1, Amount = 0m, IsGift = true,
        };

        private static readonly OrderDetail PaidLine = new OrderDetail
        {
            OrderDetailId = 1, OrderId = 1, ProductID = 500, UnitPrice = 12.5m, Quantity = 3, Amount = 37.5m,
        };

        static OrderServiceTests()
        {
            // A GUID file name gives each run its own database.
            string connectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                // schema.sql is read from the test output directory, so it must be copied there.
                connection.Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
                // User 1 owns orders 1, 2 and 3. By OrderTime, order 2 is newest, then 3, then 1.
                // Order 4 belongs to user 2 and must stay out of user 1's pages.
                Insert(connection, "OrderHeader", new OrderHeader { OrderID = 1, OrderUser = 1, OrderTime = new DateTime(2026, 1, 5) });
                Insert(connection, "OrderHeader", GroupOrder);
                Insert(connection, "OrderHeader", new OrderHeader { OrderID = 3, OrderUser = 1, OrderTime = new DateTime(2026, 2, 1) });
                Insert(connection, "OrderHeader", new OrderHeader { OrderID = 4, OrderUser = 2, OrderTime = new DateTime(2026, 4, 1) });
                // Insert also writes ConfirmTime. Setting it back to NULL lets FindBy test how a
                // null maps.
                connection.Execute("UPDATE OrderHeader SET ConfirmTime = NULL WHERE OrderID = @OrderID", GroupOrder);
                Insert(connection, "OrderDetail", PaidLine);
                Insert(connection, "OrderDetail", GiftLine);
                // Only contact 7 is stored, so id 99 has no contact.
                connection.Execute("INSERT INTO Contact (ContactID) VALUES (@contactId)", new { contactId = 7 });
            }
            // Set only after the database is fully built.
            Environment.SetEnvironmentVariable("DALRAVIK_DB", connectionString);
        }

        [Fact]
        public void GetUserOrders_PagesOfTwo_NewestFirstWithCountOfAll()
        {
            int recordCount;
            // Newest first puts orders 2 and 3 on page 0. The count is 3 because order 4 belongs
            // to user 2.
            int[] firstPage = OrderService.GetUserOrders(1, 2, 0, out recordCount).Select(o => o.OrderID).ToArray();
            Assert.Equal(new[] { 2, 3 }, firstPage);
            Assert.Equal(3, recordCount);

            // Page 1 has offset 2, which leaves only order 1.
            int[] secondPage = OrderService.GetUserOrders(1, 2, 1, out recordCount).Select(o => o.OrderID).ToArray();
            Assert.Equal(new[] { 1 }, secondPage);
            Assert.Equal(3, recordCount);
        }

        [Fact]
        public void GetOrderDetails_ReadsBackEveryLine()
        {
            OrderDetail[] lines = OrderService.GetOrderDetails(1).ToArray();
            Assert.Equal(2, lines.Length);
            // Lines come back by OrderDetailId: PaidLine (1) before GiftLine (2).
            AssertSameProperties(PaidLine, lines[0]);
            AssertSameProperties(GiftLine, lines[1]);
        }

        [Fact]
        public void GetUserInfo_StoredContact_KeyIsContactId()
        {
            Assert.Equal(7, OrderService.GetUserInfo(7).Key);
        }

        [Fact]
        public void FindBy_ReadsBackEveryProperty()
        {
            // The factory scans the library assembly for the first concrete class that implements
            // IOrderRepository.
            IOrderRepository repository = RepositoryFactory.GetRepository<IOrderRepository, OrderHeader>(new UnitOfWork());
            OrderHeader order = repository.FindBy(2);
            AssertSameProperties(GroupOrder, order);
            Assert.Equal(OrderTypes.GroupOrder, (OrderTypes)order.OrderType);
            // The NULL written by the static constructor reads back as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, order.ConfirmTime);
        }

        [Fact]
        public void UnknownIds_GiveNullOrEmpty()
        {
            int recordCount;
            // Id 99 gives an empty page, a count of 0, no lines, no contact and no order.
            Assert.Empty(OrderService.GetUserOrders(99, 2, 0, out recordCount));
            Assert.Equal(0, recordCount);
            Assert.Empty(OrderService.GetOrderDetails(99));
            Assert.Null(OrderService.GetUserInfo(99));
            Assert.Null(RepositoryFactory.GetRepository<IOrderRepository, OrderHeader>(new UnitOfWork()).FindBy(99));
        }

        private static void Insert(SqliteConnection connection, string table, object row)
        {
            // Column and parameter names both come from the row's writable properties, so each one
            // must match a column of the table.
            string[] names = row.GetType().GetProperties().Where(p => p.CanWrite).Select(p => p.Name).ToArray();
            connection.Execute($"INSERT INTO {table} ({string.Join(", ", names)}) VALUES (@{string.Join(", @", names)})", row);
        }

        private static void AssertSameProperties(object expected, object actual)
        {
            // Compares the same writable properties that Insert writes, using Equals, so decimals
            // and DateTimes must round-trip.
            foreach (PropertyInfo property in expected.GetType().GetProperties().Where(p => p.CanWrite))
            {
                Assert.Equal(property.GetValue(expected), property.GetValue(actual));
            }
        }
    }
}
