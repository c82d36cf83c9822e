/*
 * Saves one product order by adding it to a new MelneNoEntityModel and calling SaveChanges; the
 * context is disposed when saveOrder returns.
 */
using System.Web;
 
namespace MelneNo.Models
{
    public class OrderProductRepository : IOrderProductRepository
    {
        public void saveOrder(OrderProduct op)
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            MelneNoEntityModelObj.OrderProducts.Add(op);
            MelneNoEntityModelObj.SaveChanges();
        }
    }
    public interface IOrderProductRepository {
      void saveOrder(OrderProduct op);
    }
}
