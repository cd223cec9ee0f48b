using System;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
    /// <summary>
    /// Flags für die Suche in der Datenbank.
    /// </summary>
    [Flags]
    public enum EinstellungsFlags : short
    {
        /// <summary>
        /// Every value is a single bit so they can be combined. The backing type is short, so bits
        /// up to 16384 are still free.
        /// </summary>
        UNKONFIGURIERT = 0,
        REZEPTE_SUCHEN = 1,
        LEBENSMITTEL_SUCHEN = 2,
        VARIATIONEN_SUCHEN = 4,
        NUR_IN_REZEPTEN_VERWENDETE = 8,
        SUCHBEGRIFF_IN_BLS_SCHLUESSEL = 16,
        SUCHBEGRIFF_IN_NAMEN = 32,
        SUCHBEGRIFF_IN_ENGLISCHEM_NAMEN = 64,
        SUCHBEGRIFF_IN_BESCHREIBUNG = 128,
        SUCHBEGRIFF_IN_ZUBEREITUNG = 256,
        SUCHBEGRIFF_IN_ANRICHTINFORMATION = 512,
        SYNONYME_VERWENDEN = 1024,

        /// <summary>
        /// STANDARD_CE is STANDARD without VARIATIONEN_SUCHEN and SYNONYME_VERWENDEN.
        /// </summary>
        STANDARD = REZEPTE_SUCHEN | LEBENSMITTEL_SUCHEN | VARIATIONEN_SUCHEN | SUCHBEGRIFF_IN_BLS_SCHLUESSEL | SUCHBEGRIFF_IN_NAMEN | SYNONYME_VERWENDEN,
        STANDARD_CE = REZEPTE_SUCHEN | LEBENSMITTEL_SUCHEN | SUCHBEGRIFF_IN_BLS_SCHLUESSEL | SUCHBEGRIFF_IN_NAMEN,
        /// <summary>
        /// Search within all text fields, but neither the English name nor synonyms are included.
        /// </summary>
        SUCHBEGRIFF_IN_ALLEM = SUCHBEGRIFF_IN_BLS_SCHLUESSEL | SUCHBEGRIFF_IN_NAMEN |
                               SUCHBEGRIFF_IN_BESCHREIBUNG |
                               SUCHBEGRIFF_IN_ZUBEREITUNG | SUCHBEGRIFF_IN_ANRICHTINFORMATION
    }


    /// <summary>
    /// Flags zum Kombinieren von Suchattributen bei der Suche nach Lebensmitteln.
    /// </summary>
    [Flags]
    public enum KombinationsFlags : byte
    {
        /// <summary>
        /// The combined values bundle both directions of each criterion, so a single test checks
        /// either bit.
        /// </summary>
        Nichts = 0,
        Suchbegriff = 1,
        NaehrstoffeKleiner = 2,
        NaehrstoffeGroesser = 4,
        EinschliessendeZusatzstoffe = 8,
        AusschliessendeZusatzstoffe = 16,
        SuchraumInklusion = 32,
        SuchraumExklusion = 64,
        NaehrstoffeGesamt = NaehrstoffeKleiner | NaehrstoffeGroesser,
        ZusatzstoffeGesamt = EinschliessendeZusatzstoffe | AusschliessendeZusatzstoffe,
        SuchraumGesamt = SuchraumInklusion | SuchraumExklusion
    }


    /// <summary>
    /// Gibt an, welches Sammlungsobjekt hinzugefügt wird. 
    /// Das Gruppe-Flag gibt an, dass ist der Eintrag der Hauptgruppe und die untergruppe es die Gruppe darunter
    /// </summary>
    public enum SuchraumEingrenzungsTyp : byte
    {
        /// <summary>
        /// The members after Sammlung count up implicitly from 0, so inserting one in the middle
        /// shifts the numbers of all that follow.
        /// </summary>
        Sammlung = 0,
        Hauptgruppe,
        Untergruppe,
        Speisenplan,
        Verzehrprotokoll,
        Vorauswahl
    }
}
