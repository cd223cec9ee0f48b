using System.Drawing;
using System.IO;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.Properties
{
    /// <summary>
    /// Ressourcen der FormsControlLibrary. Das Programmsymbol ist ein leerer Platzhalter (16x16, transparent),
    /// der hier als ICO-Datei im Speicher aufgebaut wird.
    /// </summary>
    internal static class Resources
    {
        private static Icon telrobex;

        internal static Icon TELROBEX
        {
            get
            {
                if (telrobex == null)
                {
                    const int groesse = 16;
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(ms);
                    // ICONDIR: reserviert, Typ 1 (Icon), ein Bild
                    w.Write((short)0); w.Write((short)1); w.Write((short)1);
                    int bildGroesse = 40 + groesse * groesse * 4 + groesse * 4;
                    // ICONDIRENTRY: Breite, Höhe, Farben, reserviert, Ebenen, Bit je Pixel, Länge, Position
                    w.Write((byte)groesse); w.Write((byte)groesse); w.Write((byte)0); w.Write((byte)0);
                    w.Write((short)1); w.Write((short)32); w.Write(bildGroesse); w.Write(6 + 16);
                    // BITMAPINFOHEADER (Höhe zählt Farb- und Maskenteil)
                    w.Write(40); w.Write(groesse); w.Write(groesse * 2); w.Write((short)1); w.Write((short)32);
                    w.Write(0); w.Write(groesse * groesse * 4 + groesse * 4); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                    // Farbteil: alle Punkte transparent; Maske: Zeilen zu 4 Byte
                    w.Write(new byte[groesse * groesse * 4]);
                    w.Write(new byte[groesse * 4]);
                    w.Flush();
                    ms.Position = 0;
                    telrobex = new Icon(ms);
                }
                return telrobex;
            }
        }
    }
}
