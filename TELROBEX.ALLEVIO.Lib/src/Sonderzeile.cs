using System;
using System.Drawing;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Eine Sonderzeile (Überschrift, Kommentar, Zeitraum-Block ...) zum Einfügen in Speisenpläne, Rezepte und Verzehrprotokolle.
    /// </summary>
    [Serializable]
    public class Sonderzeile
    {
        public enum Typ
        {
            Trennzeile,
            Ueberschrift,
            Kommentar,
            Referenzzeile,
            Langtext,
            Woche,
            Woche5Tage,
            Woche7Tage,
            Woche5Tage3Mahlzeiten,
            Woche5Tage5Mahlzeiten,
            Woche7Tage3Mahlzeiten,
            Woche7Tage5Mahlzeiten,
            VierWochen5Tage3Mahlzeiten,
            VierWochen5Tage5Mahlzeiten,
            VierWochen7Tage3Mahlzeiten,
            VierWochen7Tage5Mahlzeiten,
            Tag,
            Tag3Mahlzeiten,
            Tag5Mahlzeiten,
            Mahlzeit
        }

        public Sonderzeile(int id, Typ zeilentyp, string bezeichnung)
            : this(id, zeilentyp, bezeichnung,
                   zeilentyp == Typ.Kommentar ? FontStyle.Italic : zeilentyp == Typ.Trennzeile ? FontStyle.Regular : FontStyle.Bold,
                   Color.Black,
                   zeilentyp == Typ.Kommentar || zeilentyp == Typ.Trennzeile ? Color.White : Color.LightGray,
                   null)
        {
        }

        public Sonderzeile(int id, Typ zeilentyp, string bezeichnung, FontStyle style, Color foregroundColor, Color backgroundColor, double? anteilTageszufuhr)
        {
            ID = id;
            Zeilentyp = zeilentyp;
            Bezeichnung = bezeichnung;
            Style = style;
            ForegroundColor = foregroundColor;
            BackgroundColor = backgroundColor;
            AnteilTageszufuhr = anteilTageszufuhr;
        }

        public int ID { get; private set; }
        public Typ Zeilentyp { get; private set; }
        public string Bezeichnung { get; private set; }
        public FontStyle Style { get; private set; }
        public Color ForegroundColor { get; private set; }
        public Color BackgroundColor { get; private set; }
        public double? AnteilTageszufuhr { get; private set; }
    }
}
