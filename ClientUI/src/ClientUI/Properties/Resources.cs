/*
 * Loads the blue_car and green_car pictures by name from the resources embedded in this assembly.
 */
using System.Drawing;
using System.Resources;

namespace ClientUI.Properties
{
    /// <summary>
    /// The pictures in Resources.resx (blank placeholders).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Looks up the resources by their embedded base name in this class's assembly.
        /// </summary>
        private static readonly ResourceManager resourceMan = new ResourceManager("ClientUI.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap blue_car
        {
            get { return (Bitmap)resourceMan.GetObject("blue_car"); }
        }

        internal static Bitmap green_car
        {
            get { return (Bitmap)resourceMan.GetObject("green_car"); }
        }
    }
}
