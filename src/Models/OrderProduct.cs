/*
 * Holds one product order, which AdminRepository finds by productId. price and quantity are
 * nullable, and amount is their product as computed in OrderProductController.saveOrder, so amount
 * is null whenever either of them is null.
 */
namespace MelneNo.Models
{
    using System;
    
    public class OrderProduct
    {
        public int productId { get; set; }
        public string productName { get; set; }
        public string customerName { get; set; }
        public string address { get; set; }
        public string CNIC { get; set; }
        public string phone { get; set; }
        public Nullable<int> price { get; set; }
        public Nullable<int> quantity { get; set; }
        public Nullable<int> amount { get; set; }
        public string paymentStatus { get; set; }
        public string orderStatus { get; set; }
        public string email { get; set; }
    }
}
