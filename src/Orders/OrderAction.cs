/*
 * OrderAction is a child entity, not an aggregate root, and it is keyed through EntityBase. It
 * holds an order ID, an update time, a free-text description, a staff name, and bytes for order,
 * delivery and payment status.
 */
using System;
using Dalravik.Infrastructure.DomainBase;

namespace Dalravik.Model.Orders
{
    public class OrderAction : EntityBase
    {
        /// <summary>
        /// Passes a null key on to EntityBase through the keyed constructor.
        /// </summary>
        public OrderAction() : this(null)
        { }
        public OrderAction(object key):base(key)
        {

        }

        public int ActionID { get; set; }
        public int OrderID { get; set; }
        public DateTime UpdateTime { get; set; }
        public string ActionDesc { get; set; }
        public string Staff { get; set; }
        public byte OrderStatus { get; set; }
        public byte DeliverStatus { get; set; }
        public byte PayStatus { get; set; }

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
