/*
 * Serves the admin area: listing, adding, editing and deleting videos, and listing or deleting
 * contact entries, all through one Entity Framework context per controller instance. Every action
 * first passes through OnActionExecuting, which sends visitors without a username in session to
 * the Home login page; HomeController.signin sets that value. Write actions change tracked
 * entities, call SaveChanges, then redirect to the matching list view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using PelleNex.Models;


namespace PelleNex.Controllers
{
    public class AdminController : Controller
    {
        /// <summary>
        /// Every query and save made by this controller goes through this single context.
        /// </summary>
        PelleNexEntities6 dc = new PelleNexEntities6();

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Login is exempted so the admin login page stays reachable; the comparison with the
            // action method name is case-sensitive.
            if (Session["username"] == null && filterContext.ActionDescriptor.ActionName != "Login")
                filterContext.Result = RedirectToAction("login", "Home");
        }

        // GET: /Admin/
        public ActionResult Index()
        {
            return View();
            
        }
        public ActionResult Add()
        {
                return View();
        }
        public ActionResult Update(int id)
        {

            // First throws if no video has this id.
            return View(dc.videos.First(s=>s.video_Id==id));
        }
        public ActionResult VideoView()
        {
            return View(dc.videos.ToList());
        }



        public ActionResult Feedback()
        {
            return View(dc.contacts.ToList());
        }

        public ActionResult ViewMembers()
        {
            return View(dc.contacts.ToList());
        }
        public ActionResult AdminPartialHeader()
        {
            return PartialView();
        }
        public ActionResult Login()
        {
            return View();
        }

        public ActionResult error()
        {
            return View();
        }

        public ActionResult LogOut()
        {
            // Clearing the session removes the username, so later admin requests are redirected to
            // login.
            Session.Clear();
            return RedirectToAction("../Home/Index");
        }

        /// <summary>
        /// Only a POST carrying a valid anti-forgery token reaches this action.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int id)
        {
            // First throws if no video has the id, so nothing is removed in that case.
            video vid = dc.videos.First(x => x.video_Id == id);
            dc.videos.Remove(vid);
            dc.SaveChanges();
            return RedirectToAction("../Admin/VideoView");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete1(int id)
        {
            contact con = dc.contacts.First(x => x.contacter_Id == id);
            dc.contacts.Remove(con);
            dc.SaveChanges();
            return RedirectToAction("../Admin/Feedback");
        }

        [HttpPost]
        public ActionResult EditOK(int id)
        {
            video c = dc.videos.First(x => x.video_Id == id);
            // Form fields overwrite the tracked entity; vid is stored exactly as posted, with no
            // embed prefix added as in SaveVideo.
            c.video_name = Request["video_name"];
            c.video_description = Request["video_description"];
            c.vid = Request["vid"];      
            dc.SaveChanges();
            return RedirectToAction("../Admin/VideoView");
        }

        [HttpPost]
        public ActionResult SaveVideo(HttpPostedFileBase file)
        {
            string video_name = Request["video_name"];
            string description = Request["video_description"];
            string id = Request["video_link"];
            
            // The posted link field is appended to the YouTube embed prefix, so an id of abc
            // becomes that prefix followed by abc.
            string video_id ="https://www.youtube.com/embed/" + id;

            video vid = new video();
            vid.video_Id = 1;
            vid.admin_id = 1;
            vid.video_name = video_name;
            vid.video_description = description;
            vid.vid = video_id;
            // Any exception from Add or SaveChanges sends the admin to the error page instead of
            // the video list.
            try
            {
           
                dc.videos.Add(vid);
                dc.SaveChanges();
                
                return RedirectToAction("../Admin/VideoView");
             

            }
            catch (Exception)
            {
                return RedirectToAction("../Admin/error");
            }
                     


        }
        
        
        

    }
}
