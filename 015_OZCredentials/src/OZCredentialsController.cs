using System;
using System.ComponentModel.DataAnnotations;
using BCrypt;
using Dapper;
using Devart.Data.PostgreSql;
using BCryptHash = System.Tuple<string, string>;


namespace OZCredentials
{
    /// <summary>
    /// Includes artifacts of successful login, as of now only a reference to a newly added session
    /// </summary>
    public class LoginArtifacts
    {
        /// <summary>
        /// Session id generated during login.
        /// </summary>
        public Guid SessionId { get; private set; }

        /// <summary>
        /// Constructor for login artifacts.
        /// </summary>
        /// <param name="sessionId">The id of the new session created during login</param>
        public LoginArtifacts(Guid sessionId)
        {
            SessionId = sessionId;
        }
    }

    /// <summary>
    /// Result of authentication
    /// </summary>
    internal enum AuthenticationResult
    {
        /// <summary>
        /// Authentication failure
        /// </summary>
        Failure = 0,

        /// <summary>
        /// Authentication success
        /// </summary>
        Success = 1,

        /// <summary>
        /// The password does not match the stored hash
        /// </summary>
        PasswordMismatch = 2
    };

    /// <summary>
    /// Controls for actions around credentials and their validations.
    /// </summary>
    public static class OZCredentialsController
    {
        /// <summary>
        /// Returns the hash as Item1 and its salt as Item2; a new salt is generated per call, so
        /// equal passwords give different hashes.
        /// </summary>
        private static BCryptHash BCryptHashPassword(string password)
        {
            string salt = BCrypt.Net.BCrypt.GenerateSalt();
            // The salt is appended to the password before hashing and also passed as the BCrypt
            // salt; verification must append the same salt string, so Item2 has to be stored
            // alongside Item1.
            return new BCryptHash(BCrypt.Net.BCrypt.HashPassword(password + salt, salt), salt);
        }

        private static AuthenticationResult ValidateBCryptHash(BCryptHash hashedPassword, string password)
        {
            // Item2 is concatenated exactly as at hashing time; any change to that order or
            // separator makes every stored hash fail.
            bool authResult = BCrypt.Net.BCrypt.Verify(password + hashedPassword.Item2, hashedPassword.Item1);
            if (authResult)
                return AuthenticationResult.Success;
            return AuthenticationResult.Failure;
        }

    }
}
