using System.Drawing;

namespace TELROBEX.ALLEVIO.Properties
{
    /// <summary>
    /// The program's images. The start screen art is not part of the sources: a blank image in the
    /// edition's colour (green for GV, blue for EB) stands in its place.
    /// </summary>
    internal static class Resources
    {
        internal static Image Startscreen_GV
        {
            get { return leeresBild(Color.SeaGreen); }
        }

        internal static Image Startscreen_EB
        {
            get { return leeresBild(Color.SteelBlue); }
        }

        private static Image leeresBild(Color farbe)
        {
            Bitmap bild = new Bitmap(465, 100);
            using (Graphics g = Graphics.FromImage(bild))
            {
                g.Clear(farbe);
            }
            return bild;
        }
    }
}
