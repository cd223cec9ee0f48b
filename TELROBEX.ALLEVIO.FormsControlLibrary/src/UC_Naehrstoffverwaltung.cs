using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.FormsControlLibrary {

	public partial class UC_Naehrstoffverwaltung : UC_Vorlage {
		#region Attribute

		#region Konstanten

		/// <summary>
		/// Zeichen, welche die Aktion des Aufklappens indiziert.
		/// </summary>
		private const string AUF = "▼ ";

		/// <summary>
		/// Zeichen, welche die Aktion des Zuklappens indiziert.
		/// </summary>
		private const string ZU = "► ";

		/// <summary>
		/// <see cref="String"/>, welcher leer erscheint.
		/// </summary>
		private const string OHNE = "     ";

		/// <summary>
		/// The unit preselected in the energy combo box.
		/// </summary>
		private static readonly EnergieEinheit STANDARD_ENERGIE_EINHEIT = KiloJoule.Instanz;

        /// <summary>
        /// Farbe
        /// </summary>
        private static readonly byte[] ANFANGS_FARBE = new byte[] { 255, 223, 223, 51 };

        /// <summary>
        /// Signed change per tree level, added to ANFANGS_FARBE part by part.
        /// </summary>
        private static readonly sbyte[] AENDERUNG_FARBE = new sbyte[] { 0, 8, 8, 51 };

        private static readonly Color FARBE_NEGATIVE_WERTE = Color.OrangeRed;

		/// <summary>
		/// Ursprüngliche Tiefe der Baum-Struktur.
		/// </summary>
		private const int ANFANGS_EINRUECKUNG = 0;

		/// <summary>
		/// Zu setzender Einrück-Abstand im Spalte 'Naehrstoff'.
		/// </summary>
		private const int EINRUECKUNG = 20;

		/// <summary>
		/// Anzahl an Bearbeitungs-Schritten, auf die maximal zurückgesetzt
		/// werden darf.
		/// </summary>
		private const int ANZAHL_BEARBEITUNGS_SCHRITTE = 50;

		private const bool INITIAL_SCHREIBGESCHUETZT = true;

		#endregion

		#region Eigenschaften

		/// <summary>
		/// The in-memory tree that all edits work on. Changes reach the record only through
		/// schreibeWerteInLebensmittel.
		/// </summary>
		private LebensmittelNaehrstoffe lebensmittel;
		private BLS_LM_Inhaltstoffe datenbankLebensmittel;

		/// <summary>
		/// Eine LinkedList, die die rueckgängig-gemachten Historie enthält
		/// </summary>
		private LinkedList<IDictionary<string, double>> rueckgaengigListe;

		/// <summary>
		/// Eine LinkedList, die die wiederholen-gemachten Historie enthält
		/// </summary>
		private LinkedList<IDictionary<string, double>> wiederholenListe;

		private bool schreibgeschuetzt;

		/// <summary>
		/// <c>true</c> nach jeder Änderung der Nährstoffwerte, z.B. durch
		/// <see cref="naehrstoffeAusgleichen()"/> und
		/// <see cref="naehrstoffeVerteilen()"/>.
		/// <br />
		/// <c>false</c> nach jedem Lesen aus bzw. Schreiben in den
		/// Datenbank-Datensatz.
		/// </summary>
		private bool geaendert;

		#endregion

		#endregion

		#region Methoden

		#region Standard Konstruktor

		public UC_Naehrstoffverwaltung()
			: this( null, true ) {}

		public UC_Naehrstoffverwaltung( bool schreibgeschuetzt )
			: this(null, schreibgeschuetzt) {}

		/// <summary>
		/// Konstruktor, welcher die Werte aus dem über den
		/// <paramref name="lebensmittel"/> verwalteten Datenbank-Datensatz
		/// liest.
		/// </summary>
		/// <param name="lebensmittel">
		/// Lebensmittel-Verwalter, über dem die Inhaltsstoffe bearbeitet werden
		/// sollen.<br />
		/// <c>null</c>&nbsp;=>&nbsp;Der Lebensmittel-Verwalter wird intern
		/// erzeugt.
		/// </param>
		public UC_Naehrstoffverwaltung( BLS_LM_Inhaltstoffe lebensmittel )
			: this( lebensmittel, true ) {}

		/// <summary>
		/// Konstruktor, welcher die Werte aus dem über den
		/// <paramref name="lebensmittel"/> verwalteten Datenbank-Datensatz
		/// liest.
		/// </summary>
		/// <param name="lebensmittel">
		/// Lebensmittel-Verwalter, über dem die Inhaltsstoffe bearbeitet werden
		/// sollen.<br />
		/// <c>null</c>&nbsp;=>&nbsp;Der Lebensmittel-Verwalter wird intern
		/// erzeugt.
		/// </param>
		public UC_Naehrstoffverwaltung( BLS_LM_Inhaltstoffe lebensmittel,
										bool schreibgeschuetzt ) {
			// The order matters. Rows must exist before units, visibility and read-only flags are
			// set, since all of these walk the rows. Setting SelectedItem in code does not raise
			// SelectionChangeCommitted, so the tree's energy units are not changed here.
			InitializeComponent();

			foreach ( Einheit tmp in EinheitenFabrik.Instanz.getKompatibleEinheit( Joule.Instanz ) )
				cmbEnergieeinheit.Items.Add( tmp );

			cmbEnergieeinheit.Items.Add( Broteinheiten.Instanz );
			cmbEnergieeinheit.SelectedItem = STANDARD_ENERGIE_EINHEIT;

			rueckgaengigListe = new LinkedList<IDictionary<string, double>>();
			wiederholenListe = new LinkedList<IDictionary<string, double>>();

			this.lebensmittel = new LebensmittelNaehrstoffe();

			addNaehrstoffe( this.lebensmittel, -1 );

			addEinheiten();

			korrigiereSichtbarkeiten();

			Schreibgeschuetzt = schreibgeschuetzt;

			Lebensmittel = lebensmittel;

			// Loads the record's values into the tree, refreshes the grid and starts with an empty
			// history.
			leseWerteAusLebensmittel();
		}

		#endregion

		#region Eigenschaften

		/// <summary>
		/// Über dem diese Nährstoffverwaltung bearbeiteten Datenbank-Datensatz,
		/// welcher die Nährstoffe enthält.
		/// </summary>
		public BLS_LM_Inhaltstoffe Lebensmittel {
			get {
				return datenbankLebensmittel;
			}
			set {
				// A null record is replaced by a new empty one, so the getter never returns null
				// after the constructor.
				if ( value == null )
					datenbankLebensmittel = new BLS_LM_Inhaltstoffe();
				else
					datenbankLebensmittel = value;
			}
		}

		public bool Schreibgeschuetzt {
			get {
				return schreibgeschuetzt;
			}
			// In read-only mode the unit column stays editable, because units only change how
			// values are shown.
			set {
				if ( value )
					macheReadOnly();
				else
					korrigiereReadOnly();

				schreibgeschuetzt = value;
			}
		}

		/// <summary>
		/// <c>bool</c> Wert, der anzeigt, ob die Nährstoffwerte seit dem
		/// letztem Öffnen des über dieser Nährstoffverwaltung verwalteten
		/// Datenbank-Datensatzes geändert worden sind.
		/// </summary>
		public bool Geandert { get { return geaendert; }}

		public bool AusgleichenMoeglich {
			get {
				DataGridViewRow zeile = dgvNaehrstoffe.CurrentRow;
				INaehrstoff naehrstoff = (INaehrstoff)zeile.Cells[ colObject.Index ].Value;
				INaehrstoffBehaelter behaelter = naehrstoff.Behaelter;

				// The root row has level -1 and is excluded. Because && binds tighter than ||, the
				// last part reads: (a container exists and its unspecified amount is > 0) or the
				// nutrient's own amount is > 0.
				return	!Schreibgeschuetzt &&
						getEbene( zeile, -1 ) >= 0 &&
						!( naehrstoff is GruppierungsNaehrstoffBehaelter ) &&
						naehrstoff.MengenFaktor != 0 &&
						!( naehrstoff is SpezialNaehrstoff ) &&
						!getKuerzel( zeile ).StartsWith("U") &&
						( behaelter == null ||
							behaelter.UnspezifizierteMenge.NE(0)) &&
							( behaelter != null && behaelter.UnspezifizierteMenge.GT( 0 ) ||
							naehrstoff.Menge.GT( 0 ) );
			}
		}

		public bool VerteilenMoeglich {
			get {
				DataGridViewRow zeile = dgvNaehrstoffe.CurrentRow;
				INaehrstoff naehrstoff = (INaehrstoff)zeile.Cells[ colObject.Index ].Value;

				// Only real containers with a non-zero unspecified amount can distribute; the
				// root, group and special rows cannot.
				return !Schreibgeschuetzt &&
						naehrstoff is INaehrstoffBehaelter &&
						!( naehrstoff is GruppierungsNaehrstoffBehaelter ) &&
						!( naehrstoff is LebensmittelNaehrstoffe ) &&
						!( naehrstoff is SpezialNaehrstoff ) &&
						((INaehrstoffBehaelter)naehrstoff).
							UnspezifizierteMenge.NE( 0 );
			}
		}

		#endregion

		#region Benötigte Methode(n)

		/// <summary>
		/// Writing clears the changed flag but keeps the undo history. Reading clears both.
		/// </summary>
		public void schreibeWerteInLebensmittel() {
			datenbankLebensmittel.InhaltstoffeSetzen(
				lebensmittel.exportNaehrstoffe() );

			geaendert = false;
		}

		public void leseWerteAusLebensmittel() {
			if ( datenbankLebensmittel!=null )
			lebensmittel.importNaehrstoffe(
				datenbankLebensmittel.NewInhaltstoffeDictionary() );

			datenErneuern();

			rueckgaengigListe.Clear();
			wiederholenListe.Clear();

			geaendert = false;
		}

		#endregion

		#region Überschriebene Methoden aus UC_Vorlage

		/// <summary>
		/// Macht den letzten Vorgang (Ändern von Nährstoff-Werten) rückgängig.
		/// </summary>
		public override void aktionRueckgaengig() {
			// The current state moves to the redo list before the older one is restored, so the
			// step can be redone.
			if ( rueckgaengigListe.Count > 0 ) {
				wiederholenListe.AddLast(
					lebensmittel.exportNaehrstoffe() );

				lebensmittel.importNaehrstoffe( rueckgaengigListe.Last.Value );
				rueckgaengigListe.RemoveLast();

				datenErneuern();

				geaendert = true;
			}
		}

		/// <summary>
		/// Wiederholt die letzte Aktion.
		/// </summary>
		public override void aktionWiederholen() {
			if ( wiederholenListe.Count > 0 ) {
				rueckgaengigListe.AddLast(
					lebensmittel.exportNaehrstoffe() );

				lebensmittel.importNaehrstoffe( wiederholenListe.Last.Value );
				wiederholenListe.RemoveLast();

				datenErneuern();

				geaendert = true;
			}
		}

		#endregion

		public void naehrstoffeVerteilen() {
			object naehrstoff = dgvNaehrstoffe.CurrentRow.Cells[ colObject.Index ].Value;

			if ( !Schreibgeschuetzt &&
					naehrstoff is INaehrstoffBehaelter ) {
				IDictionary<string, double> naehrstoffWerte =
					lebensmittel.exportNaehrstoffe();

				((INaehrstoffBehaelter)naehrstoff).verteilen();

				datenErneuern();

				geaendert = true;

				rueckgaengigSchrittHinzufuegen( naehrstoffWerte );
			}
		}

		public void naehrstoffeAusgleichen() {
			if ( !Schreibgeschuetzt &&
					!getKuerzel( dgvNaehrstoffe.CurrentRow ).StartsWith("U") ) {
				IDictionary<string, double> naehrstoffWerte =
					lebensmittel.exportNaehrstoffe();

				((INaehrstoff)dgvNaehrstoffe.CurrentRow.Cells[ colObject.Index ].Value).ausgleichen();

				datenErneuern();

				geaendert = true;

				rueckgaengigSchrittHinzufuegen( naehrstoffWerte );
			}

			// Raised even when nothing was balanced, so the host can refresh which actions are
			// possible.
			if ( AuswahlGeaendert != null )
				AuswahlGeaendert.Invoke( this, EventArgs.Empty );
		}

		public event EventHandler AuswahlGeaendert;

		#endregion

		#region Private Methoden

		/// <summary>
		/// Setzt alle Felder auf Read-Only.<br />
		/// <br />
		/// Wird von <see cref="Schreibgeschuetzt"/> aufgerufen.
		/// </summary>
		private void macheReadOnly() {
			foreach ( DataGridViewRow zeile in dgvNaehrstoffe.Rows ) {
				foreach ( DataGridViewCell zelle in zeile.Cells )
					zelle.ReadOnly = true;

				zeile.Cells[ colEinheit.Index ].ReadOnly = false;
			}
		}

		/// <summary>
		/// Korrigiert das Read-Only-Feld aller Spalten im Schreibschutz-Modus.<br />
		/// <br />
		/// Wird von <see cref="Schreibgeschuetzt"/> aufgerufen.
		/// </summary>
		private void korrigiereReadOnly() {
			object naehrstoff;

			foreach ( DataGridViewRow zeile in dgvNaehrstoffe.Rows ) {
				naehrstoff = zeile.Cells[ colObject.Index ].Value;

				// A coupled container's amount can only be edited through its unspecified row.
				if ( naehrstoff is GekoppelterNaehrstoffBehaelter ) {
					zeile.Cells[ colMenge.Index ].ReadOnly =
						!getKuerzel( zeile ).StartsWith("U");

					zeile.Cells[ colEnergie.Index ].ReadOnly = true;
				} else if ( naehrstoff is SpezialNaehrstoff ) {
					zeile.Cells[ colMenge.Index ].ReadOnly =
						( (SpezialNaehrstoff)naehrstoff ).MengenAenderungsAktion == null;

					zeile.Cells[ colEnergie.Index ].ReadOnly = true;
				} else if ( naehrstoff is GruppierungsNaehrstoffBehaelter ||
							naehrstoff is VollSpezifizierterNaehrstoffBehaelter ) {
					zeile.Cells[ colMenge.Index ].ReadOnly = true;
					zeile.Cells[ colEnergie.Index ].ReadOnly = true;
				} else if( getKuerzel( zeile ).EndsWith("GLM") ) {
					zeile.Cells[ colMenge.Index ].ReadOnly = true;
					zeile.Cells[ colEnergie.Index ].ReadOnly = false;
				} else {
					zeile.Cells[ colMenge.Index ].ReadOnly = false;
					zeile.Cells[ colEnergie.Index ].ReadOnly = true;
				}

				zeile.Cells[ colEinheit.Index ].ReadOnly = false;
			}
		}

		/// <summary>
		/// Fügt den <paramref name="behaelter"/> und alle seine Nährstoffe
		/// als Zeilen hinzu.
		/// </summary>
		/// <param name="behaelter"></param>
		/// <param name="ebene">
		/// Einrückungsebene des <paramref name="behaelter"/>s.
		/// </param>
		private void addNaehrstoffe( INaehrstoffBehaelter behaelter, int ebene ) {
			string kuerzel;

			// Groups and fully specified containers get an empty kürzel, so getKuerzel still gets
			// a non-null value for them.
			if ( behaelter is GruppierungsNaehrstoffBehaelter ||
					behaelter is VollSpezifizierterNaehrstoffBehaelter )
				kuerzel = string.Empty;
			else
				kuerzel = behaelter.Daten.Kuerzel;

			dgvNaehrstoffe.Rows.Add( neueZeile( ebene, behaelter, behaelter.Daten.Bezeichnung,
										kuerzel ) );

			foreach ( KeyValuePair<string, INaehrstoff> tmp in behaelter ) {
				if ( tmp.Value is INaehrstoffBehaelter ) {
					addNaehrstoffe( (INaehrstoffBehaelter)tmp.Value, ebene + 1 );
				}
				else {
					dgvNaehrstoffe.Rows.Add( neueZeile( ebene + 1, tmp.Value, tmp.Value.Daten.Bezeichnung,
						tmp.Value.Daten.Kuerzel ) );
				}
			}

			// Fügt "unspezifizierten" Nährstoff hinzu
			if ( !( behaelter is GruppierungsNaehrstoffBehaelter ||
					behaelter is AuswahlNaehrstoffBehaelter ||
					behaelter is VollSpezifizierterNaehrstoffBehaelter ) )
				dgvNaehrstoffe.Rows.Add( neueZeile( ebene + 1, behaelter,
										 "Unspezifizierte " +
											behaelter.Daten.Bezeichnung,
										 'U' + behaelter.Daten.Kuerzel ) );
		}

		/// <summary>
		/// Eine Zeile mit ihren <paramref name="werte"/>n für Rows.Add, so dass
		/// dgvNaehrstoffe_RowsAdded die Werte liest: Mono meldet RowsAdded bei
		/// Rows.Add( werte ) schon vor dem Setzen der Werte, .NET erst danach.
		/// </summary>
		private DataGridViewRow neueZeile( params object[] werte ) {
			DataGridViewRow zeile = (DataGridViewRow)dgvNaehrstoffe.RowTemplate.Clone();
			zeile.CreateCells( dgvNaehrstoffe, werte );
			return zeile;
		}

		/// <summary>
		/// Befüllt die Einheiten-Auswahl jeder Nährstoff-Zeile.
		/// </summary>
		private void addEinheiten() {
			const string KILO_GRAMM = "ZW";
			const string KOHLEHNHYDRATE = "ZK";
			const string FETT = "ZF";
			const string EIWEIßE = "ZE";
			const string WASSER = "ZB";
			const string ALKOHOL = "ZM";
			const string ZUCKER_WERTIGE_KOHLENHYDRATE = "ZKZB";
			const string LEBENSMITTEL_ZUSATZ_STUFFE = "FSUP";

			const string GCAL = "GCAL";

			EinheitenFabrik fabrik = EinheitenFabrik.Instanz;

			HashSet<string> hinzufuegbareEinheiten = new HashSet<string>();
			HashSet<string> blacklist = new HashSet<string>();

			hinzufuegbareEinheiten.Add( KILO_GRAMM );
			hinzufuegbareEinheiten.Add( KOHLEHNHYDRATE );
			hinzufuegbareEinheiten.Add( FETT );
			hinzufuegbareEinheiten.Add( EIWEIßE );
			hinzufuegbareEinheiten.Add( WASSER );
			hinzufuegbareEinheiten.Add( ALKOHOL );
			hinzufuegbareEinheiten.Add( ZUCKER_WERTIGE_KOHLENHYDRATE );
			hinzufuegbareEinheiten.Add( LEBENSMITTEL_ZUSATZ_STUFFE );

			blacklist.Add( GCAL );
			blacklist.Add( "GCALZB" );
			blacklist.Add( "GJ" );
			blacklist.Add( "GJZB" );

			foreach ( DataGridViewRow zeile in dgvNaehrstoffe.Rows ) {
				INaehrstoff naehrstoff = (INaehrstoff)zeile.Cells[ colObject.Index ].Value;

				if ( !( naehrstoff is GruppierungsNaehrstoffBehaelter ||
						naehrstoff is VollSpezifizierterNaehrstoffBehaelter ) ) {
					DataGridViewComboBoxCell einheiten = (DataGridViewComboBoxCell)zeile.Cells[ colEinheit.Index ];

					getEbene( zeile, 0 );

					// Ratio units and the listed kürzel offer only their current unit. All others
					// offer every compatible unit except kilogram.
					if ( naehrstoff.Einheit is VerhaeltnisEinheit ||
							blacklist.Contains( naehrstoff.Daten.Kuerzel ) )
						einheiten.Items.Add( naehrstoff.Einheit );
					else
						foreach ( Einheit tmp in
									fabrik.getKompatibleEinheit( naehrstoff.Einheit ) )
							if ( !( tmp is KiloGramm ) )
								einheiten.Items.Add( tmp );

					// Forcing gram must happen before the cell value is set, so the cell shows the
					// forced unit.
					if ( hinzufuegbareEinheiten.Contains( naehrstoff.Daten.Kuerzel ) )
						naehrstoff.Einheit = Gramm.Instanz;

					// Shows the unit's Kuerzel property, while the cell value stays the unit
					// object.
					einheiten.DisplayMember = "Kuerzel";
					einheiten.Value = naehrstoff.Einheit;
				}
			}
		}

		/// <summary>
		/// Wird aufgerufen, wenn eine (neue) <c>DataGridViewRow</c> zur
		/// Dartsellung der Nährstoffe, hinzugefügt worden ist.
		/// </summary>
		private void dgvNaehrstoffe_RowsAdded(
							object sender,
							DataGridViewRowsAddedEventArgs e ) {
			// Ungültiger Zeilen Index ( -1 )
			if ( e.RowIndex < 0 )
				return;

			// Werte der neuen Zeile lasen
			DataGridViewRow zeile = dgvNaehrstoffe.Rows[ e.RowIndex ];
			DataGridViewRow tmp;
			int neueEbene = getEbene( zeile, 0 ),
				ebene;

			// Einrücken der Zeile nach ihrer Ebene
			zeile.Cells[ colNaehrstoff.Index ].Style.Padding =
				new Padding( neueEbene * EINRUECKUNG, 0, 0, 0 );

			// Rows at level 0 or deeper get the blank prefix so names line up. The root at level
			// -1 never gets a marker and never becomes collapsible.
			if ( neueEbene >= 0 )
				setzeAufklappstatus( zeile, OHNE );

			// Ebene der vorhergehenden Zeile[n] korrigieren
			if ( neueEbene > 0 ) {
				tmp = dgvNaehrstoffe.Rows[ e.RowIndex - 1 ];
				ebene = getEbene( tmp, 0 );

				// Rows are added depth first, so a row deeper than the one before it is that row's
				// first child and turns the row before into a collapsed parent. The clamped level
				// only feeds the color below; the level cell and the padding keep the original
				// value.
				if ( neueEbene > ebene ) {
					if ( neueEbene > ebene + 1 )
						neueEbene = ebene + 1;

					setzeAufklappstatus( tmp, ZU );
				}
			}

			// Farbe setzen
			Color zeilenFarbe = Color.FromArgb(
				ANFANGS_FARBE[ 0 ] + AENDERUNG_FARBE[ 0 ] * neueEbene,
				ANFANGS_FARBE[ 1 ] + AENDERUNG_FARBE[ 1 ] * neueEbene,
				ANFANGS_FARBE[ 2 ] + AENDERUNG_FARBE[ 2 ] * neueEbene,
				ANFANGS_FARBE[ 3 ] + AENDERUNG_FARBE[ 3 ] * neueEbene );

			zeile.DefaultCellStyle.BackColor = zeilenFarbe;
		}

		/// <summary>
		/// Klappt die <paramref name="zeile"/> auf bzw. zu.
		/// </summary>
		/// <param name="zeile">
		/// Eine <c>DataGridViewRow</c> <em>(Zeile)</em>, welche ihren Pfeil für
		/// ihren auf-/zuklapp-Vorgang austauschen soll.
		/// </param>
		private void aufZuKlappen( DataGridViewRow zeile ) {
			bool? istAuf = istAufgeklappt( zeile );

			if ( istAuf == null )
				return;

			if ( (bool)istAuf )
				setzeAufklappstatus( zeile, ZU );
			else
				setzeAufklappstatus( zeile, AUF );

			korrigiereSichtbarkeiten();
		}

		/// <summary>
		/// Setzt das Kürzeln vor eine <c>DataGridViewRow</c>, ersetzt dieses
		/// falls vorhanden.
		/// </summary>
		private void setzeAufklappstatus( DataGridViewRow zeile, string status ) {
			DataGridViewCell naehrstoffZelle = zeile.Cells[ colNaehrstoff.Index ];

			string naehrstoff;
			int ausgebendeIndex = 0;

			if ( status != AUF && status != ZU && status != OHNE )
				throw new ArgumentException( "Ungültiger Aufklappstatus!" );

			// Returns without a marker when the row has no name cell.
			if ( naehrstoffZelle == null )
				return;

			naehrstoff = naehrstoffZelle.Value.ToString();

			if ( naehrstoff.StartsWith( AUF ) )
				ausgebendeIndex = AUF.Length;
			else if ( naehrstoff.StartsWith( ZU ) )
				ausgebendeIndex = ZU.Length;
			else if ( naehrstoff.StartsWith( OHNE ) )
				ausgebendeIndex = OHNE.Length;

			// Strips any existing marker first, so repeated calls never stack prefixes.
			if ( ausgebendeIndex > 0 )
				naehrstoff = naehrstoff.Substring( ausgebendeIndex );

			naehrstoff = status + naehrstoff;

			naehrstoffZelle.Value = naehrstoff;
		}

		/// <summary>
		/// Ließt die Baum-Ebene einer <paramref name="zeile"/>.
		/// </summary>
		/// <param name="zeile">
		/// Eine <c>DataGridViewRow</c> <em>(Zeile)</em>.
		/// </param>
		private int getEbene( DataGridViewRow zeile, int sonst ) {
			// Any failure, whether a null cell or non-numeric text, yields the caller's fallback.
			// The fallback decides how such a row is treated: -1 excludes it from balancing,
			// int.MaxValue hides it.
			try {
				return Convert.ToInt32( zeile.Cells[ colEbene.Index ].Value.ToString() );
			} catch ( Exception ) {
				return sonst;
			}
		}

		/// <summary>
		/// Ließt das Kürzel einer <paramref name="zeile"/>.
		/// </summary>
		/// <param name="zeile">
		/// Eine <c>DataGridViewRow</c> <em>(Zeile)</em>.
		/// </param>
		private string getKuerzel( DataGridViewRow zeile ) {
			return zeile.Cells[ colKuerzel.Index ].Value.ToString();
		}

		/// <summary>
		/// Ließt, ob eine <paramref name="zeile"/> aufgeklappt ist.
		/// </summary>
		/// <param name="zeile">
		/// Eine <c>DataGridViewRow</c> <em>(Zeile)</em>.
		/// </param>
		private bool? istAufgeklappt( DataGridViewRow zeile ) {
			bool? ret = null;
			object obj = zeile.Cells[ colNaehrstoff.Index ].Value;
			string naehrstoff;

			if ( obj == null )
				return ret;

			naehrstoff = obj.ToString();

			if ( naehrstoff.StartsWith( AUF ) )
				ret = true;
			else if ( naehrstoff.StartsWith( ZU ) )
				ret = false;

			return ret;
		}

		/// <summary>
		/// Macht jede <c>DataGridViewRow</c> des <c>DataGridView</c>s mit den
		/// Nährstoffen in der Vorhergehenden aufgeklappter Zeile untergeordnet
		/// wird nicht sichtbar.
		/// </summary>
		private void korrigiereSichtbarkeiten() {
			int ebene;
			int ausklappenBis = 0;

			foreach ( DataGridViewRow zeile in dgvNaehrstoffe.Rows ) {
				// A level that cannot be read counts as int.MaxValue, so that row is hidden.
				ebene = getEbene( zeile, int.MaxValue );

				// Level 0 rows are always shown. A row is shown while its level is at most
				// ausklappenBis. Example: A(0) expanded sets the limit to 1, A1(1) collapsed is
				// shown, A1a(2) is hidden, and B(0) lowers the limit back to 0.
				if ( ebene <= ausklappenBis || ebene <= 0 ) {
					zeile.Visible = true;

					if ( ebene < ausklappenBis )
						ausklappenBis = ebene;

					if ( (bool?)istAufgeklappt( zeile ) == ( true ) )
						ausklappenBis = ebene + 1;
				} else
					zeile.Visible = false;
			}
		}

		private void dgvNaehrstoffe_CellClick( object sender,
												DataGridViewCellEventArgs e ) {
			if ( e.RowIndex >= 0 && e.ColumnIndex == colNaehrstoff.Index ) {
				aufZuKlappen( dgvNaehrstoffe.Rows[ e.RowIndex ] );

				korrigiereSichtbarkeiten();
			}
		}

		private void chbProportionalRechnung_CheckedChanged( object sender,
														EventArgs e ) {
			if ( chbProportionalRechnung.Checked )
				((SummenNaehrstoff)(LebensmittelNaehrstoffe)dgvNaehrstoffe.
					Rows[ 0 ].Cells[ 1 ].Value).BerechnungsModus =
					BerechnungsModus.MENGE_PROPORTIONAL;
			else
				((SummenNaehrstoff)(LebensmittelNaehrstoffe)dgvNaehrstoffe.
					Rows[ 0 ].Cells[ 1 ].Value).BerechnungsModus =
					BerechnungsModus.ABSOLUT;
		}

		/// <summary>
		/// Ruft die Aktion des Änderns der Energie-Einheit auf.
		/// </summary>
		/// <param name="sender">
		/// <c>ComboBox</c> mit der Energie-Einheit.
		/// </param>
		/// <param name="e"></param>
		private void cmbEnergieeinheit_SelectionChangeCommitted(
											object sender,
											EventArgs e ) {
			Einheit einheit = (Einheit)cmbEnergieeinheit.SelectedItem;

			// Bread units are not an EnergieEinheit, so choosing them leaves the tree's energy
			// units as they are. Only the display switches.
			if ( einheit is EnergieEinheit ) {
				foreach ( DataGridViewRow tmp in dgvNaehrstoffe.Rows )
					((INaehrstoff)tmp.Cells[ colObject.Index ].Value).
						EnergieEinheit = (EnergieEinheit)einheit;
			}

			datenErneuern();
		}

		private void datenErneuern() {
			INaehrstoff naehrstoff;

			foreach ( DataGridViewRow zeile in dgvNaehrstoffe.Rows ) {
				naehrstoff = (INaehrstoff)zeile.Cells[ colObject.Index ].Value;

				bool spezifiziert = !getKuerzel( zeile ).
											StartsWith("U");
				bool istNaehrstoff = !( naehrstoff is
											GruppierungsNaehrstoffBehaelter ) &&
										!( naehrstoff is
											VollSpezifizierterNaehrstoffBehaelter );
				bool einheitStellen = !( naehrstoff is
											GruppierungsNaehrstoffBehaelter ) &&
										!( naehrstoff is
											VollSpezifizierterNaehrstoffBehaelter );
				// Bread units are shown only for BE-capable types and energy only for
				// energy-carrying types. All other rows show an empty energy cell.
				bool broteinheiten = cmbEnergieeinheit.SelectedItem is Broteinheiten &&
										( naehrstoff is
											EnergiereicherBENaehrstoff ||
										  naehrstoff is
											EnergiereicherBESummenNaehrstoff ||
										  naehrstoff is
											LebensmittelNaehrstoffe );
				bool kilojoule = !( cmbEnergieeinheit.SelectedItem is
											Broteinheiten ) &&
									( naehrstoff is EnergiereicherNaehrstoff ||
									  naehrstoff is EnergiereicherSummenNaehrstoff ||
									  naehrstoff is LebensmittelNaehrstoffe );

				// Ermittelt Menge
				double? menge;

				// Group and fully specified rows show no amount.
				if ( istNaehrstoff && spezifiziert != false )
					menge = naehrstoff.Menge;
				else if( istNaehrstoff && !spezifiziert )
					menge = ((INaehrstoffBehaelter)naehrstoff).
						UnspezifizierteMenge;
				else
					menge = null;

				// Setzt Wert für Menge
				zeile.Cells[ colMenge.Index ].Value = menge;

				// Korrigiert Einheit
				if ( einheitStellen ) {
					zeile.Cells[ colEinheit.Index ].Value = naehrstoff.Einheit;
				}

				// Setzt Wert für Energie
				if ( broteinheiten && spezifiziert != false )
					zeile.Cells[ colEnergie.Index ].Value =
						naehrstoff.Broteinheiten;
				else if( broteinheiten && !spezifiziert )
					zeile.Cells[ colEnergie.Index ].Value =
						((INaehrstoffBehaelter)naehrstoff).
							UnspezifizierteBroteinheiten;
				else if( kilojoule && spezifiziert != false )
					zeile.Cells[ colEnergie.Index ].Value =
						naehrstoff.Energie;
				else if( kilojoule && !spezifiziert )
					zeile.Cells[ colEnergie.Index ].Value =
						((INaehrstoffBehaelter)naehrstoff).
							UnspezifizierteEnergie;
				else
					zeile.Cells[ colEnergie.Index ].Value =
						null;

				// Hebt negative Werte hervor
				if ( menge != null && ((double)menge).LT(0) )
					zeile.Cells[ colMenge.Index ].Style.BackColor =
						FARBE_NEGATIVE_WERTE;
				else
					zeile.Cells[ colMenge.Index ].Style.BackColor =
						zeile.DefaultCellStyle.BackColor;

				if ( zeile.Cells[ colEnergie.Index ].Value != null &&
					 ((double)zeile.Cells[ colEnergie.Index ].Value).LT(0) )
					zeile.Cells[ colEnergie.Index ].Style.BackColor =
						FARBE_NEGATIVE_WERTE;
				else
					zeile.Cells[ colEnergie.Index ].Style.BackColor =
						zeile.DefaultCellStyle.BackColor;
			}
		}

		/// <summary>
		/// Wird aufgerufen, nachdem der Benutzer einen Wert in einer Zelle
		/// eingegeben hat. <em>(Es wird nicht mehr bearbeitet!)</em>
		/// <br />
		/// Speichert die Wert der Zelle nach der Validierung im darunterliegenden
		/// Objekt.
		/// </summary>
		/// <param name="sender">
		/// <c>DataGridView</c> mit den Nährstoffen.
		/// </param>
		/// <param name="e">
		/// Zeile und Spalte der bearbeiteten Zelle.
		/// </param>
		private void dgvNaehrstoffe_CellEndEdit(
										object sender,
										DataGridViewCellEventArgs e ) {
			DataGridViewRow zeile = dgvNaehrstoffe.Rows[ e.RowIndex ];
			// This local flag shadows the field of the same name. The field is set inside the two
			// helper methods, and this flag only decides whether a step is recorded. Unit changes
			// never record a step.
			bool geaendert = false;
			// The snapshot must be taken before the edit is applied, so the undo step holds the
			// values from before the change.
			Dictionary<string, double> snapShot =
				lebensmittel.exportNaehrstoffe();

			if ( e.ColumnIndex == colMenge.Index ) {
				geaendert = verarbeiteMengenEingabe( zeile );
			} else if ( e.ColumnIndex == colEnergie.Index &&
						getKuerzel( zeile ).EndsWith("GLM") ) {
				// Only rows whose kürzel ends with "GLM" get here, and their object must be a
				// LebensmittelNaehrstoffe, or the cast in the helper throws.
				geaendert = verarbeiteEnergieEingabe( zeile );
			} else if ( e.ColumnIndex == colEinheit.Index ) {
				// Verarbeitet angeforderte Einheiten Änderung
				object einheit = zeile.Cells[ colEinheit.Index ].Value;

				if( einheit != null ) {
					// The combo cell may hand back the unit object or its text, so both are
					// resolved to a unit.
					if( einheit is Einheit )
						((INaehrstoff)zeile.Cells[ colObject.Index ].Value).
							Einheit = (Einheit)einheit;
					else if ( einheit is string )
						((INaehrstoff)zeile.Cells[ colObject.Index ].Value).
							Einheit = EinheitenFabrik.Instanz.getEinheit( (string)einheit );

					datenErneuern();
				}
			}

			if( geaendert )
				rueckgaengigSchrittHinzufuegen( snapShot );
		}

		private void rueckgaengigSchrittHinzufuegen(
									IDictionary<string, double> naehrstoffWerte ) {
			// A step is only recorded when the values really changed, so a parsed but equal input
			// or a no-op balance adds nothing to the history.
			if ( !DictionaryErweiterung.equalValues( lebensmittel
					.exportNaehrstoffe(), naehrstoffWerte ) ) {
				// Nach einem neuen Bearbeitungsschritt ist keine
				// Wiederholung mehr erlaubt...
				wiederholenListe.Clear();

				// Drops the oldest steps first, so the undo list never holds more than
				// ANZAHL_BEARBEITUNGS_SCHRITTE snapshots.
				while ( rueckgaengigListe.Count >= ANZAHL_BEARBEITUNGS_SCHRITTE )
					rueckgaengigListe.RemoveFirst();

				rueckgaengigListe.AddLast( naehrstoffWerte );
			}
		}

		private bool verarbeiteMengenEingabe( DataGridViewRow zeile ) {
			DataGridViewCell menge = zeile.Cells[ colMenge.Index ];
			INaehrstoff naehrstoff =
				(INaehrstoff)zeile.Cells[ colObject.Index ].Value;

			double eingabe;
			bool ret = false;
			bool unspezifiziert =
				zeile.Cells[ colKuerzel.Index ].Value.ToString().StartsWith("U");

			// Parses with the current culture. A rejected input restores the model value in the
			// cell.
			ret = double.TryParse( menge.Value.ToString(), out eingabe );

			if ( unspezifiziert ) {
				// An unspecified amount may become negative, but not lower than its current value
				// minus the container's amount. With amount 10 and unspecified 4, the lowest
				// accepted input is -6.
				if ( ret &&
						eingabe >= ((INaehrstoffBehaelter)naehrstoff)
									.UnspezifizierteMenge -
									naehrstoff.Menge ) {
					((INaehrstoffBehaelter)naehrstoff)
						.UnspezifizierteMenge = eingabe;

					datenErneuern();

					geaendert = true;
				} else
					menge.Value = ((INaehrstoffBehaelter)naehrstoff).UnspezifizierteMenge;
			} else if ( ret && eingabe >= 0 ) {
				naehrstoff.Menge = eingabe;

				datenErneuern();

				geaendert = true;
			} else
				menge.Value = naehrstoff.Menge;

			return ret;
		}

		private bool verarbeiteEnergieEingabe( DataGridViewRow zeile ) {
			DataGridViewCell energie = zeile.Cells[ colEnergie.Index ];
			LebensmittelNaehrstoffe naehrstoff =
				(LebensmittelNaehrstoffe)zeile.Cells[ colObject.Index ].Value;

			bool spezifiziert =
				!zeile.Cells[ colKuerzel.Index ].Value.ToString().StartsWith("U");
			bool broteinheiten =
				cmbEnergieeinheit.SelectedItem == Broteinheiten.Instanz;
			double eingabe;
			bool ret = double.TryParse( energie.Value.ToString(),
										out eingabe );
			if ( ret ) {
				if ( spezifiziert && broteinheiten != false &&
						eingabe >= 0 ) {
					naehrstoff.setBE( eingabe );
				} else if ( spezifiziert && !broteinheiten && eingabe >= 0 ) {
					naehrstoff.setEnergie( eingabe );
				} else if ( !spezifiziert && broteinheiten != false &&
							eingabe >= ((SummenNaehrstoff)naehrstoff).UnspezifizierteBroteinheiten -
										((Naehrstoff)naehrstoff).Broteinheiten ) {
					naehrstoff.setUnspezifizierteBE( eingabe );
				} else if ( !spezifiziert && !broteinheiten &&
							eingabe >= ((SummenNaehrstoff)naehrstoff).UnspezifizierteEnergie -
										((Naehrstoff)naehrstoff).Energie ) {
					naehrstoff.setUnspezifizierteEnergie( eingabe );
				} else
					ret = false;
			}

			if( ret ) {
				datenErneuern();

				geaendert = true;
			} else {
				if ( spezifiziert && broteinheiten != false )
					energie.Value = ((Naehrstoff)naehrstoff).Broteinheiten;
				else if ( spezifiziert && !broteinheiten )
					energie.Value = ((Naehrstoff)naehrstoff).Energie;
				else if ( !spezifiziert && broteinheiten != false )
					energie.Value = ((SummenNaehrstoff)naehrstoff).UnspezifizierteBroteinheiten;
				else if ( !spezifiziert && !broteinheiten )
					energie.Value = ((SummenNaehrstoff)naehrstoff).UnspezifizierteEnergie;
			}

			return ret;
		}

		private void dgvNaehrstoffe_KeyDown( object sender, KeyEventArgs e ) {
			// Ctrl+Shift+Z must be tested before plain Ctrl+Z, which would also match it.
			if( ( e.Control && e.KeyCode == Keys.Y ) ||
				( e.Control && e.Shift && e.KeyCode == Keys.Z ) )
				aktionWiederholen();
			else if( e.Control && e.KeyCode == Keys.Z )
				aktionRueckgaengig();
		}

		private void dgvNaehrstoffe_SelectionChanged( object sender, EventArgs e ) {
			if( AuswahlGeaendert != null )
				AuswahlGeaendert.Invoke( this, EventArgs.Empty );
		}

		#endregion
	}
}
