/*
 * Edits one client's contact record in a data-bound form. The designer binds every input to
 * klientBindingSource, whose DataSource is either a queried Klient list (zeige_Klient,
 * kartendaten_einlesen) or a Klient that was just added to the context (neuer_Klient,
 * neuer_Klient_von_Karte). The host page calls the overridden prepare, save, check and reject
 * methods. speichern_Daten validates through vorbereiten_Daten, saves the entity context twice,
 * syncs the chosen characteristics with Klient_AttributMenge and then reports back through the two
 * delegate fields. The shared KlientContext carries the current contact ID and role between this
 * control and its host, and both save and card reading rewrite it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.KVK_EGK;
using System.Collections.Generic;
using System.Globalization;


namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Kontaktdaten : UC_Vorlage
    {
        /// <summary>
        /// Called through DynamicInvoke with three arguments: an int 0, the contact ID and the
        /// client's first and last name joined by a space. Its signature must accept exactly that,
        /// or the call throws at run time.
        /// </summary>
        public Delegate KontaktDatenFunctionPointer;
        /// <summary>
        /// Called through DynamicInvoke with this control and the aktualisierungen list. It is also
        /// handed on to the Grundparameter dialog.
        /// </summary>
        public Delegate AktualisiereSeiteFunctionPointer;
        /// <summary>
        /// Refresh flags sent to AktualisiereSeiteFunctionPointer. Every add is guarded by
        /// Contains, so each flag appears at most once and stays in the list for later calls.
        /// </summary>
        List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();

        /// <summary>
        /// Only the two new-client methods set this entity, and reject_Neudaten clears it.
        /// zeige_Klient and kartendaten_einlesen leave it untouched.
        /// </summary>
        private Klient klient;
        /// <summary>
        /// Owner-role link for a new client, created with Klient_ID 0. It is attached to the
        /// client's role collection on the first save, and the context then fills in the real key.
        /// </summary>
        private Benutzer_Klienten_Rollen benutzer_rolle;
        private Klient_Parameter parameter;
        private ALLEVIO_SQL_DatabaseEntities contextKontaktdaten;
        private KlientContext klientContext;
        private ParameterTabelle paramErgebnisTabelle = new ParameterTabelle();
        /// <summary>
        /// True from creating a new client until a successful speichern_Daten. It stops
        /// vorbereiten_Daten from refreshing the page for an unsaved client, and it forces the
        /// Grundparameter dialog on the first save.
        /// </summary>
        private bool neudaten;
        private UC_KlientVorgaben uc_KlientVorgabe;

        /// <summary>
        /// This constructor and the next one leave klientContext unset. The methods that read
        /// klientContext need the three-argument form.
        /// </summary>
        public UC_Kontaktdaten()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because only then do the labels exist for the
            // mandatory-field markers to be added.
            this.initPflichtfelder();
        }

        public UC_Kontaktdaten(ALLEVIO_SQL_DatabaseEntities context)
        {
            this.contextKontaktdaten = context;
            this.InitializeComponent();
            this.initPflichtfelder();
        }

        public UC_Kontaktdaten(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext, UC_KlientVorgaben uc_KlientVorgaben )
        {
            this.contextKontaktdaten = context;
            this.klientContext = klientContext;
            this.uc_KlientVorgabe = uc_KlientVorgaben;
            this.InitializeComponent();
            this.initPflichtfelder();
        }

        public void zeige_Klient(int kontakt_ID)
        {
            // Filters by the shared klientContext.Kontakt_ID.
            var kontakte = this.contextKontaktdaten.KontaktMenge.OfType<Klient>();
            IQueryable<Klient> query = kontakte.Where(k => k.Kontakt_ID == this.klientContext.Kontakt_ID);


            // Zero or several matches leave the form, the characteristics list and the title
            // unchanged.
            if (query.Count() == 1)
            {
                // A one-element list makes that client the binding source's Current, which
                // vorbereiten_Daten and speichern_Daten cast back to Klient.
                this.klientBindingSource.DataSource = query.ToList();

                this.uC_AuswahlListeMerkmal.Items.Clear();
                // Loads only attributes of category 20. The dropdown and the save sync use the
                // same category, so all three places must agree.
                var auswahlListeAttribute = contextKontaktdaten.Klient_AttributMenge.Where(a => a.AttributMenge.Kategorie_ID == 20 && a.Kontakt_ID == klientContext.Kontakt_ID).Select(att => att.AttributMenge.Attributname).ToArray();
                this.uC_AuswahlListeMerkmal.Items.AddRange(auswahlListeAttribute);

                // Users with the read role get " (Schreibgeschützt)" appended to the heading.
                // Every other role shows just the name.
                if (this.klientContext.Rollen_ID != TelrobexConstants.LESEN_ROLLE)
                    this.lbl_Kontaktdaten.Text = "Kontaktdaten  " + query.FirstOrDefault().Vorname + " " + query.FirstOrDefault().Nachname;

                else
                    this.lbl_Kontaktdaten.Text = "Kontaktdaten  " + query.FirstOrDefault().Vorname + " " + query.FirstOrDefault().Nachname + " (Schreibgeschützt)";
            }
        }

        public void neuer_Klient()
        {
            this.lbl_Kontaktdaten.Text = "Kontaktdaten ";
            this.errorProvider_Kontaktdaten.Clear();

            // Default birthday is 1 January, thirty years before the current year. It lies inside
            // the picker's range, from its minimum date up to today as set in Load.
            var geburtstag = new DateTime(DateTime.Now.Year - 30, 1, 1);
            // Every string property starts empty instead of null, so the bound text boxes show
            // blanks. Krankenkassen_Nr 0 makes the Kassen-Nr box show "0", which
            // vorbereitenDaten_leer treats as empty.
            this.klient = new Klient()
            {
                Zeitstempel = DateTime.Now,
                Beruf = string.Empty,
                Email = string.Empty,
                Adresszusatz = string.Empty,
                Anrede = "Herr",
                FaxNr = string.Empty,
                Freitext = string.Empty,
                Geburtsname = string.Empty,
                Geburtstag = geburtstag,
                Handy = string.Empty,
                IstMaennlich = true,
                Krankenkasse = string.Empty,
                Land = string.Empty,
                Nachname = string.Empty,
                Ort = string.Empty,
                PLZ = string.Empty,
                Strasse = string.Empty,
                Telefon = string.Empty,
                Titel = string.Empty,
                Vorname = string.Empty,
                Versicherungs_Nr = string.Empty,

                Krankenkassen_Nr = 0,
                Krankenkasse_GueltigBis = DateTime.Now
            };

            benutzer_rolle = new Benutzer_Klienten_Rollen()
            {
                Benutzer_ID = this.klientContext.Benutzer_ID,
                Klient_ID = 0,
                Rollen_ID = TelrobexConstants.BESITZER_ROLLE
            };

            // The entity is added to the context right away, so the next SaveChanges inserts it
            // unless reject_Neudaten deletes it first.
            this.contextKontaktdaten.KontaktMenge.AddObject(this.klient);
            this.klientBindingSource.DataSource = this.klient;
            // Uses the localized display name of the DE region. The DropDownList combo only
            // selects it if the list loaded in Load holds exactly that string; otherwise the
            // selection stays as it was.
            this.cbCountry.SelectedItem = new RegionInfo("DE").DisplayName;
            
            this.uC_AuswahlListeMerkmal.Items.Clear();
            this.neudaten = true;
        }

        public override bool vorbereitenDaten_leer()
        {
            // Commits pending edits to the entity before the boxes are read.
            this.klientBindingSource.EndEdit();
           
            // "Empty" means all fourteen text boxes are blank and the Kassen-Nr box shows "0", the
            // value a new client starts with. Titel, Anrede and the dates are not looked at.
            if ((this.txtNachname.Text == string.Empty)
                && (this.txtVorname.Text == string.Empty)
                && (this.txtGeburtsname.Text == string.Empty)
                && (this.txtTel.Text == string.Empty)
                && (this.txtMobil.Text == string.Empty)
                && (this.txt_Fax.Text == string.Empty)
                && (this.txtEmail.Text == string.Empty)
                && (this.txtBeruf.Text == string.Empty)
                && (this.txtStraße.Text == string.Empty)
                && (this.txtPLZ.Text == string.Empty)
                && (this.txtOrt.Text == string.Empty)
                && (this.txtAdresszusatz.Text == string.Empty)
                && (this.txtKasse.Text == string.Empty)
                && ((this.txtVers.Text == string.Empty) && (this.txtKassenNr.Text == "0")))
            {
                return true;
            }
            else
                return false;
        }

        public override bool vorbereiten_Daten()
        {
            bool checked_ok = true;

            try
            {
                // Commits bound edits first, so the entity holds the typed values before the
                // checks run.
                this.klientBindingSource.EndEdit();

                // The gender radio buttons are not data-bound, so their state is copied into
                // IstMaennlich by hand.
                if (rbMann.Checked)
                    (klientBindingSource.Current as Klient).IstMaennlich = true;
                else
                    (klientBindingSource.Current as Klient).IstMaennlich = false;

                // The base class's control validation alone decides the result.
                checked_ok = this.validiereControls(this);

                // Existing clients refresh the page at once, and only when the check passed. New
                // clients are refreshed only after saving.
                if (!neudaten && checked_ok)
                {
                    if (!aktualisierungen.Contains(Aktualisieren.Klientdaten))
                        aktualisierungen.Add(Aktualisieren.Klientdaten);

                    // Sends the current flags, including any added by earlier calls.
                    AktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from the delegate call, is shown to the user and
                // turns the result into false.
                BrivoFen.TelrobexLogger.showMessage("Beim vorbereiten der Daten ist Fehler aufgetreten",
                    "Fehler",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, ex);

                checked_ok = false;
            }

            return checked_ok;
        }

        /// <summary>
        /// Es werden die Klientendaten im DBContext gespeichert
        /// </summary>
        /// <returns></returns>
        public override bool speichern_Daten()
        {
            bool success = true;

            // Nothing is saved when preparation fails; the user gets the "incomplete or
            // implausible" message instead.
            if (this.vorbereiten_Daten() == true)
            {
                try
                {
                    // Snapshot of the chosen characteristic names, taken before the save, for the
                    // sync below.
                    var auswahlListeAttribute = uC_AuswahlListeMerkmal.Items.Cast<string>().ToList();

                    if ((this.benutzer_rolle != null) && (this.neudaten == true))
                    {
                        this.klient.Benutzer_RollenMenge_Benutzer_Klienten_Rollen.Add(this.benutzer_rolle);
                    }


                    // The first save inserts a new client, so its generated Kontakt_ID is
                    // available on the next line.
                    this.contextKontaktdaten.SaveChanges();
                    this.klientContext.Kontakt_ID = (this.klientBindingSource.Current as Klient).Kontakt_ID;
                    // After any successful save the current user is treated as owner.
                    this.klientContext.Rollen_ID = TelrobexConstants.BESITZER_ROLLE;

                    // This query is deferred and runs again at each use, in the delete loop and in
                    // the lookup of the add loop.
                    var klientAttribute = this.contextKontaktdaten.Klient_AttributMenge.Where(atr => atr.Kontakt_ID == klientContext.Kontakt_ID && atr.AttributMenge.Kategorie_ID == 20);
                    foreach (var att in klientAttribute)
                    {
                        // Stored names missing from the list are deleted, list names missing in
                        // storage are added, and shared names are kept. Example: list {A, B}
                        // against stored {B, C} deletes C, adds A and keeps B.
                        if (!auswahlListeAttribute.Contains(att.AttributMenge.Attributname))
                        {
                            contextKontaktdaten.Klient_AttributMenge.DeleteObject(att);
                        }
                    }

                    foreach (var attri in auswahlListeAttribute)
                    {
                        if (klientAttribute.Where(a => a.AttributMenge.Attributname == attri).Count() == 0)
                        {
                            // Looks up the attribute ID by name. If no attribute has that name,
                            // FirstOrDefault returns 0.
                            var iddiaetattribut = contextKontaktdaten.AttributMenge.Where(a => a.Attributname == attri).Select(a => a.Attribut_ID).FirstOrDefault();

                            var diaet = new Klient_Attribut
                            {
                                Attribut_ID = iddiaetattribut,
                                Kontakt_ID = klientContext.Kontakt_ID
                            };

                            this.contextKontaktdaten.Klient_AttributMenge.AddObject(diaet);
                        }
                    }


                    var kontakte = this.contextKontaktdaten.KontaktMenge.OfType<Klient>();
                    // Loads the client again by the context ID to set gender and timestamp, which
                    // the second SaveChanges writes.
                    var klient = kontakte.Where(k => k.Kontakt_ID == this.klientContext.Kontakt_ID).FirstOrDefault();

                    if (klient != null)
                    {
                        if (rbMann.Checked)
                            klient.IstMaennlich = true;
                        else
                            klient.IstMaennlich = false;

                        klient.Zeitstempel = DateTime.Now;
                    }

                    this.contextKontaktdaten.SaveChanges();

                    var hatTermine = this.contextKontaktdaten.Klient_TerminMenge.Where(p => p.Kontakt_ID == klientContext.Kontakt_ID).Any();

                    // The Grundparameter dialog opens modally, owned by the UC_KlientVorgaben
                    // control, for new clients and for clients without any appointment.
                    if (this.neudaten || !hatTermine)
                    {
                        var grundparameter = new Grundparameter(this.contextKontaktdaten, klientContext)
                        {
                            aktualisiereSeiteFunctionPointer = this.AktualisiereSeiteFunctionPointer
                        };
                        grundparameter.ShowDialog(this.uc_KlientVorgabe);
                        grundparameter.Dispose();
                    }

                    if (aktualisierungen.Contains(Aktualisieren.Klientdaten) == false)
                        aktualisierungen.Add(Aktualisieren.Klientdaten);

                    if (success)
                        this.KontaktDatenFunctionPointer.DynamicInvoke(0, this.klientContext.Kontakt_ID, txtVorname.Text + " " + txtNachname.Text);

                    // Cleared only here, after everything above succeeded; an exception leaves the
                    // client marked as new.
                    this.neudaten = false;

                    if (aktualisierungen.Contains(Aktualisieren.KlientSuche) == false)
                        aktualisierungen.Add(Aktualisieren.KlientSuche);

                    // The page refresh asks for both client data and the client search.
                    AktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
                }
                catch (Exception ex)
                {
                    BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Daten ist Fehler aufgetreten",
                        "Fehler",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, ex);

                    success = false;
                }
            }
            else
            {
                MessageBox.Show("Kontaktdaten sind unvollständig oder unplausibel und konnten nicht gespeichert werden. Bitte korrigieren Sie ihre Eingaben.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                success = false;
            }

            return success;
        }

        public override bool pruefen_Neudaten()
        {
            // Returns true only while a new, unsaved client exists, meaning klient is set and
            // neudaten is still true.
            bool empty = false;
            this.klientBindingSource.EndEdit();

            if (klient != null && neudaten == true)
                empty = true;

            return empty;
        }

        public override void reject_Neudaten()
        {
            if (this.klient != null)
            {
                // EntitySet with an open end must be copied to a List,
                // before entities can be deleted from it
                var list = this.klient.Benutzer_RollenMenge_Benutzer_Klienten_Rollen.ToList();
                foreach (Benutzer_Klienten_Rollen br in list)
                {
                    this.contextKontaktdaten.Benutzer_RollenMenge.DeleteObject(br);
                }

                // Deleting and saving drops the pending insert, or the stored row if one was
                // already saved. Setting klient to null turns a second call into a no-op.
                this.contextKontaktdaten.KontaktMenge.DeleteObject(this.klient);
                this.contextKontaktdaten.SaveChanges();
                this.klient = null;
            }
        }

        public bool verlasseSeite()
        {
            // Commits pending edits and always lets the page be left.
            this.klientBindingSource.EndEdit();
            return true;
        }

        public void kartendaten_einlesen(KVK kvk)
        {
            IQueryable<Klient> query;

            // Card matching uses first name, last name and the converted birthday, all of which
            // must be exactly equal.
            DateTime gebTag = KvkGeburtstag(kvk);

            var kontakte = this.contextKontaktdaten.KontaktMenge.OfType<Klient>();
            query = kontakte.Where(k => k.Vorname == kvk.Vorname && k.Nachname == kvk.Nachname && k.Geburtstag == gebTag);

            // Binds every match. With no match the form shows an empty list, yet the heading still
            // shows the card name.
            this.klientBindingSource.DataSource = query.ToList();

            #region Klient Matching
            // vergleiche alle gefundenen Datensätze mit den eingedlesenen Kartendaten

            foreach (Klient klient in query)
            {
                // A match that differs in any compared field gets all card fields copied over in
                // memory; nothing is saved here.
                if (istKlientExactGleich(kvk, klient) == false)
                {
                    klient.Vorname = kvk.Vorname;
                    klient.Nachname = kvk.Nachname;
                    klient.Titel = kvk.Titel;
                    klient.Geburtstag = KvkGeburtstag(kvk);
                    klient.PLZ = kvk.Postleitzahl;
                    klient.Strasse = kvk.StrasseHausNr;
                    klient.Ort = kvk.Ortsname;
                    klient.Titel = kvk.Titel;
                    klient.Versicherungs_Nr = kvk.Versichertennummer;
                    klient.Krankenkasse = kvk.KrankenKassenName;
                    // Convert.ToInt32 turns a null string into 0 and throws FormatException on
                    // non-digits. The same holds in the comparison and in neuer_Klient_von_Karte.
                    klient.Krankenkassen_Nr = Convert.ToInt32(kvk.KrankenKassenNummer);
                    klient.Krankenkassen_Status = Convert.ToInt32(kvk.Versichertenstatus);
                    klient.Krankenkasse_GueltigBis = KvkGueltigkeitsDatum(kvk);

                    // Anrede aus KVK beziehen
                    if (kvk.Geschlecht == "W") klient.Anrede = "Frau";
                    else if (kvk.Geschlecht == "M") klient.Anrede = "Herr";
                }


                // With several matches the context ends up holding the last one, and the callback
                // runs once per match.
                klientContext.Kontakt_ID = klient.Kontakt_ID;

                KontaktDatenFunctionPointer.DynamicInvoke(0, this.klientContext.Kontakt_ID, klient.Vorname + " " + klient.Nachname);
            }

            this.cbCountry.SelectedItem = new RegionInfo("DE").DisplayName;

            this.lbl_Kontaktdaten.Text = "Kontaktdaten  " + kvk.Vorname + " " + kvk.Nachname;

            this.klientBindingSource.EndEdit();
            #endregion
        }

        /// <summary>
        /// Gibt true zurück, wenn Treffer im Datenbestand gefunden wurden.
        /// count ist die Anzahl der gefundenen Treffer.
        /// istGleich gibt an, ob ein Datensatz mit der Karte
        /// im gesamten gleich ist.
        /// </summary>
        /// <param name="kvk"></param>
        /// <returns></returns>
        public Boolean sucheKlient(KVK kvk, out int count, out Boolean istGleich)
        {
            // Returns whether any client matches by first name, last name and birthday. count
            // holds the number of such matches, and istGleich says whether at least one of them
            // also matches in every card field. Example: three matches with the second one exact
            // give true, 3 and true.
            Boolean istInDb = false;
            DateTime gebTag;
            
            IQueryable<Klient> query;

            // vergleiche alle gefundenen Datensätze mit den eingedlesenen Kartendaten
            istGleich = false;

            gebTag = KvkGeburtstag(kvk);
            
            var kontakte = this.contextKontaktdaten.KontaktMenge.OfType<Klient>();
            query = kontakte.Where(k => k.Vorname == kvk.Vorname && k.Nachname == kvk.Nachname && k.Geburtstag == gebTag);
                
            count = query.Count();

            if (count > 0)
            {
                istInDb = true;

                foreach (Klient klient in query)
                {
                    istGleich = istKlientExactGleich(kvk,klient);

                    if (istGleich==true)
                    {
                        // Stops at the first exact match, so istGleich keeps that true.
                        break;
                    }
                }
              
            }
            
            return istInDb;
        }

        /// <summary>
        /// Neuen Klienten anlegen. Nachname und Geburtstag sind ogligatorisch.
        /// </summary>
        /// <param name="kvk"></param>
        public void neuer_Klient_von_Karte(KVK kvk)
        {
            // Fills the entity from the card data, with every other string empty. Like
            // neuer_Klient, it adds the entity to the context right away and marks it as new.
            this.klient = new Klient()
            {
                // diese Daten sind auf der Karte verfügbar
                Vorname = kvk.Vorname,
                Nachname = kvk.Nachname,
                Titel = kvk.Titel,
                Geburtstag = KvkGeburtstag(kvk),
                PLZ = kvk.Postleitzahl,
                Strasse = kvk.StrasseHausNr,
                Ort = kvk.Ortsname,
                Versicherungs_Nr = kvk.Versichertennummer,
                Krankenkasse = kvk.KrankenKassenName,
                Krankenkassen_Nr = Convert.ToInt32(kvk.KrankenKassenNummer),
                Krankenkassen_Status = Convert.ToInt32(kvk.Versichertenstatus),
                Krankenkasse_GueltigBis = KvkGueltigkeitsDatum(kvk),

                Zeitstempel = DateTime.Now,
                Beruf = string.Empty,
                Email = string.Empty,
                Adresszusatz = string.Empty,
                FaxNr = string.Empty,
                Freitext = string.Empty,
                Geburtsname = string.Empty,
                Handy = string.Empty,
                Land = string.Empty,
                Telefon = string.Empty,
                

            };

            // Anrede aus KVK beziehen
            if (kvk.Geschlecht == "W") this.klient.Anrede = "Frau";
            else if (kvk.Geschlecht == "M") this.klient.Anrede = "Herr";
            else
            {
                // With no gender code on the card, the salutation combo and both gender radio
                // buttons are cleared instead of keeping their defaults.
                this.cbAnrede.SelectedIndex = -1;
                this.klient.Anrede = string.Empty;
                this.rbMann.Checked = false;
                this.rbFrau.Checked = false;
            }

            // Only the country code "D" sets Land. Any other code leaves Land empty and the combo
            // unchanged.
            if (kvk.WohnsitzLaenderCode == "D")
            {
                this.klient.Land = new RegionInfo("DE").DisplayName;
                this.cbCountry.SelectedItem = this.klient.Land;
            }

            benutzer_rolle = new Benutzer_Klienten_Rollen()
            {
                Benutzer_ID = this.klientContext.Benutzer_ID,
                Klient_ID = 0,
                Rollen_ID = TelrobexConstants.BESITZER_ROLLE
            };

            this.contextKontaktdaten.KontaktMenge.AddObject(this.klient);
            this.klientBindingSource.DataSource = this.klient;
            this.klientBindingSource.EndEdit();
            // Runs the container's validation once the card values are bound.
            Validate();

            this.neudaten = true;

            this.lbl_Kontaktdaten.Text = "Kontaktdaten  " + kvk.Vorname + " " + kvk.Nachname;
        }

        #region eGK-Methoden

        /// <summary>
        /// Aus dem Gültigkeitsdatum des eGK-Objektes wird ein DateTime-Object gebildet.
        /// Dabei wird eine Karte ohne Gültigkeitsdatum als heute gütig interpretiert.
        /// !Achtung
        /// Dieses Vorgehen binden wir eigentlich nicht, da die rechtliche Lage unklar ist.
        /// </summary>
        /// <param name="kvk"></param>
        /// <returns></returns>
        private static DateTime KvkGueltigkeitsDatum(KVK kvk)
        {
            // Without a usable validity string the result is today.
            DateTime guelt = DateTime.Today;


            if (kvk.GueltigkeitsDatum != null && kvk.GueltigkeitsDatum.Length >= 4)
            {
                string gueltigkeitStr = kvk.GueltigkeitsDatum;
                // The card gives month and two-digit year. Example "0315": inserting "01." gives
                // "01.0315", then ".20" at index 5 gives "01.03.2015", the first of that month.
                gueltigkeitStr = gueltigkeitStr.Insert(0, "01.");
                gueltigkeitStr = gueltigkeitStr.Insert(5, ".20");

                // Convert.ToDateTime parses with the current culture, which must accept the dotted
                // day.month.year form.
                guelt = Convert.ToDateTime(gueltigkeitStr);

            }

            return guelt;
        }

        /// <summary>
        /// Aus dem Geburtstag des eGK-Objektes wird ein DateTime-Object gebildet.
        /// Dabei wird eine Karte ohne Geburtsdatum als heute gütig interpretiert.
        /// !Achtung
        /// Dieses Vorgehen binden wir eigentlich nicht, da die rechtliche Lage unklar ist.
        /// </summary>
        /// <param name="kvk"></param>
        /// <returns></returns>
        private static DateTime KvkGeburtstag(KVK kvk)
        {
            // Without a usable birth date string the result is today.
            DateTime gebTag = DateTime.Today;

            if (kvk.Geburtsdatum != null && kvk.Geburtsdatum.Length >= 4)
            {
                string gebTagStr = kvk.Geburtsdatum;
                // Example "24031980": a dot at index 2 gives "24.031980", and a dot at index 5
                // gives "24.03.1980".
                gebTagStr = gebTagStr.Insert(2, ".");
                gebTagStr = gebTagStr.Insert(5, ".");
                gebTag = Convert.ToDateTime(gebTagStr);

            }

            return gebTag;
        }

        private static bool istKlientExactGleich(KVK kvk, Klient klient)
        {


            // Compares twelve card-mapped fields and leaves out Anrede and Land. The dates are
            // compared after the same conversions used when writing, so values taken from a card
            // compare equal.
            return (
                     klient.Vorname == kvk.Vorname
                     && klient.Nachname == kvk.Nachname
                     && klient.Titel == kvk.Titel
                     && klient.Geburtstag == KvkGeburtstag(kvk)
                     && klient.PLZ == kvk.Postleitzahl
                     && klient.Strasse == kvk.StrasseHausNr
                     && klient.Ort == kvk.Ortsname
                     && klient.Versicherungs_Nr == kvk.Versichertennummer
                     && klient.Krankenkasse == kvk.KrankenKassenName
                     && klient.Krankenkassen_Nr == Convert.ToInt32(kvk.KrankenKassenNummer)
                     && klient.Krankenkassen_Status == Convert.ToInt32(kvk.Versichertenstatus)
                     && klient.Krankenkasse_GueltigBis == KvkGueltigkeitsDatum(kvk)
                   );
                                
        }

        #endregion

        private void initPflichtfelder()
        {
            // Appends " *" to the labels of the two mandatory fields, Nachname and Geburtsdatum.
            this.lblNachname.Text += " *";
            this.lblGebdatum.Text += " *";
        }






        /// <summary>
        /// Leave fires before Validating. For empty text the Validating handler then clears
        /// whatever error was set here, so its result is the one that stays.
        /// </summary>
        private void txtEmail_Leave(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            string message = Plausibilitaet.pruefenEmail(control.Text);

            if (string.IsNullOrEmpty(message))
                this.errorProvider_Kontaktdaten.SetError(control, null);
            else
                this.errorProvider_Kontaktdaten.SetError(control, message);
        }

        /// <summary>
        /// The gender radio buttons are disabled in the designer and follow the salutation. A text
        /// other than "Herr" or "Frau" leaves them unchanged.
        /// </summary>
        private void cbAnrede_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAnrede.Text.Equals("Herr"))
                this.rbMann.Checked = true;
            else if (cbAnrede.Text.Equals("Frau"))
                this.rbFrau.Checked = true;
        }

        private void txtTel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control control = (Control)sender;
            string message = Plausibilitaet.pruefenTelNr(control.Text);

            if (string.IsNullOrEmpty(message))
                this.errorProvider_Kontaktdaten.SetError(control, null);
            else
            {
                this.errorProvider_Kontaktdaten.SetError(control, message);
                // Because AutoValidate is EnableAllowFocusChange, cancelling does not hold focus
                // here; the field stays marked as invalid. The same applies to the handlers below.
                e.Cancel = true;
            }
        }

        private void txtMobil_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control control = (Control)sender;
            string message = Plausibilitaet.pruefenMobilTelNr(control.Text);

            if (string.IsNullOrEmpty(message))
                this.errorProvider_Kontaktdaten.SetError(control, null);
            else
            {
                this.errorProvider_Kontaktdaten.SetError(control, message);
                e.Cancel = true;
            }
        }

		private void txtNachname_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Trims the text back into the box, so the check and the bound value both see the name
            // without surrounding spaces.
            this.txtNachname.Text = this.txtNachname.Text.Trim();
			string message = Plausibilitaet.pruefenNachname(this.txtNachname.Text);

			if (string.IsNullOrEmpty(message))
				this.errorProvider_Kontaktdaten.SetError(this.txtNachname, null);
			else
			{
				this.errorProvider_Kontaktdaten.SetError(this.txtNachname, message);
				e.Cancel = true;
			}
		}

        private void dpGB_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rejects a birthday equal to the picker's minimum date, compared as its short-format
            // text, and any date after now.
            if (this.dpGB.Text == "01.01.1900" || this.dpGB.Value > DateTime.Now)
            {
                this.errorProvider_Kontaktdaten.SetError(this.dpGB, "Bitte gültiges Geburtsdatum eingeben.");
                e.Cancel = true;
            }
            else
                this.errorProvider_Kontaktdaten.SetError(this.dpGB, null);
        }

        private void cbAnrede_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control control = (Control)sender;
            string message = Plausibilitaet.pruefenAnrede(this.cbAnrede.Text);

            if (string.IsNullOrEmpty(message))
                this.errorProvider_Kontaktdaten.SetError(control, null);
            else
            {
                this.errorProvider_Kontaktdaten.SetError(control, message);
                e.Cancel = true;
            }
        }

        private void txt_Fax_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control control = (Control)sender;
            string message = Plausibilitaet.pruefenFax(control.Text);

            if (string.IsNullOrEmpty(message))
                this.errorProvider_Kontaktdaten.SetError(control, null);
            else
            {
                this.errorProvider_Kontaktdaten.SetError(control, message);
                e.Cancel = true;
            }
        }

        private void txtPLZ_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control control = (Control)sender;
            string message = Plausibilitaet.pruefenPLZ(control.Text);

            if (string.IsNullOrEmpty(message))
                this.errorProvider_Kontaktdaten.SetError(control, null);
            else
            {
                this.errorProvider_Kontaktdaten.SetError(control, message);
                e.Cancel = true;
            }
        }

        private void UC_Kontaktdaten_Load(object sender, EventArgs e)
        {
            // The help file is resolved next to the executable, in place of the relative path set
            // in the designer.
            this.helpProvider1.HelpNamespace = Application.StartupPath + "\\SolriNixHilfe.chm";

            // Stops future birthdays from being picked; dpGB_Validating checks the same limit
            // again.
            this.dpGB.MaxDate = DateTime.Now;

            List<string> laenderListe = RegionaleEinstellungen.gibLaenderListe();
            // The country list is filled only here, so a country name is only selectable once Load
            // has run.
            foreach (string land in laenderListe)
            {
                this.cbCountry.Items.Add(land);
            }
        }

        private void txtEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control control = (Control)sender;
            // Email is optional: empty text clears the error. An invalid address only shows an
            // icon and never cancels validation.
            if (control.Text != string.Empty)
            {
                string message = Plausibilitaet.pruefenEmail(control.Text);

                if (string.IsNullOrEmpty(message))
                    this.errorProvider_Kontaktdaten.SetError(control, null);
                else
                    this.errorProvider_Kontaktdaten.SetError(control, message);
            }
            else
            {
                this.errorProvider_Kontaktdaten.SetError(control, null);
            }
        }

        private void uC_AuswahlListe_DropDownOpening(object arg1, EventArgs arg2)
        {
            // Offers category 20 attribute names the client does not already have, each name once.
            // Example: A, B and C with B chosen offers A and C.
            var attribute = contextKontaktdaten.AttributMenge.Where(d => d.Kategorie_ID == 20).Select(d => d);
            var klient_diaetattributnamen = this.uC_AuswahlListeMerkmal.Items.Cast<string>().ToList();
            var diaetattributnamen =
                attribute.Where(d => !klient_diaetattributnamen.Contains(d.Attributname)).Select(d => d.Attributname).Distinct().ToList();

            this.uC_AuswahlListeMerkmal.DropDownItems = diaetattributnamen;
        }




        private void uC_AuswahlListeMerkmal_ItemRemoved(object arg1, UC_AuswahlListe.MessageEventArgs arg2)
        {
            // Every removal and every addition saves the whole client at once, including
            // validation and the same error message on failure.
            this.speichern_Daten();
        }

        private void uC_AuswahlListeMerkmal_ItemAdded(object arg1, UC_AuswahlListe.MessageEventArgs arg2)
        {
            this.speichern_Daten();
        }
    }
}
