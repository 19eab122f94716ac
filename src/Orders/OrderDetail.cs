using System;
using Dalravik.Infrastructure.DomainBase;

namespace Dalravik.Model.Orders
{
   /// <summary>
   /// One line of an order, linked to its header through OrderId.
   /// </summary>
   public class OrderDetail:EntityBase
    {
        /// <summary>
        /// 订单明细编号
        /// </summary>
        public int OrderDetailId { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public int OrderId{ get; set;}

        /// <summary>
        /// 产品编号
        /// </summary>
        public int ProductID{ get;set;}

        /// <summary>
        /// 单价
        /// </summary>
        public decimal UnitPrice{ get;set;}

        /// <summary>
        /// 数量
        /// </summary>
        public short Quantity{ get;set;}

        /// <summary>
        /// 合计
        /// </summary>
        public decimal Amount{ get;set;}

        /// <summary>
        /// 是否赠品
        /// </summary>
        public bool IsGift{ get;set;}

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
