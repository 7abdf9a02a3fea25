/*
 * Data model for a named group, holding its Guid key and the Guids of its users, with group_name
 * required by validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace OZCredentials.Model
{
    public class Group
    {
        public Guid group_id { get; set; }

        [Required]
        [Display(Name = "User ID")]
        public String group_name { get; set; }

        public IEnumerable<Guid> user_ids { get; set; }
    }
}
