/*
 * Checks that GetBrokenRules on a newly constructed OrderHeader returns an empty list.
 */
using Dalravik.Model.Orders;
using Xunit;

namespace Dalravik.Tests
{
    public class OrderHeaderTests
    {
        [Fact]
        public void GetBrokenRules_OrderHeaderAddsNoRules_ReturnsNone()
        {
            Assert.Empty(new OrderHeader().GetBrokenRules());
        }
    }
}
