/*
 * Fills a read-only grid with the recipes, meal plans and clients' consumption records that relate
 * to one food ID, and can print-preview that grid. DatenErneuern clears the grid and gets an ID
 * set from Lebensmittel.IDsAbhaengiger. It then runs three projection queries on one database
 * context and adds one row per result, in the designer's column order (ID, type, name,
 * description, collection, user). Finally it reapplies whatever sort the grid had. print and the
 * Ctrl+P key handler read the same LebensmittelID, so set it first through the constructor, the
 * property or DatenErneuern(int).
 */
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_VerwendetVon : UC_Vorlage
    {
        private const string REZEPT_TYP_NAME = "Rezept";
        private const string SPEISEPLAN_TYP_NAME = "Speisenplan";
        private const string VERZEHRPROTOKOLL_TYP_NAME = "Verzehrprotokoll";
        private const string REZEPT_BESCHREIBUNG_PREFIX = "Schlüssel: ";
        private const string VERZEHRPROTOKOLL_BESCHREIBUNG_PREFIX = "Kunden-ID: ";

        /// <summary>
        /// Backing value for LebensmittelID; 0 means no food is selected, and refreshing then
        /// leaves the grid empty.
        /// </summary>
        private int lebensmittelID;

        public int LebensmittelID { get { return lebensmittelID; } set { lebensmittelID = value; } }


        public UC_VerwendetVon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the grid exists before the ID is stored; the
        /// grid is not filled until DatenErneuern is called.
        /// </summary>
        public UC_VerwendetVon(int lebensmittelID)
            : this()
        {
            LebensmittelID = lebensmittelID;
        }

        public void DatenErneuern()
        {
            ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New();

            // Rows are cleared before the ID check, so refreshing with ID 0 empties any earlier
            // result.
            dgvAbhaengigkeiten.Rows.Clear();

            if (LebensmittelID == 0)
            {
                return;
            }

            var ids = Lebensmittel.IDsAbhaengiger(context, lebensmittelID);
            var rezeptDaten = getRezeptDaten(context, ids);
            var speiseplanDaten = getSpeiseplanDaten(context, ids);
            var verzehrprottokolDaten = getVerzehrprottokolDaten(context, ids);

            // The queries are only executed here, as each loop enumerates them against the same
            // context; dynamic is used because the rows are anonymous types.
            foreach (dynamic rzpDatum in rezeptDaten)
            {
                // The ID set can include the food's own ID, so that entry is skipped; only other
                // food entries are listed as recipes.
                if (rzpDatum.id != lebensmittelID)
                {
                    dgvAbhaengigkeiten.Rows.Add(rzpDatum.id, REZEPT_TYP_NAME, rzpDatum.name, REZEPT_BESCHREIBUNG_PREFIX + rzpDatum.schluessel, rzpDatum.sammlung, rzpDatum.benutzer);
                }
            }

            foreach (dynamic sppDatum in speiseplanDaten)
            {
                dgvAbhaengigkeiten.Rows.Add(sppDatum.id, SPEISEPLAN_TYP_NAME, sppDatum.name, sppDatum.beschreibung, sppDatum.sammlung, sppDatum.benutzer);
            }

            foreach (dynamic vzpDatum in verzehrprottokolDaten)
            {
                // Consumption rows put the client ID in the hidden ID column and in the
                // description, and leave the collection cell empty.
                dgvAbhaengigkeiten.Rows.Add(vzpDatum.klientID, VERZEHRPROTOKOLL_TYP_NAME, vzpDatum.name, VERZEHRPROTOKOLL_BESCHREIBUNG_PREFIX + vzpDatum.klientID, string.Empty, vzpDatum.benutzer);
            }

            // Rows added by code are not placed in sort order, so the column and direction the
            // user last sorted by are applied again after filling.
            if (dgvAbhaengigkeiten.SortedColumn != null)
            {
                ListSortDirection sortDirection = dgvAbhaengigkeiten.SortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                dgvAbhaengigkeiten.Sort(dgvAbhaengigkeiten.SortedColumn, sortDirection);
            }
        }

        public void DatenErneuern(int lebensmittelID)
        {
            this.LebensmittelID = lebensmittelID;
            this.DatenErneuern();
        }

        public override void print()
        {
            ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New();
            // First throws when no food row has this ID, for example while LebensmittelID is still
            // 0.
            string name = context.BLS_LebensmittelMenge
                .Where(lebensmittel => lebensmittel.LM_ID == lebensmittelID)
                .Select(lebensmittel => lebensmittel.LM_Name).First();
            DGVPrinterHelper.DGVPrinter printer = new DGVPrinterHelper.DGVPrinter();
            printer.PageSettings.Landscape = true;
            printer.SubTitleAlignment = StringAlignment.Near;
            printer.FooterAlignment = StringAlignment.Center;
            printer.SubTitle = name + " wird verwendet von: ";
            printer.SubTitleFormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            printer.PageNumbers = true;
            printer.PageNumberInHeader = false;
            printer.PorportionalColumns = true;
            printer.PrintColumnHeaders = true;
            printer.HeaderCellAlignment = StringAlignment.Near;
            printer.Footer = "SolriNix";
            printer.FooterSpacing = 15;
            // Prints the grid as it is shown, so call DatenErneuern beforehand or the preview can
            // be empty or out of date.
            printer.PrintPreviewDataGridView(dgvAbhaengigkeiten);
        }

        private IEnumerable<Object> getRezeptDaten(ALLEVIO_SQL_DatabaseEntities context, IEnumerable<int> ids)
        {
            // The ID set is turned into an IN filter. The user is the name of the first account
            // holding the Owner role on the food's collection, or null when there is none, which
            // leaves the cell blank.
            return context.BLS_LebensmittelMenge
                .Where(lebensmittel => ids.Contains(lebensmittel.LM_ID))
                .Select(lebensmittel => new
                {
                    id = lebensmittel.LM_ID,
                    name = lebensmittel.LM_Name,
                    schluessel = lebensmittel.LM_Schluessel,
                    sammlung = lebensmittel.LM_Sammlung.SammlungName,
                    benutzer = lebensmittel.LM_Sammlung
                        .Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen
                        .Where(benutzer => benutzer.Rollen_ID == (int) ALLEVIO_Access_Helper.Role.Owner)
                        .Select(benutzer => benutzer.KontaktMenge_Benutzer.Benutzername).FirstOrDefault()
                });
        }

        private IEnumerable<object> getSpeiseplanDaten(ALLEVIO_SQL_DatabaseEntities context, IEnumerable<int> ids)
        {
            return Speisenplaene.mitEnthaltenenLebensmitteln(context, ids)
                .Select(speisenplan => new
                {
                    id = speisenplan.SP_ID,
                    name = speisenplan.Name,
                    beschreibung = speisenplan.Beschreibung,
                    sammlung = speisenplan.LM_Sammlung.SammlungName,
                    benutzer = speisenplan.LM_Sammlung
                        .Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen
                        .Where(benutzer => benutzer.Rollen_ID == (int) ALLEVIO_Access_Helper.Role.Owner)
                        .Select(benutzer => benutzer.KontaktMenge_Benutzer.Benutzername).FirstOrDefault()
                });
        }

        private IEnumerable<object> getVerzehrprottokolDaten(ALLEVIO_SQL_DatabaseEntities context, IEnumerable<int> ids)
        {
            // The name is built as "Vorname, Nachname", so "Anna" and "Berg" become "Anna, Berg".
            // The owner is looked up on the client's own role list rather than on a collection.
            return Klienten.mitVerzehrtenLebensmitteln(context, ids)
                .Select(klient => new
                {
                    klientID = klient.Kontakt_ID,
                    name = klient.Vorname + ", " + klient.Nachname,
                    benutzer = klient.Benutzer_RollenMenge_Benutzer_Klienten_Rollen
                        .Where(benutzer => benutzer.Rollen_ID == (int) ALLEVIO_Access_Helper.Role.Owner)
                        .Select(benutzer => benutzer.KontaktMenge_Benutzer.Benutzername).FirstOrDefault()
                });
        }

        private void dgvAbhaengigkeiten_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.P)
            {
                this.print();
            }

            // Handled is set for every key, not only for Ctrl+P, so the grid's own handling of key
            // presses is suppressed.
            e.Handled = true;
        }
    }
}
