/*
 * Runs the client search panel. It offers a one-word standard search and a detail search with
 * name, address, insurer, age, gender and attribute filters, and both fill gvSuche from the shared
 * list ergebnismengeAlle. Every query is limited to clients that the current user
 * (klientContext.Benutzer_ID) is linked to in Benutzer_RollenMenge. The code builds Entity SQL
 * OR-lists of Kontakt_IDs plus parameterised LIKE filters and runs them against the context passed
 * to the constructor. The hosting window is reached only through the public Delegate fields,
 * called with DynamicInvoke, and sends refresh flags back through aktualisiereAnzeige. Search
 * masks can be saved and restored with FormSerializer, and deletion checks the user's role on each
 * selected client first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.Lib;
using FormSerialisation;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientenSuche : UC_Vorlage
    {
        /// <summary>
        /// Invoked when a client is opened, with (0, Kontakt_ID, "Vorname Nachname") taken from the
        /// result row.
        /// </summary>
        public Delegate KlientSucheFunctionPointer;
        /// <summary>
        /// Invoked with an object[] of three toolstrip action captions and a bool that enables or
        /// disables them; it must be set before Load, because setToolstripAktionenVisibilityState
        /// calls it without a null check.
        /// </summary>
        public Delegate SetToolstripStatusFunctionPointer;
        public Delegate ParaTabellePointer;
        /// <summary>
        /// Invoked with (this, List&lt;Aktualisieren&gt;) so the host can refresh other views; only
        /// loesche_Klient checks it for null.
        /// </summary>
        public Delegate AktualisiereSeiteFunctionPointer;
        /// <summary>
        /// Shared tooltip that shows the three-second "correct your query" hint next to the search
        /// buttons.
        /// </summary>
        private ToolTip ttip = new ToolTip();
        /// <summary>
        /// Entity context for every query here; only the two-argument constructor sets it.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextKlientSuche;
        /// <summary>
        /// Supplies Benutzer_ID for access filtering and receives Rollen_ID and Kontakt_ID when a
        /// client is opened.
        /// </summary>
        private KlientContext klientContext;
        /// <summary>
        /// Current result set bound to gvSuche; header-click sorting rebinds sorted copies of it
        /// and leaves its own order unchanged.
        /// </summary>
        List<Klient> ergebnismengeAlle = new List<Klient>();
        List<Klient> ergebnismengeEigene = new List<Klient>();
        /// <summary>
        /// Flags sent to the host when a client is opened; Vorgaben is added on the first open and
        /// stays in the list after that.
        /// </summary>
        List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();
        public string klientSuchFavoritenPfad = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TELROBEX", "SolriNix", "Klient", "Suchfavoriten");
        /// <summary>
        /// Pending refresh flags; they are collected even while the control has no parent and are
        /// applied and cleared once it has one.
        /// </summary>
        List<Aktualisieren> aktualisierenFlags = new List<Aktualisieren>();
        /// <summary>
        /// Flips on each header click, so successive clicks alternate the sort flag passed to
        /// OrderBy.
        /// </summary>
        private bool sortDesc = false;

        #region Basisfunktionen

        /// <summary>
        /// Builds only the controls. The contexts stay null and no attribute lists are bound, while
        /// the search, delete and open methods all read contextKlientSuche.
        /// </summary>
        public UC_KlientenSuche()
        {
            InitializeComponent();
        }

        public UC_KlientenSuche(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            // Assigned before bindAttributes runs, because that method queries the context.
            contextKlientSuche = context;
            InitializeComponent();
            // Distance 0 with Panel1MinSize 0 starts the detail criteria area at zero height, so
            // only the standard search and the result grid show.
            this.splitContainer1.SplitterDistance = 0;
            this.klientContext = klientContext;
            bindAttributes();
        }
        /// <summary>
        /// Returns an Entity SQL condition that matches the selected result rows by the hidden
        /// Kontakt_ID in cell 0. With rows 5 and 9 selected, it returns "it.Kontakt_ID = 5 OR
        /// it.Kontakt_ID = 9"; with no selection, it returns an empty string.
        /// </summary>
        public string klientenAusSuche()
        {
            string rueckgabe = String.Empty;
            foreach (DataGridViewRow row in this.gvSuche.SelectedRows)
            {
                if (rueckgabe.Length > 0)
                    rueckgabe += " OR ";
                rueckgabe += "it.Kontakt_ID = " + row.Cells[0].Value.ToString();
            }
            return rueckgabe;
        }

        #endregion

        #region Interaktion SuchUserControl --> Main

        /// <summary>
        /// Merges the incoming flags without duplicates and keeps them while the control is
        /// detached (Parent null). Once attached, it reloads the feature list (Attribut_ID &gt; 8,
        /// by name) for Merkmale, reruns the standard search for KlientSuche, and then drops every
        /// pending flag.
        /// </summary>
        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags)
        {
	        foreach (Aktualisieren a in flags)
	        {
		        // Contains check keeps each flag at most once, so repeated notifications trigger
		        // one reload.
		        if (!aktualisierenFlags.Contains(a))
			        aktualisierenFlags.Add(a);
	        }
            if (this.Parent == null) return;
            if (aktualisierenFlags.Contains(Aktualisieren.Merkmale))
            {
                var attributMenge = from attribut in contextKlientSuche.AttributMenge
                                    where attribut.Attribut_ID > 8
                                    orderby attribut.Attributname
                                    select attribut;

                attributAllgemeinBindingSource.DataSource = attributMenge.ToList();
            }
	        if (aktualisierenFlags.Contains(Aktualisieren.KlientSuche))
	        {
		        // Uses the current txtSuche text, so the refreshed list matches the last standard
		        // query.
		        starteSucheGlobal();
		        gvSuche.Visible = true;
		        gvSuche.Focus();
	        }
	        aktualisierenFlags.Clear();
        }

        #endregion

        #region Funktion nach Aufruf in MAIN 

        /// <summary>
        /// Opens the serial letter/e-mail window on the current result grid, but only when a
        /// document path is configured.
        /// </summary>
        public void exportiereSerienbriefMail()
        {
            MailBriefVersand mailServer = new MailBriefVersand(contextKlientSuche, klientContext);
            // An empty DokumentenPfad setting aborts with a hint to the options dialog; whichever
            // button is pressed, the method returns.
            if (TELROBEXSystem.Properties.Settings.Default.DokumentenPfad == String.Empty)
            {
                MessageBox.Show("Sie müssen zuerst einen Dokumentenpfad unter 'Extras -> Optionen -> Systemeinstellungen -> Allgemein' festlegen, bevor Sie fortfahren können!",
                    "Fehlender Dokumentenpfad", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                return;
            }
            // The window gets gvSuche itself, so it works on the rows shown at that moment;
            // isExtKontakt false marks the rows as clients.
            new SerienbriefMail_Auswahl(contextKlientSuche, klientContext) { gridview = gvSuche, isExtKontakt = false }.Show();
        }

        #endregion

		#region Funktionen Serialisieren

		/// <summary>
		/// Writes this control's state to filename through FormSerializer; RefreshSuchmaske reads
		/// such a file back.
		/// </summary>
		public void SaveSuchemaske(string filename)
		{
			FormSerializer.Serialise(this, filename);
		}

		/// <summary>
		/// "Standard" and "Detail" are reserved names that reset the matching mode; any other value
		/// is treated as a file written by SaveSuchemaske. Both reset branches run their search
		/// before clearing the inputs, so the list shows hits for the previous criteria.
		/// </summary>
		public void RefreshSuchmaske(string filename)
		{
			if (filename == "Standard")
			{
				this.btnSuche_Click(this, new EventArgs());
				// Shows the standard search row and collapses the detail criteria.
				this.splitContainerSuche.Panel1Collapsed = false;
				// Distance is set before collapsing so the detail area has a defined height when
				// expanded again.
				this.splitContainer1.SplitterDistance = 338;
				this.splitContainer1.Panel1Collapsed = true;
				this.txtSuche.Text = System.String.Empty;
				this.txtSuche.Focus();
			}
			else if (filename == "Detail")
			{
				this.btnErweiterteSuche_Click(this, new EventArgs());
				// Hides the standard row and shows the detail criteria, fixed at 382 pixels while
				// the control resizes.
				this.splitContainerSuche.Panel1Collapsed = true;
				this.splitContainer1.Panel1Collapsed = false;
				this.splitContainer1.SplitterDistance = 382;
				this.splitContainer1.FixedPanel = FixedPanel.Panel1;
				ClearAllControls(tlpErweiterteSuche);
				this.gv_Attribut_Allgemein.Rows.Clear();
				this.gv_Kostform.Rows.Clear();
				this.txtVorname.Focus();
			}
			else
			{
				// Both attribute grids are unbound and emptied so that only the deserialised rows
				// remain.
				this.gv_Kostform.DataSource = null;
				this.gv_Attribut_Allgemein.DataSource = null;
				this.gv_Kostform.Rows.Clear();
				this.gv_Attribut_Allgemein.Rows.Clear();
				this.splitContainerSuche.Panel1Collapsed = true;
				this.splitContainer1.SplitterDistance = 382;
				this.txtVorname.Focus();
				// Restores control values and grid rows from the file; the ID cells then still
				// need their current names from the database.
				FormSerializer.Deserialise(this, filename);
				// For each restored diet row with an ID, the attribute name is looked up again by
				// Attribut_ID; First() throws if that ID no longer exists.
				for (int pos = 0; pos < this.gv_Kostform.Rows.Count; ++pos)
				{
					if (gv_Kostform.Rows[pos].Cells[0].Value != null)
					{
						// The cell may hold the ID as text after deserialising, so it is parsed
						// and written back as an int.
						int attr_ID = int.Parse(gv_Kostform.Rows[pos].Cells[0].Value.ToString());
						Attribut attr = contextKlientSuche.AttributMenge.Where(a => a.Attribut_ID == attr_ID).First();
						gv_Kostform.Rows[pos].Cells[0].Value = attr_ID;
						gv_Kostform.Rows[pos].Cells[1].Value = attr.Attributname;
					}
				}
				// Same name lookup for the feature grid; here each row's ID cell is parsed without
				// a null check.
				for (int pos = 0; pos < this.gv_Attribut_Allgemein.Rows.Count; ++pos)
				{
					int attr_ID = int.Parse(gv_Attribut_Allgemein.Rows[pos].Cells[0].Value.ToString());
					Attribut attr = contextKlientSuche.AttributMenge.Where(a => a.Attribut_ID == attr_ID).First();
					gv_Attribut_Allgemein.Rows[pos].Cells[0].Value = attr_ID;
					gv_Attribut_Allgemein.Rows[pos].Cells[1].Value = attr.Attributname;
				}
				// Runs the detail search with the restored criteria.
				this.btnErweiterteSuche_Click(this, new EventArgs());
			}
		}

		#endregion

        #region Löschmethoden

        /// <summary>
        /// Deletes the selected clients after confirmation, but only those on which the current
        /// user holds the Mitarbeiter role; the rest are counted as protected. For example, with
        /// three rows selected and one without that role, two are deleted and the summary reports
        /// one protected client.
        /// </summary>
        public void loesche_Klient()
        {
            DialogResult dr = DialogResult.None;
            List<int> klientIDs = new List<int>();

            // The prompt text is plural for more than one row; with no row selected the singular
            // prompt still appears, but the Count > 0 check below stops any deletion.
            if (gvSuche.SelectedRows.Count > 1)
            {
                dr = MessageBox.Show("Sollen die Klienten wirklich gelöscht werden?",
                        String.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                dr = MessageBox.Show("Soll der Klient wirklich gelöscht werden?",
                        String.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (dr == DialogResult.Yes && gvSuche.SelectedRows.Count > 0)
            {
                var count = 0;
                var countFehler = 0;
                var kontakt_ID = 0;

                foreach (DataGridViewRow dataRow in gvSuche.SelectedRows)
                {
                    // Cell 0 is the hidden Kontakt_ID column, cast directly to int.
                    kontakt_ID = (int)dataRow.Cells[0].Value;
                    var benutzerKlienten = contextKlientSuche.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>().Where(k => k.Klient_ID == kontakt_ID);

                    // Only a Mitarbeiter role for this exact user and client allows deletion; any
                    // other role, or none, counts as protected.
                    if (!benutzerKlienten.Any(r => r.Benutzer_ID == klientContext.Benutzer_ID && r.Rollen_ID == (int)Enums.Benutzerrollen.Mitarbeiter))
                        countFehler += 1;
                    else
                        klientIDs.Add(kontakt_ID);
                }

	            // Erfolgreich ausgewählte Löschen
	            if (klientIDs.Count > 0)
	            {
		            // A false result ends the method before the host refresh, the summary and the
		            // new search.
		            var isDeleted = Loeschfunktionen.löscheKlientliste(contextKlientSuche, klientIDs);
		            if (!isDeleted) return;
		            count = klientIDs.Count;
	            }

	            // Aktualisiere Seite
	            if (AktualisiereSeiteFunctionPointer != null)
		            this.AktualisiereSeiteFunctionPointer.DynamicInvoke(this, new List<Aktualisieren> { Aktualisieren.KlientSuche });


	            // Anzeige die Erfolgs und Fehleranzeige
	            ShowDeletionErrorStatus(count, countFehler);

                // Reruns the search mode that is on screen: a visible standard row means the
                // standard search, otherwise the detail search.
                if (!this.splitContainerSuche.Panel1Collapsed)
                    this.btnSuche_Click(this, new EventArgs());
                else
                    this.btnErweiterteSuche_Click(this, new EventArgs());
            }
        }

        #endregion

        #region Suchmethoden

        /// <summary>
        /// Clears old age errors first, because the detail search sets new ones through
        /// isValidAlter.
        /// </summary>
        public void btnErweiterteSuche_Click(object sender, EventArgs e)
        {
            errorProviderKlientSuche.Clear();
            starteSucheErweitert();
        }

        /// <summary>
        /// The toolstrip update runs after the search so its actions reflect the new row count; it
        /// also hides an empty grid.
        /// </summary>
        public void btnSuche_Click(object sender, EventArgs e)
        {
            starteSucheGlobal();
            setToolstripAktionenVisibilityState();
        }

        /// <summary>
        /// Splits txtSuche on single spaces and, for each word, queries the user's clients whose
        /// nine text columns contain that word. The hits of later words are intersected with the
        /// earlier ones, so "Anna Berg" keeps clients matching both words. The SuchtrefferMax cap
        /// applies to each word's query before intersecting. An empty box gives one empty word, no
        /// LIKE filter and the user's clients up to the cap.
        /// </summary>
        public void starteSucheGlobal()
        {
            SucheLeer.Visible = false;
            ergebnismengeAlle.Clear();
            ergebnismengeEigene.Clear();
            gvSuche.DataSource = null;
            List<string> suchwort = txtSuche.Text.Split(' ').ToList<string>();
            int zahl;
            string suchExtension = string.Empty;

            foreach (string s in suchwort)
            {
                if (!int.TryParse(s, out zahl))
                    zahl = -1;

                // Any role of the current user counts here, unlike the Eigene option of the detail
                // search.
                var benutzerKlienten = contextKlientSuche.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>().Where(k => k.Benutzer_ID == klientContext.Benutzer_ID);

                // With no linked clients nothing is queried, and the grid is bound to the empty
                // list further down.
                if (benutzerKlienten.Count() > 0)
                {
                    suchExtension = string.Empty;
                    foreach (var benutzerKlient in benutzerKlienten)
                    {
                        if (suchExtension.Length > 0)
                            suchExtension += " OR ";
                        // Builds the OR-list of permitted IDs, for example "it.Kontakt_ID = 3 OR
                        // it.Kontakt_ID = 7", which bounds every result.
                        suchExtension += "it.Kontakt_ID = " + benutzerKlient.Klient_ID;
                    }
                    var ergebnismenge = contextKlientSuche.KontaktMenge.OfType<Klient>().Where(suchExtension);
                    List<ObjectParameter> suchParameter = new List<ObjectParameter>();

                    if (!String.IsNullOrWhiteSpace(txtSuche.Text))
                    {
                        // The word is wrapped in % wildcards and passed as a parameter, so it
                        // matches anywhere inside each listed column.
                        suchParameter.Add(new ObjectParameter("suchwort", "%" + s + "%"));
                        suchExtension = string.Empty;
                        // Replaces the ID list with the word filter; the ID restriction already
                        // sits on ergebnismenge, so both apply.
                        suchExtension = "it.Vorname LIKE @suchwort OR it.Nachname LIKE @suchwort OR it.Geburtsname LIKE @suchwort OR it.Strasse LIKE @suchwort OR it.Adresszusatz LIKE @suchwort OR it.PLZ LIKE @suchwort OR it.Ort LIKE @suchwort OR it.Versicherungs_Nr LIKE @suchwort OR it.Krankenkasse LIKE @suchwort";
                    }

                    // Without search text, suchExtension still holds the ID list, so the same
                    // restriction is simply applied a second time.
                    var treffermengeAlle = ergebnismenge.Where(suchExtension, suchParameter.ToArray()).OrderByDescending(k => k.Zeitstempel).OrderBy(k => k.Nachname).Take(TELROBEXSystem.Properties.Settings.Default.SuchtrefferMax);

                    // The first word, or any word after the set has become empty, sets the result
                    // directly; later words keep only the clients also found for them.
                    if (ergebnismengeAlle.Count == 0)
                        ergebnismengeAlle = treffermengeAlle.ToList();
                    else
                    {
                        List<Klient> temp = new List<Klient>();
                        foreach (Klient k in treffermengeAlle)
                        {
                            // Contains compares Klient objects, which relies on the context
                            // returning the same instance for the same client.
                            if (ergebnismengeAlle.Contains(k))
                                temp.Add(k);
                        }
                        ergebnismengeAlle = temp;
                    }
                    if (ergebnismengeAlle.Count == 0)
                    {
                        gvSuche.Visible = true;
                        SucheLeer.Visible = true;
                        // The hint stays for 3000 ms next to the standard Suchen button.
                        ttip.Show("Bitte korrigieren Sie Ihre Suchanfrage", button1, 3000);
                    }
                    else
                    {
                        ttip.Hide(button1);
                        gvSuche.Visible = true;
                    }
                }
                // Rebinds after every word, so the grid ends showing the final intersection.
                gvSuche.DataSource = ergebnismengeAlle;
                gvSuche.Visible = true;
            }
        }

        /// <summary>
        /// Builds the detail search. It first takes the client IDs the user may see, then ANDs one
        /// parameterised LIKE per filled text box, plus the gender and age bounds, and finally
        /// requires every attribute listed in the two attribute grids. Results are capped at
        /// SuchtrefferMax; if the user has no matching role rows, nothing happens and the grid
        /// stays unbound.
        /// </summary>
        public void starteSucheErweitert()
        {
            SucheLeer.Visible = false;
            ergebnismengeAlle.Clear();
            ergebnismengeEigene.Clear();
            gvSuche.DataSource = null;
            string suchExtension = string.Empty;
            string whereClause = string.Empty;
            var klienten_ID = string.Empty;

            // Eigene limits the search to clients where the user holds the Mitarbeiter role; Alle
            // accepts any role of the user.
            if (rBtnEigeneKlienten.Checked)
                suchExtension = "it.Benutzer_ID = " + klientContext.Benutzer_ID + " AND it.Rollen_ID = " + (int)Enums.Benutzerrollen.Mitarbeiter;
            else
                suchExtension = "it.Benutzer_ID = " + klientContext.Benutzer_ID;

            var benutzerKlienten = contextKlientSuche.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>().Where(suchExtension);

            if (benutzerKlienten.Count() > 0)
            {
                foreach (var benutzerKlient in benutzerKlienten)
                {
                    if (klienten_ID.Length > 0)
                        klienten_ID += " OR ";
                    klienten_ID += "it.Kontakt_ID = " + benutzerKlient.Klient_ID;
                }
                var ergebnismenge = contextKlientSuche.KontaktMenge.OfType<Klient>().Where(klienten_ID);

                // »Klient«-spezifische Suche
                whereClause = string.Empty;
                // Entity SQL property that both age bounds compare against.
                const string tiAlter = "it.Geburtstag";
                List<ObjectParameter> whereParameter = new List<ObjectParameter>();

                if (!String.IsNullOrWhiteSpace(txtVorname.Text))
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    whereClause += "it.Vorname LIKE @vorname";
                    whereParameter.Add(new ObjectParameter("vorname", "%" + txtVorname.Text + "%"));
                }
                if (!String.IsNullOrWhiteSpace(txtNachname.Text))
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    whereClause += "it.Nachname LIKE @nachname";
                    whereParameter.Add(new ObjectParameter("nachname", "%" + txtNachname.Text + "%"));
                }
                if (!String.IsNullOrWhiteSpace(txtGeburtsname.Text))
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    whereClause += "it.Geburtsname LIKE @geburtsname";
                    whereParameter.Add(new ObjectParameter("geburtsname", "%" + txtGeburtsname.Text + "%"));
                }
                if (!String.IsNullOrWhiteSpace(txtStrasse.Text))
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    whereClause += "it.Strasse LIKE @strasse";
                    whereParameter.Add(new ObjectParameter("strasse", "%" + txtStrasse.Text + "%"));
                }
                if (!String.IsNullOrWhiteSpace(txtPLZ.Text))
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    whereClause += "it.PLZ LIKE @plz";
                    whereParameter.Add(new ObjectParameter("plz", "%" + txtPLZ.Text + "%"));
                }
                if (!String.IsNullOrWhiteSpace(txtOrt.Text))
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    whereClause += "it.Ort LIKE @ort";
                    whereParameter.Add(new ObjectParameter("ort", "%" + txtOrt.Text + "%"));
                }
                if (!String.IsNullOrWhiteSpace(txtKrankenkasse.Text))
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    whereClause += "it.Krankenkasse LIKE @krankenkasse";
                    whereParameter.Add(new ObjectParameter("krankenkasse", "%" + txtKrankenkasse.Text + "%"));
                }
                if (chkMaennlich.Checked == true)
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    // Appends "it.IstMaennlich = True", since bool.ToString yields "True".
                    whereClause += "it.IstMaennlich = " + chkMaennlich.Checked;
                }
                if (chkWeiblich.Checked == true)
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    // The CheckedChanged handlers clear chkMaennlich whenever chkWeiblich is
                    // ticked, so this appends "it.IstMaennlich = False".
                    whereClause += "it.IstMaennlich = " + chkMaennlich.Checked;
                }
                // isValidAlter sets the error icon and returns false for invalid input; the bound
                // is then skipped but the search still runs.
                if (!String.IsNullOrWhiteSpace(txtAlterVon.Text) && isValidAlter(txtAlterVon))
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    // A minimum age N means a birthday before today minus N years; with N = 30,
                    // only clients born before this calendar day 30 years ago match.
                    var datum = DateTime.Today.AddYears(-int.Parse(txtAlterVon.Text));
                    // Formats an Entity SQL DATETIME literal at midnight, for example
                    // DATETIME'yyyy-MM-dd 00:00:00' with zero-padded parts.
                    whereClause += string.Format(tiAlter + " < DATETIME'{0:0000}-{1:00}-{2:00} 00:00:00'", datum.Year, datum.Month, datum.Day);
                }
                if (!String.IsNullOrWhiteSpace(txtAlterBis.Text) && isValidAlter(txtAlterBis))
                {
                    if (whereClause.Length > 0)
                        whereClause += " AND ";
                    // The maximum age N becomes a birthday after the day N + 1 years ago. With N = 40,
                    // a client who is 40 today still matches.
                    var datum = DateTime.Today.AddYears(-int.Parse(txtAlterBis.Text) - 1);
                    // Strictly later than N + 1 years ago at midnight.
                    whereClause += string.Format(tiAlter + " > DATETIME'{0:0000}-{1:00}-{2:00} 00:00:00'", datum.Year, datum.Month, datum.Day);
                }

                // Kostform und Merkmale
                var count = 0;
                // Collects the Attribut_IDs of both grids into one OR condition and counts the
                // rows, so the join below can demand all of them.
                var attribut = String.Empty;
                foreach (DataGridViewRow dataRow in gv_Kostform.Rows)
                {
                    // Skips the grid's placeholder row for new entries, which has no ID.
                    if (dataRow.IsNewRow) continue;
                    if (attribut.Length > 0)
                        attribut += " OR ";
                    attribut += "it.Attribut_ID = " + dataRow.Cells[0].Value.ToString();
                    ++count;
                }

                foreach (DataGridViewRow dataRow in gv_Attribut_Allgemein.Rows)
                {
                    if (dataRow.IsNewRow) continue;
                    if (attribut.Length > 0)
                        attribut += " OR ";
                    attribut += "it.Attribut_ID = " + dataRow.Cells[0].Value.ToString();
                    ++count;
                }

                // Suche starten
                if (whereClause.Length > 0)
                {
                    if (attribut.Length > 0)
                    {
                        // Groups each client's matching Klient_Attribut rows and keeps clients
                        // whose group size equals count. With diet 3 and feature 12 selected,
                        // count is 2, so a client with only attribute 3 drops out. The cast to
                        // int? matches the nullable key type on the attribute side.
                        var query = from t1 in ergebnismenge.Where(whereClause, whereParameter.ToArray())
                                    join t2 in contextKlientSuche.Klient_AttributMenge.Where(attribut) on (int?)t1.Kontakt_ID equals t2.Kontakt_ID
                                        into kombi
                                    where kombi.Count() == count
                                    orderby t1.Nachname
                                    select t1;

                        // Attribute queries are sorted by Nachname before the cap; the two queries
                        // without attributes take the first SuchtrefferMax rows unsorted.
                        ergebnismengeAlle = query.Take(TELROBEXSystem.Properties.Settings.Default.SuchtrefferMax).ToList();
                    }
                    else
                    {
                        var query =
                            from e in ergebnismenge.Where(whereClause, whereParameter.ToArray())
                            select e;

                        ergebnismengeAlle = query.Take(TELROBEXSystem.Properties.Settings.Default.SuchtrefferMax).ToList();
                    }
                }
                else if (attribut.Length > 0)
                {
                    var query = from t1 in ergebnismenge
                                join t2 in contextKlientSuche.Klient_AttributMenge.Where(attribut) on (int?)t1.Kontakt_ID equals t2.Kontakt_ID
                                into kombi
                                where kombi.Count() == count
                                orderby t1.Nachname
                                select t1;
                    ergebnismengeAlle = query.Take(TELROBEXSystem.Properties.Settings.Default.SuchtrefferMax).ToList();
                }
                else
                {
                    var query =
                            from e in ergebnismenge
                            select e;

                    ergebnismengeAlle = query.Take(TELROBEXSystem.Properties.Settings.Default.SuchtrefferMax).ToList();
                }

                // Anzeige des Suchergebnis
                if (ergebnismengeAlle.Count == 0)
                {
                    // Unlike the standard search, an empty result hides the grid and shows only
                    // the no-hit label and hint.
                    SucheLeer.Visible = true;
                    gvSuche.Visible = false;
                    ttip.Show("Bitte korrigieren Sie Ihre Suchanfrage", btnErweiterteSuche, 3000);
                }
                else if (ergebnismengeAlle.Count > 0)
                {
                    gvSuche.DataSource = ergebnismengeAlle;
                    gvSuche.Visible = true;
                }
            }
        }

        /// <summary>
        /// Shows one summary box with a protected line and a deleted line, each worded singular or
        /// plural. For example, (2, 1) gives "1 Klient ist geschützt..." followed by "(2) Klienten
        /// wurden erfolgreich gelöscht.". When both counts are zero, no box appears.
        /// </summary>
        static void ShowDeletionErrorStatus(int anzahlErfolgreich, int anzahlFehlerGeschuetzt)
        {
            if (anzahlFehlerGeschuetzt <= 0 && anzahlErfolgreich <= 0)
	            return;
	        StringBuilder sb = new StringBuilder();
            if (anzahlFehlerGeschuetzt == 1) sb.Append(String.Format("{0} Klient ist geschützt und kann nicht gelöscht werden.\n", anzahlFehlerGeschuetzt));
            if (anzahlFehlerGeschuetzt > 1) sb.Append(String.Format("{0} Klienten sind geschützt und können nicht gelöscht werden.\n", anzahlFehlerGeschuetzt));
            if (anzahlErfolgreich == 1) sb.Append(String.Format("({0}) Klient wurde erfolgreich gelöscht\n", anzahlErfolgreich));
            if (anzahlErfolgreich > 1) sb.Append(String.Format("({0}) Klienten wurden erfolgreich gelöscht.\n", anzahlErfolgreich));
            MessageBox.Show(sb.ToString());
        }

        /// <summary>
        /// Enter in txtSuche runs the standard search and moves focus to the results so Enter or
        /// Delete can act on a row next.
        /// </summary>
        private void searchAfterEnterGlobal(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                starteSucheGlobal();
                gvSuche.Visible = true;
                gvSuche.Focus();
            }
        }

        /// <summary>
        /// Enter in a detail field runs the detail search and focuses the results; the designer
        /// wires it to most detail text boxes and both combo boxes, but not to txtGeburtsname.
        /// </summary>
        private void searchAfterEnterDetail(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                starteSucheErweitert();
                // Shows the grid even after the detail search has hidden it for zero hits.
                gvSuche.Visible = true;
                gvSuche.Focus();
            }
        }

        /// <summary>
        /// Returns a new list with the first occurrence of each string in its original order; every
        /// element must be a string, or the foreach cast throws.
        /// </summary>
        private ArrayList RemoveDuplicate(ArrayList sourceList)
        {
            ArrayList newList = new ArrayList();

            foreach (string str in sourceList)
                if (!newList.Contains(str))
                    newList.Add(str);

            return newList;
        }

        #endregion

        #region Methoden DataGridView

        /// <summary>
        /// Opens a client in the host after checking that the user has a role on it. With exactly
        /// one result row, that row is used whatever the selection; otherwise the first selected
        /// row is used. The role is copied into klientContext together with Kontakt_ID before the
        /// parameter table is filled and the host is notified.
        /// </summary>
        private void sendValuesToMain()
        {
            int klient_ID = 0;

            // A single result row can be opened without being selected first.
            if (gvSuche.Rows.Count == 1)
            {
                klient_ID = (int)gvSuche.Rows[0].Cells[0].Value;

                Benutzer_Rollen benutzerKlient =
                    contextKlientSuche.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>()
                    .Where(k => k.Klient_ID == klient_ID && k.Benutzer_ID == klientContext.Benutzer_ID)
                    .FirstOrDefault();
                if (benutzerKlient != null)
                {
                    klientContext.Rollen_ID = benutzerKlient.Rollen_ID;
                    klientContext.Kontakt_ID = (int)gvSuche.Rows[0].Cells[0].Value;
                    // Runs after Rollen_ID and Kontakt_ID are set and receives klientContext.
                    Klientenparameter.fuelleParameterTabelle(contextKlientSuche, klientContext);
                    if (!aktualisierungen.Contains(Aktualisieren.Vorgaben))
                        aktualisierungen.Add(Aktualisieren.Vorgaben);
                    this.AktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
                    // Cells 1 and 2 are Vorname and Nachname, joined with a space as the display
                    // name.
                    KlientSucheFunctionPointer.DynamicInvoke(0, (int)gvSuche.Rows[0].Cells[0].Value, gvSuche.Rows[0].Cells[1].Value.ToString() + " " + gvSuche.Rows[0].Cells[2].Value.ToString());
                }
                else
                {
                    MessageBox.Show("Sie besitzen kein Recht diesen Klienten zu öffnen.", "Keine Leserechte", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                // With no selected row the exception is swallowed, klient_ID stays 0, and the role
                // lookup runs with ID 0.
                try
                {
                    klient_ID = (int)gvSuche.SelectedRows[0].Cells[0].Value;
                }
                catch (Exception) { }

                Benutzer_Rollen benutzerKlient =
                    contextKlientSuche.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>()
                    .Where(k => k.Klient_ID == klient_ID && k.Benutzer_ID == klientContext.Benutzer_ID)
                    .FirstOrDefault();
                // Unlike the single-row branch, a missing role here shows no message.
                if (benutzerKlient != null)
                {
                    klientContext.Rollen_ID = benutzerKlient.Rollen_ID;
                    klientContext.Kontakt_ID = (int)gvSuche.SelectedRows[0].Cells[0].Value;
                    Klientenparameter.fuelleParameterTabelle(contextKlientSuche, klientContext);
                    if (!aktualisierungen.Contains(Aktualisieren.Vorgaben))
                        aktualisierungen.Add(Aktualisieren.Vorgaben);
                    this.AktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
                    KlientSucheFunctionPointer.DynamicInvoke(0, (int)gvSuche.SelectedRows[0].Cells[0].Value, gvSuche.SelectedRows[0].Cells[1].Value.ToString() + " " + gvSuche.SelectedRows[0].Cells[2].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Sets the shared tooltip to an animated, fading info tooltip with the given title that
        /// also shows when the control is inactive.
        /// </summary>
        private void getToolTip(String title)
        {
            this.ttip.UseAnimation = true;
            this.ttip.UseFading = true;
            this.ttip.ToolTipIcon = ToolTipIcon.Info;
            this.ttip.ShowAlways = true;
            this.ttip.ToolTipTitle = title;
        }
        #endregion

        #region Events

        /// <summary>
        /// Empties the detail criteria and attribute grids and reloads the attribute lists, which
        /// also resets both combo boxes. It then reruns the standard search with whatever txtSuche
        /// holds.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            ClearAllControls(this.tlpErweiterteSuche);
			this.gv_Attribut_Allgemein.Rows.Clear();
            // Unticking also re-enables the other gender box through the CheckedChanged handlers.
            this.chkMaennlich.Checked = false;
            this.chkWeiblich.Checked = false;
            this.gv_Kostform.Rows.Clear();
            this.gvSuche.Visible = false;
            this.SucheLeer.Visible = false;
            bindAttributes();
            errorProviderKlientSuche.Clear();
            starteSucheGlobal();
        }

        private void gv_Suche_DoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header row, which must not open a client.
            if (e.RowIndex != -1)
            {
                sendValuesToMain();
            }
        }

        /// <summary>
        /// Focuses the standard search box and sets the toolstrip actions for the initially empty
        /// grid.
        /// </summary>
        private void UC_KlientenSuche_Load(object sender, EventArgs e)
        {
            this.txtSuche.Focus();
            setToolstripAktionenVisibilityState();
         }

        private void gv_Suche_KeyDown(object sender, KeyEventArgs e)
        {
            // Return opens the client just as a double-click does; Delete runs the confirmed
            // deletion of all selected rows.
            if (e.KeyCode == Keys.Return)
            {
                sendValuesToMain();
            }
            if (e.KeyCode == Keys.Delete)
            {
                loesche_Klient();
            }
        }

        private void gvSuche_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            gvSuche.DataSource = ergebnismengeAlle.OrderBy(gvSuche.Columns[e.ColumnIndex].DataPropertyName, false).ToList();
        }

        /// <summary>
        /// Fills the feature combo with attributes whose ID is above 8, and the diet combo with
        /// categories 2 and 0, each sorted by name. It then empties both filter grids so no stale
        /// selection remains.
        /// </summary>
        private void bindAttributes()
        {
            var attributMenge = from attribut in contextKlientSuche.AttributMenge
                                where attribut.Attribut_ID > 8
                                orderby attribut.Attributname
                                select attribut;
            var attributMengeDiaet = from attribut in contextKlientSuche.AttributMenge
                                     where attribut.Kategorie_ID == 2 || attribut.Kategorie_ID == 0
                                     orderby attribut.Attributname
                                     select attribut;

            attributAllgemeinBindingSource.DataSource = attributMenge.ToList();
            attributKostformBindingSource.DataSource = attributMengeDiaet.ToList();
            // Mono selects the first item on binding and raises SelectedIndexChanged, which adds it to the filter: start without a choice
            cb_Kostform.SelectedIndex = cb_Merkmale.SelectedIndex = -1;
            gv_Kostform.Rows.Clear();
            gv_Attribut_Allgemein.Rows.Clear();
        }

        /// <summary>
        /// Removes the row of the first selected cell from the diet grid; with nothing selected
        /// nothing happens.
        /// </summary>
        private void btn_loeschen_Diaet_Click(object sender, EventArgs e)
        {
            if (this.gv_Kostform.SelectedCells.Count != 0)
            {
                var val = (int)this.gv_Kostform.Rows[this.gv_Kostform.SelectedCells[0].RowIndex].Cells[0].Value;
                this.gv_Kostform.Rows.RemoveAt(this.gv_Kostform.SelectedCells[0].RowIndex);
            }
        }

        /// <summary>
        /// Same removal for the feature grid.
        /// </summary>
        private void btn_loeschen_Allg_Click(object sender, EventArgs e)
        {
            if (this.gv_Attribut_Allgemein.SelectedCells.Count != 0)
            {
                var val = (int)this.gv_Attribut_Allgemein.Rows[this.gv_Attribut_Allgemein.SelectedCells[0].RowIndex].Cells[0].Value;
                this.gv_Attribut_Allgemein.Rows.RemoveAt(this.gv_Attribut_Allgemein.SelectedCells[0].RowIndex);
            }
        }

        /// <summary>
        /// Wired to SelectionChangeCommitted, so it runs only when the user picks an entry. The
        /// chosen diet attribute is appended as (ID, name) unless a row with the same ID already
        /// exists, for example picking ID 4 twice shows the notice the second time.
        /// </summary>
        private void cb_Kostform_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cb_Kostform.SelectedItem == null) return;
            foreach (DataGridViewRow row in this.gv_Kostform.Rows)
            {
                // IDs are compared as text, because the cell may hold the value in another type
                // than SelectedValue.
                if (row.Cells[0].Value.ToString() != this.cb_Kostform.SelectedValue.ToString()) continue;
                MessageBox.Show("Vorgabe wurde bereits hinzugefügt", String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataGridViewRow dataRow = new DataGridViewRow();
            this.gv_Kostform.Rows.Add(dataRow);               
            this.gv_Kostform.Rows[gv_Kostform.Rows.Count - 1].Cells[0].Value = this.cb_Kostform.SelectedValue;
            this.gv_Kostform.Rows[gv_Kostform.Rows.Count - 1].Cells[1].Value = this.cb_Kostform.Text;
           
        }

        /// <summary>
        /// Feature counterpart of the diet handler: it appends the chosen attribute unless its ID
        /// is already listed.
        /// </summary>
        private void cb_Merkmale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cb_Merkmale.SelectedItem == null) return;
            foreach (DataGridViewRow row in this.gv_Attribut_Allgemein.Rows)
            {
                if (row.Cells[0].Value.ToString() != this.cb_Merkmale.SelectedValue.ToString()) continue;
                MessageBox.Show("Merkmal wurde bereits hinzugefügt", String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataGridViewRow dataRow = new DataGridViewRow();
            this.gv_Attribut_Allgemein.Rows.Add(dataRow);
            this.gv_Attribut_Allgemein.Rows[gv_Attribut_Allgemein.Rows.Count - 1].Cells[0].Value = this.cb_Merkmale.SelectedValue;
            this.gv_Attribut_Allgemein.Rows[gv_Attribut_Allgemein.Rows.Count - 1].Cells[1].Value = this.cb_Merkmale.Text;
        }

        /// <summary>
        /// Accepts digits only, with a value below 150, and sets or clears the error icon on the
        /// control. "45" passes; "150" and "4a" fail with different messages. An empty text matches
        /// the pattern but returns false without setting an error.
        /// </summary>
        private bool isValidAlter(Control ctrl)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[0-9]*$");
            bool check = false;
            if (regex.IsMatch(ctrl.Text) || ctrl.Text == String.Empty)
            {
                if (ctrl.Text.Length > 0)
                {
                    // Digit-only text can still be very long, which int.Parse does not accept.
                    if (int.Parse(ctrl.Text) < 150)
                    {
                        errorProviderKlientSuche.SetError(ctrl, null);
                        check = true;
                    }
                    else
                    {
                        errorProviderKlientSuche.SetError(ctrl, "Alter bis kann nicht größer 150 sein.");
                        check = false;                       
                    }
                }
            }
            else
            {
                errorProviderKlientSuche.SetError(ctrl, "Dies ist keine gültiges Alter.");
                check = false;
            }
            return check;
        }

        /// <summary>
        /// Rebinds gvSuche to a copy of ergebnismengeAlle sorted by the clicked column's
        /// DataPropertyName. The flag passed alternates on each click and starts with false.
        /// </summary>
        private void gvSuche_ColumnHeaderMouseClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (sortDesc)
            {
                sortDesc = false;
                this.gvSuche.DataSource = this.ergebnismengeAlle.OrderBy(this.gvSuche.Columns[e.ColumnIndex].DataPropertyName, true).ToList();
            }
            else
            {
                sortDesc = true;
                this.gvSuche.DataSource = this.ergebnismengeAlle.OrderBy(this.gvSuche.Columns[e.ColumnIndex].DataPropertyName, false).ToList();
            }
        }

        /// <summary>
        /// Keeps the two gender boxes mutually exclusive; ticking one clears and disables the
        /// other, and unticking re-enables it.
        /// </summary>
        private void chkMaennlich_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkMaennlich.Checked)
            {
                this.chkWeiblich.Enabled = false;
                this.chkWeiblich.Checked = false;
            }
            else
            {
                this.chkWeiblich.Enabled = true;
            }

        }

        private void chkWeiblich_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkWeiblich.Checked)
            {
                this.chkMaennlich.Enabled = false;
                this.chkMaennlich.Checked = false;
            }
            else
            {
                this.chkMaennlich.Enabled = true;
            }
        }

        private void gvSuche_SelectionChanged(object sender, EventArgs e)
        {
            setToolstripAktionenVisibilityState();        
        }

        /// <summary>
        /// Enables the delete, export and letter/e-mail actions only when the grid has rows. An
        /// empty grid also gets hidden, which overrides the visible grid the standard search leaves
        /// after zero hits.
        /// </summary>
        private void setToolstripAktionenVisibilityState()
        {
            if (gvSuche.Rows.Count > 0)
                this.SetToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "Klient löschen", "Klient exportieren", "Brief/E-Mail versenden" }, true });
            else
            {
                this.SetToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "Klient löschen", "Klient exportieren", "Brief/E-Mail versenden" }, false });
                gvSuche.Visible = false;
            }
        }

        /// <summary>
        /// Clears the standard search row with ClearAllControls and reruns the standard search on
        /// what txtSuche then holds; an empty box lists the user's clients up to the hit limit.
        /// </summary>
        private void btn_reset_standard_Click(object sender, EventArgs e)
        {
            ClearAllControls(tableLayoutPanel13);
            starteSucheGlobal();
            SucheLeer.Visible = false;
        }
        #endregion 

    }
}
