/*
 * Plain data holders that carry client records during import. A client owns a list of session
 * protocols, and each session owns a list of food entries. Portion units are a separate type with
 * no link to the others. None of the types has logic: every member is a field or a pass-through
 * property, so callers may fill and read them in any order. Lists and the parameter dictionary
 * start out empty rather than null, but the list setters accept any value, including null.
 */
using System;
using System.Collections.Generic;

namespace TELROBEX.ALLEVIO.ImportExport
{
    public class TELROBEX_PC_Sitzungsprotokoll
    {
        public String sitzung_ID;

        /// <summary>
        /// Starts empty for each session; keys are compared case-sensitively by the default string
        /// comparer.
        /// </summary>
        public Dictionary<String, String> klient_Parameter = new Dictionary<string, string>();


        /// <summary>
        /// Left unset, Termin stays DateTime.MinValue, which cannot be told apart from a real value
        /// of that date.
        /// </summary>
        private DateTime termin;
        private String protokollText;
        private int anzahlTage;
        /// <summary>
        /// Created per instance, so sessions share a list only if a caller assigns the same list
        /// through the setter.
        /// </summary>
        private List<TELROBEX_PC_LM_In_Verzehrsprotokoll> lebensmittel_In_VZ = new List<TELROBEX_PC_LM_In_Verzehrsprotokoll>();


        public DateTime Termin
        {
            get { return termin; }
            set { termin = value; }
        }

        public String ProtokollText
        {
            get { return protokollText; }
            set { protokollText = value; }
        }

        public int AnzahlTage
        {
            get { return anzahlTage; }
            set { anzahlTage = value; }
        }

        public List<TELROBEX_PC_LM_In_Verzehrsprotokoll> Lebensmittel_In_VZ
        {
            get { return lebensmittel_In_VZ; }
            set { lebensmittel_In_VZ = value; }
        }

    }


    public class TELROBEX_PC_LM_In_Verzehrsprotokoll
    {
        private String lm_Schluessel;
        private String kategorie;

        /// <summary>
        /// Portion, Menge, Min and Max are plain doubles with no range check; their units depend
        /// entirely on whoever fills them.
        /// </summary>
        private double portion;
        private double menge;
        private double min;
        private double max;
        private int beliebtheit;
        
        public String Lm_Schluessel
        {
            get { return lm_Schluessel; }
            set { lm_Schluessel = value; }
        }

        public String Kategorie
        {
            get { return kategorie; }
            set { kategorie = value; }
        }

        public double Portion
        {
            get { return portion; }
            set { portion = value; }
        }

        public double Menge
        {
            get { return menge; }
            set { menge = value; }
        }
        public double Min
        {
            get { return min; }
            set { min = value; }
        }

        public double Max
        {
            get { return max; }
            set { max = value; }
        }

        public int Beliebtheit
        {
            get { return beliebtheit; }
            set { beliebtheit = value; }
        }

    }

    /// <summary>
    /// Portion_EZ with Einheit_EZ and Portion_MZ with Einheit_MZ form two number-and-text pairs;
    /// nothing here checks that both halves of a pair are set.
    /// </summary>
    public class TELROBEX_PC_Portionseinheit
    {
        private String bls_Schluessel;
        private String bezeichnung;
        private double portion_EZ;
        private double portion_MZ;
        private String einheit_EZ;
        private String einheit_MZ;

        public String BLS_Schluessel
        {
            get { return bls_Schluessel; }
            set { bls_Schluessel = value; }
        }
        public String Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }
        public double Portion_EZ
        {
            get { return portion_EZ; }
            set { portion_EZ = value; }
        }
        public double Portion_MZ
        {
            get { return portion_MZ; }
            set { portion_MZ = value; }
        }
        public String Einheit_EZ
        {
            get { return einheit_EZ; }
            set { einheit_EZ = value; }
        }
        public String Einheit_MZ
        {
            get { return einheit_MZ; }
            set { einheit_MZ = value; }
        }
    }

    /// <summary>
    /// One client of the older program version with its sessions, as the import reads it.
    /// </summary>
    public class TELROBEX_PC_Klient
    {
        public String KlientID { get; set; }
        public String Anrede { get; set; }
        public String Nachname { get; set; }
        public String Vorname { get; set; }
        public String Strasse { get; set; }
        public String Plz { get; set; }
        public String Ort { get; set; }
        public String Telefon { get; set; }
        public String Freitext { get; set; }
        /// <summary>
        /// Being a value type, an unknown birthday cannot be null and remains DateTime.MinValue
        /// unless set.
        /// </summary>
        public DateTime Geburtstag { get; set; }
        public String Geschlecht { get; set; }
        public String Email { get; set; }
        public String Beruf { get; set; }
        public String Krankenkasse { get; set; }
        public String Versicherungs_Nr { get; set; }

        private List<TELROBEX_PC_Sitzungsprotokoll> sitzungsProtokolle = new List<TELROBEX_PC_Sitzungsprotokoll>();

        /// <summary>
        /// Replacing the list through the setter discards the default empty list, and assigning
        /// null makes any reader that enumerates it fail.
        /// </summary>
        public List<TELROBEX_PC_Sitzungsprotokoll> SitzungsProtokolle
        {
            get { return sitzungsProtokolle; }
            set { sitzungsProtokolle = value; }
        }
    }
}
