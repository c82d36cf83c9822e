/*
 * Contact message row, keyed by Id; its status is "no" until an admin reviews it, then "yes".
 */
namespace MelneNo.Models
{
    using System;
    
    public class ContactU
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string message { get; set; }
        public string status { get; set; }
    }
}
