/*
 * Serves six static article pages; each action only renders the view named after it, with no model
 * and no database access.
 */
using System.Web;
using System.Web.Mvc;

namespace PelleNex.Controllers
{
    public class ArticlesController : Controller
    {
        // GET: /Articles/
        public ActionResult article()
        {
            // View() with no name resolves to the view matching the action name.
            return View();
        }

        public ActionResult article1()
        {
            return View();
        }

        public ActionResult article2()
        {
            return View();
        }

        public ActionResult article3()
        {
            return View();
        }

        public ActionResult article4()
        {
            return View();
        }

        public ActionResult article5()
        {
            return View();
        }


    }
}
