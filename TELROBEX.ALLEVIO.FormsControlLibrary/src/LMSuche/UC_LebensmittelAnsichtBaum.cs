/*
 * Shows a list of foods as a tree that can be grouped by main group, subgroup and collection, in
 * an order the user picks in three combo boxes. aktualisiereLebensmittel turns the combo choices
 * into a list of level builders, one per tree depth, and builds the roots. Group nodes keep their
 * food list in Tag plus an empty placeholder child, and BeforeExpand builds their children only
 * when they are first opened. Food nodes carry the food and get one child per variant carrying its
 * integer id. Checkbox changes spread down and up the tree, and the selection is handed out
 * through the open, transfer and delete events, the context menu or drag and drop.
 */
#region Using-Direktiven

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Drawing;

#endregion

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
	public partial class UC_LebensmittelAnsichtBaum : LebensmittelAnsicht
	{
		
		#region Konstanten

		/// <summary>
		/// An empty entry means no grouping at that level, so by default the tree starts with main
		/// groups, then subgroups, then foods.
		/// </summary>
		private static readonly string STANDARD_GRUPPIERUNG_1 = string.Empty;
		private const string STANDARD_GRUPPIERUNG_2 = "Hauptgruppe";
		private const string STANDARD_GRUPPIERUNG_3 = "Untergruppe";
		
		/// <summary>
		/// Every combo box gets these same string instances, which the duplicate check in
		/// cmbGruppierung_SelectedValueChanged relies on because it compares SelectedItem by
		/// reference. The constants declared below are compile-time values, so using them here
		/// before their declaration is fine.
		/// </summary>
		private static readonly string[] GRUPPIERUNGS_EINTRAEGE =
		{
			string.Empty, HAUPTGRUPPEN_GRUPPIERUNG, UNTERGRUPPEN_GRUPPIERUNG, SAMMLUNGS_GRUPPIERUNG
		};

		private const string HAUPTGRUPPEN_GRUPPIERUNG = "Hauptgruppe";
		private const string UNTERGRUPPEN_GRUPPIERUNG = "Untergruppe";
		private const string SAMMLUNGS_GRUPPIERUNG = "Sammlung";
		/// <summary>
		/// Minimum distance in pixels, on either axis, that the mouse must move with a button held
		/// before a drag starts.
		/// </summary>
		private const int ZIEHEN_STARTEN_DELTA = 2;

		#endregion Konstanten

		
		#region Felder

		/// <summary>
		/// While false, combo box changes do not rebuild the tree. It stays false during
		/// construction, so setting the default selections does not trigger a rebuild.
		/// </summary>
		private bool aktiveErneuerungNachGruppierung;

		/// <summary>
		/// Index n builds the nodes at tree level n. Empty combo entries are skipped, so the list
		/// holds one to four builders, and the last one is always LebensmittelEbene.
		/// </summary>
		private IList<Action<TreeNodeCollection, IList<BLS_LM_Inhaltstoffe>>> gruppierung;

		/// <summary>
		/// Pointer position of the last single-click press, or null when no drag is pending.
		/// </summary>
		private Point? ziehAnfang;

		#endregion Felder

		
		#region Klassen

		/// <summary>
		/// SortedDictionary uses this comparer for key equality too, so two main groups with the
		/// same name end up in one node. The same holds for the two comparers below.
		/// </summary>
		private class HauptgruppenVergleich : IComparer<BLS_Hauptgruppe>
		{

			public int Compare(BLS_Hauptgruppe hauptgruppe1, BLS_Hauptgruppe hauptgruppe2)
			{
				return hauptgruppe1.LM_HgruppeName.CompareTo(hauptgruppe2.LM_HgruppeName);
			}

		}

		private class UntergruppenVergleich : IComparer<BLS_Untergruppe>
		{

			public int Compare(BLS_Untergruppe untergruppe1, BLS_Untergruppe untergruppe2)
			{
				return untergruppe1.LM_UgruppeName.CompareTo(untergruppe2.LM_UgruppeName);
			}

		}

		private class SammlungsVergleich : IComparer<LM_Sammlung>
		{

			public int Compare(LM_Sammlung sammlung1, LM_Sammlung sammlung2)
			{
				return sammlung1.SammlungName.CompareTo(sammlung2.SammlungName);
			}

		}

		#endregion Klassen

		
		#region Konstruktoren
		/// <summary>
		/// InitializeComponent must run first, because the combo boxes it creates are filled next.
		/// </summary>
		public UC_LebensmittelAnsichtBaum()
		{
			InitializeComponent();
			initialisiereCmbGruppierungen();
		}
		#endregion Konstruktoren

		
		#region Methoden
		#region Interface-Methoden

		public override ContextMenuStrip gibAktionsMenue()
		{
			return this.cmsAktionen;
		}

		/// <summary>
		/// Returns null when nothing is selected. Otherwise it returns the foods under the selected
		/// node, limited to the checked ones if any are checked.
		/// </summary>
		public override System.Collections.Generic.IList<BLS_LM_Inhaltstoffe> gibAusgewaehlteLebensmittel()
		{
			if (trvErgebnis.SelectedNode == null) return null;
			return gibAusgewaehlteLebensmittel(trvErgebnis.SelectedNode);
		}

		public override UniversalCopyPasteObjects gibAusgewaehlteObjekte()
		{
			if (trvErgebnis.SelectedNode == null) return null;
			return gibAusgewaehlteObjekte(trvErgebnis.SelectedNode);
		}

		public override bool AuswahlVorhanden
		{
			get
			{
				return trvErgebnis.SelectedNode != null;
			}
		}

		/// <summary>
		/// Example: combos "", "Hauptgruppe", "Untergruppe" give [HauptgruppenEbene,
		/// UntergruppenEbene, LebensmittelEbene]. The roots are then main groups, and deeper levels
		/// are built lazily in erweitereKnoten.
		/// </summary>
		protected override void aktualisiereLebensmittel()
		{
			if (LebensmittelListe == null)
			{
				trvErgebnis.Nodes.Clear();
				return;
			}
			var gruppierungsEbenen = new[] { cmbGruppierung1.SelectedItem as string, cmbGruppierung2.SelectedItem as string, cmbGruppierung3.SelectedItem as string };
			gruppierung = new List<Action<TreeNodeCollection, IList<BLS_LM_Inhaltstoffe>>>();

			foreach (var gruppierungsEbene in gruppierungsEbenen)
			{
				switch (gruppierungsEbene)
				{
					case HAUPTGRUPPEN_GRUPPIERUNG:
						gruppierung.Add(HauptgruppenEbene);
						break;
					case UNTERGRUPPEN_GRUPPIERUNG:
						gruppierung.Add(UntergruppenEbene);
						break;
					case SAMMLUNGS_GRUPPIERUNG:
						gruppierung.Add(SammlungsEbene);
						break;
				}
				
			}
			gruppierung.Add(LebensmittelEbene);
			trvErgebnis.BeginUpdate();
			trvErgebnis.Nodes.Clear();
			// Sorting by name first keeps every group's list, and therefore every leaf level, in
			// alphabetical order.
			gruppierung[0].Invoke(trvErgebnis.Nodes, LebensmittelListe.OrderBy(lebensmittel => lebensmittel.LM_Name).ToList());
			trvErgebnis.EndUpdate();
		}

		// Die folgende Methode ruft die Eventmethode für die Eventliste auf
		// und übergibt dieser u.a. eine Liste der ausgewählten Materialen
		// sowie eine Referenz auf dieses UserControl als Sender.
		private void eventFuerMarkierteAusloesen(LebensmittelEventHandler eventFunktion, object sender = null)
		{
			if (eventFunktion != null)
			{
				if (sender == null)
					sender = this;
				// This is null when no node is selected, and the handlers receive it as is.
				var objektListe = gibAusgewaehlteObjekte();
				eventFunktion(sender, new LebensmittelEventArgs(objektListe));
			}
		}

		#endregion Interface-Methoden
		
		#region Eventhandling
		/// <summary>
		/// Checked changes made in code arrive with Action Unknown, so the cascading assignments
		/// below do not run this handler again. The order matters: children first, then variant
		/// exclusivity, then parents, which see the final child states.
		/// </summary>
		private void trvErgebnis_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (e.Action != TreeViewAction.Unknown)
			{
				trvErgebnis.Enabled = false;
				markiereUnterknoten(e.Node);
				markiereNurEinenVariationsKnoten(e.Node);
				markiereOberknoten(e.Node);
				trvErgebnis.Enabled = true;
			}
		}
		void erweitereKnotenRekursiv(TreeNode knoten)
		{
			erweitereKnoten(knoten);
			foreach (TreeNode unterKnoten in knoten.Nodes)
			{
				erweitereKnotenRekursiv(unterKnoten);
			}
		}
		
		/// <summary>
		/// The flag is set only after the defaults are chosen, so later combo changes start
		/// rebuilding the tree.
		/// </summary>
		void initialisiereCmbGruppierungen()
		{
			ComboBox[] comboBoxen = new ComboBox[] { cmbGruppierung1, cmbGruppierung2, cmbGruppierung3 };
			for (int i = 0; i < comboBoxen.Length; i++)
			{
				comboBoxen[i].Items.Clear();
				comboBoxen[i].Items.AddRange(GRUPPIERUNGS_EINTRAEGE);
			}
			cmbGruppierung1.SelectedItem = STANDARD_GRUPPIERUNG_1;
			cmbGruppierung2.SelectedItem = STANDARD_GRUPPIERUNG_2;
			cmbGruppierung3.SelectedItem = STANDARD_GRUPPIERUNG_3;
			aktiveErneuerungNachGruppierung = true;
		}

		/// <summary>
		/// Group nodes pass their state to every descendant whose state differs. That includes the
		/// placeholder, whose state erweitereKnoten later copies onto the real children. A food
		/// node only passes on unchecking: checking a food leaves its variants alone, while
		/// unchecking it clears them.
		/// </summary>
		void markiereUnterknoten(TreeNode knoten)
		{
			if (!(knoten.Tag is BLS_LM_Inhaltstoffe))
			{
				foreach (TreeNode unterKnoten in knoten.Nodes)
				{
					if (unterKnoten.Checked != knoten.Checked)
					{
						unterKnoten.Checked = knoten.Checked;
						markiereUnterknoten(unterKnoten);
					}
				}
			}
			else if (!knoten.Checked)
				foreach (TreeNode unterKnoten in knoten.Nodes)
				{
					unterKnoten.Checked = false;
				}
		}
		/// <summary>
		/// Variants of one food are exclusive, so checking one unchecks its siblings.
		/// </summary>
		void markiereNurEinenVariationsKnoten(TreeNode knoten)
		{
			if (knoten.Tag is int && knoten.Parent != null && knoten.Checked)
			{
				foreach (TreeNode geschwisterKnoten in knoten.Parent.Nodes)
				{
					if (geschwisterKnoten != knoten)
					{
						geschwisterKnoten.Checked = false;
					}
				}
			}
		}
		/// <summary>
		/// A parent is checked exactly when at least one child is checked. Unchecking a variant is
		/// left out so that its food stays checked. Example: unchecking the last checked food of a
		/// group makes umschaltung false, which unchecks the group and then repeats the test one
		/// level up.
		/// </summary>
		void markiereOberknoten(TreeNode knoten)
		{
			var oberknoten = knoten.Parent;
			if (oberknoten != null && (!(knoten.Tag is int) || knoten.Checked))
			{
				bool umschaltung = knoten.Checked;
				for (int i = 0; !umschaltung && i < oberknoten.Nodes.Count; umschaltung |= oberknoten.Nodes[i].Checked, i++) ;
				if (oberknoten.Checked != umschaltung)
				{
					oberknoten.Checked = umschaltung;
					markiereOberknoten(knoten.Parent);
				}
			}
		}

		private void trvErgebnis_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			erweitereKnoten(e.Node);
		}

		/// <summary>
		/// Only groups that still hold their list in Tag are loaded. Setting Tag to null afterwards
		/// marks the node as loaded, so later expansions do nothing. A node at level 0 gets its
		/// children from gruppierung[1].
		/// </summary>
		void erweitereKnoten(TreeNode knoten)
		{
			if (knoten.Tag != null && !(knoten.Tag is BLS_LM_Inhaltstoffe) && !(knoten.Tag is int))
			{
				knoten.Nodes.Clear();
				gruppierung[knoten.Level + 1].Invoke(knoten.Nodes, knoten.Tag as IList<BLS_LM_Inhaltstoffe>);
				knoten.Tag = null;
				markiereUnterknoten(knoten);
			}
		}

		/// <summary>
		/// Enter opens when an open handler exists and a food or variant is selected, and transfers
		/// otherwise. Suppressing the key press stops it from being processed further.
		/// </summary>
		private void trvErgebnis_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (this.OeffnenEventVorhanden && this.AuswahlIstLebensmittel)
					eventFuerMarkierteAusloesen(oeffnenEventAusloesen);
				else
					eventFuerMarkierteAusloesen(uebertragenEventAusloesen);
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// True for food nodes and variant nodes, false for group nodes and when nothing is
		/// selected.
		/// </summary>
		private bool AuswahlIstLebensmittel =>
			trvErgebnis.SelectedNode != null && (trvErgebnis.SelectedNode.Tag is BLS_LM_Inhaltstoffe || trvErgebnis.SelectedNode.Tag is int);

		/// <summary>
		/// A double click on a food or variant acts like Enter, and a double click on a group does
		/// nothing here. A single left or right press selects the node under the pointer, so the
		/// context menu acts on it, and records the possible start of a drag.
		/// </summary>
		private void trvErgebnis_MouseDown(object sender, MouseEventArgs e)
		{
			TreeViewHitTestInfo informationenUeberTreeview = trvErgebnis.HitTest(e.X, e.Y);

			if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
			{
				if (informationenUeberTreeview.Node != null)
				{
					if (e.Clicks == 2)
					{
						if (informationenUeberTreeview.Node.Tag is BLS_LM_Inhaltstoffe || informationenUeberTreeview.Node.Tag is int)
						{
							if (this.OeffnenEventVorhanden && this.AuswahlIstLebensmittel)
								eventFuerMarkierteAusloesen(oeffnenEventAusloesen);
							else
								eventFuerMarkierteAusloesen(uebertragenEventAusloesen);
						}
					}
					else
					{
						this.trvErgebnis.SelectedNode = informationenUeberTreeview.Node;
						ziehAnfang = new Point(e.X, e.Y);
					}
				}
			}
		}

		/// <summary>
		/// Leaving the tree with a press still pending starts the drag even below the distance
		/// threshold, so items can be dragged out quickly.
		/// </summary>
		private void trvErgebnis_MouseLeave(object sender, EventArgs e)
		{
			if (ziehAnfang.HasValue)
				uebergebeGezogeneObjekte();
		}

		/// <summary>
		/// The pending start is cleared before DoDragDrop so each press starts at most one drag.
		/// </summary>
		void uebergebeGezogeneObjekte()
		{
			ziehAnfang = null;
			trvErgebnis.DoDragDrop(gibAusgewaehlteObjekte(), DragDropEffects.Copy);
		}

		/// <summary>
		/// nurMarkierte is true when the node or any descendant is checked, and then only checked
		/// parts are collected. Example: a selected group with two of five foods checked yields
		/// those two. With nothing checked it yields all five.
		/// </summary>
		System.Collections.Generic.IList<BLS_LM_Inhaltstoffe> gibAusgewaehlteLebensmittel(TreeNode knoten)
		{
			IList<BLS_LM_Inhaltstoffe> lebensmittelListe = new System.Collections.Generic.List<BLS_LM_Inhaltstoffe>();
			var nurMarkierte = knoten != null && (knoten.Checked || markierteVorhanden(knoten.Nodes));
			gibAusgewaehlteLebensmittel(ref lebensmittelListe, knoten, nurMarkierte);
			return lebensmittelListe;
		}

		/// <summary>
		/// An unloaded group adds its whole stored list. A food is added if it or any variant is
		/// checked, and a variant adds its parent food. Each case returns at once, so a food is
		/// never added twice through its variants.
		/// </summary>
		void gibAusgewaehlteLebensmittel(ref IList<BLS_LM_Inhaltstoffe> lebensmittelListe, TreeNode knoten, bool nurMarkierte)
		{
			if (knoten == null)
				return;

			if (knoten.Tag is System.Collections.Generic.IList<BLS_LM_Inhaltstoffe>)
			{
				if (!nurMarkierte || knoten.Checked)
				{
					foreach (BLS_LM_Inhaltstoffe lebensmittel in (knoten.Tag as System.Collections.Generic.IList<BLS_LM_Inhaltstoffe>))
						lebensmittelListe.Add(lebensmittel);
					return;
				}
			}

			if (knoten.Tag is BLS_LM_Inhaltstoffe)
				if (!nurMarkierte || knoten.Checked || markierteVorhanden(knoten.Nodes))
				{
					lebensmittelListe.Add(knoten.Tag as BLS_LM_Inhaltstoffe);
					return;
				}

			if (knoten.Tag is int && knoten.Parent != null && knoten.Parent.Tag is BLS_LM_Inhaltstoffe)
				if (!nurMarkierte || knoten.Checked)
				{
					lebensmittelListe.Add(knoten.Parent.Tag as BLS_LM_Inhaltstoffe);
					return;
				}

			foreach (TreeNode kindKnoten in knoten.Nodes)
			{
				gibAusgewaehlteLebensmittel(ref lebensmittelListe, kindKnoten, nurMarkierte);
			}
		}

		/// <summary>
		/// Like gibAusgewaehlteLebensmittel, but builds copy-paste objects that can carry the
		/// variant id.
		/// </summary>
		UniversalCopyPasteObjects gibAusgewaehlteObjekte(TreeNode knoten)
		{
			UniversalCopyPasteObjects objekte = new UniversalCopyPasteObjects();
			bool nurMarkierte = knoten != null && (knoten.Checked || markierteVorhanden(knoten.Nodes));
			gibAusgewaehlteObjekte(ref objekte, this.trvErgebnis.SelectedNode, nurMarkierte);
			return objekte;
		}

		void gibAusgewaehlteObjekte(ref UniversalCopyPasteObjects objekte, TreeNode knoten, bool nurMarkierte)
		{
			if (knoten == null)
				return;

			if (knoten.Tag is IList<BLS_LM_Inhaltstoffe>)
			{
				if (!nurMarkierte || knoten.Checked)
				{
					foreach (BLS_LM_Inhaltstoffe lebensmittel in (knoten.Tag as IList<BLS_LM_Inhaltstoffe>))
						objekte.Add(new UniversalCopyPasteObject(lebensmittel));
					return;
				}
			}

			// A food with a checked variant is handed on as that variant, with the variant id.
			// Without one it is added as the plain food.
			if (knoten.Tag is BLS_LM_Inhaltstoffe)
				if (!nurMarkierte || knoten.Checked)
				{
					int i = 0;
					for (; i < knoten.Nodes.Count && !knoten.Nodes[i].Checked; i++) ;

					if (i < knoten.Nodes.Count)
						gibAusgewaehlteObjekte(ref objekte, knoten.Nodes[i], nurMarkierte);
					else
						objekte.Add(new UniversalCopyPasteObject(knoten.Tag as BLS_LM_Inhaltstoffe));
					return;
				}

			if (knoten.Tag is int && knoten.Parent != null && knoten.Parent.Tag is BLS_LM_Inhaltstoffe)
				if (!nurMarkierte || knoten.Checked)
				{
					objekte.Add(new UniversalCopyPasteObject(knoten.Parent.Tag as BLS_LM_Inhaltstoffe, (int)knoten.Tag));
					return;
				}

			foreach (TreeNode kindKnoten in knoten.Nodes)
			{
				gibAusgewaehlteObjekte(ref objekte, kindKnoten, nurMarkierte);
			}
		}

		/// <summary>
		/// Stops at the first checked node found at any depth. An empty collection gives false.
		/// </summary>
		bool markierteVorhanden(TreeNodeCollection knoten)
		{
			int i = 0;
			for (; i < knoten.Count && !knoten[i].Checked && !markierteVorhanden(knoten[i].Nodes); i++) ;
			return i < knoten.Count;
		}

		/// <summary>
		/// Releasing both buttons cancels a pending drag. Example: a press at (10,10) followed by a
		/// move to (12,10) differs by 2 on X and starts the drag.
		/// </summary>
		private void trvErgebnis_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
				ziehAnfang = null;

			if (ziehAnfang.HasValue)
				if (Math.Abs(ziehAnfang.Value.X - e.X) >= ZIEHEN_STARTEN_DELTA || Math.Abs(ziehAnfang.Value.Y - e.Y) >= ZIEHEN_STARTEN_DELTA)
					uebergebeGezogeneObjekte();
		}

		/// <summary>
		/// MousePosition is in screen coordinates, which Show expects. cmsAktionen_Opening may
		/// still cancel the menu.
		/// </summary>
		private void trvErgebnis_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				cmsAktionen.Show(MousePosition);
		}

		/// <summary>
		/// The boxes are only 100 pixels wide, so the tooltip shows the full entry. An empty box
		/// gets no tooltip.
		/// </summary>
		private void cmbHover(object sender, EventArgs e)
		{
			var comboBox = (ComboBox)sender;
			if (comboBox.Text != string.Empty)
				tltHinweis.SetToolTip(comboBox, comboBox.Text);
		}

		/// <summary>
		/// Clearing a duplicate in another box raises this handler again for that box. The flag is
		/// switched off so those nested calls do not rebuild, then restored for a single rebuild.
		/// Example: "", Hauptgruppe, Untergruppe with box 1 set to Untergruppe clears box 3, which
		/// gives Untergruppe, Hauptgruppe.
		/// </summary>
		private void cmbGruppierung_SelectedValueChanged(object sender, EventArgs e)
		{
			trvErgebnis.Focus();

			var alteErneuerungNachGruppierung = aktiveErneuerungNachGruppierung;
			aktiveErneuerungNachGruppierung = false;
			if (sender is ComboBox)
			{
				ComboBox cmbUebergang = (ComboBox)sender;
				var comboBoxen = new[] { cmbGruppierung1, cmbGruppierung2, cmbGruppierung3 };
				foreach (ComboBox cmbGruppierung in comboBoxen)
				{
					if (cmbUebergang != cmbGruppierung && cmbUebergang.SelectedItem == cmbGruppierung.SelectedItem)
						cmbGruppierung.SelectedItem = string.Empty;
				}

			}
			aktiveErneuerungNachGruppierung = alteErneuerungNachGruppierung;
			if (aktiveErneuerungNachGruppierung)
			{
				aktualisiereLebensmittel();
			}
		}

		/// <summary>
		/// Groups foods by the main group of their subgroup, sorted by name. The empty placeholder
		/// child makes the node expandable so BeforeExpand fires and erweitereKnoten builds the
		/// real children.
		/// </summary>
		private void HauptgruppenEbene(TreeNodeCollection knotenMenge, IList<BLS_LM_Inhaltstoffe> lebensmittelMenge)
		{
			TreeNode knoten;
			IDictionary<BLS_Hauptgruppe, IList<BLS_LM_Inhaltstoffe>> gruppierungsMenge = new
				System.Collections.Generic.SortedDictionary<BLS_Hauptgruppe, IList<BLS_LM_Inhaltstoffe>>(new HauptgruppenVergleich());
			foreach (BLS_LM_Inhaltstoffe lebensmittel in lebensmittelMenge)
			{
				BLS_Hauptgruppe hauptgruppe = lebensmittel.BLS_UntergruppeMenge.BLS_HauptgruppeMenge;
				if (!gruppierungsMenge.ContainsKey(hauptgruppe))
					gruppierungsMenge.Add(hauptgruppe, new System.Collections.Generic.List<BLS_LM_Inhaltstoffe>());
				gruppierungsMenge[hauptgruppe].Add(lebensmittel);
			}
			foreach (KeyValuePair<BLS_Hauptgruppe, IList<BLS_LM_Inhaltstoffe>> hgrpLmiPaar in gruppierungsMenge)
			{
				knoten = knotenMenge.Add(hgrpLmiPaar.Key.LM_HgruppeName);
				knoten.Tag = hgrpLmiPaar.Value;
				knoten.Nodes.Add(string.Empty);
			}
		}

		/// <summary>
		/// Same scheme as HauptgruppenEbene, keyed by each food's subgroup.
		/// </summary>
		private void UntergruppenEbene(TreeNodeCollection knotenMenge, IList<BLS_LM_Inhaltstoffe> lebensmittelMenge)
		{
			TreeNode knoten;
			IDictionary<BLS_Untergruppe, IList<BLS_LM_Inhaltstoffe>> gruppierungsMenge = new
				System.Collections.Generic.SortedDictionary<BLS_Untergruppe, IList<BLS_LM_Inhaltstoffe>>(new UntergruppenVergleich());
			foreach (BLS_LM_Inhaltstoffe lebensmittel in lebensmittelMenge)
			{
				BLS_Untergruppe untergruppe = lebensmittel.BLS_UntergruppeMenge;
				if (!gruppierungsMenge.ContainsKey(untergruppe))
					gruppierungsMenge.Add(untergruppe, new System.Collections.Generic.List<BLS_LM_Inhaltstoffe>());
				gruppierungsMenge[untergruppe].Add(lebensmittel);
			}
			foreach (KeyValuePair<BLS_Untergruppe, IList<BLS_LM_Inhaltstoffe>> ugrpLmiPaar in gruppierungsMenge)
			{
				knoten = knotenMenge.Add(ugrpLmiPaar.Key.LM_UgruppeName);
				knoten.Tag = ugrpLmiPaar.Value;
				knoten.Nodes.Add(string.Empty);
			}
		}

		/// <summary>
		/// Same scheme as HauptgruppenEbene, keyed by each food's collection.
		/// </summary>
		private void SammlungsEbene(TreeNodeCollection knotenMenge, IList<BLS_LM_Inhaltstoffe> lebensmittelMenge)
		{
			TreeNode knoten;
			IDictionary<LM_Sammlung, IList<BLS_LM_Inhaltstoffe>> gruppierungsMenge = new
				System.Collections.Generic.SortedDictionary<LM_Sammlung, IList<BLS_LM_Inhaltstoffe>>(new SammlungsVergleich());
			foreach (BLS_LM_Inhaltstoffe lebensmittel in lebensmittelMenge)
			{
				LM_Sammlung sammlung = lebensmittel.LM_Sammlung;
				if (!gruppierungsMenge.ContainsKey(sammlung))
					gruppierungsMenge.Add(sammlung, new System.Collections.Generic.List<BLS_LM_Inhaltstoffe>());
				gruppierungsMenge[sammlung].Add(lebensmittel);
			}
			foreach (KeyValuePair<LM_Sammlung, IList<BLS_LM_Inhaltstoffe>> sammlungLmiPaar in gruppierungsMenge)
			{
				knoten = knotenMenge.Add(sammlungLmiPaar.Key.SammlungName);
				knoten.Tag = sammlungLmiPaar.Value;
				knoten.Nodes.Add(string.Empty);
			}
		}

		/// <summary>
		/// The last level, built eagerly. Variant children are tagged with an int, and that tag is
		/// how the check, selection and key handlers recognise variant nodes.
		/// </summary>
		private void LebensmittelEbene(TreeNodeCollection knotenMenge, IList<BLS_LM_Inhaltstoffe> lebensmittelMenge)
		{
			TreeNode knoten, knoten2;

			foreach (BLS_LM_Inhaltstoffe lebensmittel in lebensmittelMenge)
			{
				knoten = knotenMenge.Add(lebensmittel.LM_Name);
				knoten.Tag = lebensmittel;
				foreach (var lebensmittelOverride in lebensmittel.BLS_LebensmittelOverride)
				{
					knoten2 = knoten.Nodes.Add(lebensmittelOverride.LM_Name);
					knoten2.Tag = lebensmittelOverride.LMO_ID;
				}
			}
		}

		#endregion Eventhandling

		/// <summary>
		/// Items are shown only for subscribed events. Open needs a food or variant, while transfer
		/// and delete need any selection. If no event is subscribed the menu is cancelled, so it
		/// never opens empty.
		/// </summary>
		private void cmsAktionen_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var mindestensEinMarkiert = trvErgebnis.SelectedNode != null;
			this.tsiOeffnen.Visible = this.OeffnenEventVorhanden;
			this.tsiOeffnen.Enabled = this.AuswahlIstLebensmittel;
			
			this.tsiUebertragen.Visible = this.UebertragenEventVorhanden;
			this.tsiUebertragen.Enabled = mindestensEinMarkiert;

			this.tssUebertragenLoeschen.Visible =
				(this.OeffnenEventVorhanden || this.UebertragenEventVorhanden) &&
				this.LoeschenEventVorhanden;

			this.tsiLoeschen.Visible = this.LoeschenEventVorhanden;
			this.tsiLoeschen.Enabled = mindestensEinMarkiert;

			e.Cancel = !(this.OeffnenEventVorhanden ||
				this.UebertragenEventVorhanden ||
				this.LoeschenEventVorhanden);
		}

		private void tsiLoeschen_Click(object sender, EventArgs e)
		{
			eventFuerMarkierteAusloesen(loeschenEventAusloesen);
		}

		private void tsiOeffnen_Click(object sender, EventArgs e)
		{
			eventFuerMarkierteAusloesen(oeffnenEventAusloesen);
		}

		private void tsiUebertragen_Click(object sender, EventArgs e)
		{
			eventFuerMarkierteAusloesen(uebertragenEventAusloesen);
		}
		#endregion Methoden
	}
}
