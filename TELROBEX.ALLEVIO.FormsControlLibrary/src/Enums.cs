namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Rollen eines Benutzers; die Werte sind die Rollen_ID der Tabelle RollenMenge.
    /// </summary>
    public static class Enums
    {
        public enum Benutzerrollen
        {
            /// <summary>
            /// Der Benutzer betreut den Klienten (Besitzer-Rolle, mit der ein neuer Klient angelegt wird).
            /// </summary>
            Mitarbeiter = 2
        }
    }

    /// <summary>
    /// Rolle, mit der ein Klient nur angesehen werden darf (Rollen_ID "Lesen").
    /// </summary>
    public static class SchemaRolle
    {
        public const int readOnly = 4;
    }

    /// <summary>
    /// Kategorie_ID der Merkmale (AttributMenge).
    /// </summary>
    public enum enum_kat
    {
        /// <summary>Allgemeine Merkmale, deren Attributschluessel ein Parameter ist.</summary>
        Kat_Vollbilanz = 1,
        /// <summary>Vorgegebene Kostformen, nur ansehbar.</summary>
        Kat_Medizinische_Ernaehrung = 2,
        /// <summary>Eigene Diätvorgaben.</summary>
        Kat_Diaet_Spezialvorgabe = 22
    }

    /// <summary>
    /// GV_Bereich_ID der Gemeinschaftsverpflegung: Sofortversorgung ist der erste Bereich (ohne D-A-CH-Gruppe),
    /// Bereiche ab Senioren haben einen PAL-Wert; 3 ist "keine Gemeinschaftsverpflegung".
    /// </summary>
    public enum GV
    {
        Sofortversorgung = 1,
        Senioren = 4
    }

    /// <summary>
    /// Verpflegung_ID; Verzehrmenge ist die ganze Tageszufuhr, bis zu der bei Sofortversorgung alle Verpflegungsarten angeboten werden.
    /// </summary>
    public enum Verpflegung
    {
        Verzehrmenge = 5
    }

    /// <summary>
    /// DACH_Gruppe_ID der Altersgruppen, die in der Gemeinschaftsverpflegung für einen größeren Altersbereich stehen.
    /// </summary>
    public enum DACH_Alter
    {
        /// <summary>10 bis unter 13 Jahre, steht in der GV für 10 bis unter 19 Jahre.</summary>
        JugendSchuelerPubertaetum = 9,
        /// <summary>19 bis unter 25 Jahre, steht in der GV für 19 bis unter 65 Jahre.</summary>
        Junge_Erw = 12
    }

    /// <summary>
    /// Zugriffsrollen auf Sammlungen, Vorlagen und Klienten (Rollen_ID).
    /// </summary>
    public static class ALLEVIO_Access_Helper
    {
        public enum Role
        {
            Owner = 2
        }
    }
}
