/*
 * Renders the default Index view for the home page.
 */
using System;
using System.Web;
using System.Web.Mvc;
 
namespace MelneNo.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
