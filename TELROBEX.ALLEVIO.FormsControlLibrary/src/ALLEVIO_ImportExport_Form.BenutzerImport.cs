/*
 * Copies one user's data from a deserialized backup (deserializeObject) into the database behind
 * contextExport. This covers the user record with its display options, the user's nutrient schemas
 * with their display lines, and the user's document templates with an owner role, plus additive
 * links for imported foods and variations. New rows are keyed to the target user's Kontakt_ID,
 * while rows in the backup are matched by the old IDs they carry there. The other methods take the
 * user as a parameter, so that user must already be saved, as importBenutzer does, and each
 * returns at once when its section of the backup is null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class ALLEVIO_ImportExport_Form : Form
    {
        /// <summary>
        /// Legt den Benutzer aus der Sicherung neu an (ohne Suchfilter, der zur anderen Datenbank gehört) und speichert ihn.
        /// </summary>
        private Benutzer importBenutzer(Benutzer benutzerAusExport)
        {
            // A fresh entity is built field by field rather than attaching the deserialized
            // object, so the row gets its own key in this database; the credential and SMTP fields
            // are taken over unchanged.
            Benutzer benutzer = new Benutzer
            {
                Anrede = benutzerAusExport.Anrede,
                Titel = benutzerAusExport.Titel,
                Vorname = benutzerAusExport.Vorname,
                Nachname = benutzerAusExport.Nachname,
                Strasse = benutzerAusExport.Strasse,
                PLZ = benutzerAusExport.PLZ,
                Ort = benutzerAusExport.Ort,
                Adresszusatz = benutzerAusExport.Adresszusatz,
                Land = benutzerAusExport.Land,
                Telefon = benutzerAusExport.Telefon,
                Handy = benutzerAusExport.Handy,
                FaxNr = benutzerAusExport.FaxNr,
                Email = benutzerAusExport.Email,
                Zeitstempel = benutzerAusExport.Zeitstempel,
                Benutzername = benutzerAusExport.Benutzername,
                Passwort = benutzerAusExport.Passwort,
                Firmenname = benutzerAusExport.Firmenname,
                Firmenlogo = benutzerAusExport.Firmenlogo,
                Windows_Auth = benutzerAusExport.Windows_Auth,
                Suche_Standard_Schema = benutzerAusExport.Suche_Standard_Schema,
                Suche_Pro_Menge = benutzerAusExport.Suche_Pro_Menge,
                Suche_Pro_Einheit = benutzerAusExport.Suche_Pro_Einheit,
                Suche_Tab = benutzerAusExport.Suche_Tab,
                Suche_Max_Treffer = benutzerAusExport.Suche_Max_Treffer,
                Anzeige_Schema = benutzerAusExport.Anzeige_Schema,
                Rezept_Schema = benutzerAusExport.Rezept_Schema,
                Erinnerungstage = benutzerAusExport.Erinnerungstage,
                Erinnerungstage_Geburtstag = benutzerAusExport.Erinnerungstage_Geburtstag,
                SMTP_Server = benutzerAusExport.SMTP_Server,
                SMTP_Port = benutzerAusExport.SMTP_Port,
                SMTP_Enable_SSL = benutzerAusExport.SMTP_Enable_SSL,
                SMTP_Use_default_credentials = benutzerAusExport.SMTP_Use_default_credentials,
                SMTP_Username = benutzerAusExport.SMTP_Username,
                SMTP_Passwort = benutzerAusExport.SMTP_Passwort,
                Allergenhinweis_Anzeigen = benutzerAusExport.Allergenhinweis_Anzeigen,
                Benutzerdefinierte_Allergenkennzeichen = benutzerAusExport.Benutzerdefinierte_Allergenkennzeichen
            };
            contextExport.KontaktMenge.AddObject(benutzer);
            // Saving here, before the display options are imported, ensures benutzer.Kontakt_ID
            // holds the stored key that importAnzeigeOptionenDesBenutzers writes as Benutzer_ID.
            contextExport.SaveChanges();
            // Display options are matched through benutzerAusExport's old Kontakt_ID, which is why
            // both objects are passed.
            importAnzeigeOptionenDesBenutzers(benutzer, benutzerAusExport);
            return benutzer;
        }

        /// <summary>
        /// Übernimmt die Inhaltsstoff-Schemata der Sicherung (mit ihren Anzeigezeilen) für den Benutzer; ein Schema, das er unter diesem Namen schon hat, bleibt.
        /// </summary>
        private void importBenutzerInhaltsstoffeKonfig(Benutzer benutzer)
        {
            if (deserializeObject.Inh_Konfig == null)
            {
                return;
            }
            foreach (Inhaltsstoff_Konfig konfigAusExport in deserializeObject.Inh_Konfig)
            {
                // The lookup runs against the database, so a schema name the user already has is
                // skipped and its stored content is kept, not overwritten.
                if (contextExport.Inhaltsstoff_Konfig.Any(k => k.Benutzer_ID == benutzer.Kontakt_ID && k.Schema_Name == konfigAusExport.Schema_Name))
                {
                    continue;
                }
                // Only the name and the Inhaltsstoffe content are copied; the key of the new
                // schema is assigned by the database, not taken from the backup.
                Inhaltsstoff_Konfig konfig = new Inhaltsstoff_Konfig
                {
                    Benutzer_ID = benutzer.Kontakt_ID,
                    Schema_Name = konfigAusExport.Schema_Name,
                    Inhaltsstoffe = konfigAusExport.Inhaltsstoffe
                };
                contextExport.Inhaltsstoff_Konfig.AddObject(konfig);
                if (deserializeObject.InhaltsstoffAnzeige != null)
                {
                    // Display lines are found by the schema's ID in the backup
                    // (Inhaltstoff_Konfig_ID), because the new schema does not have that ID.
                    foreach (Inhaltsstoff_Anzeige anzeige in deserializeObject.InhaltsstoffAnzeige.Where(a => a.Inh_Konfig_ID == konfigAusExport.Inhaltstoff_Konfig_ID))
                    {
                        Inhaltsstoff_Anzeige neueAnzeige = new Inhaltsstoff_Anzeige
                        {
                            Inh_Kuerzel = anzeige.Inh_Kuerzel,
                            Inh_Einheit = anzeige.Inh_Einheit,
                            Inh_Nachkomma = anzeige.Inh_Nachkomma,
                            Position = anzeige.Position,
                            Faktor = anzeige.Faktor
                        };
                        // The line is never passed to AddObject; it joins the context only through
                        // this link to konfig and is stored together with it.
                        neueAnzeige.Inhaltsstoff_Konfig = konfig;
                    }
                }
            }
            // One save at the end stores all new schemas and their lines together.
            contextExport.SaveChanges();
        }

        /// <summary>
        /// Übernimmt die Dokumentvorlagen, die dem Benutzer in der Sicherung gehören, als seine eigenen (Eigentümerrolle 2); gleichnamige Vorlagen derselben Kategorie bleiben.
        /// </summary>
        private void importVorlagenDesBenutzers(Benutzer benutzer, Benutzer benutzerAusExport)
        {
            if (deserializeObject.Vorlagen == null)
            {
                return;
            }
            // Only templates owned by the backup user, by the old Kontakt_ID, are imported; those
            // of other owners in the backup are ignored.
            foreach (VorlagenMenge vorlageAusExport in deserializeObject.Vorlagen.Where(v => v.Besitzer_ID == benutzerAusExport.Kontakt_ID))
            {
                // A template counts as present when owner, file name and category all match; for
                // example, the same file name in another category is still imported.
                if (contextExport.VorlagenMenge.Any(v => v.Besitzer_ID == benutzer.Kontakt_ID && v.Dateiname == vorlageAusExport.Dateiname && v.Kategorie == vorlageAusExport.Kategorie))
                {
                    continue;
                }
                VorlagenMenge vorlage = new VorlagenMenge
                {
                    Dateiname = vorlageAusExport.Dateiname,
                    Inhalt = vorlageAusExport.Inhalt,
                    Kategorie = vorlageAusExport.Kategorie,
                    ZeitStempel = vorlageAusExport.ZeitStempel,
                    Besitzer_ID = benutzer.Kontakt_ID,
                    Oeffentlich = vorlageAusExport.Oeffentlich,
                    Gesperrt = vorlageAusExport.Gesperrt
                };
                contextExport.VorlagenMenge.AddObject(vorlage);
                // This save runs inside the loop because the role row below needs the Vorlage_ID
                // that the new template receives on saving.
                contextExport.SaveChanges();
                contextExport.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen { Benutzer_ID = benutzer.Kontakt_ID, Vorlagen_ID = vorlage.Vorlage_ID, Rollen_ID = TelrobexConstants.BESITZER_ROLLE });
            }
            // Stores the role row added in the last pass, which no later save in the loop covers.
            contextExport.SaveChanges();
        }

        /// <summary>
        /// Überträgt die Anzeigeoptionen des Benutzers aus der Sicherung auf den Benutzer.
        /// </summary>
        private void importAnzeigeOptionenDesBenutzers(Benutzer benutzer, Benutzer benutzerAusExport)
        {
            if (deserializeObject.AnzeigeOption == null)
            {
                return;
            }
            // Only the first option row of the backup user is used.
            Anzeige_Option optionAusExport = deserializeObject.AnzeigeOption.Where(a => a.Benutzer_ID == benutzerAusExport.Kontakt_ID).FirstOrDefault();
            if (optionAusExport == null)
            {
                return;
            }
            // If the user already has an option row it is overwritten in place, else one is
            // created, so the user keeps a single row.
            Anzeige_Option option = contextExport.Anzeige_OptionMenge.Where(a => a.Benutzer_ID == benutzer.Kontakt_ID).FirstOrDefault();
            if (option == null)
            {
                option = new Anzeige_Option { Benutzer_ID = benutzer.Kontakt_ID };
                contextExport.Anzeige_OptionMenge.AddObject(option);
            }
            option.Klient_Uebersicht_Messwert1 = optionAusExport.Klient_Uebersicht_Messwert1;
            option.Klient_Uebersicht_Messwert2 = optionAusExport.Klient_Uebersicht_Messwert2;
            option.Klient_Uebersicht_Messwert3 = optionAusExport.Klient_Uebersicht_Messwert3;
            option.Klient_Sitzungsprotokoll_Messwert1 = optionAusExport.Klient_Sitzungsprotokoll_Messwert1;
            option.Klient_Sitzungsprotokoll_Messwert2 = optionAusExport.Klient_Sitzungsprotokoll_Messwert2;
            option.Klient_Sitzungsprotokoll_Messwert3 = optionAusExport.Klient_Sitzungsprotokoll_Messwert3;
            option.Klient_Sitzungsprotokoll_Messwert4 = optionAusExport.Klient_Sitzungsprotokoll_Messwert4;
            option.Klient_Sitzungsprotokoll_Messwert5 = optionAusExport.Klient_Sitzungsprotokoll_Messwert5;
            option.Klient_Sitzungsprotokoll_Messwert6 = optionAusExport.Klient_Sitzungsprotokoll_Messwert6;
            option.Standardparameter1 = optionAusExport.Standardparameter1;
            option.Standardparameter2 = optionAusExport.Standardparameter2;
            option.Standardparameter3 = optionAusExport.Standardparameter3;
            contextExport.SaveChanges();
        }

        /// <summary>
        /// Weist dem importierten Lebensmittel die Zusatzstoffe zu, die es in der Sicherung hat.
        /// </summary>
        private void assignZusatzstoffeToLebensmittel(BLS_LM_Inhaltstoffe lebensmittelAusExport, BLS_LM_Inhaltstoffe lebensmittelNeu)
        {
            if (deserializeObject.Zusatzstoffe == null)
            {
                return;
            }
            // Each backup entry pairs a food ID from the backup (Id) with an additive ID
            // (KennzifferID); only those for this food's LM_ID are used.
            foreach (ZusatzstoffeMitID zusatzstoffMitID in deserializeObject.Zusatzstoffe.Where(z => z.Id == lebensmittelAusExport.LM_ID))
            {
                int zusatzstoff_ID = zusatzstoffMitID.KennzifferID;
                // The additive is looked up by the same ID in this database; an ID not found here
                // is silently skipped.
                Zusatzstoffe zusatzstoff = contextExport.Zusatzstoffe.Where(z => z.Zusatzstoff_ID == zusatzstoff_ID).FirstOrDefault();
                // The Contains check keeps an additive from being linked twice when the backup
                // lists it more than once.
                if (zusatzstoff != null && !lebensmittelNeu.Zusatzstoffe.Contains(zusatzstoff))
                {
                    // Nothing is saved here; the new link stays in contextExport until its next
                    // SaveChanges.
                    lebensmittelNeu.Zusatzstoffe.Add(zusatzstoff);
                }
            }
        }

        /// <summary>
        /// Weist der importierten Variation die Zusatzstoffe zu, die sie in der Sicherung hat.
        /// </summary>
        private void assignZusatzstoffeOverrideToLebensmittel(BLS_LebensmittelOverride lebensmittelOverrideAusExport, BLS_LebensmittelOverride lebensmittelOverrideNeu)
        {
            // Unlike the food version, this also returns when no new variation is given.
            if (deserializeObject.ZusatzstoffeOverride == null || lebensmittelOverrideNeu == null)
            {
                return;
            }
            // Entries are matched by the variation's backup key LMO_ID, otherwise the same as for
            // foods.
            foreach (ZusatzstoffeMitID zusatzstoffMitID in deserializeObject.ZusatzstoffeOverride.Where(z => z.Id == lebensmittelOverrideAusExport.LMO_ID))
            {
                int zusatzstoff_ID = zusatzstoffMitID.KennzifferID;
                Zusatzstoffe zusatzstoff = contextExport.Zusatzstoffe.Where(z => z.Zusatzstoff_ID == zusatzstoff_ID).FirstOrDefault();
                if (zusatzstoff != null && !lebensmittelOverrideNeu.Zusatzstoffe.Contains(zusatzstoff))
                {
                    lebensmittelOverrideNeu.Zusatzstoffe.Add(zusatzstoff);
                }
            }
        }
    }
}
