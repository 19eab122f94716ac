/*
 * Defines the order aggregate. OrderHeader is an aggregate root that carries an order's header
 * data as plain settable properties. It exposes detail lines and payment info through read-only
 * properties backed by private fields. OrderTypes names five order kinds, while OrderHeader keeps
 * its type, status, payment and delivery codes as bytes. Rule messages come from
 * OrderHeaderRuleMessages through GetBrokenRuleMessages.
 */
using System;
using System.Collections.Generic;
using Dalravik.Infrastructure.DomainBase;
using Dalravik.Model.Contact;

namespace Dalravik.Model.Orders
{
    /// <summary>
    /// Each member has an explicit value, so reordering the members does not change their numbers.
    /// OrderType below is a byte, so a value must be cast before it can be stored there.
    /// </summary>
    public enum OrderTypes
    {
        CommonOrder =0,
        GroupOrder=1,
        MajorOrder =2,
        PartnerOrder=3,
        VirtualOrder=4,
    }

    public class OrderHeader : EntityBase, IAggregateRoot
    {
        /// <summary>
        /// Delegates to the keyed constructor with a null key, for callers that build an order
        /// before it has an identity.
        /// </summary>
        public OrderHeader() : this(null)
        { }

        public OrderHeader(object key)
        {
        }

        #region Properties

        public int OrderID
        {
            get;
            set;

        }

        public int OrderUser
        {
            get;
            set;
        }

        public byte OrderStatus
        {
            get;
            set;
        }

        public byte OrderType
        {
            get;
            set;
        }

        public byte PaymentType
        {
            get;
            set;
        }

        /// <summary>
        /// An unset DateTime property here holds DateTime.MinValue rather than null, so an unset
        /// time cannot be told apart from that value.
        /// </summary>
        public DateTime OrderTime
        {
            get;
            set;
        }
        /// <summary>
        /// 普通订单 客户确认时间
        /// </summary>
        public DateTime ConfirmTime
        {
            get;
            set;
        }
        /// <summary>
        /// 普通订单 系统自动确认时间
        /// </summary>
        public DateTime SystemConfirmTime
        {
            get;
            set;
        }
        /// <summary>
        /// 发货时点
        /// </summary>
        public DateTime DeliverTime
        {
            get;
            set;
        }
        /// <summary>
        ///  支付状态说明
        /// </summary>
        public byte PaymentStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 订单总金额
        /// </summary>
        public decimal TotalAmount
        {
            get;
            set;
        }
        /// <summary>
        /// 订单实际需要支付金额
        /// </summary>
        public decimal PayAmount
        {
            get;
            set;
        }
        /// <summary>
        /// 订单使用预存款金额
        /// </summary>
        public decimal UsedBalance
        {
            get;
            set;
        }
        /// <summary>
        /// 收货人配送地址
        /// </summary>
        public int UserAddress
        {
            get;
            set;
        }
        /// <summary>
        /// 配送方式
        /// </summary>
        public byte DeliverID
        {
            get;
            set;
        }

        /// <summary>
        /// 运费金额
        /// </summary>
        public decimal DeliverAmount
        {
            get;
            set;
        }
        /// <summary>
        /// 配送状态
        /// </summary>
        public byte DeliverStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 订单总重量
        /// </summary>
        public decimal TotalWeight
        {
            get;
            set;
        }
        /// <summary>
        /// 要求送货时间
        /// </summary>
        public string RequestTime
        {
            // Stored as text rather than DateTime, so the value is kept as given, with no date
            // parsing or checks.
            get;
            set;
        }

        /// <summary>
        /// 客户附言
        /// </summary>
        public string RequestContent
        {
            get;
            set;
        }
        /// <summary>
        /// 获取的汇积分数
        /// </summary>
        public int OrderSocre
        {
            get;
            set;
        }
       /// <summary>
       /// 是否显示价格
       /// </summary>
        public bool ShowPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 仓库编号
        /// </summary>
        public byte WareHouse
        {
            get;
            set;
        }
        /// <summary>
        /// 团采ID集合
        /// </summary>
        public string GroupPurchaseID
        {
            get;
            set;
        }
        #endregion
        #region 领域对象组合关系等

        private List<OrderDetail> orderDetails = null;
        /// <summary>
        /// Read-only: there is no setter, so only OrderHeader itself can assign the list. The
        /// getter returns the backing field as it stands, and that field starts as null.
        /// </summary>
        public List<OrderDetail> OrderDetails
        {
            get
            {
                if (orderDetails == null)
                {
                }
                return orderDetails;
            }
        }

        private OrderPaymentInfo orderPaymentInfos = null;
        /// <summary>
        /// Same pattern as OrderDetails: read-only, returning a field that starts as null.
        /// </summary>
        public OrderPaymentInfo OrderPaymentInfos
        {
            get
            {
                if (orderPaymentInfos == null)
                {

                }
                return orderPaymentInfos;
            }
        }

        private UserInfo userInfo = null;

        private List<OrderAction> orderActions = null;
        #endregion

        protected override void Validate()
        {
        }

        /// <summary>
        /// Builds a new OrderHeaderRuleMessages on every call. Its PopulateMessages adds nothing,
        /// so the set it returns holds no messages.
        /// </summary>
        protected override
            Dalravik.Infrastructure.DomainBase.BrokenRuleMessages GetBrokenRuleMessages()
        {
            return new OrderHeaderRuleMessages();
        }
    }
}
