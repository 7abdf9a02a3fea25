/*
 * Ties a user's Guid to that user's stored password hash string.
 */
using System;

namespace OZCredentials.Model
{
    public class Password
    {
        public Guid user_id { get; set; }

        public String password_hash { get; set; }
    }
}
