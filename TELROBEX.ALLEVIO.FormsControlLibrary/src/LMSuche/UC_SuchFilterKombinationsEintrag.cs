using System;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib.LMSuche;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    /// <summary>
    /// Eine Zeile einer Suchfilterkombination.
    /// Die Zeile zeigt den Namen eines Suchfilters und erlaubt, Suchbegriff, Nährstoffe
    /// und Suchräume des Filters zu aktivieren oder zu deaktivieren.
    /// </summary>
    internal partial class UC_SuchFilterKombinationsEintrag : UserControl
    {
        /// <summary>
        /// Label text shown for a row without a filter (SuchFilter null).
        /// </summary>
        private const string STANDARD_SUCHFILTER = "Standard";
        public event EventHandler EntfernenKlick;
        public event EventHandler BezugAusgewaehlt;

        #region Konstruktoren

        /// <summary>
        /// Kontruktor instanziert ein UC_SuchFilterKombinationsEintrag
        /// und initialisiert alle benötigten Komponenten.
        /// </summary>
        public UC_SuchFilterKombinationsEintrag(LM_Suchfilter filter = null)
        {
            // Must run before SuchFilter is assigned, because the setter writes lblName.
            InitializeComponent();
            this.SuchFilter = filter;
            // Both flags are false until set here, and while false the sub-box handlers do not
            // update the master boxes.
            naehrstoffGesamtVerwalten = true;
            suchraumGesamtVerwalten = true;
            // Only the field is set here. The nutrient boxes are already enabled by the designer,
            // so the property setter is not needed.
            naehrstoffeAktiv = true;
        }

        #endregion

        #region Eigenschaften und Ereignismethoden und -funktionen

        // LMSuchfilter Namen
        public string SuchfilterName
        {
            get
            {
                // Needs a non-null SuchFilter. A row created without a filter has no name to read
                // here.
                return suchfilter.Name;
            }
        }

        // Verweist auf den LMSuchfilter
        public LM_Suchfilter SuchFilter
        {
            get
            {
                return suchfilter;
            }
            set
            {
                if (value == null)
                    lblName.Text = STANDARD_SUCHFILTER;
                else
                    lblName.Text = value.Name;

                // Dropping the cached configuration makes the next Konfiguration read rebuild it
                // from the new filter.
                this.suchfilter = value;
                // Wenn der Suchfilter geändert wird muss auch die Konfiguration neu erzeugt werden.
                this.konfiguration = null;
            }
        }

        // Verweist auf die Suchkonfiguration
        public SuchKonfiguration Konfiguration
        {
            get
            {
                // Built on first read and cached until SuchFilter is set or aktualisieren is
                // called. Without a filter a default configuration is built.
                if (konfiguration == null && SuchFilter != null)
                {
                    konfiguration = new SuchKonfiguration(SuchFilter);
                }
                else if (konfiguration == null)
                {
                    konfiguration = new SuchKonfiguration();
                }

                return konfiguration;
            }
        }

        // Gibt an, ob die Nährstoff-Optionen zur Verfügung stehen.
        public bool NaehrstoffeAktiv
        {
            get
            {
                return this.naehrstoffeAktiv;
            }
            set
            {
                // Only enables or disables the boxes; their checked state is kept.
                this.chbNaehrstoffeGesamt.Enabled = value;
                this.chbNaehrstoffeGroesser.Enabled = value;
                this.chbNaehrstoffeKleiner.Enabled = value;
                this.naehrstoffeAktiv = value;
            }
        }

        // true: Suchbegriff aktiv.
        // false: Suchbegriff inaktiv.
        public bool Suchbegriff
        {
            get
            {
                return this.chbSuchbegriff.Checked;
            }
            set
            {
                this.chbSuchbegriff.Checked = value;
            }
        }

        // true: Größer und Kleiner aktiv.
        // false: Größer und Kleiner inaktiv.
        // null: nur eines von beiden aktiv.
        public bool? NaehrstoffeInsgesamt
        {
            get
            {
                if (chbNaehrstoffeGesamt.CheckState == CheckState.Indeterminate)
                {
                    return null;
                }
                else if (chbNaehrstoffeGesamt.CheckState == CheckState.Checked)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // True or false reaches Kleiner and Groesser only through CheckedChanged, which
                // fires only when Checked flips. Going from Indeterminate to Checked keeps Checked
                // true, so nothing is passed on. Null changes the display only.
                if (value == null)
                {
                    chbNaehrstoffeGesamt.CheckState = CheckState.Indeterminate;
                }
                else if (!(bool)value)
                {
                    chbNaehrstoffeGesamt.CheckState = CheckState.Unchecked;
                }
                else if ((bool)value == true)
                {
                    chbNaehrstoffeGesamt.CheckState = CheckState.Checked;
                }
            }
        }

        // Nährstoffe kleiner
        public bool NaehrstoffeKleiner
        {
            get
            {
                return this.chbNaehrstoffeKleiner.Checked;
            }
            set
            {
                this.chbNaehrstoffeKleiner.Checked = value;
            }
        }

        // Nährstoffe größer
        public bool NaehrstoffeGroesser
        {
            get
            {
                return this.chbNaehrstoffeGroesser.Checked;
            }
            set
            {
                this.chbNaehrstoffeGroesser.Checked = value;
            }
        }

        // Gibt an, ob diese Zeile als Nährstoffbezug ausgewählt ist.
        public bool NaehrstoffBezug
        {
            get
            {
                return this.rbNaehrstoffeBezug.Checked;
            }
            set
            {
                this.rbNaehrstoffeBezug.Checked = value;
            }
        }

        // true: Plus und Minus aktiv.
        // false: Plus und Minus inaktiv.
        // null: nur eines von beiden aktiv.
        public bool? SuchraeumeInsgesamt
        {
            get
            {
                if (chbSuchraeumeGesamt.CheckState == CheckState.Indeterminate)
                {
                    return null;
                }
                else if (chbSuchraeumeGesamt.CheckState == CheckState.Checked)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Same rules as NaehrstoffeInsgesamt, applied to Plus and Minus.
                if (value == null)
                {
                    chbSuchraeumeGesamt.CheckState = CheckState.Indeterminate;
                }
                else if (!(bool)value)
                {
                    chbSuchraeumeGesamt.CheckState = CheckState.Unchecked;
                }
                else if ((bool)value == true)
                {
                    chbSuchraeumeGesamt.CheckState = CheckState.Checked;
                }
            }
        }

        // true: Suchräume Plus aktiv
        // false: Suchräume Plus inaktiv
        public bool SuchraeumeInklusion
        {
            get
            {
                return this.chbSuchraeumePlus.Checked;
            }
            set
            {
                this.chbSuchraeumePlus.Checked = value;
            }
        }

        // true: Suchräume Minus aktiv
        // false: Suchräume Minus inaktiv
        public bool SuchraeumeExklusion
        {
            get
            {
                return this.chbSuchraeumeMinus.Checked;
            }
            set
            {
                this.chbSuchraeumeMinus.Checked = value;
            }
        }

        /// <summary>
        /// rbEinstellungen sits in its own panel, so it and rbNaehrstoffeBezug are in different
        /// containers and do not uncheck each other.
        /// </summary>
        public bool Einstellungen
        {
            get
            {
                return this.rbEinstellungen.Checked;
            }
            set
            {
                this.rbEinstellungen.Checked = value;
            }
        }

        public bool ZeigeEntfernenButton
        {
            get
            {
                // Visible reads false while the row itself is not shown, even after it was set to
                // true.
                return btnEntfernen.Visible;
            }

            set
            {
                btnEntfernen.Visible = value;
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Legt die Konfiguration neu an.
        /// </summary>
        public void aktualisieren()
        {
            // The next Konfiguration read rebuilds it from the current SuchFilter.
            this.konfiguration = null;
        }

        #endregion

        #region private Klassenvariablen, Klassenvariablen deren Eigenschaften und Hilfsmethoden

        // Enthält einen Suchfilter
        private LM_Suchfilter suchfilter;

        // Enthält die Konfiguration aus der Suchfilter erstellt werden kann
        private SuchKonfiguration konfiguration;

        // Speichert die Einstellung des Gesamtbuttons für Nährstoffe.
        private bool naehrstoffGesamtVerwalten;

        // Speichert die Einstellung des Gesamtbuttons für Suchräume.
        private bool suchraumGesamtVerwalten;

        // Speichert ob die Eigenschaften, welche die Nährstoffe beinhalten aktiv sein sollen.
        private bool naehrstoffeAktiv;

        // Überträgt den Zustand der Nährstoffe Gesamt CheckBox auf Kleiner und Größer.
        private void chbNaehrstoffeGesamt_CheckedChanged(object sender, EventArgs e)
        {
            // Indeterminate only shows that the sub-boxes are mixed and is not passed on.
            if (chbNaehrstoffeGesamt.CheckState != CheckState.Indeterminate)
            {
                // Mutes the sub-box handler while both boxes are set. Otherwise the first change
                // would rewrite the master mid-update. Example: master Checked, both sub-boxes
                // unchecked; setting Kleiner alone would read as mixed and set Indeterminate.
                naehrstoffGesamtVerwalten = false;
                chbNaehrstoffeKleiner.Checked = chbNaehrstoffeGesamt.Checked;
                chbNaehrstoffeGroesser.Checked = chbNaehrstoffeGesamt.Checked;
                naehrstoffGesamtVerwalten = true;
            }
        }

        // Überträgt den Zustand der Suchräume Gesamt CheckBox auf Plus und Minus.
        private void chbSuchraeumeGesamt_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSuchraeumeGesamt.CheckState != CheckState.Indeterminate)
            {
                suchraumGesamtVerwalten = false;
                chbSuchraeumePlus.Checked = chbSuchraeumeGesamt.Checked;
                chbSuchraeumeMinus.Checked = chbSuchraeumeGesamt.Checked;
                suchraumGesamtVerwalten = true;
            }
        }

        // ClickMethode von Kleiner und Groesser Nährstoff CheckBox Control-Elementen.
        // Sorgt dafür, dass das Gesamt CheckBox Control-Element ordnungsgemäß dargestellt wird.
        private void chbNaehrstoffeKleinerGroesser_CheckedChanged(object sender, EventArgs e)
        {
            // The master set below raises its CheckedChanged only on Checked or Unchecked. Both
            // sub-boxes already match then, so the propagation there changes nothing.
            if (naehrstoffGesamtVerwalten)
            {
                if (chbNaehrstoffeKleiner.Checked && chbNaehrstoffeGroesser.Checked)
                {
                    chbNaehrstoffeGesamt.CheckState = CheckState.Checked;
                }
                else if (!(chbNaehrstoffeKleiner.Checked) && !(chbNaehrstoffeGroesser.Checked))
                {
                    chbNaehrstoffeGesamt.CheckState = CheckState.Unchecked;
                }
                else
                {
                    chbNaehrstoffeGesamt.CheckState = CheckState.Indeterminate;
                }
            }
        }

        // ClickMethode von Minus und Plus bei Suchräumen CheckBox Control-Elementen.
        // Sorgt dafür, dass das Gesamt CheckBox Control-Element ordnungsgemäß dargestellt wird.
        private void chbSuchraeumePlusMinus_CheckedChanged(object sender, EventArgs e)
        {
            if (suchraumGesamtVerwalten)
            {
                if (chbSuchraeumeMinus.Checked && chbSuchraeumePlus.Checked)
                {
                    chbSuchraeumeGesamt.CheckState = CheckState.Checked;
                }
                else if (!(chbSuchraeumeMinus.Checked) && !(chbSuchraeumePlus.Checked))
                {
                    chbSuchraeumeGesamt.CheckState = CheckState.Unchecked;
                }
                else
                {
                    chbSuchraeumeGesamt.CheckState = CheckState.Indeterminate;
                }
            }
        }

        private void chbNaehrstoffeGesamt_Click(object sender, EventArgs e)
        {
            // Click runs after the box has already advanced its state. The three-state cycle goes
            // from Checked to Indeterminate; this turns that into Unchecked. A click from
            // Indeterminate gives Unchecked, so only the sub-box handlers ever leave the master
            // Indeterminate.
            if (chbNaehrstoffeGesamt.CheckState == CheckState.Indeterminate)
            {
                chbNaehrstoffeGesamt.Checked = !(chbNaehrstoffeGesamt.Checked);
            }
        }

        // ClickMethode des Gesamt CheckBox Control-Elementen.
        // Überspringt den unbestimmten Zustand.
        private void chbSuchraeumeGesamt_Click(object sender, EventArgs e)
        {
            // Same as the nutrient master click handler.
            if (chbSuchraeumeGesamt.CheckState == CheckState.Indeterminate)
            {
                chbSuchraeumeGesamt.Checked = !(chbSuchraeumeGesamt.Checked);
            }
        }

        /// <summary>
        /// Sorgt dafür, dass nur die aktuelle Zeile die Einstellungen anzeigt.
        /// Eine andere Zeile, die bereits auf Einstellungen gestellt ist, wird zurück auf das andere
        /// Control-Element gesetzt.
        /// </summary>
        private void rbEinstellungen_CheckedChanged(object sender, EventArgs e)
        {
            // Each row's radio buttons live in their own control, so Windows Forms exclusion does
            // not reach other rows. This loop clears the other sibling rows under the same parent.
            // Unchecking them raises their handler, which does nothing when Checked is false.
            if (rbEinstellungen.Checked && this.Parent != null)
            {
                foreach (Control ctr in this.Parent.Controls)
                {
                    if (ctr is UC_SuchFilterKombinationsEintrag && ctr != this)
                    {
                        ((UC_SuchFilterKombinationsEintrag)ctr).rbEinstellungen.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sorgt dafür, dass nur die aktuelle Zeile als Nährstoffbezug ausgewählt ist,
        /// und meldet die Auswahl.
        /// </summary>
        private void rbNaehrstoffeBezug_CheckedChanged(object sender, EventArgs e)
        {
            // Deselection raises no event. BezugAusgewaehlt fires only for the newly selected row,
            // after the other rows are cleared, and also when the row has no parent.
            if (rbNaehrstoffeBezug.Checked)
            {
                if (this.Parent != null)
                {
                    foreach (Control ctr in this.Parent.Controls)
                    {
                        if (ctr is UC_SuchFilterKombinationsEintrag && ctr != this)
                        {
                            ((UC_SuchFilterKombinationsEintrag)ctr).rbNaehrstoffeBezug.Checked = false;
                        }
                    }
                }

                if (BezugAusgewaehlt != null)
                    BezugAusgewaehlt(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// The row does not remove itself; the EntfernenKlick subscriber has to.
        /// </summary>
        private void btnEntfernen_Click(object sender, EventArgs e)
        {
            if (EntfernenKlick != null)
            {
                EntfernenKlick(this, EventArgs.Empty);
            }
        }
    }
}
