using System.Drawing;

namespace LYPlayer.Properties
{
    internal class Resources
    {
        /// <summary>
        /// A blank placeholder, embedded in the assembly.
        /// </summary>
        internal static Icon icon
        {
            get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("LYPlayer.Properties.icon.ico")); }
        }
    }
}
