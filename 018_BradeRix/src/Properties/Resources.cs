/*
 * Loads the BradeRix embedded images on demand. ResourceManager builds its manager once, on first
 * use, over this assembly's BradeRix.Properties.Resources data, and each image property fetches
 * its entry by name and casts it to Bitmap.
 */
namespace BradeRix.Properties
{
    /// <summary>
    /// The images of Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BradeRix.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap action_Cancel_16xMD
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("action_Cancel_16xMD"); }
        }
    }
}
