/*
 * Checks objects against their data annotations and describes a model's properties as names,
 * display names and validation flags. ValidateObject wraps TryValidateObject and converts any
 * failures into a JSendException with status BadRequest, which the JSend exception filter returns
 * as an error response. GetModelInfo uses reflection to read the Display, Required and Email
 * attributes into a ModelInfo.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using DataAnnotationsExtensions;
using OZWebClient.Impl.JSend;

namespace OZWebClient.Impl.Validation
{
  /// <summary>
  /// Describes one public property of a model: its name, its display name and a map of validation
  /// keys.
  /// </summary>
  public class ModelProperty
  {
    public string name;
    public string displayName;
    public Dictionary<string, object> validationInfo;
  }

  public class ModelInfo
  {
    public ModelProperty[] properties;
  }

  public static class Validation
  {
    // Validates the properties of the in_object against the Data Annotations on those properties and throws
    // an exception of there are errors.
    public static void ValidateObject(object in_object)
    {
      var validationResults = new List<ValidationResult>();
      var success = TryValidateObject(in_object, validationResults);

      // If there are errors convert them into a aggregated string and throw them back to client code wrapped in 
      // a JSend exception.
      if(!success)
      {
        // Example: a LogInModel with both fields empty yields "Please enter your username" and
        // "Please enter your password" joined by a newline.
        var message = string.Join("\n", validationResults.Select(vr => vr.ErrorMessage));
        throw new JSendException(HttpStatusCode.BadRequest, message);
      }
    }

    public static bool TryValidateObject(object in_object, ICollection<ValidationResult> in_validationResults)
    {
      var ctx = new ValidationContext(in_object, null, null);
      // Passing true checks every validation attribute on each property, not only Required.
      var success = Validator.TryValidateObject(in_object, ctx, in_validationResults, true);
      return success;
    }

    public static ModelInfo GetModelInfo<ModelType>()
    {
      var properties = typeof(ModelType).GetProperties();

      var modelInfo = new ModelInfo
      {
        properties = properties.Select(
          property =>
          {
            // Only the first attribute of each kind is used.
            var displayNameAttribute = property.GetCustomAttributes(typeof(DisplayAttribute), true).Cast<DisplayAttribute>().FirstOrDefault();
            var requiredAttribute = property.GetCustomAttributes(typeof(RequiredAttribute), true).Cast<RequiredAttribute>().FirstOrDefault();
            var emailAttribute = property.GetCustomAttributes(typeof(EmailAttribute), true).Cast<EmailAttribute>().FirstOrDefault();

            var validationInfo = new Dictionary<string, object>();
            if(requiredAttribute != null)
            {
              validationInfo.Add("required", true);
            }
            if(emailAttribute != null)
            {
              validationInfo.Add("pattern", "email");
            }

            // For LogInModel, Username yields name and displayName "Username" with validationInfo
            // { required: true }. A DisplayAttribute without a Name gives a null displayName.
            return new ModelProperty
            {
              name = property.Name,
              displayName = displayNameAttribute != null ? displayNameAttribute.Name : property.Name,
              validationInfo = validationInfo,
            };
          }
        ).ToArray()
      };

      return modelInfo;
    }
  }
}
