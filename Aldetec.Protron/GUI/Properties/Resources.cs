using System.Drawing;

namespace Aldetec.Protron.GUI.Properties
{
    /// <summary>
    /// Bilder der Schaltflächen. Die Originalgrafiken fehlen; jedes Bild ist ein leerer
    /// (transparenter) Platzhalter, der im Code erzeugt wird.
    /// </summary>
    internal class Resources
    {
        private Resources()
        {
        }

        internal static Bitmap ok { get { return blank(); } }
        internal static Bitmap cancel { get { return blank(); } }
        internal static Bitmap reload_page { get { return blank(); } }
        internal static Bitmap add { get { return blank(); } }
        internal static Bitmap remove { get { return blank(); } }
        internal static Bitmap rename { get { return blank(); } }

        private static Bitmap blank()
        {
            // neue Bitmaps sind vollständig transparent
            return new Bitmap(16, 16);
        }
    }
}
