/*
 * Hashes passwords with BCrypt and checks a password against a stored hash, reporting the outcome
 * as an AuthenticationResult.
 */
using System;
using System.Security.Cryptography;

namespace OZCredentials
{
    static class Authentication
    {
        public static string GenerateSaltedPasswordHash(string in_password)
        {
            // BCrypt makes a fresh salt and embeds it in the returned hash string.
            return BCrypt.Net.BCrypt.HashPassword(in_password);
        }

        public static AuthenticationResult CheckPassword(string in_password, string in_previousHash)
        {
            try
            {
                // Verify takes the salt from the stored hash, and a malformed hash throws, giving
                // Failure rather than PasswordMismatch.
                return BCrypt.Net.BCrypt.Verify(in_password, in_previousHash) ? AuthenticationResult.Success : AuthenticationResult.PasswordMismatch;
            }
            catch (Exception)
            { 
                //do not return any details in case of error 
                return AuthenticationResult.Failure; 
            }
        }
    }
}
