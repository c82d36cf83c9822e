/*
 * Accepts the contact form: saveMessage copies the posted contactName, email and comments values
 * into a new ContactU and saves it through the repository. It then redirects to contactUs, which
 * sends the visitor to the home page.
 */
using MelneNo.Models;
using System;
using System.Web;
using System.Web.Mvc;
 
namespace MelneNo.Controllers
{
    public class ContactUsController : Controller // Saving Messages to Database
    {
        IContactUsRepository rep;
        public ContactUsController(IContactUsRepository repp) { rep = repp; }
        public ActionResult contactUs()
        {
            return RedirectToAction("index", "Home");
        }
        [HttpPost]
        public ActionResult saveMessage() 
        {
            ContactU cu = new ContactU();//Model Object
            cu.name = Request["contactName"];//Field From Model
            cu.email = Request["email"];//Field From Model
            cu.message = Request["comments"];//Field From Model
            // New messages start as "no"; the admin EditMessage action later changes this to
            // "yes".
            cu.status = "no";
            rep.saveMessage(cu);
            return RedirectToAction("contactUs", "ContactUs");
        }
    }
}
