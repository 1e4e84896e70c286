using System.Globalization;
using System.Resources;

namespace MJPEGEventConnector.Properties
{
    /// <summary>
    /// The texts of the dialog: German in Resources.resx, English and French in its satellites.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("MJPEGEventConnector.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null looks the texts up in the calling thread's CurrentUICulture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }
    }
}
