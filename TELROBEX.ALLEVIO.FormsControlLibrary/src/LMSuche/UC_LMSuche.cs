/*
 * Declares the constants, designer control fields and working state of a WinForms user control,
 * derived from UC_Vorlage, for searching foods and recipes. The controls cover a search term,
 * templates, nutrient, additive and allergen filters, several search-space panes and a tree or
 * grid result view. The state fields hold the entity context, per-substance selection controls,
 * the current search object, the reference-unit choice and the loaded search-space lists. Dispose
 * frees the designer's component container before handing off to the base control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.Lib.LMSuche;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche {
	public partial class UC_LMSuche : UC_Vorlage {
		#region Konstanten
		/// <summary>
		/// Upper width limit for the input section, in the same units as other control widths.
		/// </summary>
		private const int MAXIMALE_BREITE_EINGABE_TEIL = 800;

		/// <summary>
		/// Default reference amounts for the "per" value, one for each unit kind: 100 for grams,
		/// 100 for kilojoules and 1 for portions, kept as double so they can be used directly in
		/// quantity arithmetic.
		/// </summary>
		private const double STANDARD_PRO_GRAMM = 100;
		private const double STANDARD_PRO_KILOJOULE = 100;
		private const double STANDARD_PRO_PORTION = 1;

		/// <summary>
		/// Placeholder text telling the user to pick a main group first before subgroups can be
		/// chosen.
		/// </summary>
		private const string UNTERGRUPPE_HINWEIS = "Hauptgruppe wählen!";
		/// <summary>
		/// Custom .NET format with at least one integer digit and at most three decimals, dropping
		/// trailing zeros, so 2.5 gives "2.5", 1.23456 gives "1.235" and 3.0 gives "3".
		/// </summary>
		private const string ZAHLENFORMAT = "0.###";
		/// <summary>
		/// Standard numeric format with group separators and no decimals, so 12345.6 is rounded to
		/// 12346 and shown with the culture's thousands separator.
		/// </summary>
		private const string ZAHLENFORMAT_GANZZAHL = "N0";

		/// <summary>
		/// Display names of the search-space kinds, used as the items and keys of the search-space
		/// selection.
		/// </summary>
		private const string SUCHRAUM_SAMMLUNGEN = "Sammlungen";
		private const string SUCHRAUM_HAUPTGRUPPEN = "Hauptgruppen";
		private const string SUCHRAUM_UNTERGRUPPEN = "Untergruppen";
		private const string SUCHRAUM_SPEISENPLAENE = "Speisenpläne";
		private const string SUCHRAUM_VERZEHRPROTOKOLLE = "Verzehrprotokolle";
		private const string SUCHRAUM_VORAUSWAHL = "Vorauswahlen";
		/// <summary>
		/// Bound to the collections entry itself, so renaming that label also changes the default
		/// selection.
		/// </summary>
		private const string STANDARD_SUCHRAUM_AUSWAHL = SUCHRAUM_SAMMLUNGEN;
		private const string LEERE_SUCHVORLAGE = "";
		#endregion

		#region Felder
		private System.Windows.Forms.TextBox txbSuche;
		private System.Windows.Forms.Label lblSuche;
		private System.Windows.Forms.ComboBox cmbVorlage;
		private System.Windows.Forms.Label lblVorlage;
		private System.Windows.Forms.Button btnZuruecksetzen;
		private System.Windows.Forms.Panel pnlNaehrstoffMitte;
		private System.Windows.Forms.Panel pnlNaehrstoffOben;
		private System.Windows.Forms.Label lblNaehrstoff;
		private System.Windows.Forms.Label lblMenge;
		private System.Windows.Forms.Label lblKuerzel;
		private System.Windows.Forms.Label lblEinheit;
		private System.Windows.Forms.ComboBox cmbProEinheit;
		private System.Windows.Forms.TextBox txbProMenge;
		private System.Windows.Forms.Label lblPro;
		private System.Windows.Forms.Button btnBearbeiten;
		private System.Windows.Forms.Button btnSpeichern;
		private System.Windows.Forms.TableLayoutPanel tblEingabe;
		private System.Windows.Forms.Button btnSuchen;
		private System.Windows.Forms.SplitContainer scAufteilung;
		private System.Windows.Forms.ListBox lstSuchraum;
		private System.Windows.Forms.Button btnEintragEntfernen;
		private System.Windows.Forms.Button btnEintragUmkehren;
		private System.Windows.Forms.Panel pnlSuchraumAktionen;
		private System.Windows.Forms.ComboBox cmbSuchraumAuswahl;
		private System.Windows.Forms.TableLayoutPanel tblSuchraeume;
		private System.Windows.Forms.Panel pnlAktionen;
		private System.Windows.Forms.Panel pnlVorlagen;
		private System.Windows.Forms.Panel pnlSucheingabe;
		private System.Windows.Forms.Panel pnlNaehrstoffUnten;
		private System.Windows.Forms.Panel pnlSammlungsSuchraum;
		private System.Windows.Forms.ListBox lstSammlungen;
		private System.Windows.Forms.Panel pnlHauptgruppenSuchraum;
		private System.Windows.Forms.ListBox lstHauptgruppen;
		private System.Windows.Forms.Panel pnlUntergruppenSuchraum;
		private System.Windows.Forms.ListBox lstUntergruppen;
		private System.Windows.Forms.ListBox lstUntergruppenHauptgruppen;
		private System.Windows.Forms.Panel pnlSpeisenplanSuchraum;
		private System.Windows.Forms.ListBox lstSpeisenplaene;
		private System.Windows.Forms.Panel pnlVerzehrprotokollSuchraum;
		private System.Windows.Forms.ListBox lstKlienten;
		private System.Windows.Forms.TextBox txbSammlung;
		private System.Windows.Forms.TextBox txbHauptgruppe;
		private System.Windows.Forms.TextBox txbUntergruppe;
		private System.Windows.Forms.TextBox txbUntergruppenHauptgruppe;
		private System.Windows.Forms.TextBox txbSpeisenplan;
		private System.Windows.Forms.TextBox txbKlient;
		private System.Windows.Forms.Button btnSammlungMinus;
		private System.Windows.Forms.Button btnSammlungPlus;
		private System.Windows.Forms.Button btnHauptgruppeMinus;
		private System.Windows.Forms.Button btnHauptgruppePlus;
		private System.Windows.Forms.Button btnUntergruppeMinus;
		private System.Windows.Forms.Button btnUntergruppePlus;
		private System.Windows.Forms.Button btnSpeisenplanMinus;
		private System.Windows.Forms.Button btnSpeisenplanPlus;
		private System.Windows.Forms.Button btnVerzehrprotokollMinus;
		private System.Windows.Forms.Button btnVerzehrprotokollPlus;
		private System.Windows.Forms.CheckBox chbInNamenSuchen;
		private System.Windows.Forms.CheckBox chbInRezeptenVerwendete;
		private System.Windows.Forms.CheckBox chbInBLSSchluesselSuchen;
		private System.Windows.Forms.GroupBox gbRezepte;
		private System.Windows.Forms.CheckBox chbInBeschreibung;
		private System.Windows.Forms.CheckBox chbInRezepteSuchen;
		private System.Windows.Forms.CheckBox chbInZubereitung;
		private System.Windows.Forms.CheckBox chbInAnrichtinformation;
		private System.Windows.Forms.GroupBox gbLebensmittel;
		private System.Windows.Forms.CheckBox chbInLebensmittelSuchen;
		private System.Windows.Forms.Panel pnlVorauswahlSuchraum;
		private System.Windows.Forms.Button btnVorauswahlMinus;
		private System.Windows.Forms.Button btnVorauswahlPlus;
		private System.Windows.Forms.ListBox lstVorauswahl;
		private System.Windows.Forms.TextBox txbVorauswahl;
		private System.Windows.Forms.CheckBox chbSynonymeVerwenden;
		private System.Windows.Forms.GroupBox grbSuchbegriff;
		private System.Windows.Forms.CheckBox chbInVariationen;
		private System.Windows.Forms.Label lblAnzahlSuchtreffer;
		private System.Windows.Forms.Label lblSuchtreffer;
		private System.Windows.Forms.Button btnAktionen;
		private ToolTip tltHinweis;
		private System.Windows.Forms.Label lblSuchvorgang;

		/// <summary>
		/// The container is only disposed when disposing is true, meaning an explicit Dispose call
		/// and not the finalizer, because managed objects must not be touched during finalization.
		/// The null check covers designs that created no components. The base call comes last so
		/// the base control cleans up after its own children.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private UC_LebensmittelAnsichtBaum baumAnsicht;
		private UC_LebensmittelAnsichtGrid gridAnsicht;
		private System.Windows.Forms.TabControl tcErweiterteEinstellungen;
		private System.Windows.Forms.TabPage tabAusblenden;
		private System.Windows.Forms.TabPage tabNaehrstoffe;
		private System.Windows.Forms.TabPage tabZusatzstoffe;
		private System.Windows.Forms.TabPage tabSuchraeume;
		private System.Windows.Forms.TabPage tabEinstellungen;
		private Panel pnlEinstellungen;
		private Panel pnlNaehrstoffe;
		private Panel pnlZusatzstoffe;
		private System.Windows.Forms.Button btnZusatzstoffNichtEnthalten;
		private System.Windows.Forms.Button btnZusatzstoffEnthalten;
		private System.Windows.Forms.ComboBox cmbZusatzstoff;
		private System.Windows.Forms.Panel pnlZusatzstoffListe;
		private System.Windows.Forms.Panel pnlNeuerZusatzstoff;
		private System.Windows.Forms.ComboBox cmbZusatzstoffKuerzel;
		private System.Windows.Forms.TabPage tabAllergene;
		private System.Windows.Forms.Panel pnlAllergene;
		private System.Windows.Forms.Panel pnlNeuesAllergen;
		private System.Windows.Forms.Button btnAllergenNichtEnthalten;
		private System.Windows.Forms.Button btnAllergenEnthalten;
		private System.Windows.Forms.ComboBox cmbAllergen;
		private System.Windows.Forms.ComboBox cmbAllergenKuerzel;
		private System.Windows.Forms.Panel pnlAllergenListe;
		#endregion

		#region Variablen

		/// <summary>
		/// Typed as the base Delegate type, so any signature can be stored, but calling it requires
		/// DynamicInvoke or a cast to the concrete delegate type.
		/// </summary>
		private System.Delegate aktualisiereSeiteFunctionPointer;
		private TELROBEX.ALLEVIO.DB_Access.Benutzer benutzer;
		
		// Datenbankverbindung
		private ALLEVIO_SQL_DatabaseEntities context;

		/// <summary>
		/// One nutrient input control per nutrient filter row.
		/// </summary>
		private IList<UC_NaehrstoffSuchEingabe> naehrstoffEingaben;

		// UC-s der Zusatz- und Allergenstoffe
		private IDictionary<Zusatzstoffe, UC_ZusatzstoffAuswahl> zusatzstoffAuswahlen;
		/// <summary>
		/// Allergens use the same Zusatzstoffe type and selection control as additives, and a
		/// separate dictionary keeps the two filter sets apart. Keying by substance allows at most
		/// one selection control per substance.
		/// </summary>
		private IDictionary<Zusatzstoffe, UC_ZusatzstoffAuswahl> allergenAuswahlen;

		// Suchvorlage
		private TELROBEX.ALLEVIO.Lib.LMSuche.Suche suche = new TELROBEX.ALLEVIO.Lib.LMSuche.Suche();

		// suchbereit
		private Boolean sucheNachFilterWahl = false;

		// Anzeigemodus
		private Boolean aktiveFilterWahl;

		// Einheitenkombinationsauswahl
		private EinheitenWert aktuellerProWert;
		/// <summary>
		/// The available unit combinations for the "per" reference, paired with cmbProEinheit.
		/// aktuellerProWert holds the one currently in effect.
		/// </summary>
		private IList<EinheitenWert> proWerte;

		// Suchmodus
		private SuchModus modus;

		// Stoffgruppen
		private IDictionary<string, Zusatzstoffe> zusatzstoffe;
		/// <summary>
		/// Substance lookup by string key, kept separately for additives and allergens like the
		/// selection-control dictionaries.
		/// </summary>
		private IDictionary<string, Zusatzstoffe> allergene;

		// Suchraumgruppen
		private IList<LM_Sammlung> sammlungen;
		/// <summary>
		/// Loaded entries for each search-space pane, one list per kind of space.
		/// </summary>
		private IList<BLS_Hauptgruppe> hauptgruppen;
		/// <summary>
		/// Kept apart from hauptgruppen so the subgroup pane has its own main-group list, which
		/// pairs with lstUntergruppenHauptgruppen.
		/// </summary>
		private IList<BLS_Hauptgruppe> untergruppenHauptgruppen;
		private IList<BLS_Untergruppe> untergruppen;
		private IList<Speisenplan> speisenplaene;
		private IList<Klient> klienten;
		private IList<LM_Vorauswahl> vorauswahlen;

		/// <summary>
		/// Created at construction, so the binding source exists before any search-space data is
		/// attached.
		/// </summary>
		private BindingSource suchraum = new BindingSource();

		/// <summary>
		/// Reference to the template dialog, held so the same form instance can be reused.
		/// </summary>
		private Form_Suchvorlagen frmVorlagen;

		private LebensmittelAnsicht aktuelleAnsicht;
		/// <summary>
		/// Starts false and is meant to flag when the result view's columns are being rebuilt.
		/// </summary>
		private Boolean aktiveSpaltenErneuerung = false;
		#endregion
	}
}
