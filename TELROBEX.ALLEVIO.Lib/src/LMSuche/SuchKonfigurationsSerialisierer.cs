using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
    /// <summary>
    /// Dieser Serialisierer ist in der Lage eine SuchKonfiguration in einen
    /// menschenlesbaren String zu serialisieren oder aber wieder zu deserialisieren.
    /// 
    /// <b>Serialisierungsschema</b>
    /// 
    /// (Beispiele (des Sterns bedeuten 'beliebige Anzahl von'):
    /// 
    /// Die Sprache der Serialisierung ist relativ einfach.
    /// Jeder Eintrag wird durch einen Zeilenumbruch getrennt. Auf der einen
    /// Zeile gibt es aber nur einen Eintrag. Daher kann das bereits erwähnte
    /// Trennzeichen nicht als Trennzeichen für Parameter genutzt werden.
    /// Aus diesen Grunde wird der Parameter vom Schlüssel oder der Einleitung
    /// durch einen Doppelpunkt getrennt.
    /// Parameter bestehen immer aus einem Tupel. Dieses enthält einen Zahlenwert
    /// (aktuell wird das Format 0.###, bzw. 0,### verwendet) und eine Einheit. 
    /// 
    /// Beispiel:
    /// 
    /// Naehrstoffe: 100 g
    /// Protein: >=2 g
    /// Folat: >=300 µg
    /// *
    /// 
    /// Der Parameter kann auch weggelassen werden.
    /// 
    /// Beispiel:
    /// Suchraeume
    /// *
    /// 
    /// Die Parameter können auch noch weiter eingrenzen und verschachtelt werden. Aktuell wird aber
    /// nur eine Ebene genutzt.
    /// 
    /// Beispiel:
    /// Suchraeume
    ///     Allgemeines:
    ///         1: +
    ///         3: -
    ///     Bedeutung:
    ///         2: +
    /// *
    /// 
    /// 
    /// Schlüssel:
    ///     Suchstring:
    ///     
    ///     Naehrstoffe: <Zahlenwert> <Einheit>
    ///     {Nährstoff}: <Vergleichsoperator> <Zahlenwert> <Einheit>
    ///     *
    ///     
    ///     Zusatzstoffe:
    ///         <Zusatzstoffart> : <+\-> |
    ///         *
    ///     
    ///     Suchraeume:
    ///         <Suchraum_Einleitung (Allgemeines\Bedeutung)> | |
    ///             *{Suchraum_Definition}
    ///         *
    ///         
    ///     Einstellungen:
    ///         *{Einstellungsflag}[Stern bedeutet frei wählbarer anzahl an Einstellungstokens]
    ///         
    /// Gültige Einheiten für diese Serialisierung sind alle gültigen Einheiten gemäß EinheitenFabrik
    /// 
    /// Im Falle von Nährstoffen müssen eine valide Nährstoffkürzel angegeben werden.
    /// 
    /// gültige Vergleichsoperatoren sind: "<", "<=", "==", "!=", ">", ">=".
    /// </summary>
    public class SuchKonfigurationsSerialisierer
    {
        /// <summary>
        /// Versionsnummer einer Serialisierung
        /// </summary>
        private struct Version
        {
            /// <summary>
            /// Hauptversion erhöht sich bei grossen Formatänderungen
            /// </summary>
            private int hauptVersion;
            /// <summary>
            /// Unterversion erhöht sich bei kleinen Formatänderungen
            /// Diese sind aber nicht zwingend Rückwertskompatibel
            /// </summary>
            private int unterVersion;
            /// <summary>
            /// Gibt die Hauptversion dieser Version zurück bzw. setzt sie
            /// </summary>
            public int HauptVersion
            {
                get
                {
                    return this.hauptVersion;
                }
                set
                {
                    this.hauptVersion = value;
                }
            }

            /// <summary>
            /// Gibt die Unterversion dieser Version zurück bzw. setzt sie
            /// </summary>
            public int UnterVersion
            {
                get
                {
                    return this.unterVersion;
                }
                set
                {
                    this.unterVersion = value;
                }
            }
        }

        /// <summary>
        /// Dieser Token wird am Anfang einer jeden Serialisierung geschrieben
        /// 
        /// Wird er am Anfang der Zeichenkette nicht gefunden, wird angenommen,
        /// daß die Zeichenkette unvaliden Inhalt enthält.
        /// </summary>
        private const string VERSIONS_TOKEN = "Version";
        /// <summary>
        /// Der Suchbegriff wird durch diesen Schlüssel serialisiert
        /// </summary>
        private const string SUCHBEGRIFF_TOKEN = "Suchstring";
        /// <summary>
        /// Die Nährstofffilter werden durch diesen Schlüssel serialisiert
        /// </summary>
        private const string NAEHRSTOFF_TOKEN = "Naehrstoffe";
        /// <summary>
        /// Die Zusatzstoffe werden durch diesen Schlüssel serialisiert
        /// </summary>
        private const string ZUSATZSTOFF_TOKEN = "Zusatzstoffe";
        /// <summary>
        /// Die Suchräume werden durch diesen Schlüssel serialisiert
        /// </summary>
        private const string SUCHRAUM_TOKEN = "Suchraeume";
        /// <summary>
        /// Die Suchraumeinstellungen werden durch diesen Schlüssel serialisiert
        /// </summary>
        private const string EINSTELLUNGS_TOKEN = "Einstellungen";

        /// <summary>
        /// Diese Hauptversion wird bei neu ausgegebenen Serialisierungen
        /// verwendet
        /// </summary>
        private const int HAUPT_VERSION = 1;

        /// <summary>
        /// Diese Unterversion wird bei neu ausgegebenen Serialisierungen
        /// verwendet.
        /// </summary>
        private const int UNTER_VERSION = 0;

        /// <summary>
        /// Dieses Trennzeichen wird zwischen der Haupt- und Unterversion
        /// verwendet.
        /// </summary>
        private const char VERSIONS_TRENNER = '.';

        /// <summary>
        /// Mit diesem Zeichen wird jede Zeile abgeschlossen. Daher kann es
        /// nicht in Werten direkt verwendet werden.
        /// </summary>
        private const char ZEILEN_ENDE = '\n';
        /// <summary>
        /// Dieses Zeichen benutzt das Schema, um Schlüssel von Parametern zu
        /// trennen.
        /// </summary>
        private const char PARAMETER_EINLEITUNG = ':';
        /// <summary>
        /// Definitionen in einem Unterabschnitt werden mit diesem Zeichen
        /// eingeleitet.
        /// </summary>
        private const char UNTER_DEFINITIONS_EINLEITUNG = '\t';
        /// <summary>
        /// Dieses Zeichen wird einer Zahl angehängt, um zu verdeutlichen, daß
        /// Werte des Suchraums, mit dieser Kennziffer gesucht werden sollen.
        /// 
        /// Es ist das Default-Verhalten.
        /// </summary>
        private const char INKLUSION = '+';
        /// <summary>
        /// Dieses Zeichen wird einer Zahl angehängt, um zu verdeutlichen, daß
        /// Werte des Suchraums, mit dieser Kennziffer nicht gesucht werden sollen.
        /// </summary>
        private const char EXKLUSION = '-';

        /// <summary>
        /// Dies sind die gültigen ASCII-Zeichen der arabischen Ziffern
        /// </summary>
        private const string ZIFFERN = "0123456789";
        /// <summary>
        /// Dies sind die gültigen ASCII-Zeichen, die das 
        /// lateinische ALpabet noch von anderen phoenikischen Schriften
        /// abhebt.
        /// </summary>
        private const string ALPHA_ZEICHEN = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
        /// <summary>
        /// Diese Zeichen sind die gültigen Zeichen für Nährstoffkürzel.
        /// </summary>
        private const string NAEHRSTOFF_ZEICHEN = ALPHA_ZEICHEN + ZIFFERN;
        /// <summary>
        /// Diese Zeichen sind die gültigen ASCII-Zeichen für den Schlüssel 'Zusatzstoffe'.
        /// </summary>
        private const string ZUSATZSTOFF_ZEICHEN = "AEZ" + ZIFFERN;
        /// <summary>
        /// Diese Zeichen sind alle gültigen ASCII-Zeichen für den Schlüssel 'Einstellungen'.
        /// </summary>
        private const string EINSTELLUNGS_ZEICHEN = "ABCDEFGHIJKLMNOPQRSTUVWXYZ_";

        /// <summary>
        /// Diese Zeichen sollen alle Einheiten-Kürzel als gültige Zeichenkürzel
        /// enthalten.
        /// </summary>
        private const string EINHEITEN_ZEICHEN = "µmkMgJcalBE%";
        /// <summary>
        /// Diese Zeichen sind alle gültigen ASCII-Zeichen, die als 'Einheit' in
        /// einem Nährstofffilter vorkommen können.
        /// </summary>
        private const string BEZUGS_EINHEITEN_ZEICHEN = "mkMgJcalPort.";
        /// <summary>
        /// Dieses Zeichen ist das Leerzeichen. Markiert wird aber jedes Zeichen, was nicht geparst werden
        /// soll.
        /// </summary>
        private const string WHITESPACE_ZEICHEN = " \t";
        /// <summary>
        /// Liste aller gültigen Komma-Zeichen.
        /// </summary>
        private const string KOMMA = ".,";
        /// <summary>
        /// Parsbare Vergleichsoperatoren.
        /// </summary>
        private const string VERGLEICH = "<>=!";

        /// <summary>
        /// Index des Leerzeichens (unnötig, aber halt schön für Eindeutigkeit)
        /// </summary>
        private const int VERWENDETES_WS_ZEICHEN = 0;
        /// <summary>
        /// Format der Zahlenwerte.
        /// 
        /// Die Ausgabe verwendet das Zahlenformat der aktuellen Kultur.
        /// 
        /// Beim Einlesen werden Punkt und Komma als Dezimaltrennzeichen akzeptiert.
        /// </summary>
        private const string ZAHLENFORMAT = "0.###";

        /// <summary>
        /// Die aktuelle SuchKonfiguration
        /// </summary>
        private SuchKonfiguration konfiguration;

        /// <summary>
        /// Erstellt einen neuen SuchKonfigurationsSerialisierer
        /// mit einer neuen Konfiguration.
        /// </summary>
        public SuchKonfigurationsSerialisierer()
            : this( new SuchKonfiguration() )
        {
        }

        /// <summary>
        /// Erstellt einen neuen SuchKonfigurationsSerialisierer.
        /// </summary>
        /// <param name="konfiguration">Die zu serialisierenden / deserialisierende Konfiguration</param>
        public SuchKonfigurationsSerialisierer(SuchKonfiguration konfiguration)
        {
            // Goes through the property so that the null check also applies to the constructor.
            Konfiguration = konfiguration;
        }

        /// <summary>
        /// Die zu serialisierende oder deserialiuserde Konfiguration der Lebensmittelsuche.
        /// 
        /// Nach der Serialisierung enthält diese Konfiguration alle Werte der Serialisierung
        /// </summary>
        public SuchKonfiguration Konfiguration
        {
            get
            {
                return konfiguration;
            }
            set
            {
                // Serialising and deserialising both read this field without checking it, so it
                // must never become null.
                if (value == null)
                {
                    throw new ArgumentNullException("Die Konfiguration darf nicht null sein!");
                }
                konfiguration = value;
            }
        }

        /// <summary>
        /// Serialisiert die Konfiguration
        /// </summary>
        /// <returns>Eine Zeichenkette mit den Informationen der Konfiguration</returns>
        public string serialisiere()
        {
            StringBuilder ergebnis = new StringBuilder();

            // The version line must come first, because leseVersion only looks for it at the very
            // start of the string.
            versionAnhaengen(ergebnis);
            // Sections are written in a fixed order, but leseEintrag accepts them in any order and
            // also repeated.
            suchstringAnhaengen(ergebnis);
            naehrstoffeAnhaengen(ergebnis);
            zusatzstoffeAnhaengen(ergebnis);
            suchraeumeAnhaengen(ergebnis);
            einstellungenAnhaengen(ergebnis);

            return ergebnis.ToString();
        }

        /// <summary>
        /// Deserialisiert die Konfiguration
        /// </summary>
        /// <param name="serialisierung">Eine zuvor serialisierte Konfiguration</param>
        public void deserialisiere(string serialisierung)
        {
            if (serialisierung == null)
            {
                throw new ArgumentNullException("Die Serialisierung darf nicht null sein!");
            }

            // Every reader below moves this one cursor forward, so the order of the calls decides
            // which text each reader sees.
            StringCursor cursor = serialisierung.GibCursor(0);

            // If the version token is missing, the version stays 0.0 and the cursor does not move.
            // The rest of the text is still parsed. The version is read but not used afterwards.
            Version version = this.leseVersion(cursor);

            // Everything is reset before parsing, so the text replaces the configuration instead
            // of being merged into it. Sections that are absent leave their part of the
            // configuration empty.
            konfiguration.Suchbegriff = string.Empty;
            konfiguration.AlleNaehrstoffFilterEntfernen();
            konfiguration.AlleZusatzstoffeEntfernen();
            konfiguration.AlleSuchraeumeEntfernen();
            konfiguration.Einstellungen = EinstellungsFlags.UNKONFIGURIERT;

            // Every pass through leseEintrag consumes at least one line, either through a section
            // reader or through the skip of an unknown line. This is what makes the loop end.
            while (cursor.IstGueltig)
            {
                leseEintrag(cursor);
            }
        }

        /// <summary>
        /// Schreibt die Versionsnummer
        /// </summary>
        /// <param name="ergebnis">Der StringBuilder, auf den geschrieben wird</param>
        private void versionAnhaengen(StringBuilder ergebnis)
        {
            ergebnis.Append(VERSIONS_TOKEN);
            ergebnis.Append(PARAMETER_EINLEITUNG);
            // Writes a single space after the colon. When reading, any run of spaces and tabs is
            // skipped here.
            ergebnis.Append(WHITESPACE_ZEICHEN[VERWENDETES_WS_ZEICHEN]);
            ergebnis.Append(HAUPT_VERSION);
            ergebnis.Append(VERSIONS_TRENNER);
            ergebnis.Append(UNTER_VERSION);
            ergebnis.Append(ZEILEN_ENDE);
        }
        /// <summary>
        /// Schreibt den Suchstring an den StringBuilder
        /// </summary>
        /// <param name="ergebnis">Der StringBuilder, auf den geschrieben wird</param>
        private void suchstringAnhaengen(StringBuilder ergebnis)
        {
            // Line breaks inside the search term become spaces, because a line break ends the
            // entry. For example, "Apfel\nSaft" is written as "Apfel Saft".
            string suchstring = konfiguration.Suchbegriff.Trim().Replace(ZEILEN_ENDE, WHITESPACE_ZEICHEN[VERWENDETES_WS_ZEICHEN]);
            // An empty or whitespace-only term writes no line at all. On reading, that gives back
            // an empty search term.
            if (suchstring != string.Empty)
            {
                ergebnis.Append(SUCHBEGRIFF_TOKEN);
                ergebnis.Append(PARAMETER_EINLEITUNG);
                ergebnis.Append(WHITESPACE_ZEICHEN[VERWENDETES_WS_ZEICHEN]);
                ergebnis.Append(suchstring);
                ergebnis.Append(ZEILEN_ENDE);
            }
        }
        /// <summary>
        /// Schreibt die Nährstofffilter an den StringBuilder
        /// </summary>
        /// <param name="ergebnis">Der StringBuilder, auf den geschrieben wird</param>
        private void naehrstoffeAnhaengen(StringBuilder ergebnis)
        {
            // Collects the distinct references, using the Equals method behind Contains, in the
            // order they first appear. This gives exactly one "Naehrstoffe" block per reference,
            // even when several filters share it.
            IList<NaehrstoffFilterBezug> schonKonfiguriert = new List<NaehrstoffFilterBezug>();
            foreach (var naehrstoffFilter in konfiguration.NaehrstoffFilter)
            {
                if (!schonKonfiguriert.Contains(naehrstoffFilter.Bezug))
                {
                    schonKonfiguriert.Add(naehrstoffFilter.Bezug);
                }
            }
            foreach (var verwendeterBezug in schonKonfiguriert)
            {
                naehrstoffeAnhaengen(ergebnis, verwendeterBezug);
            }
        }

        /// <summary>
        /// Schreibt die Nährstofffilter zu einem Bezug an den StringBuilder
        /// </summary>
        /// <param name="ergebnis">Der StringBuilder, auf den geschrieben wird</param>
        /// <param name="bezug">Der Bezug des Filters</param>
        private void naehrstoffeAnhaengen(StringBuilder ergebnis, NaehrstoffFilterBezug bezug)
        {
            ergebnis.Append(NAEHRSTOFF_TOKEN);
            // Any other kind of reference writes a bare "Naehrstoffe" line without an amount or
            // unit.
            if (bezug is NaehrstoffFilterGewichtsBezug || bezug is NaehrstoffFilterEnergieBezug || bezug is NaehrstoffFilterPortionsBezug)
            {
                ergebnis.Append(PARAMETER_EINLEITUNG);
                ergebnis.Append(WHITESPACE_ZEICHEN[VERWENDETES_WS_ZEICHEN]);
                // ToString with a format uses the current culture. For example, 2.5 becomes "2,5"
                // under a German culture. Values are rounded to three decimals, so 0.12345 becomes
                // "0.123".
                ergebnis.Append(bezug.Menge.ToString(ZAHLENFORMAT));
                ergebnis.Append(WHITESPACE_ZEICHEN[VERWENDETES_WS_ZEICHEN]);
                if (bezug is NaehrstoffFilterGewichtsBezug)
                {
                    ergebnis.Append(((NaehrstoffFilterGewichtsBezug)bezug).Einheit.Kuerzel);
                }
                else if (bezug is NaehrstoffFilterEnergieBezug)
                {
                    ergebnis.Append(((NaehrstoffFilterEnergieBezug)bezug).Einheit.Kuerzel);
                }
                else
                {
                    // Portion references write the portion unit's symbol. When reading, this
                    // symbol must match one of the characters in BEZUGS_EINHEITEN_ZEICHEN.
                    ergebnis.Append(Portion.Instanz.Kuerzel);
                }
            }
            ergebnis.Append(ZEILEN_ENDE);
            naehrstoffListeAnhaengen(ergebnis, bezug);
        }

        /// <summary>
        /// Schreibt Nährstoffkürzel für einen Bezug an den StringBuilder
        /// </summary>
        /// <param name="ergebnis">Der StringBuilder, auf den geschrieben wird</param>
        /// <param name="bezug">Der Bezug des Filters</param>
        private void naehrstoffListeAnhaengen(StringBuilder ergebnis, NaehrstoffFilterBezug bezug)
        {
            // Goes through all filters once for each reference, so a filter's position in its
            // block follows its position in the configuration's list.
            foreach (var filter in konfiguration.NaehrstoffFilter)
            {
                if (filter.Bezug.Equals(bezug))
                {
                    // The single tab marks a line as belonging to the block above. The reader
                    // stops a block at the first line that does not start with a tab.
                    ergebnis.Append(UNTER_DEFINITIONS_EINLEITUNG);
                    ergebnis.Append(filter.Naehrstoff.Kuerzel);
                    ergebnis.Append(PARAMETER_EINLEITUNG);
                    ergebnis.Append(WHITESPACE_ZEICHEN[VERWENDETES_WS_ZEICHEN]);
                    // The comparison operator is written as it is stored. When reading, a string
                    // that is not one of the six known operators becomes ">=".
                    ergebnis.Append(filter.Vergleich);
                    ergebnis.Append(WHITESPACE_ZEICHEN[VERWENDETES_WS_ZEICHEN]);
                    ergebnis.Append(filter.Menge.ToString(ZAHLENFORMAT));
                    ergebnis.Append(WHITESPACE_ZEICHEN[VERWENDETES_WS_ZEICHEN]);
                    ergebnis.Append(filter.Einheit.Kuerzel);
                    ergebnis.Append(ZEILEN_ENDE);
                }
            }
        }
        /// <summary>
        /// Schreibt die Zusatzstoffe an den StringBuilder
        /// </summary>
        /// <param name="ergebnis">Der StringBuilder, auf den geschrieben wird</param>
        private void zusatzstoffeAnhaengen(StringBuilder ergebnis)
        {
            // With no additives, no section is written. Reading then leaves the additive list
            // empty, which was reset beforehand.
            if (konfiguration.Zusatzstoffe.Count > 0)
            {
                ergebnis.Append(ZUSATZSTOFF_TOKEN);
                ergebnis.Append(ZEILEN_ENDE);

                foreach (var zusatzstoff in konfiguration.Zusatzstoffe)
                {
                    ergebnis.Append(UNTER_DEFINITIONS_EINLEITUNG);
                    // The key is written as it is stored, but the reader only accepts the
                    // characters 'A', 'E', 'Z' and digits, and only codes that exist in the
                    // database. Any other key is lost on reading.
                    ergebnis.Append(zusatzstoff.Key);
                    ergebnis.Append(PARAMETER_EINLEITUNG);
                    ergebnis.Append(WHITESPACE_ZEICHEN[VERWENDETES_WS_ZEICHEN]);
                    if (zusatzstoff.Value)
                    {
                        ergebnis.Append(INKLUSION);
                    }
                    else
                    {
                        ergebnis.Append(EXKLUSION);
                    }
                    ergebnis.Append(ZEILEN_ENDE);
                }
            }
        }
        /// <summary>
        /// Schreibt die Suchräume an den StringBuilder
        /// </summary>
        /// <param name="ergebnis">Der StringBuilder, auf den geschrieben wird</param>
        private void suchraeumeAnhaengen(StringBuilder ergebnis)
        {
            // Groups the lines by search-area type, so inclusions and exclusions of one type share
            // a single heading.
            var inhalt = new Dictionary<SuchraumEingrenzungsTyp, IList<string>>();

            // Inclusions are added before exclusions, so within each type the "+" lines come
            // before the "-" lines.
            generiereSuchraumEintraege(inhalt, konfiguration.SuchraumInklusion, INKLUSION);
            generiereSuchraumEintraege(inhalt, konfiguration.SuchraumExklusion, EXKLUSION);

            // Types whose lists are all empty get no entry in the dictionary. With no entries at
            // all, the whole section is omitted.
            if (inhalt.Count > 0)
            {
                ergebnis.Append(SUCHRAUM_TOKEN);
                ergebnis.Append(ZEILEN_ENDE);

                foreach (var suchraum in inhalt)
                {
                    ergebnis.Append(UNTER_DEFINITIONS_EINLEITUNG);
                    // The type is written by its enum name. The reader parses it back without
                    // regard to case, using letters only.
                    ergebnis.Append(System.Enum.GetName(typeof(SuchraumEingrenzungsTyp), suchraum.Key));
                    ergebnis.Append(ZEILEN_ENDE);
                    foreach (var eintrag in suchraum.Value)
                    {
                        // Each entry already contains its two leading tabs and its line break.
                        ergebnis.Append(eintrag);
                    }
                }
            }
        }
        /// <summary>
        /// Generiert die Listendarstellung für eine Inklusion/Exklusion an Suchraumkennzeichen
        /// </summary>
        /// <param name="suchraeume">Die Eintragsliste, an die geschrieben werden soll</param>
        /// <param name="eintraege">Die Inklusionsliste bzw. Exklusionsliste für die unter \<paramref name="suchraeume"/> zu schreibende Liste</param>
        /// <param name="inklusionsZeichen">+, wenn \<paramref name="eintraege"/> eine Inklusionsliste ist, -, wenn \<paramref name="eintraege"/>
        ///  eine Exklusionsliste ist.</param>
        private void generiereSuchraumEintraege(IDictionary<SuchraumEingrenzungsTyp, IList<string>> suchraeume, IDictionary<SuchraumEingrenzungsTyp, IList<int>> eintraege, char inklusionsZeichen)
        {
            // One builder is reused and cleared for every line. ToString takes a fresh copy, so
            // the stored strings stay separate.
            StringBuilder zeile = new StringBuilder();

            foreach (var eintrag in eintraege)
            {
                // Empty lists are skipped, so that they do not create a heading with no entries
                // below it.
                if (eintrag.Value.Count > 0)
                {
                    if (!suchraeume.ContainsKey(eintrag.Key))
                    {
                        suchraeume[eintrag.Key] = new List<string>();
                    }

                    foreach (var kennzeichen in eintrag.Value)
                    {
                        zeile.Clear();
                        // Two tabs mark an entry below a type heading, which uses one tab. The
                        // reader relies on this difference to tell the two levels apart.
                        zeile.Append(UNTER_DEFINITIONS_EINLEITUNG, 2);
                        zeile.Append(kennzeichen);
                        zeile.Append(PARAMETER_EINLEITUNG);
                        zeile.Append(WHITESPACE_ZEICHEN[VERWENDETES_WS_ZEICHEN]);
                        zeile.Append(inklusionsZeichen);
                        zeile.Append(ZEILEN_ENDE);
                        suchraeume[eintrag.Key].Add(zeile.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Schreibt die Einstellungsflags an den StringBuilder
        /// </summary>
        /// <param name="ergebnis">Der StringBuilder, auf den geschrieben wird</param>
        private void einstellungenAnhaengen(StringBuilder ergebnis)
        {
            // If no settings are configured, the section is left out. The reader starts from
            // UNKONFIGURIERT anyway.
            if (konfiguration.Einstellungen != EinstellungsFlags.UNKONFIGURIERT)
            {
                ergebnis.Append(EINSTELLUNGS_TOKEN);
                ergebnis.Append(ZEILEN_ENDE);

                // Writes the name of every flag that is set, one per line, so combined values are
                // split into their single flags.
                foreach (EinstellungsFlags flag in Enum.GetValues(typeof(EinstellungsFlags)))
                {
                    switch (flag)
                    {
                        // Enum.HasFlag with a zero value always returns true. Without this skip,
                        // this name would be written every time.
                        case EinstellungsFlags.UNKONFIGURIERT:
                            continue;
                        // These two values are never written by name. When the matching bits are
                        // set, they can only appear through the single flags they share.
                        case EinstellungsFlags.SUCHBEGRIFF_IN_ALLEM:
                            continue;
                        case EinstellungsFlags.STANDARD:
                            continue;
                        default:
                            // HasFlag is true when all bits of the flag are set in the
                            // configuration.
                            if (konfiguration.Einstellungen.HasFlag(flag))
                            {
                                ergebnis.Append(UNTER_DEFINITIONS_EINLEITUNG);
                                ergebnis.Append(System.Enum.GetName(typeof(EinstellungsFlags), flag));
                                ergebnis.Append(ZEILEN_ENDE);
                            }
                            continue;
                    }

                }
            }
        }

        /// <summary>
        /// Liest die Version am Anfang der serialisierung aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        /// <returns>Die orriginale Versionsnummer</returns>
        private SuchKonfigurationsSerialisierer.Version leseVersion(StringCursor cursor)
        {
            Version version = new Version();

            // Only reads a version when the text starts with the token. Otherwise the cursor stays
            // at the start of the text, so the first line is parsed as an entry.
            if (cursor.pruefeAufTokenUndWeiter(VERSIONS_TOKEN))
            {
                cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                cursor.ueberspringeZeichen(PARAMETER_EINLEITUNG);
                cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                // Missing or non-numeric digits give 0, so for example "Version: x" reads as 0.0.
                version.HauptVersion = this.leseZahl(cursor);
                cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                cursor.ueberspringeZeichen(VERSIONS_TRENNER);
                cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                version.UnterVersion = this.leseZahl(cursor);
                // Ignores anything after the minor version up to the line end. The next read
                // starts on the following line.
                cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);
            }

            return version;
        }

        /// <summary>
        /// Liest den nächsten Eintrag aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        private void leseEintrag(StringCursor cursor)
        {
            // Checks the tokens as prefixes of the current line. If an earlier token could be a
            // prefix of a later one, changing this order would send a line to the wrong reader.
            if (cursor.pruefeAufTokenUndWeiter(SUCHBEGRIFF_TOKEN))
            {
                this.leseSuchbegriff(cursor);
                return;
            }
            if (cursor.pruefeAufTokenUndWeiter(NAEHRSTOFF_TOKEN))
            {
                this.leseNaehrstoffe(cursor);
                return;
            }
            if (cursor.pruefeAufTokenUndWeiter(ZUSATZSTOFF_TOKEN))
            {
                this.leseZusatzstoffe(cursor);
                return;
            }
            if (cursor.pruefeAufTokenUndWeiter(SUCHRAUM_TOKEN))
            {
                this.leseSuchraeume(cursor);
                return;
            }
            if (cursor.pruefeAufTokenUndWeiter(EINSTELLUNGS_TOKEN))
            {
                this.leseEinstellungen(cursor);
                return;
            }
            // Unknown lines, including stray sub-definitions, are skipped one at a time. Anything
            // the reader does not know is dropped without an error.
            cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);
        }

        /// <summary>
        /// Liest die Suchbegriffszeichenkette
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor. Siehe Methode</param>
        private void leseSuchbegriff(StringCursor cursor)
        {
            cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
            cursor.ueberspringeZeichen(PARAMETER_EINLEITUNG);
            cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
            // Takes the rest of the line as the search term, including spaces inside the term.
            konfiguration.Suchbegriff = cursor.gibBisZeichenUndWeiter(ZEILEN_ENDE);
            cursor.weiter();
        }
        /// <summary>
        /// Liest die Naährstofffilter aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        private void leseNaehrstoffe(StringCursor cursor)
        {
            cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
            cursor.ueberspringeZeichen(PARAMETER_EINLEITUNG);
            cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
            NaehrstoffFilterBezug bezug;
            // A missing amount reads as 0, so a bare "Naehrstoffe" line gets an amount of 0.
            double menge = leseKommaZahl(cursor);
            cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
            // An unknown or missing unit gives null. This means a bare "Naehrstoffe" line
            // is read back as a filter without a reference.
            Einheit filterEinheit = leseBezugsEinheit(cursor);
            if (filterEinheit is GewichtsEinheit)
            {
                bezug = new NaehrstoffFilterGewichtsBezug(menge, (GewichtsEinheit)filterEinheit);
            }
            else if (filterEinheit is EnergieEinheit)
            {
                bezug = new NaehrstoffFilterEnergieBezug(menge, (EnergieEinheit)filterEinheit);
            }
            else if (filterEinheit is Portion)
            {
                bezug = new NaehrstoffFilterPortionsBezug(menge);
            }
            else
            {
                bezug = new NaehrstoffFilterOhneBezug();
            }

            // Anything after the unit on the heading line is ignored.
            cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);

            leseNaehrstoffEintraege(cursor, bezug);

        }

        /// <summary>
        /// Liest die Nährstofffilter aus dem Puffer für einen Bezug
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        /// <param name="bezug">Der Filterbezug für die im Puffer folgenden Filter</param>
        private void leseNaehrstoffEintraege(StringCursor cursor, NaehrstoffFilterBezug bezug)
        {
            // The block ends at the first line that does not start with a tab. That line is left
            // for leseEintrag.
            while (cursor.pruefeAufZeichenUndWeiter(UNTER_DEFINITIONS_EINLEITUNG))
            {
                NaehrstoffDaten naehr = leseNaehrstoffKuerzel(cursor);
                // Lines with an unknown nutrient code are skipped, but the loop continues with the
                // next filter line.
                if (naehr != null)
                {
                    cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                    cursor.ueberspringeZeichen(PARAMETER_EINLEITUNG);
                    cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                    string vergleich = leseOperator(cursor);
                    cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                    double menge = leseKommaZahl(cursor);
                    cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                    Einheit einheit = leseEinheit(cursor);
                    // A filter whose unit does not fit the nutrient is dropped without a message.
                    // For example, an energy unit on a nutrient measured in grams is dropped.
                    if (naehr.Einheit.istKompatibel(einheit))
                    {
                        NaehrstoffSuchFilter filter = new NaehrstoffSuchFilter(naehr, vergleich, bezug);
                        filter.Einheit = einheit;
                        filter.Menge = menge;
                        konfiguration.NaehrstoffFilterHinzufuegen(filter);
                    }
                }
                // Runs whether or not the filter was accepted, so a bad line never stops the
                // block.
                cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);
            }
        }
        /// <summary>
        /// Liest die Zusatzstoffe aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        private void leseZusatzstoffe(StringCursor cursor)
        {
            // Loads the valid additive codes from the database each time this section is read, so
            // which codes count as valid depends on the current database content.
            var ne = ALLEVIO_SQL_DatabaseEntities.New();

            IList<string> gueltigeZusatzstoffe = new List<string>();
            foreach (var eintrag in ne.Zusatzstoffe)
            {
                gueltigeZusatzstoffe.Add(eintrag.Kuerzel);
            }
            
            // Skips the rest of the heading line. Anything written after "Zusatzstoffe" on that
            // line is ignored.
            cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);

            string zusatzstoff;
            while (cursor.pruefeAufZeichenUndWeiter(UNTER_DEFINITIONS_EINLEITUNG))
            {
                // Reads only 'A', 'E', 'Z' and digits, so codes containing other characters break
                // off early and will not match the database.
                zusatzstoff = cursor.gibZeichenUndWeiter(ZUSATZSTOFF_ZEICHEN);
                if (gueltigeZusatzstoffe.Contains(zusatzstoff))
                {
                    cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                    cursor.ueberspringeZeichen(PARAMETER_EINLEITUNG);
                    cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                    // A value other than '+' or '-', or a missing value, drops the entry. This
                    // differs from search areas, where a missing sign counts as inclusion.
                    if (cursor.IstGueltig && cursor.GibZeichen == INKLUSION)
                    {
                        Konfiguration.ZusatzstoffHinzufuegen(zusatzstoff, true);
                    }
                    else if (cursor.IstGueltig && cursor.GibZeichen == EXKLUSION)
                    {
                        Konfiguration.ZusatzstoffHinzufuegen(zusatzstoff, false);
                    }
                }
                cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);
            }
        }

        /// <summary>
        /// Liest die Suchräume aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        private void leseSuchraeume(StringCursor cursor)
        {
            // The heading line carries no parameter. Its remainder is skipped.
            cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);

            SuchraumEingrenzungsTyp typ;
            // A single tab starts a type heading. The entry lines below it begin with two tabs and
            // are consumed by leseSuchraumEintrag, so this loop only sees headings.
            while (cursor.pruefeAufZeichenUndWeiter(UNTER_DEFINITIONS_EINLEITUNG))
            {
                // Reads letters only. For an entry line of an unknown type, the second tab comes
                // right after the first, so this yields an empty string and the line is skipped
                // here.
                string typString = cursor.gibZeichenUndWeiter(ALPHA_ZEICHEN);
                cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);
                // Parsing ignores case. Unknown type names are skipped together with their
                // entries, one line per pass through the loop.
                if (System.Enum.TryParse<SuchraumEingrenzungsTyp>(typString, true, out typ))
                {
                    leseSuchraumEintrag(cursor, typ);
                }
            }
        }
        /// <summary>
        /// Liest die Einträge einer einzelnen Suchraumeingrenzung aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        /// <param name="typ">Eine gültige Suchraumeingrenzung, für die als nächstes gelesen werden soll</param>
        private void leseSuchraumEintrag(StringCursor cursor, SuchraumEingrenzungsTyp typ)
        {
            // Exactly two tabs mark an entry. A deeper indentation still matches this prefix, and
            // any extra tabs then make leseZahl read 0.
            string eintragstoken = new string(UNTER_DEFINITIONS_EINLEITUNG, 2);
            int kennzeichen;
            while (cursor.pruefeAufTokenUndWeiter(eintragstoken))
            {
                // A missing or unreadable number gives 0, which is then stored as a real entry.
                kennzeichen = leseZahl(cursor);
                cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                cursor.ueberspringeZeichen(PARAMETER_EINLEITUNG);
                cursor.ueberspringeZeichen(WHITESPACE_ZEICHEN);
                // A missing sign counts as inclusion, because leseInklusionExklusion returns true
                // by default.
                if (this.leseInklusionExklusion(cursor))
                {
                    // The indexer assumes the configuration already has a list for every type that
                    // can be parsed.
                    this.konfiguration.SuchraumInklusion[typ].Add(kennzeichen);
                }
                else
                {
                    this.konfiguration.SuchraumExklusion[typ].Add(kennzeichen);
                }
                cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);
            }
        }
        /// <summary>
        /// Liest die Einstellungen aus
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        private void leseEinstellungen(StringCursor cursor)
        {
            // The heading line is skipped. Only the tab-indented lines below it carry flags.
            cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);
            EinstellungsFlags flagswert;
            while (cursor.pruefeAufZeichenUndWeiter(UNTER_DEFINITIONS_EINLEITUNG))
            {
                // Only uppercase letters and '_' are read, so flag names must be written in
                // uppercase even though TryParse ignores case.
                string flagsname = cursor.gibZeichenUndWeiter(EINSTELLUNGS_ZEICHEN);
                if (System.Enum.TryParse<EinstellungsFlags>(flagsname, true, out flagswert))
                {
                    // The flags are combined with OR onto the reset value, so repeated or
                    // duplicate names do no harm.
                    konfiguration.Einstellungen |= flagswert;
                }
                cursor.ueberspringeBisZeichenUndWeiter(ZEILEN_ENDE);
            }
        }
        /// <summary>
        /// Liest eine Fliesskommazahl aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        /// <returns>Der gelesene Wert, oder 0, wenn keine valide Fliesskommazahl erkannt wurde</returns>
        private double leseKommaZahl(StringCursor cursor)
        {
            StringBuilder zahl = new StringBuilder();
            
            // Only plain digits are read. A sign, a thousands separator or an exponent ends the
            // number, so "-2" reads as 0 and the '-' remains on the line.
            zahl.Append(cursor.gibZeichenUndWeiter(ZIFFERN));
            if (cursor.IstGueltig && KOMMA.Contains(cursor.GibZeichen))
            {
                // A point or a comma in the text is replaced by the separator of the current
                // culture, so "2.5" and "2,5" parse the same under any culture.
                zahl.Append(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                cursor.weiter();
            }
            // Digits after the separator. ".5" becomes the separator followed by "5", which parses
            // as 0.5.
            zahl.Append(cursor.gibZeichenUndWeiter(ZIFFERN));

            double double_zahl;

            // Parses with the current culture, so the separator added above is the one it expects.
            // An empty string gives 0.
            if( !double.TryParse(zahl.ToString(), out double_zahl))
            {
                double_zahl = 0.0;
            }

            return double_zahl;
        }

        /// <summary>
        /// Liest eine Zahl aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        /// <returns>Der gelesene Wert, oder 0, wenn keine valide Zahl erkannt wurde</returns>
        private int leseZahl(StringCursor cursor)
        {
            int erg;
            // An empty digit run, or one too long for an int, fails to parse and gives 0.
            if( ! int.TryParse( cursor.gibZeichenUndWeiter(ZIFFERN), out erg ))
            {
                erg = 0x0;
            }
            return erg;
        }

        /// <summary>
        /// Liest einen Vergleichsoperator aus dem Puffer aus
        /// </summary>
        /// <param name="cursor">Der Freigegebener Cursor</param>
        /// <returns>Der gelesene Vergleichsoperator oder, wenn kein gültiger Operator
        /// erkannt wurde, ein Größer Gleich Operator</returns>
        private string leseOperator(StringCursor cursor)
        {
            string operatorString;
            // Reads the longest run of "<>=!" characters. Something like "=>" or ">>" is therefore
            // not a valid operator.
            operatorString = cursor.gibZeichenUndWeiter(VERGLEICH);
            if (operatorString == string.Empty
                || operatorString != "=="
                && operatorString != "!="
                && operatorString != ">"
                && operatorString != ">="
                && operatorString != "<"
                && operatorString != "<=")
            {
                // Any unknown or missing operator becomes ">=".
                operatorString = ">=";
            }
            return operatorString;
        }

        /// <summary>
        /// Liest ein gültiges Inklusionszeichen aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        /// <returns>True, wenn Inklusion, False, wenn Exklusion</returns>
        private bool leseInklusionExklusion(StringCursor cursor)
        {
            if (cursor.IstGueltig && cursor.GibZeichen == INKLUSION)
            {
                cursor.weiter();
                return true;
            }
            else if (cursor.IstGueltig && cursor.GibZeichen == EXKLUSION)
            {
                cursor.weiter();
                return false;
            }
            // If there is no sign or the text has ended, the cursor does not move and the entry is
            // treated as an inclusion.
            return true;
        }
        /// <summary>
        /// Liest eine gültige Einheit aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        /// <returns>Die gelesene Einheit oder, bei einer Portionseinheit,
        /// die Filtereinheit Faktor.</returns>
        private Einheit leseEinheit(StringCursor cursor)
        {
            // Reads the longest run of unit characters. Characters outside EINHEITEN_ZEICHEN end
            // the unit early, so those units can only be read through their shorter prefix.
            Einheit naehrstoffFilterEinheit = EinheitenFabrik.Instanz.getEinheit(cursor.gibZeichenUndWeiter(EINHEITEN_ZEICHEN));
            // On filter lines, a portion unit is stored as the factor unit instead of as a
            // portion.
            if (naehrstoffFilterEinheit is Portion)
            {
                return Faktor.Instanz;
            }
            return naehrstoffFilterEinheit;
        }

        /// <summary>
        /// Liest eine gültige Bezugseinheit aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        /// <returns>Die gelesene Bezugseinheit oder, wenn kein gültige Bezugseinheit erkannt wurde,
        /// null.</returns>
        private Einheit leseBezugsEinheit(StringCursor cursor)
        {
            // The character set includes "Port." so that the portion symbol written by
            // naehrstoffeAnhaengen can be read back.
            Einheit einheit = EinheitenFabrik.Instanz.getEinheit(cursor.gibZeichenUndWeiter(BEZUGS_EINHEITEN_ZEICHEN));
            // Any other unit, or none at all, gives null, so a nutrient heading without a valid
            // unit ends up with no reference.
            if (einheit is GewichtsEinheit || einheit is EnergieEinheit || einheit is Portion)
            {
                return einheit;
            }
            return null;
        }
        /// <summary>
        /// Liest ein Nährstoffkürzel aus dem Puffer
        /// </summary>
        /// <param name="cursor">Freigegebener Cursor</param>
        /// <returns>Die Nährstoffdaten zum gelesenen Kürzel oder, wenn das Kürzel ungültig war,
        /// null.</returns>
        private NaehrstoffDaten leseNaehrstoffKuerzel(StringCursor cursor)
        {
            try
            {
                // Any exception from the lookup, not only an unknown code, makes the whole filter
                // line be skipped.
                return NaehrstoffDatenFabrik.Instanz.getNaehrstoffDaten(cursor.gibZeichenUndWeiter( NAEHRSTOFF_ZEICHEN));
            }
            catch (Exception)
            {
                return null;
            }
        }
        
    }
}
