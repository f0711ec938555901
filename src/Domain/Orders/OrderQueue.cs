/*
 * Plain class, not an Entity, for one order record: id and number, contact, device, store and
 * terminal ids, created and modified times, description, phone, an OrderXml string and a status
 * change string.
 */
using System;

namespace Domain.Orders
{
    public class OrderQueue
    {
        public string Id { get; set; }
        public string Number { get; set; }
        public string ContactId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastModified { get; set; }
        public string Description { get; set; }
        public string DeviceId { get; set; }
        public string OrderXml { get; set; }
        public string PhoneNumber { get; set; }
        public string StatusChange { get; set; }
        public string StoreId { get; set; }
        public string TerminalId { get; set; }
    }
}
