/*
 * Passes license-file verification for a product ID to VerifyLicenseV4, which may fill out_error.
 */
namespace ElraTec
{
  public static class Licensing
  {
    public static bool VerifyLicense( string in_licenseFile, string in_productID, out string out_error )
    {
      out_error = "";
      return VALNOLIN.DotNet.Licensing.VerifyLicenseV4(in_licenseFile, in_productID, ref out_error);
    }
  }
}
