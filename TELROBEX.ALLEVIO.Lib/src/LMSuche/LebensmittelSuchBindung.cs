using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
    /// <summary>
    /// Klasse zur Bindung von Lebensmittellisten entweder an Grafikelemente oder an Exceldateien!
    /// </summary>
    /// <remarks>
    /// Die Klasse ist entwitfen worden, um eine Komponenten für Windows.Forms (GUI) bereitstellen zu können. Sie kann die
    /// Komponenten der Fassaden (AllevioGuiAktionsFassade) direkt über die öffentlichen Interfaces ansprechen, oder per Data-Binding
    /// die entsprechenden Controls "bespielen".
    /// Gleichzeitig ist die Komponente aber auch so gehalten, dass sie in Exceltabellen gebunden werden kann.
    /// </remarks>
    public class LebensmittelSuchBindung : ITypedList, IBindingList
    {
        /// <summary>
        /// The standard reference amount is 100 in the unit STANDARD_BEZUGS_EINHEIT, which is
        /// grams.
        /// </summary>
        private const double STANDARD_BEZUGS_MENGE = 100.0;
        private static readonly Einheit STANDARD_BEZUGS_EINHEIT = Gramm.Instanz;
        private const String STANDARD_SORTIERTES_ATTRIBUT = "LM_Name";
        private const ListSortDirection STANDARD_SORTIER_RICHTUNG = ListSortDirection.Ascending;
        /// <summary>
        /// At most 30 undo steps are kept. Older ones are dropped first.
        /// </summary>
        private const int MAX_AUSWAHL_SCHRITTE = 30;

        private PropertyDescriptorCollection eigenschaften;

        private IDictionary<NaehrstoffDaten, NaehrstoffEigenschaft> naehrstoffe;

        private EinheitenWert bezug;
        private PropertyDescriptor sortierteEigenschaft;
        private ListSortDirection sortierRichtung;
        private IList<BLS_LM_Inhaltstoffe> alleLebensmittel;
        private IList<BLS_LM_Inhaltstoffe> angezeigteLebensmittel;

        private IList<IList<BLS_LM_Inhaltstoffe>> vorherAngezeigteLebensmittel;
        private IList<IList<BLS_LM_Inhaltstoffe>> nachherAngezeigteLebensmittel;

        private Boolean aktiveAktualisierungen = false; // wenn nicht aktiv, dann werden alle nachfolgenden änderungen nicht angezeigt

        /// <summary>
        /// Konstruktor mit standardgrößen
        /// </summary>
        /// <remarks>
        /// Die bindung wird mit einer leeren Liste initialisiert!
        /// Bezug wird auf die Stadard-Bezugsgrößen gesetzt!
        /// Es wird initial nach dem Atrribut "LM_NAME" aufsteigend sortiert!
        /// </remarks>
        public LebensmittelSuchBindung()
            :this(new List<BLS_LM_Inhaltstoffe>(), STANDARD_SORTIERTES_ATTRIBUT, STANDARD_SORTIER_RICHTUNG)
        {
            return;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="lebensmittelListe">
        /// Mögliche Liste an Lebensmitteln, aus denen die Auwahl später stattfinden kann.
        /// Wird keine Liste angegeben, dann ist initial die Auswahl leer!
        /// </param>
        /// <param name="attribut">
        /// Das Attribut nach dem sortiert werden soll.
        /// Wird kein Attribut angegeben, dann ist die Auswahl nicht sortiert
        /// </param>
        public LebensmittelSuchBindung(IList<BLS_LM_Inhaltstoffe> lebensmittelListe, String attribut = STANDARD_SORTIERTES_ATTRIBUT, ListSortDirection sortierung = ListSortDirection.Ascending)
        {
            vorherAngezeigteLebensmittel = new List<IList<BLS_LM_Inhaltstoffe>>();
            nachherAngezeigteLebensmittel = new List<IList<BLS_LM_Inhaltstoffe>>();
            bezug = new EinheitenWert(STANDARD_BEZUGS_EINHEIT, STANDARD_BEZUGS_MENGE);
            // The descriptors must exist before setzeListe, because it looks up the sort column in
            // eigenschaften. Both the stacks and bezug are also used before that point.
            ErneuereEigenschaften();
            setzeListe(lebensmittelListe, attribut, sortierung);
            // Until this line, onListChangedEvent raises nothing, so building the object fires no
            // ListChanged.
            aktiveAktualisierungen = true;
        }

        /// <summary>
        /// Konstruktor zum setzen einer Suchzeichenkette
        /// </summary>
        public LebensmittelSuchBindung(String suchString, IList<BLS_LM_Inhaltstoffe> lebensmittelListe)
        {
            vorherAngezeigteLebensmittel = new List<IList<BLS_LM_Inhaltstoffe>>();
            nachherAngezeigteLebensmittel = new List<IList<BLS_LM_Inhaltstoffe>>();
            bezug = new EinheitenWert(STANDARD_BEZUGS_EINHEIT, STANDARD_BEZUGS_MENGE);
            ErneuereEigenschaften();
            setzeListe(suchString, lebensmittelListe);
            aktiveAktualisierungen = true;
        }

        /// <summary>
        /// IEnumerable Varainte des Konstruktors
        /// </summary>
        /// <remarks>siehe Konstruktor mit IList Parameter</remarks>
        public LebensmittelSuchBindung(IEnumerable<BLS_LM_Inhaltstoffe> lebensmittelListe, String attribut = STANDARD_SORTIERTES_ATTRIBUT, ListSortDirection sortierung = ListSortDirection.Ascending)
            : this((IList<BLS_LM_Inhaltstoffe>)lebensmittelListe.ToList(), attribut, sortierung)
        { }

        /// <summary>
        /// IEnumerable Variante des Suchstring Konstruktors
        /// </summary>
        public LebensmittelSuchBindung(String suchString, IEnumerable<BLS_LM_Inhaltstoffe> lebensmittelListe)
            : this(suchString, (IList<BLS_LM_Inhaltstoffe>)lebensmittelListe.ToList())
        { }

        /// <summary>
        /// IQuerable Variante des Konstruktors!
        /// </summary>
        /// <remarks>siehe Konstruktor mit IList Parameter</remarks>
        public LebensmittelSuchBindung(IQueryable<BLS_LM_Inhaltstoffe> lebensmittelListe, String attribut = STANDARD_SORTIERTES_ATTRIBUT, ListSortDirection sortierung = ListSortDirection.Ascending)
            : this (lebensmittelListe.ToList(), attribut, sortierung)
        { }

        /// <summary>
        /// IQuerable Variante des Suchstring Konstruktors
        /// </summary>
        public LebensmittelSuchBindung(String suchString, IQueryable<BLS_LM_Inhaltstoffe> lebensmittelListe)
            : this(suchString, lebensmittelListe.ToList())
        { }

        /// <summary>
        /// Setzt eine neue Lebensmittel-Liste in die Bindung
        /// </summary>
        /// <param name="lebensmittelListe">
        /// Eine Liste an Lebensmitteln, aus der die Auswahl bestehen soll
        /// </param>
        /// <param name="attribut">
        /// Das Attribut nach dem aktuell sortiert werden soll. Dabei kann angegeben werden, ob auf- oder absteigend sotiert werden soll.
        /// </param>
        public void setzeListe(IList<BLS_LM_Inhaltstoffe> lebensmittelListe, String attribut = null, ListSortDirection sortierung = ListSortDirection.Ascending)
        {
            PropertyDescriptor neueSortierteEigenschaft = null;
            alleLebensmittel = lebensmittelListe;
            // The caller's list is used directly, without a copy. Sorting or undo replaces
            // angezeigteLebensmittel, but this[int] set writes into it while the two still share
            // the list.
            angezeigteLebensmittel = lebensmittelListe;
            // Both stacks are cleared because their saved selections belong to the old list and
            // would bring back foods that are no longer in it.
            vorherAngezeigteLebensmittel.Clear();
            nachherAngezeigteLebensmittel.Clear();
            if (attribut != null)
            {
                // Find ignores case. If the name is unknown or null, the previous sort column and
                // direction are kept.
                neueSortierteEigenschaft = eigenschaften.Find(attribut, true); 
            }
            if (neueSortierteEigenschaft == null)
            {
                neueSortierteEigenschaft = sortierteEigenschaft;
                sortierung = sortierRichtung;
            }
            if (neueSortierteEigenschaft != null)
            {
                ApplySort(neueSortierteEigenschaft, sortierung);
            }
            else
            {
                // Without a sort column the list is shown as given, and only a Reset tells bound
                // controls that it was replaced.
                onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        /// <summary>
        /// Setzt eine neue LM-liste und filtert auf Suchstring
        /// </summary>
        public void setzeListe(String suchString, IList<BLS_LM_Inhaltstoffe> lebensmittelListe)
        {
            alleLebensmittel = lebensmittelListe;
            angezeigteLebensmittel = lebensmittelListe;
            vorherAngezeigteLebensmittel.Clear();
            nachherAngezeigteLebensmittel.Clear();
            // Ranking replaces the column sort, so after this the binding counts as unsorted.
            ApplySort(suchString);
        }

        /// <summary>
        /// IEnumerable Variante des setzeListe-Problems
        /// </summary>
        /// <remarks>siehe setzeListe mit IList Parameter</remarks>
        public void setzeListe(IEnumerable<BLS_LM_Inhaltstoffe> lebensmittelListe, String attribut = null, ListSortDirection sortierung = ListSortDirection.Ascending)
        {
            setzeListe(lebensmittelListe.ToList(), attribut, sortierung);
        }

        /// <summary>
        /// IEnumerable Variante des Suchstring setzeListe
        /// </summary>
        public void setzeListe(String suchString, IEnumerable<BLS_LM_Inhaltstoffe> lebensmittelListe)
        {
            setzeListe(suchString, lebensmittelListe.ToList());
        }

        /// <summary>
        /// IQueryable Variante
        /// </summary>
        public void setzeListe(IQueryable<BLS_LM_Inhaltstoffe> lebensmittelListe, String attribut = null, ListSortDirection sortierung = ListSortDirection.Ascending)
        {
            setzeListe(lebensmittelListe.ToList(), attribut, sortierung);
        }

        /// <summary>
        /// IQueryable Variante
        /// </summary>
        public void setzeListe(String suchString, IQueryable<BLS_LM_Inhaltstoffe> lebensmittelListe)
        {
            setzeListe(suchString, lebensmittelListe.ToList()); 
        }

        /// <summary>
        /// Indexer für die Einheit der Nährstoffberechnung
        /// </summary>
        public Einheit this[NaehrstoffDaten naehrstoff]
        {
            get
            {
                // A nutrient without a column throws KeyNotFoundException in both get and set.
                return naehrstoffe[naehrstoff].Einheit;
            }
            set
            {
                if (naehrstoffe[naehrstoff].Einheit != value)
                {
                    naehrstoffe[naehrstoff].Einheit = value;
                    // The Reset carries the changed descriptor, so listeners can tell that only
                    // this column's unit changed.
                    onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, naehrstoffe[naehrstoff]));
                }


            }
        }

        /// <summary>
        /// Liefert den aktuellen Bezugswert mit Einheiten
        /// </summary>
        public EinheitenWert BezugsEinheitenWert
        {
            get
            {
                return bezug;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Der Bezug darf nicht null sein!");
                }
                if (value.Wert < 0)
                {
                    throw new ArgumentException("Der Bezugswert darf nicht negativ sein!");
                }
                // Only energy, weight or portion units may serve as the reference. This keeps the
                // nutrient values convertible.
                if (!(value.Einheit is EnergieEinheit) && !(value.Einheit is GewichtsEinheit) && !(value.Einheit is Portion))
                {
                    throw new NotSupportedException("Ungültige Bezugseinheit!");
                }
                // Nothing is raised when both unit and value stay the same.
                if ((bezug.Einheit != value.Einheit) || (bezug.Wert != value.Wert))
                {
                    // A copy is stored so that later changes to the caller's object cannot change
                    // the reference without raising ListChanged.
                    bezug = value.Clone();
                    onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }
        }

        /// <summary>
        /// Der Wert, auf den in der LM-Bindung alles bezogen ist (ohne Einheiten)
        /// </summary>
        public Double BezugsWert
        {
            get
            {
                return bezug.Wert;
            }
            set
            {
                // Zero is allowed, and it gives a reference amount of 0.
                if (value < 0)
                {
                    throw new ArgumentException("Der Bezugswert darf nicht negativ sein!");
                }
                if(bezug.Wert != value)
                {
                    // This changes the stored EinheitenWert in place. Anyone holding it through
                    // BezugsEinheitenWert or Bezug sees the change.
                    bezug.Wert = value;
                    onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
                }                
            }
        }


        /// <summary>
        /// Liefern bzw. setzen einer neuen Bezugseinheit
        /// </summary>
        public Einheit BezugsEinheit
        {
            get {
                return bezug.Einheit;
            }
            set {
                if (value == null)
                {
                    throw new ArgumentNullException("Null ist f\u00FCr die Bezugseinheit nicht erlaubt!");
                }
                // These unit rules are the same as in BezugsEinheitenWert, and the two must be
                // kept in line.
                if (!(value is EnergieEinheit) && !(value is GewichtsEinheit) && !(value is Portion))
                {
                    throw new NotSupportedException("Ungültige Bezugseinheit!");
                }                
                if (bezug.Einheit != value)
                {
                    bezug.Einheit = value;
                    onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }
        }

        /// <summary>
        /// Liefert die Anzahl der Lebensmittel, die zu zur Auswahl stehen
        /// </summary>
        public int AnzahlEintraege
        {
            get
            {
                return alleLebensmittel.Count;
            }
        }

        /// <summary>
        /// Gibt bei der Bindung die aktuelle Anzahl der Auswahl an!
        /// Einträge die nicht ausgewählt sind werden nicht berücksichtigt!
        /// </summary>
        public int AnzahlAngezeigteEintraege
        {
            get
            {
                return angezeigteLebensmittel.Count;
            }
        }

        /// <summary>
        /// Ist wahr, wenn eins der Lebensmittel die zur Auswahl stehen nicht ausgewählt ist
        /// </summary>

        public Boolean AusgeblendeteVorhanden
        {
            get
            {
                // This compares counts only, so equal counts mean "nothing hidden".
                return (angezeigteLebensmittel.Count != alleLebensmittel.Count);
            }
        }        

        /// <summary>
        /// Liefert true zurück wenn vorher Lebensmittel ausgeblendet waren, anderenfalls false
        /// </summary>
        public Boolean blendeAlleWiederEin()
        {
            IList<BLS_LM_Inhaltstoffe> altelisteLM = angezeigteLebensmittel;
            // The new selection is an unsorted copy of the full list, in its original order, not
            // the current sort.
            angezeigteLebensmittel = new List<BLS_LM_Inhaltstoffe>(alleLebensmittel);
            // Changes are detected by count alone. A selection with a different order but the same
            // count counts as unchanged.
            if (altelisteLM.Count != angezeigteLebensmittel.Count)
            {
                fuegeAuswahlHinzu(altelisteLM);
                onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Liefert true zurück wenn index angezeigt wird, anderenfalls false
        /// </summary>
        public Boolean blendeAus(int index)
        {
            IList<BLS_LM_Inhaltstoffe> altelisteLM = angezeigteLebensmittel;
            angezeigteLebensmittel = new List<BLS_LM_Inhaltstoffe>(altelisteLM);
            // RemoveAt always removes one item or throws, so a valid call always pushes an undo
            // step.
            angezeigteLebensmittel.RemoveAt(index);
            if (altelisteLM.Count != angezeigteLebensmittel.Count)
            {
                fuegeAuswahlHinzu(altelisteLM);
                onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Liefert true zurück wenn einer der indizes angezeigt wird, anderenfalls false
        /// </summary>
        public Boolean blendeAus(IList<int> indexMenge)
        {
            int zaehler = 0;
            IList<BLS_LM_Inhaltstoffe> altelisteLM = new List<BLS_LM_Inhaltstoffe>(angezeigteLebensmittel);            
            // The running index comes from the enumeration order of the current selection, so each
            // index refers to a row as shown. Indices outside the range are ignored. The old list
            // is copied first, so the undo stack holds its own copy.
            angezeigteLebensmittel = angezeigteLebensmittel.Select(lebensmittel => new { lebensmittel, index = zaehler++ }).Where(a => !indexMenge.Contains(a.index)).Select(a => a.lebensmittel).ToList();
            if (altelisteLM.Count != angezeigteLebensmittel.Count)
            {
                fuegeAuswahlHinzu(altelisteLM);
                onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Liefert true zurück wenn sich die Auswahl dadurch ändert, anderenfalls false
        /// </summary>
        public Boolean zeigeNur(int index)
        {
            IList<BLS_LM_Inhaltstoffe> altelisteLM = angezeigteLebensmittel;
            IList<BLS_LM_Inhaltstoffe> nurElementIndexListe = new List<BLS_LM_Inhaltstoffe>();
            // An invalid index throws before anything changes. If only one food was shown, the
            // counts stay equal and no undo step is recorded.
            nurElementIndexListe.Add(angezeigteLebensmittel[index]);
            angezeigteLebensmittel = nurElementIndexListe;
            if (altelisteLM.Count != angezeigteLebensmittel.Count)
            {
                fuegeAuswahlHinzu(altelisteLM);
                onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Liefert true zurück wenn sich die Auswahl dadurch ändert, anderenfalls false
        /// </summary>
        public Boolean zeigeNur(IList<int> indexMenge)
        {
            int zaehler = 0;            
            IList<BLS_LM_Inhaltstoffe> altelisteLM = angezeigteLebensmittel;            
            // Duplicate or out-of-range indices are ignored. An empty set leaves an empty
            // selection, which still counts as a change and goes onto the undo stack.
            angezeigteLebensmittel = angezeigteLebensmittel.Select(lebensmittel => new { lebensmittel, index = zaehler++ }).Where(a => indexMenge.Contains(a.index)).Select(a => a.lebensmittel).ToList();
            if (altelisteLM.Count != angezeigteLebensmittel.Count)
            {
                fuegeAuswahlHinzu(altelisteLM);
                onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
                return true;
            }
            return false;
        }
       
        /// <summary>
        /// Liefert die Anzahl der bisher verwendeten Auswahlen
        /// </summary>
        public int AnzahlVorherigerAuswahlen // Undo
        {
            get
            {
                return vorherAngezeigteLebensmittel.Count;
            }
        }

        /// <summary>
        /// Liefert die Anzahl der auswahlen, die nach einer OnDo-Aktion zur verfügung stehen 
        /// </summary>
        public int AnzahlNaechsterAuswahlen
        {
            get
            {
                return nachherAngezeigteLebensmittel.Count;
            }
        }

        /// <summary>
        /// Liefert true zurück wenn alle Lebensmittel angezeigt werden, anderenfalls false
        /// </summary>
        public Boolean AlleAngezeigt
        {
            get
            {
                return angezeigteLebensmittel.Count == alleLebensmittel.Count;
            }
        }

        /// <summary>
        /// Ermöglicht es, die vorherige Auswahl wiederherzustellen
        /// </summary>
        public void vorherigeAuswahl()
        {
            int countVorher = vorherAngezeigteLebensmittel.Count;
            if (countVorher > 0)
            {
                // The current selection goes onto the redo stack before the older one is restored,
                // so naechsteAuswahl can return to it.
                nachherAngezeigteLebensmittel.Add(angezeigteLebensmittel);
                angezeigteLebensmittel = vorherAngezeigteLebensmittel[countVorher - 1];
                vorherAngezeigteLebensmittel.RemoveAt(countVorher - 1);
            }
            // This runs even when there is nothing to undo, so every call re-sorts and raises a
            // Reset.
            ApplySort(sortierteEigenschaft, sortierRichtung);
        }
       
        /// <summary>
        /// Ermöglicht das Widerherstellen einer Selecktion, bei einer vorherigegangenen vorherigeAuswahl-Aktion
        /// </summary>
        public void naechsteAuswahl()
        {
            int countNaechste = nachherAngezeigteLebensmittel.Count;
            if (nachherAngezeigteLebensmittel.Count > 0)
            {
                // This mirrors vorherigeAuswahl but goes through fuegeAuswahlHinzu. The undo stack
                // is therefore not trimmed to 30 here, and the redo stack is left intact.
                vorherAngezeigteLebensmittel.Add(angezeigteLebensmittel);
                angezeigteLebensmittel = nachherAngezeigteLebensmittel[countNaechste - 1];
                nachherAngezeigteLebensmittel.RemoveAt(countNaechste - 1);
            }
            ApplySort(sortierteEigenschaft, sortierRichtung);
        }       

        /// <summary>
        /// Liefert die LebensmittelID des angezeigten Lebensmittels zum gegebenen Index
        /// </summary>
        public int gibLebensmittelID(int index)
        {
            int zaehler = 0;
            // Returns 0 (the default) when the index is out of range, rather than throwing.
            return angezeigteLebensmittel.Select(lebensmittel => new { lebensmittel, index = zaehler++ }).Where(a => index == a.index).Select(a => a.lebensmittel.LM_ID).FirstOrDefault();
        }

        public IList<int> gibLebensmittelIDs(IList<int> indexListe)
        {
            int zaehler = 0;
            // The results come in display order, not in the order of indexListe, and duplicate
            // indices give only one entry.
            return angezeigteLebensmittel.Select(lebensmittel => new { lebensmittel, index = zaehler++ }).Where(a => indexListe.Contains(a.index)).Select(a => a.lebensmittel.LM_ID).ToList();
        }

        /// <summary>
        /// Liefert das aktuelle, angezeigte Lebensmittel zum gegebenen Index!
        /// </summary>
        public BLS_LM_Inhaltstoffe gibLebensmittel(int index)
        {
            int zaehler=0;

            // Returns null when the index is out of range.
            return angezeigteLebensmittel.Select(lebensmittel => new { lebensmittel, index = zaehler++ }).Where(a => index == a.index).Select(a => a.lebensmittel).FirstOrDefault();
        }

        /// <summary>
        /// Liefert die angezeigeten lebensmittel, in gleicher Reihenfolge, wie sie in der indexListe zu finden waren
        /// </summary>
        public IList<BLS_LM_Inhaltstoffe> gibLebensmittel(IList<int> indexListe)
        {
            int zaehler=0;

            // Despite the summary, the results come in display order, not in the order of
            // indexListe.
            return angezeigteLebensmittel.Select(lebensmittel => new { lebensmittel, index = zaehler++ }).Where(a => indexListe.Contains(a.index)).Select(a => a.lebensmittel).ToList();
        }

        #region ITypedList Member

        /// <summary>
        /// Liefert Eigenschaften als Bindungsobjekt passend zum Bindungsobjekt zurück
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] eigenschaften)
        {
            if ((eigenschaften != null) && (eigenschaften.Length > 0))
            {
                // A non-empty accessor list asks for the properties of a nested list, so these
                // come from ListBindingHelper rather than the nutrient-aware descriptors.
                return ListBindingHelper.GetListItemProperties(eigenschaften);
            }
            else
            {
                return this.eigenschaften;
            }
        }

        /// <summary>
        /// Liefert den Namen der Liste die zu einer Bindung geführt hat
        /// </summary>
        /// <remarks>Ist nirgends implementiert (Interface zwang es aber irgentwie	</remarks>
        public string GetListName(PropertyDescriptor[] eigenschaften)
        {
            return String.Empty;
        }

        #endregion

        #region IBindingList Member

        public void AddIndex(PropertyDescriptor property)
        {
            return;
        }

        public object AddNew()
        {
            throw new NotSupportedException("Es k\u00F6nnen keine neuen Elemente hinzugef\u00FCgt werden!");
        }

        public Boolean AllowEdit
        {
            get
            {
                return false;
            }
        }

        public Boolean AllowNew
        {
            get
            {
                return false;
            }
        }

        public Boolean AllowRemove
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Ermöglicht es die Auswahl nach einem Suchstring einzuschränken
        /// </summary>
        public void ApplySort(string suchString)
        {
            // Splitting uses the same separators as CalculateSearchRank, and the parts are
            // lowercased to match the lowercased name. A null suchString throws here.
            String[] teilSuchStrings = suchString.Split(new Char[] {' ', '.', ',', '-'}).Select(teilSuchString => teilSuchString.ToLower()).ToArray();

            // A search rank replaces any column sort, so IsSorted becomes false. Undo and redo
            // then call ApplySort(null, …), which does not restore the rank order.
            sortierteEigenschaft = null;
            sortierRichtung = ListSortDirection.Ascending;
            // OrderByDescending is a stable sort, so foods with equal rank keep their current
            // order. Only the current selection is reordered here; hidden foods stay hidden.
            angezeigteLebensmittel = angezeigteLebensmittel.OrderByDescending(lm => CalculateSearchRank(lm, teilSuchStrings)).ToList();      
            onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Berechnet den Rang eines Lebensmittel nach einem Suchstring. Dabei erhält das beste Ergebnis je Suchwort eine 14 (das Suchwort entspricht dem Namen),
        /// alle anderen Ergebnisse (auf Teile der Lebensmittelnamen bezogen) erhalten entsprechend niedrige Treffer.
        /// </summary>
        /// <param name="lebensmittel">Das Lebensmittel für welches der Rang berechnet werden soll, basierend auf dem Suchstring</param>
        /// <param name="teilSuchStrings">Der aufgeteilte Suchstring (wobei der verwendete Suchstring mindestens schon lower() worden ist)</param>
        /// <returns>Gibt den Rang des Lebensmittels basierend auf dem Suchstring zurück</returns>
        private int CalculateSearchRank(BLS_Lebensmittel lebensmittel, String[] teilSuchStrings)
        {
            int rang = 0;
            var lebensmittelName = lebensmittel.LM_Name.ToLower();
            foreach (String teilSuchString in teilSuchStrings)
            {
                // Each word scores at most 7 before doubling: 7 for an exact name match, 6 for the
                // case built from the separator and EndsWith tests, 5 when the name starts with
                // the word, 4 when it ends with it, and otherwise 3, 2, 1 or 0 for the best exact,
                // prefix or suffix match among the name's parts. Example: "apfel saft" against the
                // name "Apfelsaft" gives 5 for "apfel" and 4 for "saft", a rank of 18.
                int teilRang =
                    lebensmittelName == teilSuchString ? 7 :
                    !(lebensmittelName.Contains(' ') || (lebensmittelName.Contains('.') || (lebensmittelName.Contains(',') || (lebensmittelName.Contains('-') || (lebensmittelName.EndsWith(teilSuchString) == false))))) ? 6 :
                    lebensmittelName.StartsWith(teilSuchString) ? 5 :
                    lebensmittelName.EndsWith(teilSuchString) ? 4 :
                    lebensmittelName.Split(new Char[] {' ','.',',','-'}).Max(teilName => 
                        teilName == teilSuchString ? 3 :
                        teilName.StartsWith(teilSuchString) ? 2 :
                        teilName.EndsWith(teilSuchString) ? 1:
                        0
                    );
                // The doubled score is summed over all search words, so a search of n words ranks
                // from 0 to 14·n. Empty parts from repeated separators also count; they match as
                // prefix or suffix of any name.
                rang += teilRang * 2;
            }
            return rang;
        }        

        /// <summary>
        /// Ermöglicht es die Auswahl nach einer bestimmten Eigenschaft zu sortieren.
        /// </summary>
        public void ApplySort(PropertyDescriptor property, ListSortDirection sort)
        {            
            // A null property is stored as "unsorted" and only raises a Reset. Undo and redo rely
            // on this to reapply the current sort, whatever it is.
            sortierteEigenschaft = property;
            sortierRichtung = sort;
            if (property != null)
            {                
                if (sort == ListSortDirection.Ascending)
                {
                    // OrderBy builds a new list, so the lists kept on the undo and redo stacks are
                    // never reordered in place. The values come from the descriptor, so nutrient
                    // columns sort by their converted, per-reference values.
                    angezeigteLebensmittel = angezeigteLebensmittel.OrderBy(lm => property.GetValue(lm)).ToList();
                }
                else
                {
                    angezeigteLebensmittel = angezeigteLebensmittel.OrderByDescending(lm => property.GetValue(lm)).ToList();
                }
            }
            onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Deaktiviert Aktualisierungen in der Bindung (für Undo bzw. Baumansicht wichtig!)
        /// </summary>
        /// <remarks>Achtung: Bitte stellen Sie bitte nach dem zurücksetzen die .Aktiviereaktuelliserungen() wieder her</remarks>
        public void deaktiviereAktualisierungen()
        {
            // While this is off, no ListChanged is raised at all, and pending changes are not
            // collected. aktiviereAktualiserungen sends one Reset to catch up.
            aktiveAktualisierungen = false;
        }

        /// <summary>
        /// Aktiviert Aktualisierungen in der Bindung (für Undo bzw. Baumansicht wichtig!)
        /// </summary>
        public void aktiviereAktualiserungen()
        {
            aktiveAktualisierungen = true;
            // The Reset is sent after the flag is set, because onListChangedEvent drops events
            // while the flag is false.
            onListChangedEvent(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

                
        public int Find(PropertyDescriptor property, object key)
        {
            throw new NotSupportedException("Es k\u00F6nnen keine Elemente gesucht werden!");
        }

        public bool IsSorted
        {
            get
            {
                return sortierteEigenschaft != null;
            }
        }
        
        public event ListChangedEventHandler ListChanged;

        public void RemoveIndex(PropertyDescriptor property)
        {
            throw new NotImplementedException();
        }

        public void RemoveSort()
        {
            throw new NotImplementedException();
        }

        public ListSortDirection SortDirection
        {
            get
            {
                return sortierRichtung;
            }
        }

        public PropertyDescriptor SortProperty
        {
            get
            {
                return sortierteEigenschaft;
            }
        }

        public bool SupportsChangeNotification
        {
            get
            {
                return true;
            }
        }

        public bool SupportsSorting
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region IList Member

        public int Add(object value)
        {
            throw new NotImplementedException("Die Bindung erlaubt aktuell kein hinzuf\u00FCgen neuer Obejkte.");
        }

        public void Clear()
        {
            // Clear keeps the current sort column and direction, because a null attribute falls
            // back to them.
            setzeListe(new List<BLS_LM_Inhaltstoffe>(), null, ListSortDirection.Ascending);
        }

        public bool Contains(object value)
        {
            // Contains and IndexOf look only at the displayed foods, not at hidden ones.
            return angezeigteLebensmittel.Contains(value);
        }

        public int IndexOf(object value)
        {
            // A value of any other type throws InvalidCastException here instead of returning -1.
            return angezeigteLebensmittel.IndexOf((BLS_LM_Inhaltstoffe)value);
        }

        public void Insert(int index, object value)
        {
            throw new NotImplementedException("Die Bindung erlaubt aktuell kein hinzuf\u00FCgen neuer Objekte.");
        }

        public bool IsFixedSize
        {
            get
            {
                return true;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        public void Remove(object value)
        {
            throw new NotImplementedException("Die Bindung erlaubt aktuell kein l\u00F6schen von Objekten.");
        }

        public void RemoveAt(int index)
        {
            throw new NotImplementedException("Die Bindung erlaubt aktuell kein l\u00F6schen von Objekten.");
        }

        public object this[int index]
        {
            get
            {
                return angezeigteLebensmittel[index];
            }
            set
            {
                // This writes into the current selection list. Since setzeListe does not copy, it
                // may also change the list that was passed in.
                angezeigteLebensmittel[index]=(BLS_LM_Inhaltstoffe) value;
            }
        }

        #endregion

        #region ICollection Member

        public void CopyTo(Array array, int index)
        {
            // Only arrays typed as BLS_LM_Inhaltstoffe[] are accepted. Any other array type throws
            // InvalidCastException.
            angezeigteLebensmittel.CopyTo((BLS_LM_Inhaltstoffe[])array, index);
        }

        public int Count
        {
            get
            {
                return angezeigteLebensmittel.Count;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        public object SyncRoot
        {
            get
            {
                return null;
            }
        }

        #endregion

        #region IEnumerable Member

        public System.Collections.IEnumerator GetEnumerator()
        {
            return angezeigteLebensmittel.GetEnumerator();
        }

        #endregion


        internal EinheitenWert Bezug
        {
            get { return bezug; }
        }

        /// <summary>
        /// Eine interne Hilfsfunktion, die eine Auswahl auf den Stapel der vorherigen Auswahlen legt, der höchstens MAX_AUSWAHL_SCHRITTE Einträge hält
        /// </summary>
        private void fuegeAuswahlHinzu(IList<BLS_LM_Inhaltstoffe> auswahl)
        {
            // The list passed in is the selection before the change. Once there are more than
            // MAX_AUSWAHL_SCHRITTE (30) steps, the oldest is dropped, so at most 30 undo steps
            // remain.
            vorherAngezeigteLebensmittel.Add(auswahl);
            while (vorherAngezeigteLebensmittel.Count > MAX_AUSWAHL_SCHRITTE)
            {
                vorherAngezeigteLebensmittel.RemoveAt(0);
            }
            // Any new selection change clears the redo stack, as in usual undo and redo behaviour.
            nachherAngezeigteLebensmittel.Clear();
        }

        protected void onListChangedEvent(object sender, ListChangedEventArgs e)
        {
            // Events are raised only if someone is listening and updates are active.
            if ((ListChanged != null) && (aktiveAktualisierungen))
            {
                ListChanged(sender, e);
            }
        }

        /// <summary>
        /// Festlegen ob der Suchbutton aktiv sein soll oder nicht.
        /// Gebraucht wegen Binding an eine Grid welches das hier unterstützt.
        /// </summary>
        public Boolean SupportsSearching
        {
            get { return false; }
        }

        public Boolean ContainsListCollection
        {
            get { throw new System.NotImplementedException(); }
        }

        public System.Collections.IList GetList()
        {
            throw new System.NotImplementedException();
        }

        public void ErneuereEigenschaften()
        {
            // Each rebuild reads the additive rows from a new database context, so additives added
            // later appear only after calling this again.
            ALLEVIO_SQL_DatabaseEntities db = ALLEVIO_SQL_DatabaseEntities.New();
            Dictionary<String, NaehrstoffDaten> naehrstoffMappe = NaehrstoffDatenFabrik.Instanz.getAlleInhaltsstoffe();
            IList<PropertyDescriptor> eigenschaftsListe = new List<PropertyDescriptor>();
            // Only browsable properties of BLS_LM_Inhaltstoffe become columns. All others stay
            // hidden from grids and spreadsheets.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(typeof(BLS_LM_Inhaltstoffe), new Attribute[] {new BrowsableAttribute(true)});
            NaehrstoffEigenschaft eigenschaft;
            naehrstoffe = new Dictionary<NaehrstoffDaten,NaehrstoffEigenschaft>();

            foreach(PropertyDescriptor property in pdc)
            {
                // NaehrstoffEigenschaft wegkapseln
                if (naehrstoffMappe.ContainsKey(property.Name))
                {
                    // Each nutrient property is wrapped so its value can be shown per reference
                    // and unit. The naehrstoffe dictionary lets the unit indexer reach these
                    // wrappers.
                    eigenschaft = new NaehrstoffEigenschaft(this, naehrstoffMappe[property.Name]);
                    naehrstoffe.Add(naehrstoffMappe[property.Name], eigenschaft);
                    eigenschaftsListe.Add((PropertyDescriptor)eigenschaft);
                }
                else
                {
                    eigenschaftsListe.Add(property);
                }
            }

            // Auch ZusatzstoffEigenschaften anhängen
            foreach(ALLEVIO.DB_Access.Zusatzstoffe zusatzstoff in db.Zusatzstoffe)
            {
                    ZusatzstoffEigenschaft eigenschaftZusatzstoff = new ZusatzstoffEigenschaft(zusatzstoff);
                    eigenschaftsListe.Add(eigenschaftZusatzstoff); 
            }

            // Replacing the collection does not raise ListChanged. Bound controls keep their old
            // columns until they are rebound.
            eigenschaften = new PropertyDescriptorCollection(eigenschaftsListe.ToArray());
        }
    }
}
