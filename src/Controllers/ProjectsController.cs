/*
 * Serves ten static project pages; each action renders the view named after it with no model, so
 * adding a page means adding an action and a matching view.
 */
using System.Web;
using System.Web.Mvc;

namespace PelleNex.Controllers
{
    public class ProjectsController : Controller
    {
        // GET: /Projects/
        public ActionResult apolloLunar()
        {
            return View();
        }

        public ActionResult autoPathFinderRobot()
        {
            return View();
        }

        public ActionResult fieldAnalyzer()
        {
            return View();
        }

        public ActionResult hexaquad()
        {
            return View();
        }

        public ActionResult pickNplace()
        {
            return View();
        }

        public ActionResult reliefRobot()
        {
            return View();
        }

        public ActionResult spiderRobot()
        {
            return View();
        }

        public ActionResult sunTrackerHeliostat()
        {
            return View();
        }


        /// <summary>
        /// Reached through the Default route, for example /Projects/cnc.
        /// </summary>
        public ActionResult cnc()
        {
            return View();
        }
        public ActionResult disasterRobot()
        {
            return View();
        }
    }
}
