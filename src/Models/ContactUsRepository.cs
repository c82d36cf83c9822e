/*
 * Stores one contact message: saveMessage adds the ContactU to a short-lived MelneNoEntityModel
 * and calls SaveChanges, so the row is written before the method returns.
 */
using System.Web;
 
namespace MelneNo.Models
{
    public class ContactUsRepository: IContactUsRepository
    {
        public void saveMessage(ContactU cu)
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            MelneNoEntityModelObj.ContactUs.Add(cu);
            MelneNoEntityModelObj.SaveChanges();
        }
    }
    public interface IContactUsRepository {
      void saveMessage(ContactU cu);
    }
}
