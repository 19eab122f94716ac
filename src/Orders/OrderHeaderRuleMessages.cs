/*
 * Broken-rule message set for OrderHeader; PopulateMessages registers no messages, so the set
 * stays empty.
 */
using Dalravik.Infrastructure.BusinessRule;
using Dalravik.Infrastructure.DomainBase;


namespace Dalravik.Model.Orders
{
    public class OrderHeaderRuleMessages : BrokenRuleMessages
    {
        protected override void PopulateMessages()
        {

        }
    }
}
