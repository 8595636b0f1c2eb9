/*
 * Entity holding one message submitted through the contact form.
 */
namespace PelleNex.Models
{
    public partial class contact
    {
        public int contacter_Id { get; set; }
        public string con_name { get; set; }
        public string e_mail { get; set; }
        public string subject { get; set; }
        public string message { get; set; }
    }
}
