/*
 * OrderPaymentInfo is an entity with no properties of its own. OrderHeader reaches it through its
 * read-only OrderPaymentInfos property.
 */
using System;
using Dalravik.Infrastructure.DomainBase;

namespace Dalravik.Model.Orders
{
   public class OrderPaymentInfo:EntityBase
    {
        protected override void Validate()
        {
            throw new NotImplementedException();
        }

        protected override Dalravik.Infrastructure.DomainBase.BrokenRuleMessages GetBrokenRuleMessages()
        {
            throw new NotImplementedException();
        }
    }
}
