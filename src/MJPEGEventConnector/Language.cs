/*
 * Returns a localized resource string after applying Class.Culture to the calling thread; the
 * lookup itself passes Resources.Culture.
 */
using System.Threading;

using MJPEGEventConnector.Properties;

namespace MJPEGEventConnector
{
    public class Language
    {
        public static string GetString(string resourceID)
        {
            Thread.CurrentThread.CurrentUICulture = Class.Culture;
            Thread.CurrentThread.CurrentCulture = Class.Culture;

            return Resources.ResourceManager.GetString(resourceID, Resources.Culture);
        }
    }
}
