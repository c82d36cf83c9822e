/*
 * Entity Framework 6 context for the site's four tables, reading the connection string named
 * MelneNoEntityModel from configuration. Admin, OrderPlan and OrderProduct get their keys set here
 * because those key names don't fit EF's Id naming convention, while ContactU's Id is found by
 * that convention.
 */
namespace MelneNo.Models
{
    using System;
    using System.Data.Entity;
    
    public class MelneNoEntityModel : DbContext
    {
        public MelneNoEntityModel() : base("name=MelneNoEntityModel") { }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Admin>().HasKey(x => x.email);
            modelBuilder.Entity<OrderPlan>().HasKey(x => x.planId);
            modelBuilder.Entity<OrderProduct>().HasKey(x => x.productId);
        }
    
        public virtual DbSet<Admin> Admins { get; set; }
        public virtual DbSet<ContactU> ContactUs { get; set; }
        public virtual DbSet<OrderPlan> OrderPlans { get; set; }
        public virtual DbSet<OrderProduct> OrderProducts { get; set; }
    }
}
