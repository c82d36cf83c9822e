/*
 * Holds one plan order. planId is the key AdminRepository searches on, and the status fields hold
 * "no" until an admin sets them to "yes".
 */
namespace MelneNo.Models
{
    using System;
    
    public class OrderPlan
    {
        public int planId { get; set; }
        public string planName { get; set; }
        public string customerName { get; set; }
        public string address { get; set; }
        public string CNIC { get; set; }
        public string phone { get; set; }
        public string paymentStatus { get; set; }
        public string orderStatus { get; set; }
        public Nullable<int> price { get; set; }
        public string email { get; set; }
    }
}
