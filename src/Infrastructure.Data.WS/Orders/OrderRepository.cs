/*
 * Saves an order queue entry through the Loyalty client: the domain entry is converted to contract
 * form and sent, and the entry the service returns is converted back. Failures go to
 * HandleException, after which null is returned.
 */
using System;
using Domain.Orders;
using Infrastructure.Data.WS.Base;
using LSOmniServicePCL;

namespace Infrastructure.Data.WS.Orders
{
    public class OrderRepository : BaseRepository, IOrderRepository
    {
        public OrderQueue OrderSave(OrderQueue orderQueue)
        {
            try
            {
                var client = new Loyalty();
                var orderFactory = new OrderFactory();

                return orderFactory.BuildEntity(client.OrderQueueSave(orderFactory.BuildEntity(orderQueue)));
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }
    }
}
