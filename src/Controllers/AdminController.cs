/*
 * Serves the admin area: sign-in against the Admins table, list pages for plan orders, product
 * orders and contact messages, and actions that mark or delete single records through
 * IAdminRepository and then redirect back to their list. OnActionExecuting runs before each action
 * and swaps in the sign-in view unless the session value "logIn" is "true" or the action name
 * starts with "sign". signIn is what sets that value. The list pages read directly from a new
 * MelneNoEntityModel per request, while all changes go through the injected repository.
 */
using MelneNo.Models;
using System.Linq;
using System.Web;
using System.Web.Mvc;
 
namespace MelneNo.Controllers
{
    public class AdminController : Controller // Admin Login&Panel Controller
    {
        /// <summary>
        /// Injected through the constructor and used only by the Edit and Delete actions.
        /// </summary>
        IAdminRepository rep;
        public AdminController(IAdminRepository repp) { rep = repp; }
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // StartsWith is case sensitive, so signIn and signin1 pass through, while actions such
            // as Admin or newPlans get the sign-in view as their result and their own code never
            // runs.
            if ((string)Session["logIn"] != "true" && !filterContext.ActionDescriptor.ActionName.StartsWith("sign"))
                filterContext.Result = View("signin");
        }//Panels Only For Signed In Admin
        public ActionResult signIn(Admin ad)
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            // Find looks up by primary key, so email is the key here; an unknown email gives null,
            // which the next test treats the same as a wrong password.
            Admin admin = MelneNoEntityModelObj.Admins.Find(ad.email);
            if (admin!=null&&admin.password == ad.password)
            {
                // These session values are what OnActionExecuting checks on later requests.
                Session["logIn"] = "true";
                Session["name"] = admin.name;
                return RedirectToAction("Admin", "Admin");
            }
            else
            {
                // signin1 starts with "sign", so the filter lets the redirect through to the
                // sign-in view.
                Session["logIn"] = "false";
                return RedirectToAction("signin1", "Admin");
            }
        }
        public ActionResult signin1()
        {
            return View("signin");
        }
 
        public ActionResult Admin()
        {
            if (Session["logIn"] == "true")
            {
                return View("Admin");
            }
            else
            {
                return View("signin");
            }
 
        }//Loading Admin Panel
 
        public ActionResult newPlans()
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            // ToList runs the query before the context is disposed at the end of the method, so
            // the view gets already loaded objects.
            return View(MelneNoEntityModelObj.OrderPlans.ToList());
        }//Loading New Plan Panel
 
        public ActionResult newProducts()
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            return View(MelneNoEntityModelObj.OrderProducts.ToList());
        }//Loading New Product Panel
 
        public ActionResult newMessages()
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            return View(MelneNoEntityModelObj.ContactUs.ToList());
        }//Loading New Messages Panel
        /// <summary>
        /// The repository sets this message's status to "yes", then the redirect reloads the
        /// message list.
        /// </summary>
        public ActionResult EditMessage(int Id)
        {
            rep.EditMessage(Id);
            return RedirectToAction("newMessages", "Admin");
        }
        public ActionResult DeleteMessage(int Id)
        {
            rep.DeleteMessage(Id);
            return RedirectToAction("newMessages", "Admin");
        }
        public ActionResult EditPlan(int Id)
        {
            // Sets both the payment status and the order status of the plan to "yes".
            rep.EditPlan(Id);
            return RedirectToAction("newPlans", "Admin");
        }
        /// <summary>
        /// Deleting an Id that no longer exists changes nothing and still redirects to the list.
        /// </summary>
        public ActionResult DeletePlan(int Id)
        {
            rep.DeletePlan(Id);
            return RedirectToAction("newPlans", "Admin");
        }
        public ActionResult EditProduct(int Id)
        {
            rep.EditProduct(Id);
            return RedirectToAction("newProducts", "Admin");
        }
        public ActionResult DeleteProduct(int Id)
        {
            rep.DeleteProduct(Id);
            return RedirectToAction("newProducts", "Admin");
        }
 
 
 
        public ActionResult reviewed()
        {
            return View("reviewed");
        }//Loading Reviewed Panel
 

        public ActionResult reviewedPlans()
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            // Passes the same unfiltered OrderPlans list as newPlans; no split between new and
            // reviewed rows is made here.
            return View(MelneNoEntityModelObj.OrderPlans.ToList());
        }//Loading Reviewed Plans Panel
 
        public ActionResult reviewedProducts()
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            return View(MelneNoEntityModelObj.OrderProducts.ToList());
        }//Loading Reviewed Products Panel
 
        public ActionResult reviewedMessages()
        {
            using MelneNoEntityModel MelneNoEntityModelObj = new MelneNoEntityModel();
            return View(MelneNoEntityModelObj.ContactUs.ToList());
        }//Loading Reviewed Messages Panel
 
 
    }
}
