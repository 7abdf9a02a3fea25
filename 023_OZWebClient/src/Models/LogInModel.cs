/*
 * Login form input: both fields are required, each with its own message, and DataType.Password
 * marks the password for masked rendering.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace OZWebClient.Models
{
  public class LogInModel
  {
    [Required ( ErrorMessage= "Please enter your username")]
    public string Username { get; set; }

    [Required ( ErrorMessage= "Please enter your password")]
    [DataType(DataType.Password)]
    public string Password { get; set; }
  }
}
