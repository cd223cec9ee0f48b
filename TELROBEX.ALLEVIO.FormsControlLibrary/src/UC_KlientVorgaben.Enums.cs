/*
 * Declares the nested enums and small static helpers of UC_KlientVorgaben. VorgabenEnum gives each
 * client value a number, with values grouped into blocks of hundreds by topic. Two private enums
 * name a calculation stage and a mode for the target-energy calculation. The helpers are
 * single-expression functions: they test whether an attribute's AttributMenge has Kategorie_ID 1,
 * return an attribute unchanged, or read the Termin of a parameter cast to Klient_Termin.
 */
#region Using
using System;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
#endregion Using
namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {

        /// <summary>
        /// Each group starts at an explicit value, and the members after it count up from there.
        /// For example, Persönliche_Daten=100 gives Geschlecht=101 and Gewicht=106. Inserting a
        /// member inside a group shifts the value of every later member in that group.
        /// </summary>
        public enum VorgabenEnum
        {
            // Einblendelemente
            // Persönliche Daten
            Persönliche_Daten= 100,
            Geschlecht,
            Geburtsdatum,
            Alter_Jahre,
            Alter_Monate,
            Körpergröße,
            Gewicht,

            // Grundauswertung
            Grundauswertung=200,
            Individueller_Energierichtwert,
            BMI,
            Gewichtsklasse_geaendert, // Format True/False - Zustand der Individuellen Gewichtsverlaufbeurteilung Checkbox
            Gewichtsklasse,
            GrundumsatzTELROBEX_kcal,
            GrundumsatzTELROBEX_kJ,
            Grundumsatz_kcal,
            Grundumsatz_kJ,

            // körperliche Aktivität
            körperliche_Aktivität=300,
            PAL,
            EnergierichtwertTELROBEX_kcal,
            EnergierichtwertTELROBEX_kJ,
            Energierichtwert_kcal,
            Energierichtwert_kJ,
            extra_Sportrechnung,
            PAL_Aufschlag, // Format: wahrer Wert/ auf zwei Stellen gerundet
            Sportzuschlag_kcal,
            Sportzuschlag_kJ,

            // schwanger/ stillend
            Schwanger_Stillend=400,
            Energiezuschlag_Kind_kcal,
            Energiezuschlag_Kind_kJ,

            //Gesamtverbrauch
            Gesamtverbrauch=500,
            Energieverbrauch_kcal,
            Energieverbrauch_kJ,

            /// <summary>
            /// Runs from 600 up to Zielenergierichtwert_kJ=608.
            /// </summary>
            Energierechner=600,
            Zielgewicht,
            Energiereduktion_kcal,
            Energiereduktion_kJ,
            Energiezuschlag_kcal,
            Energiezuschlag_kJ,
            Tage_bis_Zielgewicht,
            Zielenergierichtwert_kcal,
            Zielenergierichtwert_kJ,

            // Kindergröße
            Kinder=700,
            /// <summary>
            /// Value 701.
            /// </summary>
            Anzahl_Kinder,

            
            /// <summary>
            /// Each child block holds ten values: Kind_1 runs 710–718 and Kind_2 runs 720–728.
            /// </summary>
            Kind_1=710,
            Kind_1_Vorname,
            Kind_1_Geburtsdatum,
            Kind_1_Vollstillen_bis_Monat4,
            Kind_1_Teilstillen_ab_Monat4,
            Kind_1_Vollstillen_bis_Monat,
            Kind_1_Individuelle_EnZulage_kJ,
            Kind_1_Individuelle_EnZulage_kcal,
            Kind_1_Endedatum,

            Kind_2=720,
            Kind_2_Vorname,
            Kind_2_Geburtsdatum,
            Kind_2_Vollstillen_bis_Monat4,
            Kind_2_Teilstillen_ab_Monat4,
            Kind_2_Vollstillen_bis_Monat,
            Kind_2_Individuelle_EnZulage_kJ,
            Kind_2_Individuelle_EnZulage_kcal,
            Kind_2_Endedatum,

            /// <summary>
            /// Runs 800–803.
            /// </summary>
            Kind_Ergebnis=800,
            Kind_Merkmal,
            Kind_Energiezuschlag_kcal,
            Kind_Energiezuschlag_kj,

            // Aufteilung
            Protein=1000,
            Fett,
            Kohlenhydrat,
            mehrfach_unge_Fette,
            einfach_unge_Fette,
            gesaettigte_Fette,
            Linolsaeure,
            Linolensaeure,

            // Beschriftungselemente
            Blank_01=10000,
            Blank_02,
            Blank_03
        }
        /// <summary>
        /// No explicit values are given, so the members are 0–7 in the order declared.
        /// </summary>
        private enum RechenStartpunkt
        {
            Energierichtwert,
            Sportzuschlag,
            EnergiezuschlagKind,
            Energieverbrauch,
            Zielenergie,
            Energieaufteilung,
            FettEnergieaufteilung,
            EssentielleFettsaeurenAufteilung
        }

        /// <summary>
        /// automatisch is 0, the default value for a field of this type.
        /// </summary>
        private enum ZielenergieBerechnungstyp
        {
            automatisch,
            berechneAenderung,
            berechneDauer
        }

        private static System.Boolean istKategorieEins(TELROBEX.ALLEVIO.DB_Access.Klient_Attribut a) => (a.AttributMenge.Kategorie_ID == 1);
        private static Klient_Attribut gibAttribut(Klient_Attribut am) => am;
        private static System.Boolean istKategorieEinsAttribut(TELROBEX.ALLEVIO.DB_Access.Klient_Attribut a) => (a.AttributMenge.Kategorie_ID == 1);
        private static Klient_Attribut gibAttributUnveraendert(Klient_Attribut am) => am;
        /// <summary>
        /// Uses a direct cast, so a parameter that is not a Klient_Termin throws
        /// InvalidCastException. The result is a nullable DateTime, taken from Termin.
        /// </summary>
        private static System.DateTime? gibTermin(TELROBEX.ALLEVIO.DB_Access.Klient_Parameter param) => ((TELROBEX.ALLEVIO.DB_Access.Klient_Termin)param).Termin;
    }
}
