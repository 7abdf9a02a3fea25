// Stand-in for the outside licence verifier (VALNOLIN.DotNet.Licensing.VerifyLicenseV4): the real verifier can't be had, so this one always refuses.
namespace VALNOLIN.DotNet
{
    public static class Licensing
    {
        public static bool VerifyLicenseV4(string in_licenseFile, string in_productID, ref string io_error)
        {
            io_error = "The licence for " + in_productID + " (" + in_licenseFile + ") cannot be verified: this build carries a stand-in for the licence verifier, which refuses every licence.";
            return false;
        }
    }
}
