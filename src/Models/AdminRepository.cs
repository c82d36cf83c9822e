using System.Collections.Generic;
using System.Linq;
using System.Web;
 
namespace MelneNo.Models
{
    public class AdminRepository : IAdminRepository
    {
        public void EditMessage(int Id)
        {
            MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            ContactU ContactUsObj = MelneNoEntityModelObj.ContactUs.Where(x => x.Id == Id).First();
            ContactUsObj.status = "yes";
            MelneNoEntityModelObj.SaveChanges();
        }
 
        public void DeleteMessage(int Id)
        {
            MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            ContactU ContactUsObj = MelneNoEntityModelObj.ContactUs.Where(x => x.Id == Id).First();
            MelneNoEntityModelObj.ContactUs.Remove(ContactUsObj);
            MelneNoEntityModelObj.SaveChanges();
        }
        public void EditPlan(int Id)
        {
            MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            OrderPlan PlanObj = MelneNoEntityModelObj.OrderPlans.Where(x => x.planId == Id).First();
            PlanObj.paymentStatus = "yes";
            PlanObj.orderStatus = "yes";
            MelneNoEntityModelObj.SaveChanges();
        }
 
        public void DeletePlan(int Id)
        {
            MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            OrderPlan PlanObj = MelneNoEntityModelObj.OrderPlans.Where(x => x.planId == Id).First();
            MelneNoEntityModelObj.OrderPlans.Remove(PlanObj);
            MelneNoEntityModelObj.SaveChanges();
        }
        public void EditProduct(int Id)
        {
            MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            OrderProduct ProductObj = MelneNoEntityModelObj.OrderProducts.Where(x => x.productId == Id).First();
            ProductObj.paymentStatus = "yes";
            ProductObj.orderStatus = "yes";
            MelneNoEntityModelObj.SaveChanges();
        }
 
        public void DeleteProduct(int Id)
        {
            MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            OrderProduct ProductObj = MelneNoEntityModelObj.OrderProducts.Where(x => x.productId == Id).First();
            MelneNoEntityModelObj.OrderProducts.Remove(ProductObj);
            MelneNoEntityModelObj.SaveChanges();
        }
    }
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
