/*
 * Entity for a stored video; admin_id is nullable, and admin is the linked account.
 */
namespace PelleNex.Models
{
    using System;
    
    public partial class video
    {
        public int video_Id { get; set; }
        public string video_name { get; set; }
        public string video_description { get; set; }
        public Nullable<int> admin_id { get; set; }
        public string vid { get; set; }
    
        public virtual admin admin { get; set; }
    }
}
