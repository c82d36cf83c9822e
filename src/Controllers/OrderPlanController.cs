using MelneNo.Models;
using System.Web;
using System.Web.Mvc;
 
namespace MelneNo.Controllers
{
    public class OrderPlanController : Controller //Directing To Plan Order Page Controller
    {
        IOrderPlanRepository rep;
        public OrderPlanController(IOrderPlanRepository repp) { rep = repp; }
        public ActionResult order() { return View();}
        /// <summary>
        /// Each plan button stores its name and price in the session, then opens the order form.
        /// </summary>
        [HttpPost]
        public ActionResult plan1()//Button1 plans Functionality
        {
            Session["plan"] = "Protective Plan";
            Session["price"] = 20000;
            return RedirectToAction("order", "OrderPlan");
        }
        [HttpPost]
        public ActionResult plan2()//Button2 plans Functionality
        {
            Session["plan"] = "Interactive Plan";
            Session["price"] = 30000;
            return RedirectToAction("order", "OrderPlan");
        }
        [HttpPost]
        public ActionResult plan3()//Button3 plans Functionality
        {
            Session["plan"] = "Ultimate Plan";
            Session["price"] = 35000;
            return RedirectToAction("order", "OrderPlan");
        }
        public ActionResult displayResponse()//Directing to Order Submit Page After Order Submission
        {
            return View();
        }
        [HttpPost]
        public ActionResult saveOrder(OrderPlan op)//Saving Plan Order to Database
        {
            // The posted planName and price are overwritten from the session; an empty session
            // leaves both null.
            op.planName = (string)Session["plan"];//Plan And Price Set By Server
            op.price = (int?)Session["price"];
            // Both stay "no" until EditPlan sets both to "yes".
            op.paymentStatus = "no";
            op.orderStatus = "no";
            rep.saveOrder(op);
            return RedirectToAction("displayResponse", "OrderPlan");
        }
 
    }
}
