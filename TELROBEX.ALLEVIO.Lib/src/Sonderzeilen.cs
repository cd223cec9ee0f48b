/*
 * Builds the starting rows of a cycle from one template type: the constructor fills the list
 * itself, either with a single row of the given type or with a nested week, day and meal layout.
 * Larger layouts build smaller Sonderzeilen lists for their parts and append them with AddRange,
 * so each composite case reuses the day and week cases below it. The System.Linq import supplies
 * the Count() extension that numbers each row as it is added.
 */
using System.Linq;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Sondertypisierte Listen werden bei der Standardeingabe von Zyklen verwendet.
    /// Hier sind die vom Benutzer eingefügten Sonderzeilen enthalten, die einen anderen Typ als <see cref="Sonderzeile.Typ.Langtext"/> haben.
    /// </summary>
    [System.Serializable]
    public class Sonderzeilen : System.Collections.Generic.List<Sonderzeile>
    {
        /// <summary>
        /// Erstellt eine neue Liste von Sonderzeile-Objekten.
        /// </summary>
        /// <param name="zeilentyp">Die Art der im Zyklus benutzten Sonderzeile.</param>
        public Sonderzeilen(Sonderzeile.Typ zeilentyp, string bezeichnung)
        {
            // There is no default branch, so a type not named in any case, such as Langtext,
            // leaves the list empty. The first argument of every new row is this.Count(), the
            // number of rows already in this list, so rows within one list are numbered 0, 1, 2 in
            // insertion order.
            switch (zeilentyp)
            {
                // One Woche row carrying the caller's label, then five Tag rows for Monday to
                // Friday: 6 rows in all, numbered 0 to 5.
                case Sonderzeile.Typ.Woche5Tage:
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Woche, bezeichnung));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Tag, "Montag"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Tag, "Dienstag"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Tag, "Mittwoch"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Tag, "Donnerstag"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Tag, "Freitag"));
                    break;
                // Builds the five-day week in a separate list and then appends Saturday and
                // Sunday, giving 8 rows. The copied rows keep the numbers 0 to 5 from their own
                // list, and the two new rows get 6 and 7 because Count() is 6 at that point.
                case Sonderzeile.Typ.Woche7Tage:
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage, bezeichnung));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Tag, "Samstag"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Tag, "Sonntag"));
                    break;
                // A Woche row followed by five day blocks of 6 rows each: 1 + 5 × 6 = 31 rows.
                // Each day block is built in its own list, so its Tag row received number 0 there,
                // not its position in this list.
                case Sonderzeile.Typ.Woche5Tage5Mahlzeiten:
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Woche, bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag5Mahlzeiten, "Montag"));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag5Mahlzeiten, "Dienstag"));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag5Mahlzeiten, "Mittwoch"));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag5Mahlzeiten, "Donnerstag"));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag5Mahlzeiten, "Freitag"));
                    break;
                // The 31 rows of the five-day week plus two 6-row weekend blocks give 43 rows.
                case Sonderzeile.Typ.Woche7Tage5Mahlzeiten:
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage5Mahlzeiten, bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag5Mahlzeiten, "Samstag"));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag5Mahlzeiten, "Sonntag"));
                    break;
                // Same shape as the five-meal week but with 4-row day blocks: 1 + 5 × 4 = 21 rows.
                case Sonderzeile.Typ.Woche5Tage3Mahlzeiten:
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Woche, bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag3Mahlzeiten, "Montag"));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag3Mahlzeiten, "Dienstag"));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag3Mahlzeiten, "Mittwoch"));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag3Mahlzeiten, "Donnerstag"));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag3Mahlzeiten, "Freitag"));
                    break;
                // 21 + 2 × 4 = 29 rows.
                case Sonderzeile.Typ.Woche7Tage3Mahlzeiten:
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage3Mahlzeiten, bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag3Mahlzeiten, "Samstag"));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Tag3Mahlzeiten, "Sonntag"));
                    break;
                // A Tag row labelled with bezeichnung, which the week cases set to a weekday name,
                // then five Mahlzeit rows. The label Zwischenmahlzeit occurs twice, so these meals
                // can only be told apart by position, not by label.
                case Sonderzeile.Typ.Tag5Mahlzeiten:
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Tag, bezeichnung));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Mahlzeit, "Frühstück"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Mahlzeit, "Zwischenmahlzeit"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Mahlzeit, "Mittagessen"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Mahlzeit, "Zwischenmahlzeit"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Mahlzeit, "Abendessen"));
                    break;
                // A Tag row plus three Mahlzeit rows, 4 rows in all.
                case Sonderzeile.Typ.Tag3Mahlzeiten:
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Tag, bezeichnung));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Mahlzeit, "Frühstück"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Mahlzeit, "Mittagessen"));
                    Add(new Sonderzeile(this.Count(), Sonderzeile.Typ.Mahlzeit, "Abendessen"));
                    break;
                // Four copies of the 21-row week give 84 rows. The prefix lands on each week's
                // Woche row, so a label of Woche yields 1. Woche through 4. Woche.
                case Sonderzeile.Typ.VierWochen5Tage3Mahlzeiten:
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage3Mahlzeiten, "1. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage3Mahlzeiten, "2. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage3Mahlzeiten, "3. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage3Mahlzeiten, "4. " + bezeichnung));
                    break;
                // 4 × 31 = 124 rows.
                case Sonderzeile.Typ.VierWochen5Tage5Mahlzeiten:
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage5Mahlzeiten, "1. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage5Mahlzeiten, "2. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage5Mahlzeiten, "3. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche5Tage5Mahlzeiten, "4. " + bezeichnung));
                    break;
                // 4 × 29 = 116 rows.
                case Sonderzeile.Typ.VierWochen7Tage3Mahlzeiten:
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche7Tage3Mahlzeiten, "1. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche7Tage3Mahlzeiten, "2. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche7Tage3Mahlzeiten, "3. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche7Tage3Mahlzeiten, "4. " + bezeichnung));
                    break;
                // 4 × 43 = 172 rows.
                case Sonderzeile.Typ.VierWochen7Tage5Mahlzeiten:
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche7Tage5Mahlzeiten, "1. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche7Tage5Mahlzeiten, "2. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche7Tage5Mahlzeiten, "3. " + bezeichnung));
                    AddRange(new Sonderzeilen(Sonderzeile.Typ.Woche7Tage5Mahlzeiten, "4. " + bezeichnung));
                    break;
                // These plain types produce exactly one row of the requested type, numbered 0
                // because the list is still empty here.
                case Sonderzeile.Typ.Trennzeile:
                case Sonderzeile.Typ.Ueberschrift:
                case Sonderzeile.Typ.Referenzzeile:
                case Sonderzeile.Typ.Kommentar:
                case Sonderzeile.Typ.Woche:
                case Sonderzeile.Typ.Tag:
                case Sonderzeile.Typ.Mahlzeit:
                    Add(new Sonderzeile(this.Count(), zeilentyp, bezeichnung));
                    break;
            }
        }
    }
}
