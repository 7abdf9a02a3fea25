/*
 * Holds a new password typed twice; both entries are required with separate messages and are
 * marked DataType.Password for masked input.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace OZWebClient.Models
{
  public class SetPasswordModel
  {
    [Required(ErrorMessage = "Please enter your new password")]
    [DataType(DataType.Password)]
    public string PasswordA { get; set; }

    [Required(ErrorMessage = "Please reenter your new password")]
    [DataType(DataType.Password)]
    public string PasswordB { get; set; }
  }
}
