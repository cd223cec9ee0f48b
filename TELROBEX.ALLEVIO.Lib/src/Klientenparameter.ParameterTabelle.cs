using TELROBEX.ALLEVIO.DB_Access;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TELROBEX.ALLEVIO.Lib
{
    public static partial class Klientenparameter
    {
        /// <summary>
        /// Lädt die Parametertabelle des Klienten: je Parameter der letzte Wert bis zum Bezugsdatum (Schlüssel =
        /// ParEnum-Code), das Geschlecht und das Alter am Bezugsdatum. Das Bezugsdatum wird auf den letzten
        /// erfassten Termin gesetzt.
        /// </summary>
        private static ParameterTabelle gibParameterTabelle(ALLEVIO_SQL_DatabaseEntities dbContext, int kontakt_ID, ref DateTime bezugsdatum)
        {
            DateTime bis = bezugsdatum;
            Klient klient = dbContext.KontaktMenge.OfType<Klient>().First(k => k.Kontakt_ID == kontakt_ID);
            var werte = (from kp in dbContext.Klient_TerminMenge.OfType<Klient_Parameter>()
                         join p in dbContext.ParameterMenge on kp.Parameter_ID equals p.Parameter_ID
                         where kp.Kontakt_ID == kontakt_ID && kp.Termin <= bis && kp.Parameter_Wert != null && p.Schluessel != null
                         orderby kp.Termin
                         select new { p.Schluessel, kp.Termin, kp.Parameter_Wert }).ToList();
            ParameterTabelle tabelle = new ParameterTabelle();
            foreach (var wert in werte)
            {
                tabelle[(ParEnum)wert.Schluessel.Value] = wert.Parameter_Wert.Value;
            }
            if (werte.Count > 0)
            {
                bezugsdatum = werte.Last().Termin.Value;
            }
            tabelle[ParEnum.A_istMännlich] = klient.IstMaennlich;
            Formeln.berechnenAlter(klient.Geburtstag, bis > DateTime.Today ? DateTime.Today : bis, ref tabelle);
            return tabelle;
        }

        /// <summary>
        /// Füllt die Parametertabelle des Klientenkontexts mit den aktuellen Parametern des Klienten.
        /// </summary>
        public static void fuelleParameterTabelle(ALLEVIO_SQL_DatabaseEntities dbContext, KlientContext klientContext)
        {
            DateTime heute = DateTime.Today.AddDays(1).AddTicks(-1);
            klientContext.ParaTab = gibParameterTabelle(dbContext, klientContext.Kontakt_ID, ref heute);
        }

        /// <summary>
        /// Berechnet die Vorgaben des Klienten zum Referenzdatum: D-A-CH-Referenzwerte seiner Gruppe, seine
        /// Diäten und die bis dahin gespeicherten eigenen Vorgaben (der jeweils letzte Wert).
        /// </summary>
        public static Verzehrvorgaben gibReferenzwerte(this ALLEVIO_SQL_DatabaseEntities dbContext, int kontakt_ID, ref DateTime referenzDatum)
        {
            DateTime bis = referenzDatum;
            ParameterTabelle tabelle = gibParameterTabelle(dbContext, kontakt_ID, ref bis);
            Formeln.bestimmenDACHGruppe(tabelle, ref tabelle);
            string gruppe = tabelle[ParEnum.Enum_DACHKategorie].ToString();
            string altersgruppe = tabelle[ParEnum.Enum_DACHAlterKategorie].ToString();
            DACH_GruppeMenge dachgruppe = dbContext.DACH_GruppeMenge.FirstOrDefault(g => g.Bezeichnung == gruppe);
            DACH_GruppeMenge dachaltergruppe = dbContext.DACH_GruppeMenge.FirstOrDefault(g => g.Bezeichnung == altersgruppe);
            Klient klient = dbContext.KontaktMenge.OfType<Klient>().First(k => k.Kontakt_ID == kontakt_ID);
            List<string> diaeten = dbContext.Klient_AttributMenge.Where(a => a.Kontakt_ID == kontakt_ID).Select(a => a.AttributMenge.Attributname).ToList();
            Verzehrvorgaben vorgaben = new Verzehrvorgaben();
            vorgaben.KlientNeuberechnung(dbContext, dachgruppe == null ? 0 : dachgruppe.DACH_Gruppe_ID, dachaltergruppe == null ? 0 : dachaltergruppe.DACH_Gruppe_ID,
                tabelle.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg) ? tabelle.ToDouble(ParEnum.P_Allg_Körpergewicht_kg) : 0,
                tabelle.ToDouble(ParEnum.P_Allg_Alter_Jahr), klient.Land == "Schweiz" ? "CH" : "D", klient.IstMaennlich, diaeten);

            DateTime stichtag = referenzDatum;
            List<Klient_Referenzwerte> eigene = dbContext.Klient_Referenzwerte
                .Where(v => v.Klient_ID == kontakt_ID && v.Datum <= stichtag).OrderBy(v => v.Datum).ToList();
            foreach (Klient_Referenzwerte eigener in eigene.Where(v => v.Vorgabewert >= 0))
            {
                vorgaben.EigeneReferenzFestlegen(eigener.Inhaltsstoff_Kuerzel, eigener.Vorgabewert);
            }
            if (eigene.Count > 0)
            {
                referenzDatum = eigene.Last().Datum;
            }
            return vorgaben;
        }

        /// <summary>
        /// Gibt die letzten Parameterwerte des Klienten bis zum Bezugsdatum als Platzhalterwerte (Kennung) zurück und
        /// in referenzwerte je Kennung die Richtwertklasse, in die der Wert fällt (Kennung.Klasse), und ihren
        /// Bereich (Kennung.Richtwert).
        /// </summary>
        public static Dictionary<string, object> gibParameter_Referenzwert_Dictionary(int kontakt_ID, ref DateTime bezugsdatum, out Dictionary<string, object> referenzwerte)
        {
            using (ALLEVIO_SQL_DatabaseEntities dbContext = ALLEVIO_SQL_DatabaseEntities.New())
            {
                ParameterTabelle tabelle = gibParameterTabelle(dbContext, kontakt_ID, ref bezugsdatum);
                Dictionary<string, object> parameterWerte = new Dictionary<string, object>();
                referenzwerte = new Dictionary<string, object>();
                string geschlecht = tabelle.IsTrue(ParEnum.A_istMännlich) ? "m" : "w";
                List<Parameter_Richtwerte> richtwerte = DB_Access.Abfragen.Parameter_Richtwerte.optimale(dbContext, null, geschlecht, tabelle.ToInt32(ParEnum.P_Allg_Alter_Jahr)).ToList();
                foreach (Parameter parameter in dbContext.ParameterMenge.Where(p => p.Schluessel != null && p.Kennung != null).ToList())
                {
                    ParEnum schluessel = (ParEnum)parameter.Schluessel.Value;
                    if (!tabelle.ContainsKey(schluessel) || parameterWerte.ContainsKey(parameter.Kennung))
                        continue;
                    double wert = Math.Round(tabelle.ToDouble(schluessel), parameter.Nachkommastellen ?? 2);
                    parameterWerte[parameter.Kennung] = wert.ToString();
                    Parameter_Richtwerte klasse = richtwerte.FirstOrDefault(r => r.Kennung == parameter.Kennung
                        && (r.Richtwert_von == null || r.Richtwert_von <= wert) && (r.Richtwert_bis == null || wert < r.Richtwert_bis));
                    if (klasse != null)
                    {
                        referenzwerte[parameter.Kennung + ".Klasse"] = klasse.Klasse;
                        referenzwerte[parameter.Kennung + ".Richtwert"] = (klasse.Richtwert_von + " - " + klasse.Richtwert_bis + " " + klasse.Einheit).Trim();
                    }
                }
                return parameterWerte;
            }
        }
    }
}
