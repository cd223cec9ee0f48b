/*
 * Turns the consumption record shown in gv_Verzehrprotokoll into a new saved Speisenplan, keeps
 * the selected week in sync with the date picker, and deletes selected template rows. The grid,
 * the entity context field contextVerzehrsprotokoll and the week fields are shared by all three
 * paths. Plan creation sums each food's consumed quantity over the chosen period from the database
 * and builds the plan's structure from the grid's row order. Deletion marks templates in the
 * context, renumbers the rest, saves once, and only then removes grid rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity.Core.Objects;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.Lib;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects.DataClasses;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        #region Member

        /// <summary>
        /// Week start, and VP_WochenEnde below, are both recomputed by dpVP_ValueChanged whenever
        /// the picker changes.
        /// </summary>
        public DateTime VP_WochenAnfang;
        /// <summary>
        /// Entity context through which templates are deleted and renumbered and through which a
        /// new plan is looked up and saved.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextVerzehrsprotokoll;
        public DateTime VP_WochenEnde;
        /// <summary>
        /// Calendar week of the picked date, computed with the current culture's week rule and
        /// first weekday.
        /// </summary>
        int kalenderWoche;

        #endregion

        #region Speiseplan erstellen

        /// <summary>
        /// Returns false only for an empty record (anzahlTage == 0); otherwise it returns true
        /// after the save attempt, whether or not SaveChanges succeeded. The client lookup and the
        /// save use the context field, while the quantity sums use the context parameter.
        /// </summary>
        private bool verzehrprotokollZuSpeiseplan(ALLEVIO_SQL_DatabaseEntities contextVerzehrsprotokoll, int klient_ID, DateTime zeitraumVon, DateTime zeitraumBis, int anzahlTage, int sammlung_id, string name)
        {
            var anfangsDatum = zeitraumVon.ToShortDateString();
            var endDatum = zeitraumBis.ToShortDateString();

            //Überprüfung nach leeren Verzehrprotokoll
            if (anzahlTage == 0)
            {
                MessageBox.Show("Das ausgewählte Verzehrprotokoll ist leer", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            var klientName = "";
            var klientVorname = "";
            // If several contacts matched, the loop keeps the last one's names; with no match both
            // names stay empty in the description.
            var klient = this.contextVerzehrsprotokoll.KontaktMenge.Where(k => k.Kontakt_ID == klient_ID);

            foreach (var item in klient)
            {
                klientName = item.Nachname;
                klientVorname = item.Vorname;
            }

            //Neues Objekt vom Speisepland wird erstellt
            var neuerSpeiseplan = new Speisenplan()
            {
                Klient_ID = klient_ID,
                Sammlungs_ID = sammlung_id,
                Zeitstempel = DateTime.Today,
                Beschreibung = "Name:   " + klientName + " \r\nVorname:   " + klientVorname + "\r\nErstellt vom Verzehrsprototoll vom " + anfangsDatum + " bis " + endDatum,
                PersonenAnzahl = 1,
                Name = name,
                Dauer_Tage = anzahlTage,
                Verpflegung_ID = 1,
                GV_Bereich_ID = 0,
            };

            //Überschrift wird dem neuen Speiseplan hinzugefügt
            SP_Aufbau_Kommentar ueberschrift;

            // The bold "Gesamtsumme" heading sits at Position 1, and every grid row is placed
            // after it.
            var sp_aubKommentar = new SP_Aufbau_Kommentar();
            sp_aubKommentar.Text = "Gesamtsumme";
            sp_aubKommentar.istUeberschrift = true;
            sp_aubKommentar.istFettSchrift = true;
            sp_aubKommentar.Position = 1;
            sp_aubKommentar.Hintergrund_R = 238;
            sp_aubKommentar.Hintergrund_G = 232;
            sp_aubKommentar.Hintergrund_B = 170;
            sp_aubKommentar.Vordergrund_R = 0;
            sp_aubKommentar.Vordergrund_G = 0;
            sp_aubKommentar.Vordergrund_B = 0;
            sp_aubKommentar.SP_Aufbau_Parent_ID = 0;

            ueberschrift = sp_aubKommentar;
            // Every later entry stores this position (1) as its SP_Aufbau_Parent_ID, so all rows
            // hang under the heading.
            var ueberschriftPosition = ueberschrift.Position;

            neuerSpeiseplan.SP_Aufbau.Add(ueberschrift);
            //Jede Zeile wird überprüft:
            // 1. eine gültige LMO_ID              --> Override-Lebensmittel zum speisenplan hinzufügen
            // 2. eine gültige Lebensmittel-ID     --> normales Lebensmittel zum speisenplan hinzufügen
            // 3. liegt weder 1. noch 2. vor (d.f. es ist keine gültige ID vorhanden) -->  Kommentar hinzufügen
            foreach (DataGridViewRow item in gv_Verzehrprotokoll.Rows)
            {
                // A nonzero LMO_ID takes precedence over LM_ID, so a row with both becomes an
                // override entry.
                if (item.Cells[LMO_ID.Index].Value != null && (int)item.Cells[LMO_ID.Index].Value != 0)
                {
                    #region verzehrprotokoll hat override aub in datenbank

                    var zeitraumV = zeitraumVon;
                    var zeitraumZ = zeitraumBis;
                    var kli = klient_ID;
                    var lmoid = (int)item.Cells[LMO_ID.Index].Value;
                    var lebensmittelId = (int)item.Cells[LM_ID.Index].Value;
                    // Sums only override entries for this client and LMO_ID whose date lies within
                    // the period, both ends inclusive.
                    var menge12 = contextVerzehrsprotokoll.VP_Aufbau.OfType<VP_AufbauOverride>().Where(m => m.Klient_ID == kli && m.LMO_ID == lmoid && m.Datum >= zeitraumV && m.Datum <= zeitraumZ).Select(m => m.Menge).Sum();

                    // A null or zero sum adds nothing, so foods not eaten in the period drop out
                    // of the plan.
                    if (menge12 != null)
                    {
                        if (menge12 != 0 || menge12 == null)
                        {
                            // Row index is offset by 2 so grid row 0 lands at Position 2 right
                            // after the heading. For example, grid row 3 gets Position 5.
                            var lebensmittelOverride = new SP_Aufbau_LebensmittelOverride { LMO_ID = lmoid, LM_ID = lebensmittelId, Menge = menge12, Position = item.Index + 2, SP_Aufbau_Parent_ID = ueberschriftPosition };

                            neuerSpeiseplan.SP_Aufbau.Add(lebensmittelOverride);
                        }
                    }
                    #endregion
                }

                else if (item.Cells[LM_ID.Index].Value != null && (int)item.Cells[LM_ID.Index].Value != 0)
                {
                    #region verzehrprotokoll ohne override aub

                    var zeitraumV = zeitraumVon;
                    var zeitraumZ = zeitraumBis;
                    var kli = klient_ID;
                    var lmid = (int)item.Cells[LM_ID.Index].Value;

                    // Override entries are excluded here so quantities already counted under an
                    // LMO_ID are not added again to the plain food's total.
                    var menge12 = contextVerzehrsprotokoll.VP_Aufbau.Where(m => m.Klient_ID == kli && m.LM_ID == lmid && !(m is VP_AufbauOverride) && m.Datum >= zeitraumV && m.Datum <= zeitraumZ).Select(m => m.Menge).Sum();
                    if (menge12 != null)
                    {
                        if (menge12 != 0 || menge12 == null)
                        {
                            var lebensmittel = new SP_Aufbau_Lebensmittel { LM_ID = lmid, Menge = menge12, Position = item.Index + 2, SP_Aufbau_Parent_ID = ueberschriftPosition };

                            neuerSpeiseplan.SP_Aufbau.Add(lebensmittel);
                        }

                    }
                    #endregion
                }

                else
                {
                    #region Kommentare/Überschriften zum speisenplan hinzufügen

                    var sp_aubKommentar1 = new SP_Aufbau_Kommentar();
                    // Rows with neither id become bold non-heading comments whose text is the
                    // row's Lebensmittel cell.
                    sp_aubKommentar1.Text = item.Cells[Lebensmittel.Index].Value.ToString();
                    sp_aubKommentar1.istUeberschrift = false;
                    sp_aubKommentar1.istFettSchrift = true;
                    sp_aubKommentar1.Position = item.Index + 2;
                    sp_aubKommentar1.Hintergrund_R = 238;
                    sp_aubKommentar1.Hintergrund_G = 232;
                    sp_aubKommentar1.Hintergrund_B = 170;
                    sp_aubKommentar1.Vordergrund_R = 0;
                    sp_aubKommentar1.Vordergrund_G = 0;
                    sp_aubKommentar1.Vordergrund_B = 0;
                    sp_aubKommentar1.SP_Aufbau_Parent_ID = ueberschriftPosition;

                    var comment = sp_aubKommentar1;

                    neuerSpeiseplan.SP_Aufbau.Add(comment);

                    #endregion
                }
            }

            try
            {
                //Neuen Speiseplan hinzufügen
                this.contextVerzehrsprotokoll.Speisenplan.AddObject(neuerSpeiseplan);
                //neuen Speiseplan speichern
                this.contextVerzehrsprotokoll.SaveChanges();

                MessageBox.Show("Der Speisenplan wurde erfolgreich erstellt.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // The message shows only the inner exception; the method still returns true
                // afterwards.
                MessageBox.Show("Beim Erstellen des Speisenplanes ist ein Fehler aufgetreten. Fehlergrund: " + (e.InnerException), "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return true;
        }

        #endregion

        #region Events

        private void dpVP_ValueChanged(object sender, EventArgs e)
        {
            //kalendarwoche
            var ci = System.Globalization.CultureInfo.CurrentCulture;
            var myCal = ci.Calendar;

            // Uses the current culture's rule and first weekday, so the same date can yield
            // different week numbers on machines with other regional settings.
            kalenderWoche = myCal.GetWeekOfYear(dpVP.Value, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek);
            lblKalenderWoche.Text = "KW: " + kalenderWoche + " ";

            VP_WochenAnfang = GetFirstDayOfWeek(dpVP.Value);
            VP_WochenEnde = Kalenderwoche.GetLastDayOfWeek(dpVP.Value);
            // Snaps the picker to the week's last day, so the picker always shows the week end
            // while txtWochenanfang shows its start.
            dpVP.Value = VP_WochenEnde;
            txtWochenanfang.Text = VP_WochenAnfang.ToShortDateString();

            // Old day quantities are cleared before zeigeMengen refills the cells for the newly
            // selected week.
            clearVerzehrteMengeInWochentageCells();
            zeigeMengen();
        }

        #endregion

        #region loescheLebensmittel

        /// <summary>
        /// Deletes the selected rows' client templates after confirmation. Rows without a
        /// Klient_Vorlage_ID are skipped entirely.
        /// </summary>
        public void loeschenLebensmittel()
        {

            int loeschFehlerCount = 0;
            DialogResult result;
            result = MessageBox.Show("Ausgewählte Zeile(n) wirklich löschen?", "Warnung",
            MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            if (result != DialogResult.Yes)
            {
                return;
            }

            // Selected rows are copied into GridEintrag objects first, so their indexes stay
            // available after the context changes.
            List<GridEintrag> gridEintraege = ZuGridEintragListe(gv_Verzehrprotokoll.SelectedRows);
            List<GridEintrag> zeilenNichtKomplettGeloescht = new List<GridEintrag>();

            foreach (var item in gridEintraege)
            {
                VP_Vorlage vorlage;
                if (item.Klient_Vorlage_ID.HasValue)
                {
                    var loeschResult = loescheVorlage(item.Klient_Vorlage_ID.Value, out vorlage);
                    // A template that loescheVorlage refuses to delete is counted for the summary
                    // message and its row stays in the grid.
                    if (!loeschResult) //kann nicht gelöscht werden, weil eine andere Zeile zu diesem Element referenziert
                    {
                        loeschFehlerCount++;
                        continue;
                    }
                    else
                    {
                        zeilenNichtKomplettGeloescht.Add(item);
                        //Positionen der restlichen Vorlage-Einträge dieses Klienten anpassen
                        var restlicheAufbauEintraege = contextVerzehrsprotokoll.VP_Vorlage.Where(vpv => vpv.Klient_ID == vorlage.Klient_ID && vpv.Position > vorlage.Position)
                        .AsEnumerable().Where(vpv => vpv.EntityState != EntityState.Deleted);
                        // The EntityState filter runs after AsEnumerable on loaded objects, so
                        // templates already marked deleted in this loop are not shifted.
                        foreach (var restlicherAufbauEintrag in restlicheAufbauEintraege)
                        {
                            restlicherAufbauEintrag.Position -= 1;
                        }


                    }
                }
            }

            try
            {
                this.gv_Verzehrprotokoll.SuspendLayout();
                // All deletions and position shifts are saved together, and grid rows are removed
                // only when this call succeeds.
                contextVerzehrsprotokoll.SaveChanges();

                foreach (GridEintrag ge in zeilenNichtKomplettGeloescht)
                {
                    if (ge.Klient_Vorlage_ID.HasValue)
                    {
                        removeRowAtIndex(ge.Index);
                    }
                }
            }
            catch (Exception e)
            {
                // The generic error is shown only when no template was refused; otherwise the
                // refusal message in finally is shown instead.
                if (loeschFehlerCount == 0)    //Falls hier ein Fehler auftritt, dann wird zunächst nicht weiter vorgegangen, ansonsten wird die Fehlermeldung unten gesondert behandelt.
                {
                    BrivoFen.TelrobexLogger.showMessage("Fehler beim Löschen der Lebensmittel:" + System.Environment.NewLine + System.Environment.NewLine + e.Message, "Fehler beim Löschen.", e);
                }
            }
            finally
            {
                // One refusal gets a singular message, and two or more get a message that states
                // the count.
                switch (loeschFehlerCount)
                {
                    case 1:
                        MessageBox.Show("Lebensmittel kann nicht gelöscht werden da es in anderen Protokollen verwendet wird.", "Fehler beim Löschen.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 0:
                        break;
                    default:
                        MessageBox.Show(String.Format("{0} Lebensmittel konnten nicht gelöscht werden da sie in anderen Protokollen verwendet werden.", loeschFehlerCount), "Fehler beim Löschen.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }

                // Layout is resumed in finally so the grid redraws even after a failed save.
                this.gv_Verzehrprotokoll.ResumeLayout();
            }

            DebugRows();



        }
        #endregion
    }
}
