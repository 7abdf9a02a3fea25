/*
 * An MVC controller for forms login and logout, setting a password from a reset request, and the
 * unauthorized page. A successful login stores the user's id in an encrypted ticket in the forms
 * auth cookie. It then redirects to a local ReturnUrl or to the site root. Both the GET and POST
 * password actions validate the id and request pair before doing anything else.
 */
using System;
using System.Web.Mvc;
using System.Web.Security;

using OZCredentials;

using OZWebClient.Models;
using OZWebClient.Impl;

namespace OZWebClient.Controllers
{
    public class AccountController : BaseController
    {
        private OZCredentialsInterface m_credentialsInterface;

        public AccountController()
        {
            // Resolved once per controller instance and used by the password actions.
            m_credentialsInterface = OZInjection.Get<OZCredentialsInterface>();
        }

        //
        // GET: /Account/LogIn

        [HttpGet]
        public ViewResult LogIn()
        {
            return View();
        }

        //
        // POST: /Account/LogIn

        [HttpPost]
        public ActionResult LogIn(LogInModel in_login, string ReturnUrl)
        {
            if (!ModelState.IsValid) return View();

            try
            {
                var credentials = OZInjection.Get<OZCredentialsInterface>();
                var user = credentials.GetUserIfValidated(in_login.Username, in_login.Password);
                if (user != null)
                {
                    // The ticket carries the user id string. This becomes the identity name that
                    // ProtocolContextPersistentConnection parses back into a Guid.
                    var ticket = AuthenticationUtil.CreateEncryptedTicket(user.user_id.ToString());
                    Response.Cookies.Add(new System.Web.HttpCookie(FormsAuthentication.FormsCookieName, ticket));

                    // Only local URLs are followed; an empty or external ReturnUrl falls back to
                    // "/".
                    if (!string.IsNullOrEmpty(ReturnUrl) && Url.IsLocalUrl(ReturnUrl))
                    {
                        return Redirect(ReturnUrl);
                    }
                    return Redirect("/");
                }

                // One message is used for both an unknown user and a wrong password.
                ModelState.AddModelError("", "Incorrect username or password.");
            }
            catch (Exception)
            {
                // no idea what the problem was, just tell the user something.
                ModelState.AddModelError("", string.Format("Login failed, please contact your system administrator ({0}).", ErrorCodes.DatabaseConnectionFailed.ToErrorCodeString()));
            }

            return View();
        }

        public ActionResult LogOut()
        {
            // SignOut removes the forms auth cookie, and the redirect then shows the login page.
            FormsAuthentication.SignOut();
            return Redirect("~/Account/LogIn");
        }

        [HttpGet]
        public ViewResult SetPassword(Guid id, string request)
        {
            if (!m_credentialsInterface.ValidatePasswordResetRequest(id, request))
            {
                return View("SetPasswordInvalidRequest");
            }

            return View();
        }

        [HttpPost]
        public ActionResult SetPassword(Guid id, string request, SetPasswordModel in_resetPasswordModel)
        {
            // The request is checked again on POST because the GET check does not carry over to
            // the form submission.
            if (!m_credentialsInterface.ValidatePasswordResetRequest(id, request))
            {
                return View("SetPasswordInvalidRequest");
            }

            if (!ModelState.IsValid) return View();

            // Two equal but invalid passwords never get here, because an invalid model already
            // returned above.
            if (in_resetPasswordModel.PasswordA != in_resetPasswordModel.PasswordB)
            {
                ModelState.AddModelError("", "Passwords do not match.");
                return View();
            }

            // new password is valid, let's save it in the database
            m_credentialsInterface.SetPasswordRequest(id, in_resetPasswordModel.PasswordA);

            return View("SetPasswordSuccess");
        }

        [HttpGet]
        public ViewResult Unauthorized()
        {
            return View();
        }
    }
}
