/*
 * Record of a password reset request for one user, holding its id, a string and hash, creation
 * time and validity flag.
 */
using System;

namespace OZCredentials.Model
{
    public class PasswordResetRequest
    {
        public Guid request_id { get; set; }
        
        public Guid user_id { get; set; }
        
        public string request_string { get; set; }
        
        public String request_hash { get; set; }

        public DateTime request_time { get; set; }

        public bool is_valid { get; set; }
    }
}
