/*
 * Defines two enums. Bezugsmenge names the amount a quantity refers to: the whole amount, a
 * portion or 100 grams. ParEnum gives person attributes, measurements, category keys, target
 * values and calculation results fixed integer codes, grouped by numeric range, and no two members
 * share a value.
 */
using System;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Bezugsmenge, auf die sich Mengenangaben beziehen.
    /// </summary>
    public enum Bezugsmenge
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 is not a named member.
        /// </summary>
        Pro_Gesamtmenge = 1,
        Pro_Portion = 2,
        Pro_100Gramm = 3
    }


    /// <summary>
    /// PARENUM
    /// </summary>
    public enum ParEnum
    {
        // Attribute der Personen
        Kein_Attribut = 0,
        /// <summary>
        /// The person attributes occupy 10001 to 10007, and the diabetic flag 30001.
        /// </summary>
        A_SchwangerAb4 = 10001,
        A_StillenVor4 = 10002,
        A_StillenNach4 = 10003,
        A_StillenNach4teilw = 10004,
        A_SchwangerAb7 = 10005,
        A_istMännlich = 10006,
        A_Schwanger = 10007,

        // Krankheit:
        A_Krank_Diabetiker = 30001,

        // Attribute der Personen zur Berechnung des Energierichtwertes
        P_Allg_Körpergröße_cm = 101001,
        /// <summary>
        /// The general body values run from 101001 to 101018, and the lab values from 102001 to
        /// 102010.
        /// </summary>
        P_Allg_Körpergewicht_kg = 101002,
        P_Allg_BMI = 101003,
        P_Allg_Hüfte = 101004,
        P_Allg_Taille = 101005,
        P_Allg_WHR = 101006,
        P_Allg_PAL = 101007,
        P_Allg_Alter_Jahr = 101008,
        P_Allg_Alter_Monat = 101009,
        P_Allg_Grundumsatz_kcal = 101010,
        P_Allg_Grundumsatz_kJ = 101011,
        P_Allg_Energierichtwert_kcal = 101012,
        P_Allg_Energierichtwert_kJ = 101013,
        P_Allg_Reserve1 = 101014,
        P_Allg_Reserve2 = 101015,
        P_Allg_Ziel_Energierichtwert_kcal = 101016,
        P_Allg_Reserve3 = 101017,
        P_Allg_Energierechnung_mit_BMI_Kategorie = 101018,
        P_Labor_Blutdruck_sys = 102001,
        P_Labor_NüchternBlutzucker = 102002,
        P_Labor_GesamtCholesterol_ppm = 102003,
        P_Labor_Körperfett = 102004,
        P_Labor_LDLCholesterol_ppm = 102005,
        P_Labor_HDLCholesterol_ppm = 102006,
        P_Labor_Triglyceride_mg_dl = 102007,
        P_Labor_HbA1c = 102008,
        P_Labor_Harnsäure = 102009,
        P_Labor_Blutdruck_dia = 102010,

        // DACH-Referenz-Kategorie
        Enum_BMIKategorie = 50100,
        /// <summary>
        /// The category keys occupy 50100 to 50102.
        /// </summary>
        Enum_DACHKategorie = 50101,
        Enum_DACHAlterKategorie = 50102,

        R_zielBMI = 6000,
        /// <summary>
        /// 6000 + 1 is 6001, so the target values run without a gap from 6000 to 6004.
        /// </summary>
        R_zielGewicht = 6000 + 1,
        R_anzahlTage = 6002,
        R_tagesReduzierKcal = 6003,
        R_tagesReduzierKJoule = 6004,

        // Werte der Vorgabenberechnung (Klientenvorgaben)
        EnergieZuschlag = 7001,
        /// <summary>
        /// The members from here on have no explicit value and count up from 7001:
        /// EnergieZuschlagKj is 7002 and _AnzahlTagebuchtage is 7019. Inserting or reordering a
        /// member shifts all later codes.
        /// </summary>
        EnergieZuschlagKj,
        GewichtSollIstAenderung,
        GrundumsatzProMinute,
        Energiezufuhr,
        EnergieRichtwertAdjustiert_kcal,
        Energieverbrauch,
        Tagesenergieumsatz_kcal,
        Proteinbedarf_in_g_kg_pro_Tag,
        extra_Kinder_Profilieren,
        Ernährungsform_Mischkost_Vollwert_1_5,
        Ernährungsform_semi_veg_Vollwert_1_5,
        Ernährungsform_veg_Vollwert_1_5,
        Ernährungsform_Vegan,
        Einstellung_Stillen,
        StillenSchluessel,
        Stillen_ab_Woche_11,
        Manuelle_BMIKategorie_Aenderung,
        _AnzahlTagebuchtage

    };

}
