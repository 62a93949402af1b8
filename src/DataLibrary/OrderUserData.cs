using System;
using SelleRio.Common;

namespace DataLibrary
{
    /// <summary>
    /// One grid row of the order station window: one buffer of an order.
    /// </summary>
    public class OrderUserData
    {
        public string OrderId { get; set; }
        public string OmsId { get; set; }
        public DateTime DateTimeOrdered { get; set; }
        public string GTIN { get; set; }
        public int TotalQuantity { get; set; }
        public string Group { get; set; }
        public string Status { get; set; }
        public int Available { get; set; }

        public OrderUserData(ApiHelper.BufferInfo bufferStatus, long createdTimestamp, string productGroup)
        {
            OrderId = bufferStatus.OrderId;
            OmsId = bufferStatus.OmsId;
            GTIN = bufferStatus.GTIN;
            TotalQuantity = bufferStatus.TotalCodes;
            Status = bufferStatus.BufferStatus;
            Available = bufferStatus.AvailableCodes;
            Group = productGroup;
            // The order station gives milliseconds since 1970 in UTC.
            DateTimeOrdered = DateTimeOffset.FromUnixTimeMilliseconds(createdTimestamp).LocalDateTime;
        }
    }
}
