/*
 * Takes product orders in two steps linked by session state. Each productN action stores a product
 * name and a unit price in Session and then redirects to the order form. saveOrder copies those
 * server-side values into the posted OrderProduct, sets both statuses to "no", computes amount and
 * saves the order through the injected repository. The admin pages later change the statuses to
 * "yes".
 */
using MelneNo.Models;
using System.Web;
using System.Web.Mvc;
 
namespace MelneNo.Controllers
{
    public class OrderProductController : Controller //Directing To Order Product Page Controller
    {
        IOrderProductRepository rep;
        public OrderProductController(IOrderProductRepository repp) { rep = repp; }
        public ActionResult order() { return View(); }
        /// <summary>
        /// Unlike saveOrder, these actions carry no HttpPost attribute and accept any HTTP verb.
        /// </summary>
        public ActionResult product1()//Button1 Order Functionality
        {
            Session["product"] = "Alarm System";
            Session["price"] = 2500;
            return RedirectToAction("order", "OrderProduct");
        }
        public ActionResult product2()//Button2 Order Functionality
        {
            Session["product"] = "CCTV Surveillance Kit";
            Session["price"] = 7500;
            return RedirectToAction("order", "OrderProduct");
        }
        public ActionResult product3()//Button3 Order Functionality
        {
            Session["product"] = "Fire Alarm System";
            Session["price"] = 5000;
            return RedirectToAction("order", "OrderProduct");
        }
        public ActionResult product4()//Button4 Order Functionality
        {
            Session["product"] = "Finger Print Lock";
            Session["price"] = 6500;
            return RedirectToAction("order", "OrderProduct");
        }
        public ActionResult product5()//Button5 Order Functionality
        {
            Session["product"] = "Video Door Phone";
            Session["price"] = 9000;
            return RedirectToAction("order", "OrderProduct");
        }
        public ActionResult product6()//Button6 Order Functionality
        {
            Session["product"] = "Home Watch";
            Session["price"] = 6000;
            return RedirectToAction("order", "OrderProduct");
        }
        [HttpPost]
        public ActionResult saveOrder(OrderProduct op)//Saving Product Order to Database
        {
            // Name and price come from Session, not from the form; if no productN action ran in
            // this session, both are null.
            op.productName = (string)Session["product"];//Product And Price Set By Server
            op.price = (int?)Session["price"];
            op.paymentStatus = "no";
            op.orderStatus = "no";
            // Nullable arithmetic: a price of 2500 and a quantity of 3 give 7500; if either value
            // is null, amount is null.
            op.amount = op.price * op.quantity;
            rep.saveOrder(op);
            // Shows the confirmation page after the order has been saved.
            return RedirectToAction("displayResponse", "OrderProduct");
        }
        public ActionResult displayResponse()//Directing to Order Submit Page After Order Submission
        {
            return View();
        }
    }
}
