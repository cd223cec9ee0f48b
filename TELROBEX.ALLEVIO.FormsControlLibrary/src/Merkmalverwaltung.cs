#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.UNO;

#endregion

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
	/// <summary>
	///     Verwaltung für Merkmale (Einträge in Attribut), die direkt den Klienten zugeordnet
	///     werden können. Diese können in der Merkmalsverwaltung erstellt werden und im Klientendialog mit einem Überbegriff versehen
	///     werden.
	///     Es ist auch möglich Diät-Vorgaben zu verwalten, da diese im Inhaltsstoff die gleiche Struktur haben.
	/// </summary>
	public partial class Merkmalverwaltung : Form
	{
		private readonly List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();
		private List<Attribut> ergebnismengeAlle = new List<Attribut>();
		public Delegate AktualisiereSeiteFunctionPointer;
		private ALLEVIO_SQL_DatabaseEntities contextMerkmal;
		private ALLEVIO_SQL_DatabaseEntities contextTemporary;
		private int attribut_ID;
		private bool neuerEintrag;
		private bool sortDesc;

		/// <summary>
		///     Neue Instanz der Klasse Merkmalverwaltung wird erstellt.
		/// </summary>
		/// <param name="contextMerkmal"></param>
		public Merkmalverwaltung(ALLEVIO_SQL_DatabaseEntities contextMerkmal)
		{
			contextTemporary = ALLEVIO_SQL_DatabaseEntities.New();
			this.contextMerkmal = contextMerkmal;
			InitializeComponent();
		}

		private void Merkmalverwaltung_Load(object sender, EventArgs e)
		{
			merkmale_anzeigen();
		}

		/// <summary>
		///     Anzeigen der vorhanden Merkmale.
		/// </summary>
		private void merkmale_anzeigen()
		{
			// Category 20 is a plain Merkmal, 22 a diet preset and 2 a preset that can be viewed
			// but not edited or deleted.
			var ergebnismengeAlle = from attr in contextTemporary.AttributMenge where attr.Kategorie_ID == 20 || attr.Kategorie_ID == 22 || attr.Kategorie_ID == 2 select attr;
			attributBindingSource.DataSource = ergebnismengeAlle.ToList();

			// A second, separate list; column sorting sorts this one into the binding source.
			this.ergebnismengeAlle = ergebnismengeAlle.ToList();

			Inhaltsstoff_Konfig standard = contextTemporary.Inhaltsstoff_Konfig.Where(s => s.Schema_Name == "Standardschema").FirstOrDefault();
			// The schema lists nutrient codes separated by commas; the codes are not trimmed, so
			// they must be written without spaces.
			if (standard.Inhaltsstoffe != null && standard.Inhaltsstoffe != String.Empty)
			{
				//Anzeigeeinschränkung der Inhaltsstoffe auf den Standard
				string[] standardKonfig = standard.Inhaltsstoffe.Split(',');
				
				List<BLS_Inhaltstoff> kombi = new List<BLS_Inhaltstoff>();

				foreach (var inh in standardKonfig)
				{
					// These codes are never offered as diet limits, even when the standard schema
					// lists them.
					if (inh != "GJZB" && inh != "GCALZB" && inh != "ZK" && inh != "ZE" && inh != "ZF" && inh != "FU" && inh != "FS" && inh != "FP")
					{
						var result = contextTemporary.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == inh).FirstOrDefault();
						// Codes with no matching nutrient are skipped.
						if (result != null)
						{
							kombi.Add(result);
						}
					}
				}

				cb_Inhaltstoffe.DataSource = kombi;
				cb_Inhaltstoffe.DisplayMember = "Inh_Name";
				cb_Inhaltstoffe.ValueMember = "Inh_Buchstaben";
			}

			var dachGruppen = contextTemporary.DACH_GruppeMenge;
			dachbindingSource.DataSource = dachGruppen.ToList();

			cb_Dachgruppen.DataSource = dachGruppen.ToList();
			this.cb_Dachgruppen.DisplayMember = "Bezeichnung";
			this.cb_Dachgruppen.ValueMember = "DACH_Gruppe_ID";

			// The key is stored as Bezug, the symbol is shown: UR is a lower limit (>=), OR an
			// upper limit (<=). The grid column uses the same mapping, so its cell values must be
			// one of these keys.
			var vorgabentyp = new Dictionary<string, string>{
				{"UR", ">="},
				{"OR", "<="}
			};
			cb_Vorgabentyp.DataSource = vorgabentyp.ToList();
			cb_Vorgabentyp.DisplayMember = "Value";
			cb_Vorgabentyp.ValueMember = "Key";

			VorgabenTyp.DataSource = vorgabentyp.ToList();
			VorgabenTyp.DisplayMember = "Value";
			VorgabenTyp.ValueMember = "Key";

			// -1 means no entry is selected.
			attribut_ID = -1;

			// An empty list starts in new-entry mode.
			if (gv_Attribute.Rows.Count != 0)
			{
				btn_Neu.Enabled = true;
			}
			else
			{
				neuerEintrag = true;
				btn_Neu.Enabled = true;
			}
		}

		#region Event-Handler

		/// <summary>
		///     Öffnet einen Eintrag in der Ansicht Inline-Editing zur Bearbeitung, wenn dieser
		///     noch nicht editiert wird. Wenn das Merkmal Inline-Editing eingeschaltet wurde und der Speichern-Button angeklickt
		///     wird,
		///     wird das Merkmal oder der veränderte Eintrag gespeichert.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Bearbeiten_Click(object sender, EventArgs e)
		{
			// The save button also calls this handler; while the name box is disabled, a click
			// only enables editing.
			if (txt_Merkmal.Enabled)
			{
				try
				{
					// A plain Merkmal unless the diet box is checked.
					int typ = 20;
					if (ck_Diaet.Checked)
					{
						typ = 22;
					}
					if (neuerEintrag == true)
					{
						if (txt_Merkmal.Text == String.Empty)
						{
							MessageBox.Show(
								"Merkmale ohne Namen können nicht eingetragen werden.",
								"Warnung", MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							return;
						}
						// The name must be unique across all attributes, not only within the
						// current category.
						var ergebnismengeAlle = from attr in contextTemporary.AttributMenge where attr.Attributname == txt_Merkmal.Text select attr;
						if (ergebnismengeAlle.ToList().Count != 0)
						{
							MessageBox.Show(
								"Es ist bereits ein Merkmal mit diesem Namen vorhanden. Bitte wählen Sie einen anderen.",
								"Warnung", MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							return;
						}
						// Every new entry of one type gets the same key: 20 * 10000 = 200000 for a
						// Merkmal, 22 * 10000 = 220000 for a diet.
						int attributschluessel = typ * 10000;
						Attribut neuesAttribut = new Attribut
						{
							Attributname = txt_Merkmal.Text,
							Attributschluessel = attributschluessel,
							Kategorie_ID = typ
						};

						contextTemporary.AttributMenge.AddObject(neuesAttribut);

						// Limits are added in the same SaveChanges as the new attribute.
						foreach (DataGridViewRow row in gv_DiaetVorgaben.Rows)
						{
							string kuerzel = row.Cells[Inhaltsstoff_Kuerzel.Index].Value.ToString();
							int dach_id = (int)row.Cells[DachGruppe.Index].Value;
							// The cell holds the text as typed and is converted with the current
							// culture; it is in the nutrient's display unit, so it is multiplied back
							// by Telrobex_Faktor.
							double vorgabewert = Convert.ToDouble(row.Cells[Menge.Index].Value) * (contextTemporary.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == kuerzel).First().Telrobex_Faktor ?? 1);
							string bezug = row.Cells[VorgabenTyp.Index].Value.ToString();

							DiaetVorgabe vorgabe = new DiaetVorgabe()
							{
								Attribut_ID = neuesAttribut.Attribut_ID,
								Bezug = bezug,
								DACH_Gruppe_ID = dach_id,
								Inhaltsstoff_Kuerzel = kuerzel,
								Vorgabewert = vorgabewert
							};

							contextTemporary.DiaetVorgabe.AddObject(vorgabe);
						}
					}
					else
					{
						attribut_ID = (int)gv_Attribute.CurrentRow.Cells[attributIDDataGridViewTextBoxColumn.Index].Value;
						IQueryable<Attribut> result =
							from attr in contextTemporary.AttributMenge
							where attr.Attribut_ID == attribut_ID
							select attr;
						foreach (Attribut attr in result)
						{
							attr.Attributname = txt_Merkmal.Text;
							attr.Kategorie_ID = typ;
						}

						foreach (DataGridViewRow row in gv_DiaetVorgaben.Rows)
						{
							string kuerzel = row.Cells[Inhaltsstoff_Kuerzel.Index].Value.ToString();
							int dach_id = (int)row.Cells[DachGruppe.Index].Value;
							// The fixed text shown for this code is no value: its stored limit is kept.
							if (kuerzel == "VC" && "Mann: 155, Frau: 135".Equals(row.Cells[Menge.Index].Value))
							{
								continue;
							}
							double vorgabewert = Convert.ToDouble(row.Cells[Menge.Index].Value) * (contextTemporary.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == kuerzel).First().Telrobex_Faktor ?? 1);
							string bezug = row.Cells[VorgabenTyp.Index].Value.ToString();

							// A limit is identified by nutrient code, attribute, D-A-CH group and
							// Bezug; a match only gets its value updated, otherwise a new row is
							// added. Rows removed from the grid are deleted in
							// gv_DiaetVorgaben_KeyUp, so this loop only inserts or updates.
							DiaetVorgabe vorgabe = contextTemporary.DiaetVorgabe.Where(
								d => d.Inhaltsstoff_Kuerzel == kuerzel &&
									 d.Attribut_ID == attribut_ID &&
									 d.DACH_Gruppe_ID == dach_id &&
									 d.Bezug == bezug).FirstOrDefault();

							if (vorgabe != null)
							{
								vorgabe.Vorgabewert = vorgabewert;
							}
							else
							{
								DiaetVorgabe newVorgabe = new DiaetVorgabe()
								{
									Attribut_ID = attribut_ID,
									Bezug = bezug,
									DACH_Gruppe_ID = dach_id,
									Inhaltsstoff_Kuerzel = kuerzel,
									Vorgabewert = vorgabewert
								};

								contextTemporary.DiaetVorgabe.AddObject(newVorgabe);
							}
						}
					}
					contextTemporary.SaveChanges();
					neuerEintrag = false;
					merkmale_anzeigen();



					// Reloads the caller's Attribut objects from the database; with ClientWins,
					// values the caller has changed but not saved are kept.
					contextMerkmal.Refresh(RefreshMode.ClientWins,contextMerkmal.AttributMenge);
					if (!aktualisierungen.Contains(Aktualisieren.Merkmale))
					{
						aktualisierungen.Add(Aktualisieren.Merkmale);
					}
					// The list only grows and holds Merkmale at most once, so the caller gets the
					// same flags after every save or delete.
					AktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
					MessageBox.Show("Merkmal wurde erfolgreich gespeichert.", "Hinweis", MessageBoxButtons.OK,
						MessageBoxIcon.Information);
					splitContainer1.Panel1Collapsed = false;
					splitContainer1.Panel2Collapsed = true;
				}
				catch (Exception ee)
				{
					// A fresh context, so the changes of the failed save aren't written by a later one.
					contextTemporary = ALLEVIO_SQL_DatabaseEntities.New();
					BrivoFen.TelrobexLogger.showMessage("Beim Speichern des Merkmals ist ein Fehler aufgetreten.",
						"Fehler",
						MessageBoxButtons.OK, MessageBoxIcon.Information, ee);
				}
			}
			else
			{
				// No data is written here; only the editing controls are switched on.
				txt_Merkmal.Enabled = true;
				btn_Abbrechen.Visible = true;
				btn_Neu.Visible = false;
				btn_loeschen.Visible = false;
			}
		}

		/// <summary>
		///     Geht in die Ansicht zum Anlegen eines neuen Eintrags.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Neu_Click(object sender, EventArgs e)
		{
			neuerEintrag = true;
			txt_Merkmal.Text = String.Empty;
			txt_Menge.Text = String.Empty;
			ck_Diaet.Checked = false;
			gv_DiaetVorgaben.Enabled = true;
			txt_Merkmal.Enabled = true;
			txt_Menge.Enabled = false;
			btn_hinzufuegen_Inh.Enabled = true;
			btn_Speichern.Enabled = true;
			cb_Inhaltstoffe.Enabled = false;
			cb_Dachgruppen.Enabled = false;
			cb_Vorgabentyp.Enabled = false;
			ck_Diaet.Enabled = true;
			splitContainer1.Panel1Collapsed = true;
			splitContainer1.Panel2Collapsed = false;
			gv_DiaetVorgaben.Rows.Clear();
		}

		/// <summary>
		///     Sorgt dafür das noch nicht gespeicherte Veränderungen wieder verworfen werden.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Abbrechen_Click(object sender, EventArgs e)
		{
			// Only the mode and the visible panel change; the editor is cleared by the next New or
			// double-click.
			neuerEintrag = false;
			splitContainer1.Panel1Collapsed = false;
			splitContainer1.Panel2Collapsed = true;
		}

		/// <summary>
		///     Löschen von Attributen.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_loeschen_Click(object sender, EventArgs e)
		{
			// A fresh context is used so the delete starts from the database state and carries no
			// pending changes from earlier edits.
			contextTemporary = ALLEVIO_SQL_DatabaseEntities.New();

			DialogResult dr = MessageBox.Show("Möchten Sie dieses Merkmal wirklich löschen?",
				"Warnung",
				MessageBoxButtons.YesNo, MessageBoxIcon.Information);
			if (dr != DialogResult.Yes)
				return;

			try
			{
				attribut_ID = (int)gv_Attribute.CurrentRow.Cells[attributIDDataGridViewTextBoxColumn.Index].Value;
				IQueryable<Klient_Attribut> result =
					from attr in contextTemporary.Klient_AttributMenge where attr.Attribut_ID == attribut_ID select attr;

				if (result.ToList().Count != 0)
				{
					dr = MessageBox.Show(
						"Es sind zu Klienten zugewiesene Einträge vorhanden. Möchten Sie dieses Merkmal trotzdem löschen? ( Mit diesem Merkmal zusammenhängende Einträge werden aus allen Klienten gelöscht. )",
						"Warnung",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Information);
					if (dr != DialogResult.Yes)
						return;
				}

				// Client links and diet limits are marked for deletion before the attribute
				// itself, and all of it is written by the single SaveChanges below.
				foreach (Klient_Attribut attr in result.ToList())
				{
					contextTemporary.Klient_AttributMenge.DeleteObject(attr);
				}

				IQueryable<DiaetVorgabe> vorgaben =
					from d in contextTemporary.DiaetVorgabe where
					d.Attribut_ID == attribut_ID
					select d;

				foreach (DiaetVorgabe d in vorgaben.ToList())
				{
					contextTemporary.DiaetVorgabe.DeleteObject(d);
				}

				Attribut attribut = contextTemporary.AttributMenge.Where(attr => attr.Attribut_ID == attribut_ID).FirstOrDefault();
				contextTemporary.AttributMenge.DeleteObject(attribut);

				contextTemporary.SaveChanges();
				merkmale_anzeigen();

				contextMerkmal.Refresh(RefreshMode.ClientWins, contextMerkmal.AttributMenge);
				if (!aktualisierungen.Contains(Aktualisieren.Merkmale))
				{
					aktualisierungen.Add(Aktualisieren.Merkmale);
				}
				AktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
				MessageBox.Show("Eintrag wurde erfolgreich gelöscht.", "Hinweis", MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				btn_loeschen.Enabled = false;
			}
			catch (Exception ee)
			{
				MessageBox.Show(
					"Beim Löschen des Merkmals ist ein Fehler aufgetreten. Fehler:" + ee.Message,
					"Hinweis",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
			// Runs whether or not the delete succeeded, to match the button to the current
			// selection.
			loeschenButtonAktualisieren();
		}

		/// <summary>
		///     Setzt die entsprechende Maßeinheit basierend auf der ausgewählten Zeile im ComboBox.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cb_Inhaltstoffe_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 while the list is empty or being rebound.
			if (cb_Inhaltstoffe.SelectedIndex != -1)
			{
				lbl_Einheit.Text = ((BLS_Inhaltstoff)cb_Inhaltstoffe.SelectedItem).Telrobex_Einheit;
			}
		}

		/// <summary>
		///     Öffnet den ausgewählten Eintrag mit seinen Diät-Vorgaben. Einträge der Kategorie 2 sind nicht editierbar.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gv_Attribute_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			gv_DiaetVorgaben.Rows.Clear();

			if (e.RowIndex != -1 && gv_Attribute.SelectedRows.Count != 0)
			{
				int kategorie = (int)gv_Attribute.CurrentRow.Cells[kategorieIDDataGridViewTextBoxColumn.Index].Value;
				attribut_ID = (int)gv_Attribute.CurrentRow.Cells[attributIDDataGridViewTextBoxColumn.Index].Value;

				// Limits are read through the caller's context, not contextTemporary.
				var query = contextMerkmal.DiaetVorgabe.Where(diaet => diaet.Attribut_ID == attribut_ID);

				if (query.Count() != 0)
				{
					foreach (DiaetVorgabe vorgabe in query)
					{
						BLS_Inhaltstoff inh = contextMerkmal.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == vorgabe.Inhaltsstoff_Kuerzel).FirstOrDefault();

						// Stored values are divided by the nutrient's Telrobex_Faktor for display;
						// a stored 1500 with a factor of 1000 shows as 1.5.
						string resultString = (vorgabe.Vorgabewert / inh.Telrobex_Faktor).ToString();

						// For this code, a fixed text is shown instead of the computed value.
						if (vorgabe.Inhaltsstoff_Kuerzel == "VC")
						{
							resultString = "Mann: 155, Frau: 135";
						}

						gv_DiaetVorgaben.Rows.Add(vorgabe.Inhaltsstoff_Kuerzel, inh.Inh_Name, vorgabe.Bezug,
							resultString,
							inh.Telrobex_Einheit,
							vorgabe.DACH_Gruppe_ID);
					}
				}
				// Category 2 entries are shown as diets but opened read-only.
				ck_Diaet.Checked = kategorie == 22 || kategorie == 2;
				
				if (kategorie == 2)
				{
					txt_Merkmal.Enabled = false;
					ck_Diaet.Enabled = false;
					btn_Speichern.Enabled = false;
					btn_hinzufuegen_Inh.Enabled = false;
					gv_DiaetVorgaben.ReadOnly = true;
				}
				else
				{
					txt_Merkmal.Enabled = true;
					ck_Diaet.Enabled = true;
					btn_Speichern.Enabled = true;
					btn_hinzufuegen_Inh.Enabled = true;
					gv_DiaetVorgaben.ReadOnly = false;
				}

				txt_Merkmal.Text = gv_Attribute.CurrentRow.Cells[attributnameDataGridViewTextBoxColumn.Index].Value.ToString();
				splitContainer1.Panel1Collapsed = true;
				splitContainer1.Panel2Collapsed = false;
			}
		}

		private void ck_Diaet_CheckedChanged(object sender, EventArgs e)
		{
			if (ck_Diaet.Checked == true)
			{
				gv_DiaetVorgaben.Enabled = true;
				cb_Inhaltstoffe.Enabled = true;
				cb_Dachgruppen.Enabled = true;
				cb_Vorgabentyp.Enabled = true;
				txt_Menge.Enabled = true;
				btn_hinzufuegen_Inh.Enabled = true;
			}
			else
			{
				gv_DiaetVorgaben.Enabled = false;
				cb_Inhaltstoffe.Enabled = false;
				cb_Dachgruppen.Enabled = false;
				cb_Vorgabentyp.Enabled = false;
				txt_Menge.Enabled = false;
				btn_hinzufuegen_Inh.Enabled = false;
			}
		}

		/// <summary>
		///     Fügt die konfigurierte Kombination aus Inhaltsstoffes, Typ, Menge und D-A-CH Gruppe zu den Vorgaben hinzu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_hinzufuegen_Inh_Click(object sender, EventArgs e)
		{
			// Only an empty box or the exact text "0" is rejected here; other ways of writing zero
			// pass.
			if (txt_Menge.Text != String.Empty && txt_Menge.Text != "0")
			{
				// Relies on txt_Menge_Validating, which runs when focus leaves the box for the
				// button.
				if (errorProviderMerkmal.GetError(txt_Menge) == String.Empty)
				{
					// The same nutrient and group may appear once as a lower and once as an upper
					// limit.
					foreach (DataGridViewRow row in gv_DiaetVorgaben.Rows)
					{
						string kuerzel = row.Cells[Inhaltsstoff_Kuerzel.Index].Value.ToString();
						string selectedKuerzel = ((BLS_Inhaltstoff)cb_Inhaltstoffe.SelectedItem).Inh_Buchstaben;
						int dach_id = (int)row.Cells[DachGruppe.Index].Value;
						String dachGruppe = ((DACH_GruppeMenge)cb_Dachgruppen.SelectedItem).DACH_Gruppe_ID.ToString();
						string bezug = row.Cells[VorgabenTyp.Index].Value.ToString();
						string selectedBezug = cb_Vorgabentyp.SelectedValue.ToString();

						if (kuerzel == selectedKuerzel && dach_id == Convert.ToInt32(dachGruppe) && bezug == selectedBezug)
						{
							MessageBox.Show("Der Inhaltsstoff ist für diese Diät bereits vorhanden", "Hinweis",
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							return;
						}
					}
					gv_DiaetVorgaben.Rows.Add(((BLS_Inhaltstoff)cb_Inhaltstoffe.SelectedItem).Inh_Buchstaben,
						((BLS_Inhaltstoff)cb_Inhaltstoffe.SelectedItem).Inh_Name,
						cb_Vorgabentyp.SelectedValue,
						txt_Menge.Text, lbl_Einheit.Text,
						((DACH_GruppeMenge)cb_Dachgruppen.SelectedItem).DACH_Gruppe_ID);
					return;
				}
			}
			MessageBox.Show("Die Eingaben sind unvollständig oder fehlerhaft. Bitte korrigieren Sie diese.", "Hinweis",
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
		}

		/// <summary>
		///     Mit der Entf-Taste wird ein Diäteintrag gelöscht.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gv_DiaetVorgaben_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Delete && !gv_DiaetVorgaben.ReadOnly) //gv_DiaetVorgaben Inhaltsstoff löschen.
			{
				if (gv_DiaetVorgaben.SelectedRows.Count != 0)
				{
					DialogResult ergebnis = MessageBox.Show("Möchten Sie diesen Inhaltsstoff aus der Diät löschen?",
						"Hinweis",
						MessageBoxButtons.YesNo, MessageBoxIcon.Information);
					if (ergebnis == DialogResult.Yes)
					{
						// For a saved entry, the database limit of this row (attribute, nutrient
						// code, D-A-CH group and Bezug) is deleted; for a new entry, only the grid
						// row is removed.
						if (neuerEintrag == false)
						{
							string kuerzel = gv_DiaetVorgaben.CurrentRow.Cells[Inhaltsstoff_Kuerzel.Index].Value.ToString();
							int dach_id = (int)gv_DiaetVorgaben.CurrentRow.Cells[DachGruppe.Index].Value;
							string bezug = gv_DiaetVorgaben.CurrentRow.Cells[VorgabenTyp.Index].Value.ToString();

							DiaetVorgabe vorgabe = contextTemporary.DiaetVorgabe.Where(d => d.Attribut_ID == attribut_ID &&
									d.Inhaltsstoff_Kuerzel == kuerzel && d.DACH_Gruppe_ID == dach_id && d.Bezug == bezug).FirstOrDefault();

							if (vorgabe != null)
							{
								contextTemporary.DiaetVorgabe.DeleteObject(vorgabe);
							}
						}
						gv_DiaetVorgaben.Rows.RemoveAt(gv_DiaetVorgaben.CurrentRow.Index);
						// Saved at once, so a removed limit stays deleted even if the editor is
						// left with Abbrechen.
						contextTemporary.SaveChanges();
					}
				}
			}
		}

		/// <summary>
		///     Löschen-Button wird aktiviert bzw. deaktiviert.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gv_Attribute_SelectionChanged(object sender, EventArgs e)
		{
			loeschenButtonAktualisieren();
		}

		/// <summary>
		///     ErrorProvider für die Überprüfung, ob nur Zahlen eingegeben wurden.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_Menge_Validating(object sender, CancelEventArgs e)
		{
			double x = 0;
			// An empty box clears the error; btn_hinzufuegen_Inh_Click rejects empty input itself.
			if (txt_Menge.Text != String.Empty)
			{
				if (Double.TryParse(txt_Menge.Text, out x))
				{
					errorProviderMerkmal.SetError(txt_Menge, null);
				}
				else
				{
					errorProviderMerkmal.SetError(txt_Menge, "Die Eingabe ist ungültig. Bitte geben Sie nur Zahlenwerte ein.");
				}
			}
			else
			{
				errorProviderMerkmal.SetError(txt_Menge, null);
			}
		}

		/// <summary>
		///     Sorgt dafür, dass die Form geschlossen wird.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Schliessen_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		///     Erlaubt das Sortieren der Spalten.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gv_Attribute_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The direction alternates on every header click, whichever column is clicked.
			if (sortDesc)
			{
				sortDesc = false;
				attributBindingSource.DataSource = ergebnismengeAlle.OrderBy(gv_Attribute.Columns[e.ColumnIndex].DataPropertyName, true).ToList();
			}
			else
			{
				sortDesc = true;
				attributBindingSource.DataSource =
					ergebnismengeAlle.OrderBy(gv_Attribute.Columns[e.ColumnIndex].DataPropertyName, false).ToList();
			}
		}

		#endregion

		#region private Methoden

		/// <summary>
		/// Category 2 entries can never be deleted; with no selection, the button keeps its state.
		/// </summary>
		private void loeschenButtonAktualisieren()
		{
			if (gv_Attribute.SelectedRows.Count != 0)
			{
				int kategorie = (int)gv_Attribute.CurrentRow.Cells[kategorieIDDataGridViewTextBoxColumn.Index].Value;
				if (kategorie == 2)
				{
					btn_loeschen.Enabled = false;
				}
				else
				{
					btn_loeschen.Enabled = true;
				}
			}
		}

		#endregion
	}
}
