/*
 * User account model whose data annotations supply validation rules and display labels, requiring
 * user name, full name and email.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DataAnnotationsExtensions;

namespace OZCredentials.Model
{
    public class User
    {
        [Display(Name = "User ID")]
        public Guid user_id { get; set; }

        [Required]
        [Display(Name = "Username")]
        public String user_name { get; set; }

        [Display(Name = "Fullname")]        
        [Required]
        public String full_name { get; set; }

        [Required]
        [Display(Name = "Email Address")]
        [Email]
        public String email { get; set; }
    }
}
