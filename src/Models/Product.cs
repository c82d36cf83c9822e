/*
 * Holds a product record with its key, name and nullable price.
 */
namespace MelneNo.Models
{
    using System;
    
    public class Product
    {
        public int productId { get; set; }
        public string name { get; set; }
        public Nullable<int> price { get; set; }
    }
}
