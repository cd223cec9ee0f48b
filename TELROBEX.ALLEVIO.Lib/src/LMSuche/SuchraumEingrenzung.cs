namespace TELROBEX.ALLEVIO.Lib.LMSuche
{

    #region using

    using System;
    using System.Text;
    using TELROBEX.ALLEVIO.DB_Access;

    #endregion

    /// <summary>
    /// Objekte dieser Klasse stellen eine Eingrenzung des Suchraumes einer <see cref="LebensmittelSuche"/> dar. 
    /// Es können beliebig viele Objekte konstruiert werden, allerdings dürfen zwei Objekte dieser Klasse 
    /// niemals gleichzeitig einschliessend und nicht-einschliessend sein. Des Weiteren gilt die Regel,
    /// dass eine nicht-einschliessende Eingrenzung nur dann von der Suchmaschine beachtet wird, wenn 
    /// mindestens eine einschliessende Eingrenzung angegeben wurde.
    /// </summary>
    public class SuchraumEingrenzung
    {
        private SuchraumEingrenzungsTyp typ;
        private int id;
        private string name;
        private bool einschliessend;
        /// <summary>
        /// Konstruiert eine neue Suchraumeingrenzung anhand eines Datenbankobjektes.
        /// </summary>
        /// <param name="objekt"></param>
        public SuchraumEingrenzung(object objekt, bool einschliessend = true)
        {
            // The type must match exactly. Derived types reach the ArgumentException, and a null
            // objekt fails at GetType.
            var objektTyp = objekt.GetType();
            if (objektTyp == typeof(LM_Sammlung))
            {
                typ = SuchraumEingrenzungsTyp.Sammlung;
                id = ((LM_Sammlung)objekt).LM_Sammlung_ID;
                this.Name = ((LM_Sammlung)objekt).SammlungName;
            }
            else if (objektTyp == typeof(BLS_Hauptgruppe))
            {
                typ = SuchraumEingrenzungsTyp.Hauptgruppe;
                id = ((BLS_Hauptgruppe)objekt).LM_Hgruppe_ID;
                this.Name = ((BLS_Hauptgruppe)objekt).LM_HgruppeName;
            }
            else if (objektTyp == typeof(BLS_Untergruppe))
            {
                typ = SuchraumEingrenzungsTyp.Untergruppe;
                id = ((BLS_Untergruppe)objekt).LM_Ugruppe_ID;
                this.Name = ((BLS_Untergruppe)objekt).LM_UgruppeName;
            }
            else if (objektTyp == typeof(Speisenplan))
            {
                typ = SuchraumEingrenzungsTyp.Speisenplan;
                id = ((Speisenplan)objekt).SP_ID;
                this.Name = ((Speisenplan)objekt).Name;
            }
            else if (objektTyp == typeof(Klient))
            {
                // For a client, the contact id is used as the id. Equality therefore treats it
                // like any other id of type Verzehrprotokoll.
                typ = SuchraumEingrenzungsTyp.Verzehrprotokoll;
                id = ((Klient)objekt).Kontakt_ID;
                this.Name = ((Klient)objekt).VollstaendigerNameMitAnrede;
            }
            else if (objektTyp == typeof(LM_Vorauswahl))
            {
                typ = SuchraumEingrenzungsTyp.Vorauswahl;
                id = ((LM_Vorauswahl)objekt).Vorauswahl_ID;
                this.Name = ((LM_Vorauswahl)objekt).Name;
            }
            else
            {
                throw new ArgumentException("Das Objekt hat einen ungültigen Typ!");
            }
            // The flag is set last. Name throws on null, so an object with a null name is never
            // created.
            this.einschliessend = einschliessend;
        }
        /// <summary>
        /// Ruft den Typ der Suchraumeingrenzung ab. Dieser ist unveränderbar.
        /// </summary>
        public SuchraumEingrenzungsTyp Typ { get { return typ; } private set { if (!Enum.IsDefined(typeof(SuchraumEingrenzungsTyp), value)) { throw new ArgumentException("Der Suchraumeingrenzungstyp ist ungültig."); } else { typ = value; } } }
        /// <summary>
        /// Ruft die ID der Suchraumeingrenzung ab. Diese ist unveränderbar.
        /// </summary>
        public int ID { get { return id; } }
        /// <summary>
        /// Ruft ab oder bestimmt, ob eine Suchraumeingrenzung einschliessend oder nicht-einschliessend ist.
        /// </summary>
        public bool Einschliessend { get { return einschliessend; } set { einschliessend = value; } }
        /// <summary>
        /// Ruft den Namen der Suchraumeingrenzung ab. Dieser ist unveräderbar.
        /// </summary>
        public string Name { get { return name; } private set { if (value == null) { throw new ArgumentNullException("Der Name darf nicht null sein!"); } else { name = value; } } }
        /// <summary>
        /// Vergleicht auf Gleichheit
        /// </summary>
        /// <param name="links"></param>
        /// <param name="rechts"></param>
        /// <returns>Gleichheit als Boolean</returns>
        public static bool operator ==(SuchraumEingrenzung links, SuchraumEingrenzung rechts)
        {
            // Equality uses only typ and id. Name and Einschliessend are ignored, so an including
            // and an excluding restriction on the same object are equal.
            if (ReferenceEquals(links, rechts))
            {
                return true;
            }
            if (ReferenceEquals(links, null) || ReferenceEquals(rechts, null))
            {
                return false;
            }
            return links.typ == rechts.typ && links.id == rechts.id;
        }
        /// <summary>
        /// Vergleicht auf Ungleichheit
        /// </summary>
        /// <param name="links"></param>
        /// <param name="rechts"></param>
        /// <returns>Ungleichheit als Boolean</returns>
        public static bool operator !=(SuchraumEingrenzung links, SuchraumEingrenzung rechts)
        {
            if (ReferenceEquals(links, rechts))
            {
                return false;
            }
            if (ReferenceEquals(links, null) || ReferenceEquals(rechts, null))
            {
                return true;
            }
            return links.typ != rechts.typ || links.id != rechts.id;
        }
        /// <summary>
        /// Erstellt einen String, der den Objektinhalt enthält.
        /// </summary>
        /// <returns>Der erststellte String.</returns>
        public override string ToString()
        {
            var result = new StringBuilder();
            // The sign marks inclusion (+) or exclusion (-) in the displayed text.
            if (einschliessend)
            {
                result.Append(" + ");
            }
            else
            {
                result.Append("  - ");
            }
            result.Append(" ");
            result.Append(Enum.GetName(typeof(SuchraumEingrenzungsTyp), typ));
            result.Append(": ");
            result.Append(name);
            return result.ToString();
        }
        /// <summary>
        /// Vergleicht das Objekt mit einem anderen Objekt.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>Der Vergleich.</returns>
        public override bool Equals(object obj)
        {
            // This delegates to ==, so Equals and the operators always agree.
            return obj is SuchraumEingrenzung && this == (SuchraumEingrenzung)obj;
        }
        /// <summary>
        /// Erzeugt den Hashcode.
        /// </summary>
        /// <returns>Der erzeugte Hashcode.</returns>
        public override int GetHashCode()
        {
            // The hash uses the same two fields as equality, which keeps equal objects in the same
            // hash bucket.
            return Typ.GetHashCode() ^ ID.GetHashCode();
        }
    }
}
