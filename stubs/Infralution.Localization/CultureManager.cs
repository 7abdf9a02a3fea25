// Stand-in for Infralution.Localization's CultureManager: holds the UI culture and sets it on the current thread.
using System.Globalization;
using System.Threading;

namespace Infralution.Localization
{
    public static class CultureManager
    {
        public static CultureInfo ApplicationUICulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
            set { Thread.CurrentThread.CurrentUICulture = value; }
        }
    }
}
