/*
 * Keeps a list of BLS_LM_Inhaltstoffe and puts off redrawing it until the control is shown. A new
 * list is drawn at once if the control is visible; otherwise the anzeigeAktualisiert flag marks it
 * stale, and SetVisibleCore draws it the next time the control becomes visible. Three events use
 * explicit add/remove accessors over private backing fields. Derived classes raise the events
 * through protected virtual methods and can ask whether any handler is attached. The constructor
 * is protected, so only derived classes can create an instance.
 */
#region Using
using System.Collections.Generic;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
#endregion Using
namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    public partial class LebensmittelAnsicht : UserControl
    {
        private IList<BLS_LM_Inhaltstoffe> lebensmittelListe;
        /// <summary>
        /// True once the display matches lebensmittelListe; false while a list assigned during
        /// hiding is still waiting to be drawn.
        /// </summary>
        private bool anzeigeAktualisiert = false;
        private string suchText = null;

        private event LebensmittelEventHandler oeffnen;
        public event LebensmittelEventHandler Oeffnen { add { oeffnen += value; } remove { oeffnen -= value; } }

        private event LebensmittelEventHandler uebertragen;
        public event LebensmittelEventHandler Uebertragen { add { uebertragen += value; } remove { uebertragen -= value; } }

        private event LebensmittelEventHandler loeschen;
        public event LebensmittelEventHandler Loeschen { add { loeschen += value; } remove { loeschen -= value; } }

        protected LebensmittelAnsicht()
        {
        }

        public IList<BLS_LM_Inhaltstoffe> LebensmittelListe
        {
            get { return lebensmittelListe; }
            set
            {
                // This is a reference comparison, so assigning the same list instance again does
                // nothing, even if its contents have changed.
                if (lebensmittelListe != value)
                {
                    lebensmittelListe = value;
                    if (this.Visible)
                    {
                        aktualisiereLebensmittel();
                        anzeigeAktualisiert = true;
                    }
                    else
                    {
                        // Stale flag: SetVisibleCore sees it false and draws the list on the next
                        // show.
                        anzeigeAktualisiert = false;
                    }
                }
            }
        }
        public string SuchText
        {
            get { return suchText; }
            set { suchText = value; }
        }
        public virtual bool AuswahlVorhanden
        {
            get
            {
                // True when gibAusgewaehlteLebensmittel returns at least one entry.
                return gibAusgewaehlteLebensmittel().Count > 0;
            }
        }

        /// <summary>
        /// Lets derived classes check whether a handler is subscribed before raising an event.
        /// </summary>
        protected bool OeffnenEventVorhanden { get { return (oeffnen != null); } }
        protected bool UebertragenEventVorhanden { get { return (uebertragen != null); } }
        protected bool LoeschenEventVorhanden { get { return (loeschen != null); } }
        /// <summary>
        /// The null check is needed because invoking an event with no subscribers would throw a
        /// NullReferenceException.
        /// </summary>
        protected virtual void oeffnenEventAusloesen(object sender, LebensmittelEventArgs e)
        {
            if (oeffnen != null)
            {
                oeffnen(sender, e);
            }
        }
        protected virtual void uebertragenEventAusloesen(object sender, LebensmittelEventArgs e)
        {
            if (uebertragen != null)
            {
                uebertragen(sender, e);
            }
        }
        protected virtual void loeschenEventAusloesen(object sender, LebensmittelEventArgs e)
        {
            if (loeschen != null)
            {
                loeschen(sender, e);
            }
        }
        protected override void SetVisibleCore(bool value)
        {
            // Example: a list set while hidden leaves the flag false. The first
            // SetVisibleCore(true) draws the list and sets the flag, so later hide/show cycles
            // draw nothing until the list changes. A null list is skipped here. The drawing
            // happens before base.SetVisibleCore, so the content is filled in before the control
            // appears.
            if (value && !anzeigeAktualisiert && lebensmittelListe != null)
            {
                aktualisiereLebensmittel();
                anzeigeAktualisiert = true;
            }
            base.SetVisibleCore(value);
        }
    }
}
