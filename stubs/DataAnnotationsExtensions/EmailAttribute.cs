// Stand-in for DataAnnotationsExtensions.EmailAttribute (the package is not served): validates an e-mail address.
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace DataAnnotationsExtensions
{
    /// <summary>
    /// Valid when the value is empty (Required checks presence) or reads as local-part@domain.tld.
    /// </summary>
    public class EmailAttribute : DataTypeAttribute
    {
        static readonly Regex s_address = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public EmailAttribute() : base(DataType.EmailAddress)
        {
            ErrorMessage = "The {0} field is not a valid e-mail address.";
        }

        public override bool IsValid(object value)
        {
            var text = value as string;
            return string.IsNullOrEmpty(text) || s_address.IsMatch(text);
        }
    }
}
