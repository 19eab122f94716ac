/*
 * Console entry point that takes a user id, a page size and a page index. It prints whether a
 * contact is stored for that id, then each order on the requested page followed by its lines, and
 * last the user's total order count. OrderService does all three reads, and the total comes back
 * through the paged call's out parameter.
 */
using System;
using Dalravik.Model.Contact;
using Dalravik.Model.Orders;

namespace Dalravik.Example
{
    /// <summary>
    /// Prints a user's contact record, one page of the user's orders with their lines, and the
    /// count of all the user's orders, from the database that DALRAVIK_DB names.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int userId = 0, pageSize = 0, pageIndex = 0;
            // Any missing, extra or non-integer argument prints the usage text and exits with code
            // 1. Values are not range-checked here.
            if (args.Length != 3 || !int.TryParse(args[0], out userId) || !int.TryParse(args[1], out pageSize)
                || !int.TryParse(args[2], out pageIndex))
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- USERID PAGESIZE PAGEINDEX");
                return 1;
            }

            UserInfo user = OrderService.GetUserInfo(userId);
            Console.WriteLine(user == null ? $"contact {userId}: none stored" : $"contact {user.Key}");
            int recordCount;
            // recordCount is assigned when GetUserOrders returns, before the loop body runs, so it
            // is set by the time it is printed.
            foreach (OrderHeader order in OrderService.GetUserOrders(userId, pageSize, pageIndex, out recordCount))
            {
                Console.WriteLine($"order {order.OrderID} at {order.OrderTime:yyyy-MM-dd HH:mm:ss}, "
                    + $"{(OrderTypes)order.OrderType}, total {order.TotalAmount}");
                foreach (OrderDetail line in OrderService.GetOrderDetails(order.OrderID))
                {
                    Console.WriteLine($"  product {line.ProductID}: {line.UnitPrice} x {line.Quantity} = {line.Amount}"
                        + (line.IsGift ? ", gift" : ""));
                }
            }
            Console.WriteLine($"orders in all: {recordCount}");
            return 0;
        }
    }
}
