/*
 * Converts order queue entries between domain and contract form, swapping identifiers on the way:
 * domain Id maps to contract Guid and domain Number to contract Id, and back. A round trip
 * therefore restores both. For example, domain Id "g-1" and Number "42" become contract Guid "g-1"
 * and Id "42", then return as Id "g-1" and Number "42". The other fields copy across unchanged.
 */
using System;

namespace Infrastructure.Data.WS.Orders
{
    public class OrderFactory
    {
        public LSOmni.Contracts.Data.Loyalty.OrderQueue BuildEntity(Domain.Orders.OrderQueue orderQueue)
        {
            // The initializer runs after the constructor, so Id ends up holding Number whatever
            // the constructor did with orderQueue.Id.
            return new LSOmni.Contracts.Data.Loyalty.OrderQueue(orderQueue.Id)
            {
                ContactId = orderQueue.ContactId,
                DateCreated = orderQueue.DateCreated,
                DateLastModified = orderQueue.DateLastModified,
                Description = orderQueue.Description,
                DeviceId = orderQueue.DeviceId,
                Guid = orderQueue.Id,
                Id = orderQueue.Number,
                OrderXml = orderQueue.OrderXml,
                PhoneNumber = orderQueue.PhoneNumber,
                StatusChange = orderQueue.StatusChange,
                StoreId = orderQueue.StoreId,
                TerminalId = orderQueue.TerminalId                
            };
        }

        public Domain.Orders.OrderQueue BuildEntity(LSOmni.Contracts.Data.Loyalty.OrderQueue orderQueue)
        {
            var newOrderQueue = new Domain.Orders.OrderQueue
                                        {
                                            ContactId =orderQueue.ContactId,
                                            DateCreated = orderQueue.DateCreated,
                                            DateLastModified = orderQueue.DateLastModified,
                                            Description = orderQueue.Description,
                                            DeviceId = orderQueue.DeviceId,
                                            Number = orderQueue.Id                                            
                                        };
            // Id is taken from Guid after the initializer; Number already holds the contract Id.
            newOrderQueue.Id = orderQueue.Guid;
            newOrderQueue.OrderXml = orderQueue.OrderXml;
            newOrderQueue.PhoneNumber = orderQueue.PhoneNumber;
            newOrderQueue.StatusChange = orderQueue.StatusChange;
            newOrderQueue.StoreId = orderQueue.StoreId;
            newOrderQueue.TerminalId = orderQueue.TerminalId;

            return newOrderQueue;
        }
    }
}
