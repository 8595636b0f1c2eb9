/*
 * Entity for an admin account, together with the videos linked to it.
 */
namespace PelleNex.Models
{
    using System.Collections.Generic;
    
    public partial class admin
    {
        public admin()
        {
            // Starting with an empty set keeps the navigation collection non-null on new
            // instances.
            this.videos = new HashSet<video>();
        }
    
        public int admin_Id { get; set; }
        public string admin_name { get; set; }
        public string password { get; set; }
        public string email { get; set; }
        public string ph_no { get; set; }
    
        public virtual ICollection<video> videos { get; set; }
    }
}
