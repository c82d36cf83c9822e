/*
 * Saves one plan order: saveOrder adds the OrderPlan to a new MelneNoEntityModel and calls
 * SaveChanges, so the order is stored once the call returns.
 */
using System.Web;
 
namespace MelneNo.Models
{
    public class OrderPlanRepository:IOrderPlanRepository
    {
        public void saveOrder(OrderPlan op)// Used In Controllers To Save Order Records To Database
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            MelneNoEntityModelObj.OrderPlans.Add(op);
            MelneNoEntityModelObj.SaveChanges();
        }
    }
    public interface IOrderPlanRepository {
      void saveOrder(OrderPlan op);
    }
}
