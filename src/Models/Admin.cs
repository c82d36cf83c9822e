/*
 * Administrator account row, keyed by email in MelneNoEntityModel.
 */
namespace MelneNo.Models
{
    using System;
    
    public class Admin
    {
        public string email { get; set; }
        public string password { get; set; }
        public string name { get; set; }
    }
}
