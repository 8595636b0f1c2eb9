/*
 * Serves the public site pages and the admin sign-in. contact and videos read from the shared
 * context, and SaveContacter inserts a contact entry and returns to the contact page. signin looks
 * up an admin by name and password and, on a match, stores the session values that AdminController
 * checks before its actions run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using PelleNex.Models;


namespace PelleNex.Controllers
{
    public class HomeController : Controller
    {
       PelleNexEntities6 dc = new PelleNexEntities6();

        // GET: /Home/
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult about()
        {
            return View();
        }


        public ActionResult blog()
        {
            return View();
        }

        public ActionResult contact()
        {

            return View(dc.contacts.ToList());

          
        }

        public ActionResult SaveContacter()
        {

            string con_name = Request["con_name"];
            string e_mail = Request["e_mail"];
            string subject = Request["subject"];
            string message = Request["message"];
            contact con = new contact();
            con.contacter_Id = 1;

            con.con_name= con_name;
            con.e_mail = e_mail;
            con.subject = subject;
            con.message = message;

            dc.contacts.Add(con);
            dc.SaveChanges();
            // The contact page lists every stored contact, so the new entry shows up there.
            return RedirectToAction("contact", "Home");
        }

        public ActionResult projects()
        {
            return View();
        }

        public ActionResult login()
        {
            return View();

        }
        public ActionResult videos()
        {
            // Videos are listed in ascending order of name.
            return View(dc.videos.OrderBy(c => c.video_name).ToList());
        }
      
      
        public ActionResult signin()
        {
            string input_admin_name = Request["username"];
            string input_password = Request["password"];

            // FirstOrDefault yields null when no admin matches both fields, which sends the
            // visitor back to login.
            var admin = dc.admins.FirstOrDefault(x => (x.admin_name == input_admin_name && x.password == input_password));

            if (admin != null)
            {
                // username is the key AdminController.OnActionExecuting tests; user_id holds the
                // admin id as a string.
                Session.Add("username", admin.admin_name.ToString());
                Session.Add("user_id", admin.admin_Id.ToString());
                return RedirectToAction("../Admin/Index");
            }
          
            return RedirectToAction("login");


        }
         
    }
}
