/*
 * Applies admin changes to the three tables. Each method opens its own MelneNoEntityModel, changes
 * at most one row found by its key and saves at once. The Edit methods mark a record as reviewed
 * by setting its status strings to "yes", and the Delete methods remove the matching row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
 
namespace MelneNo.Models
{
    public class AdminRepository : IAdminRepository
    {
        public void EditMessage(int Id)
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            // First throws InvalidOperationException when no message has this Id, so editing a
            // missing row fails rather than doing nothing.
            ContactU ContactUsObj = MelneNoEntityModelObj.ContactUs.Where(x => x.Id == Id).First();
            ContactUsObj.status = "yes";
            MelneNoEntityModelObj.SaveChanges();
        }
 
        public void DeleteMessage(int Id)
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            ContactU ContactUsObj = MelneNoEntityModelObj.ContactUs.Where(x => x.Id == Id).FirstOrDefault();
            // FirstOrDefault together with the null check turns deleting an absent Id into a
            // no-op, and SaveChanges then has nothing to write.
            if (ContactUsObj != null) MelneNoEntityModelObj.ContactUs.Remove(ContactUsObj);//Already Removed
            MelneNoEntityModelObj.SaveChanges();
        }
        public void EditPlan(int Id)
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            // Plans match on planId, and a missing Id throws in the same way as in EditMessage.
            OrderPlan PlanObj = MelneNoEntityModelObj.OrderPlans.Where(x => x.planId == Id).First();
            PlanObj.paymentStatus = "yes";
            PlanObj.orderStatus = "yes";
            MelneNoEntityModelObj.SaveChanges();
        }
 
        public void DeletePlan(int Id)
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            OrderPlan PlanObj = MelneNoEntityModelObj.OrderPlans.Where(x => x.planId == Id).FirstOrDefault();
            if (PlanObj != null) MelneNoEntityModelObj.OrderPlans.Remove(PlanObj);//Already Removed
            MelneNoEntityModelObj.SaveChanges();
        }
        public void EditProduct(int Id)
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            // Product orders match on productId, and a missing Id throws here too.
            OrderProduct ProductObj = MelneNoEntityModelObj.OrderProducts.Where(x => x.productId == Id).First();
            ProductObj.paymentStatus = "yes";
            ProductObj.orderStatus = "yes";
            MelneNoEntityModelObj.SaveChanges();
        }
 
        public void DeleteProduct(int Id)
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            OrderProduct ProductObj = MelneNoEntityModelObj.OrderProducts.Where(x => x.productId == Id).FirstOrDefault();
            if (ProductObj != null) MelneNoEntityModelObj.OrderProducts.Remove(ProductObj);//Already Removed
            MelneNoEntityModelObj.SaveChanges();
        }
    }
    /// <summary>
    /// AdminController depends on this interface, and Ninject binds it to AdminRepository.
    /// </summary>
    public interface IAdminRepository
    {
      void EditMessage(int Id);
        void DeleteMessage(int Id);
        void EditPlan(int Id);
 
        void DeletePlan(int Id);
 
        void EditProduct(int Id);
 
        void DeleteProduct(int Id);
    }
}
