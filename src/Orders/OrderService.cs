/*
 * OrderService is a static facade over the order and contact repositories. Each method forwards
 * its arguments unchanged to one repository call and returns that call's result.
 */
using System.Collections.Generic;
using Dalravik.Infrastructure;
using Dalravik.Infrastructure.RepositoryFramework;
using Dalravik.Model.Contact;

namespace Dalravik.Model.Orders
{
    public static class OrderService
    {
        /// <summary>
        /// The class is static, so these fields are shared by every caller for the lifetime of the
        /// application domain.
        /// </summary>
        private static IOrderRepository orderRepository;
        private static IContactRepository contactRepository;
        private static IUnitOfWork unitOfWork;

        /// <summary>
        /// Runs once, before the first member is used. Both repositories get the same unit of work.
        /// </summary>
        static OrderService()
        {
            // The unit of work must be created first, because both factory calls below receive it
            // when they build their repositories.
            unitOfWork = new UnitOfWork();
            orderRepository = RepositoryFactory.GetRepository<IOrderRepository, OrderHeader>(unitOfWork);
            contactRepository = RepositoryFactory.GetRepository<IContactRepository, UserInfo>(unitOfWork);
        }

        public static IList<OrderDetail> GetOrderDetails(int orderId)
        {
            return orderRepository.GetOrderDetails(orderId);
        }

        public static UserInfo GetUserInfo(int contactId)
        {
            return contactRepository.FindBy(contactId);
        }

        /// <summary>
        /// recordCount is not computed here; it is whatever the repository writes to its own out
        /// parameter.
        /// </summary>
        public static IList<OrderHeader> GetUserOrders(int userId, int pageSize, int currentPageIndex, out int recordCount)
        {
            return orderRepository.GetUserOrders(userId, pageSize, currentPageIndex, out  recordCount);
        }
    }
}
