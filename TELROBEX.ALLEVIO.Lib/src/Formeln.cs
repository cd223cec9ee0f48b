/*
 * Computes body-measure and energy values from an input parameter table p and writes every result
 * into an output table e, keyed by ParEnum. Berechnen_Empfehlen runs a fixed chain: BMI, weight,
 * BMI category, DACH age/status group, basal rate, energy requirement and waist-to-hip ratio.
 * Several steps copy a freshly computed value from e back into p, because the steps that follow
 * read their inputs only from p. The static field bmiGruppe keeps the last BMI category between
 * calls. The weight-goal methods convert among a kilogram difference, a number of days and a daily
 * kcal amount using a factor of 7000 per kilogram, the sport method reads a rate from the
 * database, and the age methods fill the age keys whose month entry steers the infant paths.
 */
using System;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.Entity;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Every member is static; the only state kept between calls is the bmiGruppe field below,
    /// which all callers share.
    /// </summary>
    public static class Formeln
    {
        
        /// <summary>
        /// ParameterTabelle wird durchsucht und alle Werte für die Berechnung benutzt.
        /// Alle Ausgaben werden in die ParameterTabelle e gespeichert.
        /// </summary>
        /// <param name="p"> Es werden die Größe und das Körpergewicht benötigt.</param>
        /// <param name="e"></param>
        public static void Berechnen_Empfehlen(ParameterTabelle p, ref ParameterTabelle e)
        {
            // berechnenGewicht reads P_Allg_BMI from p, not from e, so the BMI just computed is
            // copied into p before it.
            berechnenBMI(p, ref e);
            p[ParEnum.P_Allg_BMI] = e[ParEnum.P_Allg_BMI];
            // The weight written here is recomputed from the rounded BMI and rounded to one
            // decimal, so it can differ slightly from the input: 70 kg at 175 cm gives BMI 22.86
            // and back 22.86 × 1.75² = 70.009, stored as 70.0.
            berechnenGewicht(p, ref e);
            // P_Allg_BMI is already in p at this point, so bestimmenBMIGruppe takes it as given
            // instead of recomputing it.
            bestimmenBMIGruppe(p, ref e);
            bestimmenDACHGruppe(p, ref e);
            // berechnenGrundumsatz recomputes the BMI itself and calls bestimmenBMIGruppe again
            // before choosing its formula.
            berechnenGrundumsatz(p, ref e);
            // On the year path this calls berechnenGrundumsatz once more and needs P_Allg_PAL; on
            // the month path it uses only weight and age in months.
            berechnenEnergiezufuhr(ref p ,ref e);
            // WHR runs last, so if waist or hip is missing the exception comes after all the
            // earlier results have already been written to e.
            berechnenWHR(p, ref e);
        }

        /// <summary>
        /// Example: 100 kcal gives 418.4 kJ.
        /// </summary>
        public static double berech_Kcal_zuKj(double kcal)
        {
            return 4.184 * kcal;
        }

        /// <summary>
        /// Example: 1000 kJ gives 239 kcal. The two factors are rounded, so converting there and
        /// back gives 4.184 × 0.239 = 0.99998 rather than exactly 1.
        /// </summary>
        public static double berech_Kj_zuKcal(double kj)
        {
            return 0.239 * kj;
        }

        public enum Aktivität 
        {
	        geringaktiv, normalaktiv, starkaktiv
        }

        /// <summary>
        /// Categories in ascending BMI order; bestimmenBMIGruppe assigns them and
        /// berechnenGrundumsatz chooses its adult formula by them.
        /// </summary>
        public enum BMIkategorie
        {
            untergewichtig, normal, übergewichtig, adipös
        };

        public enum DACHKategorie
        {
            ab0 = 100, ab04 = 101, ab1 = 102, ab4 = 103, ab7 = 104, ab10 = 105,
            ab13 = 106, ab15 = 107, ab19 = 108, ab25 = 109, ab51 = 110, ab65 = 111,
            schwanger = 112, stillend = 113
        };


        /// <summary>
        /// Shared by all calls. bestimmenBMIGruppe overwrites it, and berechnenGrundumsatz may then
        /// replace it with normal when the category option is switched off.
        /// </summary>
        static BMIkategorie bmiGruppe = BMIkategorie.untergewichtig;

        /// <summary>
        /// Berechnung BMI aus Körpergröße und Körpergewicht
        /// </summary>
        /// <param name="p"> gefüllte Parametertabelle</param>
        /// <param name="e">gibt die Ausgabetabelle zurück, geforderter Wert wird eingefügt.</param>
        public static void berechnenBMI(ParameterTabelle p, ref ParameterTabelle e)
        {
            // Both inputs are checked before either is read, so a missing key raises a plain
            // Exception naming the missing value and nothing is written to e.
            if (!p.ContainsKey(ParEnum.P_Allg_Körpergröße_cm))
            {
                throw new Exception("Es fehlt die Größenangabe");
            }
            if (!p.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg))
            {
                throw new Exception("Es fehlt die Gewichtsangabe");
            }
            // The factor 10000 turns cm² into m². Example: 70 kg at 175 cm gives 700000 / 30625 =
            // 22.857.
            double bmi = (double)p[ParEnum.P_Allg_Körpergewicht_kg] *10000 / ((double)p[ParEnum.P_Allg_Körpergröße_cm] * (double)p[ParEnum.P_Allg_Körpergröße_cm]);
            // Stored with two decimals, so 22.857 becomes 22.86.
            e[ParEnum.P_Allg_BMI] = Math.Round(bmi, 2);
            
        }
        /// <summary>
        /// Berechnung Ziel-BMI aus Körpergröße und ZielGewicht
        /// </summary>
        /// <param name="p"> gefüllte Parametertabelle</param>
        /// <param name="e">gibt die Ausgabetabelle zurück, geforderter Wert wird eingefügt.</param>
        public static void berechnenZielBMI(ParameterTabelle p, ref ParameterTabelle e)
        {
            if (!p.ContainsKey(ParEnum.P_Allg_Körpergröße_cm))
            {
                throw new Exception("Es fehlt die Größenangabe");
            }
            if (!p.ContainsKey(ParEnum.R_zielGewicht))
            {
                throw new Exception("Es fehlt die Gewichtsangabe");
            }
            // Same formula with the target weight in place of the current one: 67.375 kg at 175 cm
            // gives 22.0, stored under R_zielBMI.
            double bmi = (double)p[ParEnum.R_zielGewicht] * 10000 / ((double)p[ParEnum.P_Allg_Körpergröße_cm] * (double)p[ParEnum.P_Allg_Körpergröße_cm]);
            e[ParEnum.R_zielBMI] = Math.Round(bmi, 2);
        }
        /// <summary>
        /// gesuchten Gewicht für BMI Berechnung
        /// </summary>
        /// <param name="p"> gefüllte Parametertabelle</param>
        /// <param name="e">gibt die Ausgabetabelle zurück, geforderter Wert wird eingefügt.</param>
        public static void berechnenGewicht(ParameterTabelle p, ref ParameterTabelle e)
        {
            if (!p.ContainsKey(ParEnum.P_Allg_BMI))
            {
                throw new Exception("Kein BMI für Gewichtsberechnung vorhanden.");
            }
            if (!p.ContainsKey(ParEnum.P_Allg_Körpergröße_cm))
            {
                throw new Exception("keine Größe für Berechnen Gewicht aus BMI");
            }
            // Height is converted from cm to m here, so no factor of 10000 is needed in the next
            // line.
            double wert = (double)p[ParEnum.P_Allg_Körpergröße_cm] / 100;
            double gewicht = (double)p[ParEnum.P_Allg_BMI] * wert * wert;
            e[ParEnum.P_Allg_Körpergewicht_kg] = Math.Round(gewicht, 1);
        }
        /// <summary>
        /// Berechnungen für die Auswahl der BMI Kategorie (Untergewicht, Normalgewicht, Übergewicht, Adipös)
        /// berechnet den BMI, falls er noch nicht vorhanden ist.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="e"></param>
        public static void bestimmenBMIGruppe(ParameterTabelle p, ref ParameterTabelle e)
        {
            // Computes the BMI only when it is missing from p, and copies it into p so that the
            // line after this block can read it.
            if (!p.ContainsKey(ParEnum.P_Allg_BMI))
            {
                berechnenBMI(p, ref e);
                p[ParEnum.P_Allg_BMI] = e[ParEnum.P_Allg_BMI];
            }
            double bmi = (double)p[ParEnum.P_Allg_BMI];

            // The bands are half-open: 18.49 is untergewichtig, 18.5 normal, 24.99 normal, 25
            // übergewichtig, 30 adipös. A NaN BMI matches no branch, and the static field then
            // keeps the category from the previous call.
            if (bmi < 18.5)
            {
                bmiGruppe = BMIkategorie.untergewichtig;
            }
            else if (bmi >= 18.5 && bmi < 25)
            {
                bmiGruppe = BMIkategorie.normal;
            }
            else if (bmi >= 25 && bmi < 30)
            {
                bmiGruppe = BMIkategorie.übergewichtig;
            }
            else if (bmi >= 30)
            {
                bmiGruppe = BMIkategorie.adipös;
            }
            // The enum value itself is stored, and berechnenGrundumsatz casts it back to
            // BMIkategorie.
            e[ParEnum.Enum_BMIKategorie] = bmiGruppe;
        }
        /// <summary>
        /// bestimmt aktuelle Altersklasse für das altersabhängige DACH-Konzept
        /// und zusätzlich den Status: schwanger, stillend
        /// </summary>
        /// <param name="p"></param>
        /// <param name="e"></param>
        public static void bestimmenDACHGruppe(ParameterTabelle p, ref ParameterTabelle e)
        {
            int alterEnJ = 0;
            int alterEnM = 0;
            // Stays empty for any age no branch covers, such as 12 months or more on the month
            // path or under 1 year on the year path, and that empty string is then stored.
            string dachKa = "";

            // A month entry takes precedence over a year entry; berechnenAlter writes months only
            // for children under one year. Example: 5 months gives "4 bis unter 6 Monate".
            if (p.ContainsKey(ParEnum.P_Allg_Alter_Monat))
            {
                alterEnM = p.ToInt32(ParEnum.P_Allg_Alter_Monat);
                if (alterEnM < 1)
                {
                    dachKa = "0 bis unter 1 Monate";
                }
                else if (alterEnM < 2)
                {
                    dachKa = "1 bis unter 2 Monate";
                }
                else if (alterEnM < 4)
                {
                    dachKa = "2 bis unter 4 Monate";
                }
                else if (alterEnM < 6)
                {
                    dachKa = "4 bis unter 6 Monate";
                }
                else if ((alterEnM >= 4) && (alterEnM < 12))
                {
                    dachKa = "6 bis unter 12 Monate";
                }
            }
            else
            {
                // Example: 30 years gives "25 bis unter 51 Jahren".
                alterEnJ = p.ToInt32(ParEnum.P_Allg_Alter_Jahr);
                if ((alterEnJ >= 1) && (alterEnJ < 4))
                {
                    dachKa = "1 bis unter 4 Jahren";
                }
                else if ((alterEnJ >= 4) && (alterEnJ < 7))
                {
                    dachKa = "4 bis unter 7 Jahren";
                }
                else if ((alterEnJ >= 7) && (alterEnJ < 10))
                {
                    dachKa = "7 bis unter 10 Jahren";
                }
                else if ((alterEnJ >= 10) && (alterEnJ < 13))
                {
                    dachKa = "10 bis unter 13 Jahren";
                }
                else if ((alterEnJ >= 13) && (alterEnJ < 15))
                {
                    dachKa = "13 bis unter 15 Jahren";
                }
                else if ((alterEnJ >= 15) && (alterEnJ < 19))
                {
                    dachKa = "15 bis unter 19 Jahren";
                }
                else if ((alterEnJ >= 19) && (alterEnJ < 25))
                {
                    dachKa = "19 bis unter 25 Jahren";
                }
                else if ((alterEnJ >= 25) && (alterEnJ < 51))
                {
                    dachKa = "25 bis unter 51 Jahren";
                }
                else if ((alterEnJ >= 51) && (alterEnJ < 65))
                {
                    dachKa = "51 bis unter 65 Jahren";
                }
                else if (alterEnJ >= 65)
                {
                    dachKa = "65 Jahre und älter";
                }
            }
            
            // The pure age label is stored before the status checks below, so
            // Enum_DACHAlterKategorie always holds the age class even when Enum_DACHKategorie is
            // replaced.
            e[ParEnum.Enum_DACHAlterKategorie] = dachKa;
            // Only the first true flag counts, in this order: pregnant before month 4, from month
            // 4, from month 7, and then any of the three breastfeeding flags.
            if (p.IsTrue(ParEnum.A_Schwanger))
            {
                dachKa = "Schwangere vor 4. Monat";
            }
            else if (p.IsTrue(ParEnum.A_SchwangerAb4))
            {
                dachKa = "Schwangere ab 4. Monat";
            }
            else if (p.IsTrue(ParEnum.A_SchwangerAb7))
            {
                dachKa = "Schwangere ab 7. Monat";
            }
            else if ((p.IsTrue(ParEnum.A_StillenVor4)) || (p.IsTrue(ParEnum.A_StillenNach4)) || (p.IsTrue(ParEnum.A_StillenNach4teilw)))
            {
                dachKa = "Stillende";
            }
            // Without a status flag this holds the same age label as Enum_DACHAlterKategorie; the
            // category is stored as a label string.
            e[ParEnum.Enum_DACHKategorie] = dachKa;
        }
        /// <summary>
        /// berechnet den durchschnittlichen Grundumsatz, der BMI wird dabei neu berechnet
        /// </summary>
        /// <param name="p"></param>
        /// <param name="e"></param>
        public static void berechnenGrundumsatz(ParameterTabelle p, ref ParameterTabelle e)
        {
            // The BMI is always recomputed here, even when p already holds one, so height and
            // weight must both be present or berechnenBMI throws.
            berechnenBMI(p,ref e);
            p[ParEnum.P_Allg_BMI] = e[ParEnum.P_Allg_BMI];
            
            double bmi = (double)p[ParEnum.P_Allg_BMI];
            double gewichtkg = (double)p[ParEnum.P_Allg_Körpergewicht_kg];
            double größeCM = (double)p[ParEnum.P_Allg_Körpergröße_cm];
            // Only a year entry sets alterJ. If it stays 0, neither formula branch below runs and
            // a basal rate of 0 is stored.
            int alterJ = 0;

            if (p.ContainsKey(ParEnum.P_Allg_Alter_Monat))
            {
                p.ToInt32(ParEnum.P_Allg_Alter_Monat);
            }
            else if (p.ContainsKey(ParEnum.P_Allg_Alter_Jahr))
            {
                alterJ = p.ToInt32(ParEnum.P_Allg_Alter_Jahr);
            }
            else
            {
                throw new Exception("Es fehlt die Altersangabe");
            }

            // This writes the category to e and to the static field, and the next line reads it
            // back from e.
            bestimmenBMIGruppe(p, ref e);
            bmiGruppe = (BMIkategorie)e[ParEnum.Enum_BMIKategorie];
            // 1 for male and 0 otherwise, so the sex terms of the formulas below only add their
            // constant for males.
            int geschlecht = 0;
            if (p.IsTrue(ParEnum.A_istMännlich))
            {
                geschlecht = 1;
            }
            double gundumsatz = 0.0;

            // Adults from 18 years use a formula chosen by BMI category; berechnenEnergiezufuhr
            // uses the same age limit to choose the adult energy path.
            if (alterJ >= 18)
            {
                // When this option is present and false, the normal-weight formula is used
                // whatever the BMI is. When the key is absent, the category is used.
                if (p.ContainsKey(ParEnum.P_Allg_Energierechnung_mit_BMI_Kategorie) && (bool)p[ParEnum.P_Allg_Energierechnung_mit_BMI_Kategorie] == false)
                {
                    bmiGruppe = BMIkategorie.normal;
                }
                // Example, normal, male, 70 kg, 175 cm, 30 years: 1.5533 + 3.7065 + 0.884 − 0.3573
                // + 1.233 = 7.0195, times 239 = 1677.7 kcal.
                switch(bmiGruppe)
                {
                    case BMIkategorie.untergewichtig: gundumsatz = (0.07122 * gewichtkg - 0.02149 * alterJ + 0.82 * geschlecht + 0.731) * 239; 
                        break;
                    case BMIkategorie.normal: gundumsatz = (0.02219 * gewichtkg + 0.02118 * größeCM + 0.884 * geschlecht - 0.01191 * alterJ + 1.233) * 239; 
                        break;
                    case BMIkategorie.übergewichtig: gundumsatz = (0.04507 * gewichtkg + 1.006 * geschlecht - 0.01553 * alterJ + 3.407) * 239; 
                        break;
                    case BMIkategorie.adipös: gundumsatz = (0.05000 * gewichtkg + 1.103 * geschlecht - 0.01586 * alterJ + 2.924) * 239; 
                        break;
                    default: gundumsatz = 0;
                        break;
                } 
            }
            else if (alterJ >= 1)
            {  
                // Ages 1 to 17 use formulas by sex and age band (under 3, 3 to 9, 10 to 17), and
                // the BMI category plays no part here.
                if (geschlecht == 1)
                {
                    if (alterJ < 3)
                    {
                        gundumsatz = 28.2 * gewichtkg +  8.59 * größeCM - 371;
                    }
                    else if (alterJ < 10)
                    {
                        gundumsatz = (0.0632 * gewichtkg + 0.0131 * größeCM + 1.28) * 239;
                    }
                    else
                    {
                        gundumsatz = 15.6 * gewichtkg + 2.66 * größeCM + 299;
                    }
                }  
                else
                {
                    if (alterJ < 3)
                    {
                        gundumsatz = 30.4 * gewichtkg + 7.03 * größeCM - 287;
                    }
                    else if (alterJ < 10)
                    {
                        gundumsatz = 15.9 * gewichtkg + 2.10 * größeCM + 349;
                    }
                    else
                    {
                        gundumsatz = 9.4 * gewichtkg + 2.49 * größeCM + 462;
                    }
                }
            }
            // Rounded to whole kcal, so the example gives 1678.
            gundumsatz = Math.Round(gundumsatz);
            e[ParEnum.P_Allg_Grundumsatz_kcal] = gundumsatz;
            // The kJ value is converted from the already rounded kcal: 1678 × 4.184 = 7020.75,
            // stored as 7021.
            double gundumsatzKj = Math.Round(berech_Kcal_zuKj(gundumsatz));
            e[ParEnum.P_Allg_Grundumsatz_kJ] = gundumsatzKj;
        }
        /// <summary>
        /// Berechnet den Gesamtenergieverbrauch. Die Art der Berechnung ist vom Alter abhängig.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="e"></param>
        public static void berechnenEnergiezufuhr(ref ParameterTabelle p, ref ParameterTabelle e)
        {
            int alterJ = 0;
            // At least one age key is required; the month key takes precedence, as in
            // bestimmenDACHGruppe.
            if (!p.ContainsKey(ParEnum.P_Allg_Alter_Monat) && !p.ContainsKey(ParEnum.P_Allg_Alter_Jahr))
            {
                throw new Exception("Es fehlt die Altersangabe");
            }
            // A month entry always means the infant path, whatever the year entry holds.
            if (p.ContainsKey(ParEnum.P_Allg_Alter_Monat))
            {
                 berechEnergieBaby(ref p, ref e);
            }
            else
            {
                alterJ = p.ToInt32(ParEnum.P_Allg_Alter_Jahr);
                // Ages 0 to 17 take the child path and 18 or more take the adult path.
                if (alterJ < 18)
                {
                    berechEnergieKind(ref p, ref e);
                }
                else
                {
                    berechEnergieErwachs(ref p, ref e);
                }
            }
        }
        /// <summary>
        /// Berechnung des Energiebedarfs für Erwachsene.
        /// Es werden der Grundumsatz mit der Körperlichen Aktivität multipliziert.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="e"></param>
        private static void berechEnergieErwachs(ref ParameterTabelle p, ref ParameterTabelle e)
        {
            // PAL is checked first, so a missing PAL throws before any basal rate is computed.
            if (!p.ContainsKey(ParEnum.P_Allg_PAL))
            {
                 throw new Exception("Es fehlt die PALangabe");
            }
            // Writes the basal rate to e, and the next line copies it into p, because the product
            // below reads it from p.
            berechnenGrundumsatz(p, ref e);
            p[ParEnum.P_Allg_Grundumsatz_kcal] = e[ParEnum.P_Allg_Grundumsatz_kcal];
            // Example: 1678 kcal × PAL 1.4 = 2349.2, stored as 2349 kcal and 2349 × 4.184 = 9828
            // kJ.
            double ergebnis = ((double)p[ParEnum.P_Allg_Grundumsatz_kcal] * (double)p[ParEnum.P_Allg_PAL]);
            ergebnis = Math.Round(ergebnis);
            e[ParEnum.P_Allg_Energierichtwert_kcal] = ergebnis;
            e[ParEnum.P_Allg_Energierichtwert_kJ] = Math.Round(berech_Kcal_zuKj(ergebnis));
        }
        /// <summary>
        /// Berechnung des Energiebedarfs für Kinder. 
        /// Der Grundumsatz wird mit der Körperlichen Aktivität plus den 1% Wachstumsbedarf gerechnet.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="e"></param>
        private static void berechEnergieKind(ref ParameterTabelle p, ref ParameterTabelle e)
        {
            if (!p.ContainsKey(ParEnum.P_Allg_PAL))
            {
                throw new Exception("Es fehlt die PALangabe");
            }
            berechnenGrundumsatz(p, ref e);
            p[ParEnum.P_Allg_Grundumsatz_kcal] = e[ParEnum.P_Allg_Grundumsatz_kcal];
            // Same as the adult path with a further factor of 1.01: 1500 × 1.5 × 1.01 = 2272.5,
            // which Math.Round's banker's rounding stores as 2272.
            double ergebnis = ((double)p[ParEnum.P_Allg_Grundumsatz_kcal] * (double)p[ParEnum.P_Allg_PAL] * 1.01);
            ergebnis = Math.Round(ergebnis);
            e[ParEnum.P_Allg_Energierichtwert_kcal] = ergebnis;
            e[ParEnum.P_Allg_Energierichtwert_kJ] = Math.Round(berech_Kcal_zuKj(ergebnis));
        }
        /// <summary>
        /// Berechnung des Energiebedarfs für Babys.
        /// Unter 4 Monate = 100 kcal/kg Körpergewicht
        /// 4 bis unter 12 Monate = 80 kcal/kg Körpergewicht
        /// </summary>
        /// <param name="p"></param>
        /// <param name="e"></param>
        private static void berechEnergieBaby(ref ParameterTabelle p, ref ParameterTabelle e)
        {
            // PAL and the basal rate play no part here; only the age in months and the body weight
            // are used.
            int alterM = p.ToInt32(ParEnum.P_Allg_Alter_Monat);
            double bedarf = 0.0;
            double gewicht = (double)p[ParEnum.P_Allg_Körpergewicht_kg];

            // Example: 6 kg at 5 months falls in the second band and gives 480 kcal, which is 2008
            // kJ after rounding. At 12 months or more neither branch applies and 0 is stored.
            if (alterM < 4)
            {
                bedarf = gewicht * 100;
            }
            else if (alterM < 12)
            {
                bedarf = gewicht * 80;
            }
            bedarf = Math.Round(bedarf);
            e[ParEnum.P_Allg_Energierichtwert_kcal] = bedarf;
            double ergebnisKj = berech_Kcal_zuKj(bedarf);
            ergebnisKj = Math.Round(ergebnisKj);
            e[ParEnum.P_Allg_Energierichtwert_kJ] = ergebnisKj;
        }
        /// <summary>
        /// Berechnung Waist_to_Hip_Ratio (WHR)
        /// </summary>
        /// <param name="p"></param>
        /// <param name="e"></param>
        public static void berechnenWHR(ParameterTabelle p, ref ParameterTabelle e)
        {
            // Both circumferences must be present; both are read in the same unit, so the unit
            // cancels out.
            if (!p.ContainsKey(ParEnum.P_Allg_Taille))
            {
                throw new Exception("Kein Taillenumfang übergeben");
            }
            if (!p.ContainsKey(ParEnum.P_Allg_Hüfte))
            {
                throw new Exception("Kein Hüftumfang übergeben");
            }
            // Example: 80 / 100 = 0.8. A hip value of 0 gives an infinite ratio in double
            // arithmetic, not an exception.
            double whr = (double)p[ParEnum.P_Allg_Taille] / (double)p[ParEnum.P_Allg_Hüfte];
            whr = Math.Round(whr, 2);
            e[ParEnum.P_Allg_WHR] = whr;
        }

        /// <summary>
        /// Berechnungen für "Wie viel Zeit ist notwendig um STUFENWEISE meinen BMIzu erreichen?""
        /// Gesucht wird die Anzahl der Tage, die notwendig sind, um mit der täglichen Einsparung
        /// das gewünschte Zielgewicht zu erreichen, welches letztlich den Ziel-BMI ergibt.
        /// </summary>
        /// <param name="p">in der Parametertabelle muss Zielgewicht und Differenz Tageswert enthalten sein</param>
        /// <param name="e">es wird die Anzahl der Tage und ergänzend der BMI bzw. das Ziel-Gewicht berechnet</param>
        public static void berechnenTageBisBMI(ParameterTabelle p, ref ParameterTabelle e)
        {
            double bmi = 0;         //BMI aus Gewicht
            double zielbmi = 0;     // Übergabe
            double größe = 0;
            double gewicht = 0;     //Übergabe
            double zielgewicht = 0;
            double differenzgewicht = 0;
            double tageswert = 0;   //Übergabe
            double anzTage = 0;
            
            // Height is converted to metres below, so the BMI products in this method need no
            // factor of 10000.
            if (!p.ContainsKey(ParEnum.P_Allg_Körpergröße_cm))
            {
                throw new Exception("Es fehlt die Größenangabe");
            }
            größe = (double)p[ParEnum.P_Allg_Körpergröße_cm] / 100;

            // A weight of exactly 0 is treated as missing, and the weight is then derived from the
            // BMI and written to e with two decimals.
            if (!p.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg) || (double)p[ParEnum.P_Allg_Körpergewicht_kg] == 0)
            {
                if (!p.ContainsKey(ParEnum.P_Allg_BMI))
                {
                    throw new Exception("Es fehlt BMI oder Gewichts-Vorgabe");
                }
                else
                {
                    bmi = (double)p[ParEnum.P_Allg_BMI];
                    gewicht = bmi * größe * größe;
                    e[ParEnum.P_Allg_Körpergewicht_kg] = Math.Round(gewicht, 2);
                }
            }
            else
            {
                gewicht = (double)p[ParEnum.P_Allg_Körpergewicht_kg];
            }

            // When both a kcal and a kJ amount are given, the kcal branch wins.
            if (p.ContainsKey(ParEnum.R_zielBMI) && p.ContainsKey(ParEnum.R_tagesReduzierKcal))
            {
                zielbmi = (double)p[ParEnum.R_zielBMI];
                zielgewicht = zielbmi * größe * größe;
                tageswert = (double)p[ParEnum.R_tagesReduzierKcal];
                // Example: 80 kg at 175 cm with target BMI 22 gives a target of 67.375 kg and a
                // difference of 12.625 kg. At 500 kcal per day that is 88375 / 500 = 176.75 days.
                // A target above the current weight gives a negative number of days.
                differenzgewicht = gewicht - zielgewicht;
                double tagesverbrauch = differenzgewicht * 7000;
                anzTage = tagesverbrauch / tageswert;
                e[ParEnum.R_anzahlTage] = Math.Round(anzTage, 2);
                e[ParEnum.R_zielGewicht] = Math.Round(zielgewicht, 2);
            }
            else if (p.ContainsKey(ParEnum.R_zielBMI) && p.ContainsKey(ParEnum.R_tagesReduzierKJoule))
            {
                zielbmi = (double)p[ParEnum.R_zielBMI];
                zielgewicht = zielbmi * größe * größe;
                // The daily saving is read from the kJ key here and converted to kcal before it is
                // divided into the same 7000-per-kilogram total as in the kcal branch.
                tageswert = berech_Kj_zuKcal((double)p[ParEnum.R_tagesReduzierKJoule]);
                differenzgewicht = gewicht - zielgewicht;
                double tagesverbrauch = differenzgewicht * 7000;
                anzTage = tagesverbrauch / tageswert;
                e[ParEnum.R_anzahlTage] = Math.Round(anzTage, 2);
                e[ParEnum.R_zielGewicht] = Math.Round(zielgewicht, 2);
            }
            else
            {
                throw new Exception("Es fehlt eine Angabe in berechnenTageBisBMI");
            }
        }

        /// <summary>
        /// Berechnungen für "Wie viel Zeit ist notwendig um direkt mein Gewicht zu erreichen?""
        /// Gesucht wird die Anzahl der Tage, die notwendig sind, um mit der täglichen Einsparung
        /// das gewünschte Zielgewicht zu erreichen, welches letztlich den Ziel-BMI ergibt.
        /// </summary>
        /// <param name="p">in der Parametertabelle muss Zielgewicht und Differenz Tageswert enthalten sein</param>
        /// <param name="e">es wird die Anzahl der Tage und ergänzend der BMI bzw. das Ziel-Gewicht berechnet</param>
        public static void berechnenTageBisGewicht(ParameterTabelle p, ref ParameterTabelle e)
        {
            double gewicht = 0;     //Übergabe
            if (p.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg))
            {
                gewicht = (double)p[ParEnum.P_Allg_Körpergewicht_kg];
            }
            else
            {
                throw new Exception("Es fehlt die Gewichtsangabe");
            }
            double zielgewicht = 0;         // Übergabe
            double differenzgewicht = 0;    //Berechnung
            double anzTage = 0;             //Übergabe
            double tageswert = 0;       //Übergabe
            double tagesverbrauch = 0;      //Berechnung
            double bmi = 0;         //BMI aus Gewicht Ausgabe
            double zielbmi = 0;     //BMI aus Zielgewicht Ausgabe
            double größe = 0;       //Übergabe





            // If either key is missing, the target weight and the daily value stay 0, and the code
            // does not throw.
            if (p.ContainsKey(ParEnum.R_zielGewicht) && p.ContainsKey(ParEnum.EnergieZuschlag))
            {
                tageswert = (double)p[ParEnum.EnergieZuschlag];
                zielgewicht = (double)p[ParEnum.R_zielGewicht];
            }
            // Only the size of the difference is used, so gaining and losing the same amount take
            // the same number of days.
            differenzgewicht = gewicht - zielgewicht;
            if (differenzgewicht < 0)
            {
                differenzgewicht *= -1.0;
            }
            // Example: 80 kg to 75 kg at 500 kcal per day gives 5 × 7000 / 500 = 70 days. A daily
            // value of 0 leaves the division out and stores Int32.MaxValue.
            if (tageswert != 0)
            {
                tagesverbrauch = differenzgewicht * 7000;
                anzTage = tagesverbrauch / tageswert;
                e[ParEnum.R_anzahlTage] = Math.Round(anzTage);
            }
            else
            {
                anzTage = Int32.MaxValue;
                e[ParEnum.R_anzahlTage] = Math.Round(anzTage) ;     // schiebt das Problem von der Genauigkeit auf die Nachbarn ab
            }

            // und BMI berechnen
            if (p.ContainsKey(ParEnum.P_Allg_Körpergröße_cm))
            {
                //Übergabe
                größe = ((double)p[ParEnum.P_Allg_Körpergröße_cm]);
                // Height is in cm here, hence the factor of 10000. The number of days has already
                // been written to e when a missing height throws below.
                bmi = gewicht * 10000 / (größe * größe);
                zielbmi = zielgewicht * 10000 / (größe * größe);
                e[ParEnum.P_Allg_BMI] = Math.Round(bmi, 2);
                e[ParEnum.R_zielBMI] = Math.Round(zielbmi, 2);
            }
            else
            {
                throw new Exception("Es fehlt die Größenangabe");
            }


        }



        /// <summary>
        /// Berechnung für STUFENWEISE meinen BMIzu erreichen?
        /// Gesucht wird wie viel Energie ich pro Tag einsparen muss, um in der gegebenen Zeit
        /// das gewünschte Zielgewicht zu erreichen, welches letztlich den Ziel-BMI ergibt.
        /// </summary>
        /// <param name="p">es muss die Anzahl der Tage und das Zielgewicht bzw der BMI übergeben werden</param>
        /// <param name="e">eine neue Parametertabelle für die Ergebnisanzeige muss vorhanden sein</param>
        public static void berechnenNährwertBisBMI(ParameterTabelle p, ref ParameterTabelle e)
        {
            double bmi = 0;
            double zielbmi = 0;
            double größe = 0;
            double gewicht = 0;
            double zielgewicht = 0;
            double differenzgewicht = 0;
            double anzTage = 0;

            if (!p.ContainsKey(ParEnum.P_Allg_Körpergröße_cm))
            {
                throw new Exception("Es fehlt die Größenangabe");
            }
            // Height in metres, as in berechnenTageBisBMI.
            größe = (double)p[ParEnum.P_Allg_Körpergröße_cm] / 100;

            // A stored BMI takes precedence over a stored weight; the value that is missing is
            // derived and written to e.
            if (p.ContainsKey(ParEnum.P_Allg_BMI))
            {
                bmi = (double)p[ParEnum.P_Allg_BMI];
                gewicht = bmi * (größe * größe);
                e[ParEnum.P_Allg_Körpergewicht_kg] = Math.Round(gewicht, 2);
            }
            else if (p.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg))
            {
                gewicht = (double)p[ParEnum.P_Allg_Körpergewicht_kg];
                // Example: 80 kg at 1.75 m gives 80 / 3.0625 = 26.12.
                bmi = gewicht / (größe * größe);
                e[ParEnum.P_Allg_BMI] = Math.Round(bmi, 2);
            }
            else
            {
                throw new Exception("Es fehlt Gewicht oder BMI");
            }

            // The number of days and the target BMI are both required; the target weight is
            // derived from the BMI and the height.
            if (p.ContainsKey(ParEnum.R_zielBMI) && p.ContainsKey(ParEnum.R_anzahlTage))
            {
                anzTage = (double)p[ParEnum.R_anzahlTage];
                zielbmi = (double)p[ParEnum.R_zielBMI];
                zielgewicht = zielbmi * (größe * größe);
                e[ParEnum.R_zielGewicht] = Math.Round(zielgewicht, 2);
            }
            else
            {
                throw new Exception("Es fehlt eine Angabe in berechnenNährwertBisGewicht");
            }

            // The difference is not made absolute here, so a target above the current weight gives
            // a negative daily value. Example: 12.625 kg × 7000 / 100 days = 883.75 kcal per day.
            // Zero days give an infinite result.
            differenzgewicht = gewicht - zielgewicht;
            double berechnung = differenzgewicht * 7000;
            double naehrwert = berechnung / anzTage;

            e[ParEnum.R_tagesReduzierKcal] = Math.Round(naehrwert, 2);
        }


        /// <summary>
        /// Berechnung für STUFENWEISE mein Gewicht jeden Tag um X Kcal/Kj zu reduzieren.
        /// </summary>
        /// <param name="p"> Übergabe vom Browser, mit Gewicht, Größe und gewünschten Energiewert</param>
        /// <param name="e">Rückgabe der berechneten BMI sowie des Zieltages</param>
        public static void berechnenNährwertBisGewicht(ParameterTabelle p, ref ParameterTabelle e)
        {
            
        
            double gewicht = 0;
            if (p.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg))
            {
                gewicht = (double)p[ParEnum.P_Allg_Körpergewicht_kg];
            }
            else
            {
                throw new Exception("Es fehlt die Gewichtsangabe");
            }
            

            double zielgewicht = 0;
            double differenzgewicht = 0;
            double anzTage = 0;
            double tageswert = 0;
            double tagesverbrauch = 0;
            double bmi = 0;
            double zielbmi = 0;
            double größe = 0;

            

            // Both the target weight and the number of days are required, and the exception here
            // comes before anything is written to e.
            if (p.ContainsKey(ParEnum.R_zielGewicht) && p.ContainsKey(ParEnum.R_anzahlTage))
            {
                anzTage = (double)p[ParEnum.R_anzahlTage];
                zielgewicht = (double)p[ParEnum.R_zielGewicht];
            }
            else
            {
                throw new Exception("Es fehlt eine Angabe in berechnenNährwertBisGewicht");
            }
            // Only the size of the difference is used, as in berechnenTageBisGewicht.
            differenzgewicht = gewicht - zielgewicht;
            if(differenzgewicht < 0)
            {
                differenzgewicht *= -1.0;
            }
            // Example: 80 kg to 75 kg over 50 days gives 35000 / 50 = 700 kcal per day. The kJ
            // value is converted from the unrounded daily value, which gives 2928.8 and is stored
            // as 2929.
            tagesverbrauch = differenzgewicht * 7000;
            tageswert = tagesverbrauch / anzTage;
            e[ParEnum.EnergieZuschlag] = Math.Round(tageswert);
            e[ParEnum.EnergieZuschlagKj] = Math.Round(berech_Kcal_zuKj(tageswert));

             // und BMI berechnen
            if(p.ContainsKey(ParEnum.P_Allg_Körpergröße_cm))
            {
                //Übergabe
                größe = ((double)p[ParEnum.P_Allg_Körpergröße_cm]);
                // Height in cm, hence the factor of 10000. The energy results are already in e
                // when a missing height throws below.
                zielbmi = zielgewicht  * 10000 / (größe * größe);
                e[ParEnum.R_zielBMI] = Math.Round(zielbmi, 2);
                bmi = gewicht * 10000 / (größe * größe);
                e[ParEnum.P_Allg_BMI] = Math.Round(bmi, 2);
            }
            else
            {
                throw new Exception("Es fehlt die Größenangabe");
            }
        }




        /// <summary>
        /// Berechnung "Welches Gewicht erreiche ich nach X Tagen?"
        /// 
        /// </summary>
        /// <param name="p">Übergabe mit allen notwendigen Werten</param>
        /// <param name="e">Rückgabe mit berechneten Werten der Seite 4-Nährwert</param>
        public static void findenErgebnisNachTagen(ParameterTabelle p, ref ParameterTabelle e)
        {
            //Übergabe
            double bmi = 0;
            double zielbmi = 0;
            double größe = 0;
            double gewicht = 0;
            double zielgewicht = 0;
            double anzTage = 0;
            double tageswert = 0;
            
            double tagesverbrauch = 0;
            // The same 7000 per kilogram used by the other goal methods, applied here in reverse
            // to turn total kcal into kilograms.
            double faktor = 7000;

            if (!p.ContainsKey(ParEnum.P_Allg_Körpergröße_cm))
            {
                throw new Exception("Es fehlt die Größenangabe");
            }
            // Height in metres; when the BMI is given it takes precedence over the weight, as in
            // berechnenNährwertBisBMI.
            größe = (double)p[ParEnum.P_Allg_Körpergröße_cm] / 100;

            if (p.ContainsKey(ParEnum.P_Allg_BMI))
            {
                bmi = (double)p[ParEnum.P_Allg_BMI];
                gewicht = bmi * (größe * größe);
                e[ParEnum.P_Allg_Körpergewicht_kg] = Math.Round(gewicht, 2);
            }
            else if (p.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg))
            {
                gewicht = (double)p[ParEnum.P_Allg_Körpergewicht_kg];
                bmi = gewicht / (größe * größe);
                e[ParEnum.P_Allg_BMI] = Math.Round(bmi, 2);
            }
            else
            {
                throw new Exception("Es fehlt BMI oder Größenangabe");
            }

            // Both the daily kcal amount and the number of days must be present; a kJ amount is
            // not read here.
            if (p.ContainsKey(ParEnum.R_tagesReduzierKcal) && p.ContainsKey(ParEnum.R_anzahlTage))
            {
                anzTage = (double)p[ParEnum.R_anzahlTage];
                tageswert = (double)p[ParEnum.R_tagesReduzierKcal];
            }
            else
            {
                throw new Exception("Es fehlen Zeitdauer- oder Nährwertvorgaben");
            }

            // Example: 500 kcal × 70 days = 35000 kcal, which is 5 kg, so 80 kg becomes 75 kg and
            // the target BMI is 75 / 3.0625 = 24.49.
            tagesverbrauch = tageswert * anzTage;
            double gewichtReduzier = tagesverbrauch / faktor;
            zielgewicht = gewicht - gewichtReduzier;
            zielbmi = zielgewicht / (größe * größe); 
            // Unlike the other methods, the target weight is rounded to whole kilograms.
            e[ParEnum.R_zielGewicht] = Math.Round(zielgewicht);
            e[ParEnum.R_zielBMI] = Math.Round(zielbmi, 2);
        }

        /// <summary>
        /// berechnet bei Übergabe des Sport-Schlüssels und der Dauer (in Minuten) den Verbrauch pro Sportart für die Seite 5
        /// </summary>
        /// <param name="p"></param>
        /// <param name="schluessel">Sportart aus DB</param>
        /// <param name="sportdauer">in Minuten</param>
        /// <returns></returns>
        public static int berechnenSportverbrauch(ParameterTabelle p, int schluessel, int sportdauer)
        {
            
            double gewicht = 0.0;
            double mets = 0.0;
            double spezial_mets = 0.0;
            double verbrauch = 0.0;
            double grund = 0.0;
            // The number of minutes in a day, used to spread the daily basal rate over each minute
            // of sport.
            int tagInMinuten = 24*60;

            // This check sits outside the try block, so it throws a plain Exception and is not
            // wrapped.
            if (!p.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg))
            {
                throw new Exception("Es fehlt die Gewichtsangabe, bitte tragen Sie diese auf der Parameterseite nach.");
            }
            else
            {
                gewicht = (double)p[ParEnum.P_Allg_Körpergewicht_kg];
            }
            // Kept outside the try block so that the finally block can dispose the context on
            // every exit, including the early return of 0.
            ALLEVIO_SQL_DatabaseEntities kontext = null;
            try
            {
                kontext = ALLEVIO_SQL_DatabaseEntities.New();
                // Joins the parameter with the given key to its consumption rows and keeps only
                // the row for a body weight of 100 kg; FirstOrDefault below takes the first match.
                var para = from param in kontext.ParameterMenge
                           where param.Schluessel == schluessel
                           join sport in kontext.Sport_EnergieverbrauchMenge
                           on param.Parameter_ID equals sport.Parameter_ID
                           where sport.Gewicht_kg == 100.0
                           select new
                           {
                               Parameter_ID = param.Parameter_ID,
                               Name = param.Name,
                               Minwert = param.Minwert,
                               Maxwert = param.Maxwert,
                               Gewicht_kg = sport.Gewicht_kg,
                               Energieverbrauch_kcal = sport.Energieverbrauch_kcal
                           };

                // An unknown key, or a key with no 100 kg row, returns 0 instead of throwing.
                var eintrag = para.FirstOrDefault();
                if (eintrag == null)
                {
                    return 0;
                }
                // 100 kcal für 100 Kg  
                mets = Math.Round(Convert.ToDouble(eintrag.Energieverbrauch_kcal) / 100.0, 3); // hier 1min
                // The per-kilogram rate is scaled by the body weight and rounded to one decimal.
                // Example: a rate of 8 at 100 kg gives 0.08, which for 70 kg is 5.6 per minute,
                // and 30 minutes give 168.
                spezial_mets = Math.Round((mets * gewicht), 1);
                verbrauch = Math.Round(spezial_mets * sportdauer);
                // When a basal rate is present, its share for the same minutes is subtracted.
                // Example: 1678 / 1440 = 1.165 per minute, and 30 minutes give 34.95, so 168
                // becomes 133.
                if (p.ContainsKey(ParEnum.P_Allg_Grundumsatz_kcal))
                {
                    grund = Math.Round((double)p[ParEnum.P_Allg_Grundumsatz_kcal] / tagInMinuten, 3);
                    verbrauch = Math.Round(verbrauch - (grund * sportdauer));
                }
            }
            catch (Exception)
            {
                // Any failure, including the database query, is reported as a TelrobexException;
                // the original exception text is not passed on.
                throw new BrivoFen.TelrobexException("Der Berechnung der Energie hat einen Fehler verursacht.", false, BrivoFen.TelrobexException.ERRORCODES.ERROR);
            }
            finally
            {
                if (kontext != null)
                {
                    kontext.Dispose();
                }
            }
            // The result was already rounded above, so this conversion only changes the type.
            return Convert.ToInt32(verbrauch);                      
        }
        /// <summary>
        /// Berechnung des Alters aus Geburtsdatum und Bezugsdatum, 
        /// Einheit Monat wird nur im Null-Jahres-Fall übernommen.
        /// </summary>
        /// <param name="geburtsdatum"></param>
        /// <param name="bezugsdatum"></param>
        /// <param name="e"></param>
        public static void berechnenAlter(DateTime geburtsdatum, DateTime bezugsdatum,  ref ParameterTabelle e)
        {
            int monate = 0;
            // Whole years: the difference between the two years, minus one when the birthday has
            // not yet come round by the reference date. AddYears maps 29 February to 28 February
            // in a year that is not a leap year.
            int jahre = bezugsdatum.Year - geburtsdatum.Year;
            if (bezugsdatum.CompareTo(geburtsdatum.AddYears(jahre)) < 0)
            {
                jahre--;
            }
            // A birth date after the reference date gives a negative result and throws before
            // anything is written to e.
            if (jahre < 0)
            {
                throw new Exception("Zum Betrachtungszeitpunkt hat die Person noch nicht gelebt!");
            } 
            e[ParEnum.P_Allg_Alter_Jahr] = jahre;
            // Months are written only for children under one year, so the month key's presence is
            // what sends bestimmenDACHGruppe and berechnenEnergiezufuhr down their infant paths.
            if (jahre == 0)
            {
                // Example: born on day 15 of month 6, with a reference on day 1 of month 3 of the
                // following year, gives 3 − 6 = −3, then −4 because day 1 is before day 15, then
                // +12 = 8 months.
                monate = bezugsdatum.Month - geburtsdatum.Month;
                if (bezugsdatum.Day < geburtsdatum.Day)
                {
                    monate--;
                }
                if (monate < 0)
                {
                    monate += 12;
                }
                e[ParEnum.P_Allg_Alter_Monat] = monate;
           }
        }          
        /// <summary>
        /// Berechnung des Alters als aktuelles Alter in Bezug zum Jahr-2000-Fehler.
        /// Bezugsdatum ist heute.
        /// </summary>
        /// <param name="geburtsdatum"></param>
        /// <param name="e"></param>
        public static void berechnenAlter(DateTime geburtsdatum, ref ParameterTabelle e)
        {
            int monate = 0;
            // Same calculation as the overload above, with the current local time as the reference
            // date.
            int jahre = DateTime.Now.Year - geburtsdatum.Year;
            if (DateTime.Now.CompareTo(geburtsdatum.AddYears(jahre)) < 0)
            {
                jahre--;
            }
            if (jahre < 0)
            {
                throw new Exception("Zum Betrachtungszeitpunkt hat die Person noch nicht gelebt!");
            }
            e[ParEnum.P_Allg_Alter_Jahr] = jahre;
            if (jahre == 0)
            {
                // Months are counted as in the overload above, against the current month and day.
                monate = DateTime.Now.Month - geburtsdatum.Month;
                    if (DateTime.Now.Day < geburtsdatum.Day)
                {
                    monate--;
                }
                if (monate < 0)
                {
                    monate += 12;
                }
                e[ParEnum.P_Allg_Alter_Monat] = monate;
            }
        }
    }
}
