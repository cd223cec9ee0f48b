/*
 * Builds placeholder-to-value dictionaries from database records and hands them to a template
 * exporter, which writes the finished document; each export returns whatever that exporter
 * returns. Every public export opens its own database context and collects values keyed by
 * placeholder name: strings, DataTables for table placeholders, or bitmaps for image placeholders.
 * It wraps the dictionaries in a list and passes them to WordHelper for .docx templates and to
 * ODTWriter otherwise. The shopping list sums ingredient amounts recursively through nested
 * recipes before grouping them into rows. Recipe export also reads the shared static field
 * rezeptBroschuereName, and exporter exceptions are rethrown as a plain Exception carrying only
 * the message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.UNO;

namespace TELROBEX.ALLEVIO.ImportExport
{
	/// <summary>
	/// Stateless apart from rezeptBroschuereName; every export method creates and disposes its own
	/// database context, so calls do not share tracked entities.
	/// </summary>
	public static class ODT_Export
	{

		/// <summary>
		/// Shared by all callers; while it is non-null every recipe exported by rezeptExport gets
		/// it as "Titel", and it stays set until some caller changes it.
		/// </summary>
		public static string rezeptBroschuereName;

		/// <summary>
		/// Fills the letter placeholders from the current user (klientContext.Benutzer_ID) and from
		/// either a client or an external contact chosen by isExtKontakt, then renders one document
		/// from vorlagenPfad.
		/// </summary>
		public static string serien_BriefMailExport(KlientContext klientContext, int kontakt_ID, string vorlagenPfad, string docAusgabePfad, string serienbriefePfad,
			string filterName, string betreff, bool isExtKontakt)
		{
			using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
			{

				// Declared dynamic so the same field code works for both Klient and
				// Externe_Kontakte; members are resolved at run time, and a member the loaded type
				// lacks throws only when its placeholder is reached.
				dynamic kontakt = null;
				Benutzer berater = (from k in context.KontaktMenge.OfType<Benutzer>() where k.Kontakt_ID == klientContext.Benutzer_ID select k).FirstOrDefault();
				if (!isExtKontakt)
					kontakt = (from k in context.KontaktMenge.OfType<Klient>() where k.Kontakt_ID == kontakt_ID select k).FirstOrDefault();
				else
					kontakt = (from k in context.KontaktMenge.OfType<Externe_Kontakte>() where k.Kontakt_ID == kontakt_ID select k).FirstOrDefault();

				// The placeholder list decides which keys are added; names without a case fall
				// through to default and get no value. A name listed twice would make
				// Dictionary.Add throw.
				var platzhalter = Platzhalter.PlatzhalterSerienBriefMail();

				var felderFromUser = new Dictionary<string, object>();

				foreach (var item in platzhalter)
				{
					switch (item)
					{
						case "Name Berater":
							felderFromUser.Add("Name Berater", String.Concat(berater.Vorname, " ", berater.Nachname));
							break;
						case "Strasse Berater":
							felderFromUser.Add("Strasse Berater",  berater.Strasse);
							break;
						case "PLZ Berater":
							felderFromUser.Add("PLZ Berater", berater.PLZ);
							break;
						case "Ort Berater":
							felderFromUser.Add("Ort Berater", berater.Ort);
							break;
						case "Telefon Berater":
							felderFromUser.Add("Telefon Berater", berater.Telefon);
							break;
						case "Email Berater":
							felderFromUser.Add("Email Berater", berater.Email);
							break;
						case "Name Klient":
							felderFromUser.Add("Name Klient", kontakt.VollstaendigerName);
							break;
						case "Strasse Klient":
							felderFromUser.Add("Strasse Klient", kontakt.Strasse);
							break;
						case "Strasse mit Zusatz Klient":
							// The address line is prefixed only when Adresszusatz is not the empty
							// string, e.g. "Hinterhaus" and "Hauptstr. 5" give "Hinterhaus", a
							// line break, then "Hauptstr. 5".
							felderFromUser.Add("Strasse mit Zusatz Klient", (kontakt.Adresszusatz != string.Empty ? kontakt.Adresszusatz + System.Environment.NewLine : "") + kontakt.Strasse);
							break;
						case "PLZ Klient":
							felderFromUser.Add("PLZ Klient", kontakt.PLZ);
							break;
						case "Ort Klient":
							felderFromUser.Add("Ort Klient", kontakt.Ort);
							break;
						case "Datum":
							// Uses the current date in the current culture's short date format, so
							// the text depends on the machine's regional settings.
							felderFromUser.Add("Datum", DateTime.Now.ToShortDateString());
							break;
						case "Anrede Klient":
							felderFromUser.Add("Anrede Klient", kontakt.Anrede);
							break;
						case "Betreff":
							felderFromUser.Add("Betreff", betreff);
							break;
						case "Anrede":
							string berichtAnrede = string.Empty;
							// For external contacts IstMaennlich is never read, so a
							// gender-neutral greeting is used; clients get "Herr" or "Frau" from
							// IstMaennlich.
							if (!isExtKontakt)
							{
								if (kontakt.IstMaennlich)
									berichtAnrede = "Sehr geehrter Herr " + kontakt.Nachname + ",";
								else
									berichtAnrede = "Sehr geehrte Frau " + kontakt.Nachname + ",";
							}
							else
							{
								berichtAnrede = "Sehr geehrte/r " + kontakt.Nachname + ",";
							}
							felderFromUser.Add("Anrede", berichtAnrede);
							break;

						default:
							break;
					}
				}

				try
				{
					// Any template path that contains "docx" anywhere goes to WordHelper;
					// everything else is treated as an OpenDocument template.
					if (vorlagenPfad.Contains("docx"))
					{
						string vorlagenPfad_TMP = vorlagenPfad;
						string docAusgabePfad_TMP = docAusgabePfad;
						string serienbriefePfad_TMP = serienbriefePfad;

						// The exporters take a list of field dictionaries; a letter supplies
						// exactly one.
						var valuesToInsert = new List<Dictionary<string, object>>();
						valuesToInsert.Add(felderFromUser);

						return WordHelper.export_AusVorlage(null, vorlagenPfad_TMP, docAusgabePfad_TMP, serienbriefePfad_TMP, valuesToInsert, filterName);
					}
					else
					{
						string vorlagenPfad_TMP = vorlagenPfad;
						string docAusgabePfad_TMP = docAusgabePfad;
						string serienbriefePfad_TMP = serienbriefePfad;
						var valuesToInsert = new List<Dictionary<string, object>>();
						valuesToInsert.Add(felderFromUser);

						return ODTWriter.exportODT_AusVorlage(null, vorlagenPfad_TMP, docAusgabePfad_TMP, serienbriefePfad_TMP, valuesToInsert, filterName);
					}
				}
				catch (Exception fehler)
				{
					// Only the message is carried over; the original exception type, stack trace
					// and inner exception are not kept.
					throw new Exception(fehler.Message);
				}
			}
		}

		/// <summary>
		/// Fills the evaluation letter for the client in klientContext. It adds section-removal
		/// markers and nutrient values, and for category "M" also the client's parameter and
		/// reference values, then renders it.
		/// </summary>
		public static string auswertungKurzbriefExport(KlientContext klientContext, string vorlagenPfad, string docAusgabePfad,
			string serienbriefPfad, List<string> inhInAuswertungstext, Dictionary<string, string> dict_Inhaltsstoffe,string kategorieKuerzel, DateTime bezugsdatum)
		{
			using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
			{
				Benutzer berater = (from b in context.KontaktMenge.OfType<Benutzer>() where b.Kontakt_ID == klientContext.Benutzer_ID select b).FirstOrDefault();
				// The client comes from klientContext.Kontakt_ID here, not from a separate
				// parameter as in serien_BriefMailExport.
				Klient klient = (from k in context.KontaktMenge.OfType<Klient>() where k.Kontakt_ID == klientContext.Kontakt_ID select k).FirstOrDefault();

				var platzhalter = Platzhalter.PlatzhalterAuswertunsschreiben();

				var felderFromUser = new Dictionary<string, object>();

				foreach (var item in platzhalter)
				{
					switch (item)
					{
						case "Name Berater":
							felderFromUser.Add("Name Berater", String.Concat(berater.Vorname, " ", berater.Nachname));
							break;
						case "Email Berater":
							felderFromUser.Add("Email Berater", berater.Email);
							break;
						case "Telefon Berater":
							felderFromUser.Add("Telefon Berater", berater.Telefon);
							break;
						case "Strasse Berater":
							felderFromUser.Add("Strasse Berater", berater.Strasse);
							break;
						case "PLZ Berater":
							felderFromUser.Add("PLZ Berater", berater.PLZ);
							break;
						case "Ort Berater":
							felderFromUser.Add("Ort Berater", berater.Ort);
							break;
						case "Datum":
							felderFromUser.Add("Datum", DateTime.Now.ToShortDateString());
							break;
						case "Anredeform Klient":
							felderFromUser.Add("Anredeform Klient", klient.Anredeform);
							break;
						case "Anrede Klient":
							felderFromUser.Add("Anrede Klient", klient.Anrede);
							break;
						case "Name Klient":
							felderFromUser.Add("Name Klient", klient.VollstaendigerName);
							break;
						case "Strasse Klient":
							felderFromUser.Add("Strasse Klient", klient.Strasse);
							break;
						case "Strasse mit Zusatz Klient":
							// Same address rule as in serien_BriefMailExport: the Adresszusatz
							// line is added only when it is not the empty string.
							felderFromUser.Add("Strasse mit Zusatz Klient", String.Concat(klient.Adresszusatz != string.Empty ? String.Concat(klient.Adresszusatz, System.Environment.NewLine) : "", klient.Strasse));
							break;
						case "PLZ Klient":
							felderFromUser.Add("PLZ Klient", klient.PLZ);
							break;
						case "Ort Klient":
							felderFromUser.Add("Ort Klient", klient.Ort);
							break;
						case "Anrede":
							string berichtAnrede = string.Empty;
							// Unlike the letter export, there is no external-contact branch; the
							// greeting always depends on IstMaennlich.
							if (klient.IstMaennlich)
								berichtAnrede = "Sehr geehrter Herr " + klient.Nachname + ",";
							else
								berichtAnrede = "Sehr geehrte Frau " + klient.Nachname + ",";
							felderFromUser.Add("Anrede", berichtAnrede);
							break;

						default:
							break;
					}
				}

				// Each content name becomes a key "Delete section_" + name with the name as value.
				// For example, "Eisen" gives "Delete section_Eisen" → "Eisen". A name repeated in
				// the list makes Add throw.
				foreach (var inh in inhInAuswertungstext)
				{
					felderFromUser.Add("Delete section_" + inh, inh);
				}

				// The nutrient pairs are added as they are; a key that matches a placeholder
				// already filled above makes Add throw.
				foreach (var inhaltsstoffPaar in dict_Inhaltsstoffe)
				{
					felderFromUser.Add(inhaltsstoffPaar.Key, inhaltsstoffPaar.Value);
				}

				// bezugsdatum is only the fallback for "Von"; a "Von" key supplied through
				// dict_Inhaltsstoffe takes precedence.
				if (!felderFromUser.ContainsKey("Von"))
				{
					felderFromUser.Add("Von", bezugsdatum.ToShortDateString());
				}

				try
				{
					// Only category "M" merges the client's parameters and reference values; every
					// other kategorieKuerzel renders felderFromUser alone.
					if (kategorieKuerzel == "M")
					{
						Dictionary<string, object> referenzwerte;
						// bezugsdatum is passed by ref, so this call may change it; "Von" was
						// already set from the earlier value above.
						var parameterWerte = Klientenparameter.gibParameter_Referenzwert_Dictionary(klientContext.Kontakt_ID, ref bezugsdatum, out referenzwerte);
						// Concat followed by ToDictionary throws ArgumentException if a parameter
						// key equals any placeholder or nutrient key.
						parameterWerte = parameterWerte.Concat(felderFromUser).ToDictionary(x => x.Key, x => x.Value);

						// Builds one empty default for every distinct Kennung/Klasse pair, keyed
						// as "Kennung.Klasse". For example, Kennung "HB" and Klasse "2" give key
						// "HB.2" with value "".
						var leereRichtwerte = context.Parameter_Richtwerte.Select(p => new { p.Kennung, p.Klasse, Leer = "" }).Distinct()
							.ToDictionary(x => x.Kennung + "." + x.Klasse, x => x.Leer);
						// Converts the string values to object so they can be concatenated with
						// the Dictionary<string, object> of reference values.
						var leereWerte = leereRichtwerte.ToDictionary(pair => pair.Key, pair => (object)pair.Value);

						// Empty defaults are only added for keys not already in referenzwerte.
						// On the next line, a key of referenzwerte that also appears in
						// parameterWerte makes ToDictionary throw.
						referenzwerte = referenzwerte.Concat(leereWerte.Where(x => !referenzwerte.ContainsKey(x.Key))).ToDictionary(x => x.Key, x => x.Value);
						parameterWerte = parameterWerte.Concat(referenzwerte).ToDictionary(x => x.Key, x => x.Value);

						var valuesToInsert = new List<Dictionary<string, object>>();
						valuesToInsert.Add(parameterWerte);

						// EndsWith is case-sensitive, so a template ending in ".DOCX" takes the
						// ODTWriter branch.
						if (vorlagenPfad.EndsWith(".docx"))
							return WordHelper.export_AusVorlage(null, vorlagenPfad, docAusgabePfad, null, valuesToInsert, null);
						else
							return ODTWriter.exportODT_AusVorlage(null, vorlagenPfad, docAusgabePfad, null, valuesToInsert, null);
					}
					else
					{
						var valuesToInsert = new List<Dictionary<string, object>>();
						valuesToInsert.Add(felderFromUser);

						if (vorlagenPfad.EndsWith(".docx"))
							return WordHelper.export_AusVorlage(null, vorlagenPfad, docAusgabePfad, null, valuesToInsert, null);
						else
							return ODTWriter.exportODT_AusVorlage(null, vorlagenPfad, docAusgabePfad, null, valuesToInsert, null);
					}
				}
				catch (Exception fehler)
				{
					throw new Exception(fehler.Message);
				}
			}
		}

		/// <summary>
		/// Convenience overload that passes no content template (inhaltVorlagePfad is null).
		/// </summary>
		public static string rezeptExport(List<int> lm_Rezept_IDList, string vorlagenPfad, string docAusgabePfad, KlientContext klientContext, int rezeptSchema, double portionsmenge)
		{
			return ODT_Export.rezeptExport(lm_Rezept_IDList, null, vorlagenPfad, docAusgabePfad, klientContext, rezeptSchema, portionsmenge);
		}

		/// <summary>
		/// Builds one field dictionary per recipe ID, in list order, and renders them all into a
		/// single document. That dictionary holds the texts, images, and an ingredient table and a
		/// nutrient table, with nutrients per 100 g or per portion.
		/// </summary>
		public static string rezeptExport(List<int> lm_Rezept_IDList, string inhaltVorlagePfad, string vorlagenPfad, string docAusgabePfad, KlientContext klientContext, int rezeptSchema, double portionsmenge)
		{
			var valuesToInsert = new List<Dictionary<string, object>>();

			// The counter starts at 1 and grows once per ingredient row, not once per recipe. It
			// only feeds the image names: if the first recipe has 3 ingredients, the second
			// recipe's image is named "Rezeptbild4".
			var platzhalterCounter = 1;

			using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
			{
				foreach (var lm_rezept_ID in lm_Rezept_IDList)
				{
					var felderFromUser = new Dictionary<string, object>();

					if (rezeptBroschuereName != null)
					{
						felderFromUser.Add("Titel", rezeptBroschuereName);
					}
					else
					{
						felderFromUser.Add("Titel", "Rezept");
					}

					var lm_rezept = (from l in context.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>() where l.LM_ID == lm_rezept_ID select l).FirstOrDefault();
					var rezept_Zutaten = (from l in context.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>() where l.LM_ID == lm_rezept_ID select l).ToList();
					// The Rezept record holds picture, description, servings, total weight and
					// preparation text for the food entry found above.
					var rezept_LM = (from r in context.Rezept where r.LM_ID == lm_rezept.LM_ID select r).FirstOrDefault();

					var rezeptbild = rezept_LM.Bild;

					if (rezeptbild != null && rezeptbild.Length > 0)
					{
						felderFromUser.Add("Rezeptbild", ODT_Export.exportImage(rezeptbild, "Rezeptbild" + platzhalterCounter));
					}
					else
					{
						// When there is no stored image, a 1×1 bitmap with a null Tag fills the
						// placeholder; images from exportImage instead carry their file path in
						// Tag.
						var pic = new System.Drawing.Bitmap(1, 1);
						pic.Tag = null;
						felderFromUser.Add("Rezeptbild", pic);
					}

					// Without the GV licence, neither "Anrichtbild" nor "Anrichtinformation" is
					// added to the dictionary.
					if (LizenzFeatures.IstGVlizenz)
					{
						var anrichtbild = rezept_LM.GVBild;

						if (anrichtbild != null && anrichtbild.Length > 0)
						{
							felderFromUser.Add("Anrichtbild", ODT_Export.exportImage(anrichtbild, "Anrichtbild" + platzhalterCounter));
						}
						else
						{
							var picA = new System.Drawing.Bitmap(1, 1);
							picA.Tag = null;
							felderFromUser.Add("Anrichtbild", picA);
						}
					}

					// Entries with Ist_Allergen false are joined with ", " and end with ".". For
					// example, E300 and E330 give "E300, E330."; an empty list gives "". The
					// result fills "Zusatzstoffen".
					var allergene = lm_rezept.Zusatzstoffe.Where(s => s.Ist_Allergen == false).ToList();

					string strA = "";
					int counterA = 0;
					foreach (var allergen in allergene)
					{
						if (counterA < allergene.Count() - 1)
						{
							strA += allergen.Zusatzstoff_Bez + ", ";
						}
						else
						{
							strA += allergen.Zusatzstoff_Bez + ".";
						}

						counterA++;
					}

					// Entries with Ist_Allergen true are joined the same way and fill
					// "Allergenen".
					var zusatzstoffe = lm_rezept.Zusatzstoffe.Where(s => s.Ist_Allergen).ToList();

					string strZ = "";
					int counterZ = 0;
					foreach (var zsatzstoff in zusatzstoffe)
					{
						if (counterZ < zusatzstoffe.Count() - 1)
						{
							strZ += zsatzstoff.Zusatzstoff_Bez + ", ";
						}
						else
						{
							strZ += zsatzstoff.Zusatzstoff_Bez + ".";
						}

						counterZ++;
					}

					string portionString = string.Empty;
					// Any non-zero portionsmenge means values are per portion; zero means per 100
					// g.
					if (portionsmenge != 0)
					{
						portionString = "Portion.";
					}
					else
					{
						portionString = "100 g.";
					}
					felderFromUser.Add("Rezeptname", lm_rezept.LM_Name);
					felderFromUser.Add("Beschreibung", rezept_LM.Beschreibung);
					felderFromUser.Add("Anzahl", rezept_LM.PersonenAnzahl);
					// Weight per person is total weight divided by servings, rounded to 2
					// decimals, e.g. 800 / 3 → "266.67 g" in an invariant-style culture. .Value
					// throws if either value is null.
					felderFromUser.Add("Menge", string.Concat(Math.Round((rezept_LM.Gesamtgewicht / rezept_LM.PersonenAnzahl).Value, 2), (object)" g"));
					felderFromUser.Add("Gesamtmenge", string.Concat(rezept_LM.Gesamtgewicht, " g"));
					// Windows line breaks are reduced to "\n" before the text reaches the
					// exporter.
					felderFromUser.Add("Zubereitung", rezept_LM.Zubereitung.Replace("\r\n", "\n"));
					felderFromUser.Add("Zusatzstoffen", strA);
					felderFromUser.Add("Allergenen", strZ);
					felderFromUser.Add("Bezugsmenge", portionString);
					if (LizenzFeatures.IstGVlizenz)
					{
						if (rezept_LM.Anrichtinformation != null)
						{
							felderFromUser.Add("Anrichtinformation", rezept_LM.Anrichtinformation);
						}
						else
						{
							felderFromUser.Add("Anrichtinformation", string.Empty);
						}
					}
					felderFromUser.Add("REB", lm_rezept.LM_Schluessel);
					felderFromUser.Add("Sammlung", lm_rezept.LM_Sammlung.SammlungName);
					felderFromUser.Add("Gruppe", lm_rezept.BLS_UntergruppeMenge.LM_UgruppeName);

					var intZutatenTabelle = new DataTable("Zutaten");
					intZutatenTabelle.Clear();

					intZutatenTabelle.Columns.Add("Anzahl");
					intZutatenTabelle.Columns.Add("Einheit");
					intZutatenTabelle.Columns.Add("Zutat");
					intZutatenTabelle.Columns.Add("Menge");

					// Each table starts with one row of empty strings, and data rows follow it.
					DataRow emptyRow = intZutatenTabelle.NewRow();
					emptyRow["Anzahl"] = string.Empty;
					emptyRow["Einheit"] = string.Empty;
					emptyRow["Zutat"] = string.Empty;
					emptyRow["Menge"] = string.Empty;
					intZutatenTabelle.Rows.Add(emptyRow);

					foreach (var lm_zutat in rezept_Zutaten)
					{
						var lm_Inhaltstoffe = (from l in context.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>() where l.LM_ID == lm_zutat.Bestandteil_ID select l).FirstOrDefault();
						// Override ingredients take unit, unit weight and name from their
						// BLS_LebensmittelOverride; plain ones from the BLS food record.
						var lm_OverrideZutat = lm_zutat as RZ_Aufbau_LebensmittelOverride;

						var einhalToIns = intZutatenTabelle.NewRow();
						if (lm_OverrideZutat == null)
						{
							// The singular unit is used only when the amount equals exactly one
							// GP. For example, 50 g with GP 50 gives "1" with EinheitEZ, while 150
							// g gives "3" with EinheitMZ, and 25 g gives "0.5" with EinheitMZ.
							if (lm_Inhaltstoffe.GP != lm_zutat.Menge)
							{
								einhalToIns["Einheit"] = lm_Inhaltstoffe.GP_Einheit.EinheitMZ;
							}
							else
							{
								einhalToIns["Einheit"] = lm_Inhaltstoffe.GP_Einheit.EinheitEZ;
							}

							// The number shown is the gram amount divided by the unit weight GP,
							// rounded to one decimal.
							einhalToIns["Anzahl"] = Math.Round((lm_zutat.Menge / lm_Inhaltstoffe.GP), 1);

							einhalToIns["Zutat"] = lm_Inhaltstoffe.LM_Name;
						}
						else
						{
							var lmOverrideZutat = lm_OverrideZutat.BLS_LebensmittelOverride;

							if (lmOverrideZutat.GP != lm_zutat.Menge)
							{
								einhalToIns["Einheit"] = lmOverrideZutat.GP_Einheit.EinheitMZ;
							}
							else
							{
								einhalToIns["Einheit"] = lmOverrideZutat.GP_Einheit.EinheitEZ;
							}

							einhalToIns["Anzahl"] = Math.Round((lm_zutat.Menge / lmOverrideZutat.GP), 1);

							einhalToIns["Zutat"] = lmOverrideZutat.LM_Name;
						}
						einhalToIns["Menge"] = $"{lm_zutat.Menge}" + " g";
						intZutatenTabelle.Rows.Add(einhalToIns);
						platzhalterCounter++;
					}

					var inhaltsstoffe = from l in context.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>() where l.LM_ID == lm_rezept_ID select l;

					// These nutrient abbreviations, ordered by Position, decide which nutrients
					// appear and in what order for the chosen display configuration rezeptSchema.
					string[] inhaltKurzel = context.Inhaltsstoff_Anzeige.Where(ia => ia.Inh_Konfig_ID == rezeptSchema).OrderBy(ia => ia.Position).Select(ia => ia.Inh_Kuerzel).ToArray();

					var inhaltsstoff = inhaltsstoffe.FirstOrDefault();

					var gramm = "Wert pro 100g";

					// The scale factor is portionsmenge / 100, e.g. a portionsmenge of 250 gives
					// 2.5. It is applied before the dictionary below is built, so the table shows
					// the scaled values.
					if (portionsmenge != 0)
					{
						inhaltsstoff.Multiplizieren(portionsmenge /100);
						gramm = "Wert pro Portion";
					}
					else
					{
						gramm = "Wert pro 100g";
					}


					var inhaltsstoffDic = inhaltsstoff.NewInhaltstoffeDictionary();


					var inhaltTab = new DataTable("Inhaltsstoffe");
					inhaltTab.Clear();
					inhaltTab.Columns.Add("Inh. Kürzel");
					inhaltTab.Columns.Add("Inhaltsstoffe");
					// The third column's name is the heading text itself, so the empty row and the
					// value rows below index it through gramm.
					inhaltTab.Columns.Add(gramm);

					DataRow inhaltEmptyRow = inhaltTab.NewRow();
					inhaltEmptyRow["Inh. Kürzel"] = string.Empty;
					inhaltEmptyRow["Inhaltsstoffe"] = string.Empty;
					inhaltEmptyRow[gramm] = string.Empty;
					inhaltTab.Rows.Add(inhaltEmptyRow);

					foreach (var inh in inhaltKurzel)
					{
						// Nutrients whose value is zero get no row.
						if (inhaltsstoffDic[inh] != 0)
						{
							DataRow platzhalterInh = inhaltTab.NewRow();

							var inhaltsstoff_name = (from i in context.BLS_InhaltstoffMenge where i.Inh_Buchstaben == inh select i).FirstOrDefault().Inh_Name;
							var inhaltsstoff_einheit = (from i in context.BLS_InhaltstoffMenge where i.Inh_Buchstaben == inh select i).FirstOrDefault().Inh_Einheit;

							platzhalterInh["Inh. Kürzel"] = inh;
							platzhalterInh["Inhaltsstoffe"] = inhaltsstoff_name;

							string value = string.Empty;
							double fakt;

							// AutoFormat yields a factor and a format string from the value and
							// its unit. The cell text is the value times that factor, formatted
							// with that string.
							TelrobexFormat.AutoFormat(inhaltsstoffDic[inh], inhaltsstoff_einheit, out fakt, out value);
							platzhalterInh[gramm] = string.Format(value, inhaltsstoffDic[inh] * fakt);
							inhaltTab.Rows.Add(platzhalterInh);
						}
					}

					// INDEX and FONTSIZE travel with each table as metadata for the exporter: the
					// ingredient table is 0 with size 10, the nutrient table is 1 with size 8.
					intZutatenTabelle.ExtendedProperties.Add("INDEX", 0);
					intZutatenTabelle.ExtendedProperties.Add("FONTSIZE", 10);

					inhaltTab.ExtendedProperties.Add("INDEX", 1);
					inhaltTab.ExtendedProperties.Add("FONTSIZE", 8);


					felderFromUser.Add("Zutaten", intZutatenTabelle);
					felderFromUser.Add("Inhaltsstoffe", inhaltTab);

					// One dictionary per recipe; the list keeps the order of lm_Rezept_IDList.
					valuesToInsert.Add(felderFromUser);
				}

				string zielDokument = string.Empty;

				try
				{
					if (vorlagenPfad.EndsWith(".docx"))
					{
						zielDokument = WordHelper.export_AusVorlage(inhaltVorlagePfad, vorlagenPfad, docAusgabePfad, null, valuesToInsert, null);
					}
					else
					{
						zielDokument = ODTWriter.exportODT_AusVorlage(inhaltVorlagePfad, vorlagenPfad, docAusgabePfad, null, valuesToInsert, null);
					}
				}
				catch (Exception fehler)
				{
					throw new Exception(fehler.Message);
				}

				return zielDokument;
			}
		}

		/// <summary>
		/// Sums every ingredient of a meal plan, including those inside nested recipes, groups them
		/// by food subgroup sorted by name, and renders the list as one table.
		/// </summary>
		public static string einkaufslisteExport(int speisenplan_id, string vorlagenPfad, string docAusgabePfad)
		{
			var valuesToInsert = new Dictionary<string, object>();

			using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
			{
				Speisenplan sp = context.Speisenplan.Where(l => l.SP_ID == speisenplan_id).FirstOrDefault();
				if (sp == null)
					throw new Exception("Abbruch, kein Speisenplan geladen!");

				var einkaufzeilen = new List<Einkaufzeile>();

				// Fills einkaufzeilen with one row per distinct food or food override, with
				// amounts in grams.
				zutatenSpeisenplanAufsummieren(sp, ref einkaufzeilen);

				var ugruppe_IDs = einkaufzeilen.Select(e => e.LM_Ugruppe_ID).Distinct().ToList();
				// Only subgroups found in BLS_UntergruppeMenge produce output. Items whose
				// subgroup ID has no match there get no row. The query is deferred and runs in the
				// foreach while the context is still open.
				var ugruppen = context.BLS_UntergruppeMenge.Where(e => ugruppe_IDs.Contains(e.LM_Ugruppe_ID)).OrderBy(x => x.LM_UgruppeName).Select(u => u);

				valuesToInsert.Add("Speisenplanname", "Einkaufsliste für Speisenplan " + sp.Name);
				valuesToInsert.Add("Anzahl", "für " + sp.PersonenAnzahl + " Person(en)");

				var intZutatenTabelle = new DataTable("Zutaten");
				intZutatenTabelle.Columns.Add("Lebensmittel");
				intZutatenTabelle.Columns.Add("Menge");
				intZutatenTabelle.Columns.Add("Einheit");

				DataRow emptyRow = intZutatenTabelle.NewRow();
				emptyRow["Lebensmittel"] = string.Empty;
				emptyRow["Menge"] = string.Empty;
				emptyRow["Einheit"] = string.Empty;
				intZutatenTabelle.Rows.Add(emptyRow);

				// Each subgroup adds a heading row with its name, then one row per item sorted by
				// LM_Name.
				foreach (var untergruppe in ugruppen)
				{
					DataRow gruppeZeile = intZutatenTabelle.NewRow();
					gruppeZeile["Einheit"] = string.Empty;
					gruppeZeile["Lebensmittel"] = untergruppe.LM_UgruppeName;
					gruppeZeile["Menge"] = string.Empty;
					intZutatenTabelle.Rows.Add(gruppeZeile);

					var zutaten = einkaufzeilen.Where(e => e.LM_Ugruppe_ID == untergruppe.LM_Ugruppe_ID).OrderBy(f => f.LM_Name).ToList();

					foreach (var zutat in zutaten)
					{
						string fakt;
						string value;

						// This AutoFormat overload returns two strings; the first fills the Menge
						// column and the second the Einheit column.
						TelrobexFormat.AutoFormat(zutat.Menge, "g", out fakt, out value);

						DataRow zeile = intZutatenTabelle.NewRow();
						zeile["Lebensmittel"] = " － " + zutat.LM_Name;
						zeile["Menge"] = fakt;
						zeile["Einheit"] = value;
						intZutatenTabelle.Rows.Add(zeile);
					}
				}
				intZutatenTabelle.ExtendedProperties.Add("INDEX", 0);
				intZutatenTabelle.ExtendedProperties.Add("FONTSIZE", 10);

				valuesToInsert.Add("Zutaten", intZutatenTabelle);

				string zielDokument = string.Empty;

				try
				{
					if (vorlagenPfad.EndsWith(".docx"))
					{
						var dic = new List<Dictionary<string, object>>();
						dic.Add(valuesToInsert);

						zielDokument = WordHelper.export_AusVorlage(null, vorlagenPfad, docAusgabePfad, null, dic, null);
					}
					else
					{
						//das Dokument wird mit ODTWriter bearbeitet
						var odtdic = new List<Dictionary<string, object>>();
						odtdic.Add(valuesToInsert);

						zielDokument = ODTWriter.exportODT_AusVorlage(null, vorlagenPfad, docAusgabePfad, null, odtdic, null);
					}
				}
				catch (Exception fehler)
				{
					throw new Exception(fehler.Message);
				}

				return zielDokument;
			}
		}

		/// <summary>Zutaten in Einkaufzeilen aufsummieren</summary>
		static void zutatenSpeisenplanAufsummieren(Speisenplan speisenplan, ref List<Einkaufzeile> einkaufzeilen)
		{
			// Only SP_Aufbau_Lebensmittel entries of the plan count. Recipes are expanded into
			// their ingredients, and other foods are added directly with the plan amount.
			foreach (var speisenplanAufbau in speisenplan.SP_Aufbau.OfType<SP_Aufbau_Lebensmittel>())
			{
				var speisenplanLM = speisenplanAufbau.BLS_LebensmittelMenge;

				if (speisenplanLM.IstRezept)
					zutatenRezeptAufsummieren(speisenplanLM.Rezept, speisenplanAufbau.Menge, ref einkaufzeilen);
				else
					zutatenLebensmittelAufsummieren(speisenplanAufbau, speisenplanAufbau.Menge, ref einkaufzeilen);
			}
		}

		/// <summary>Zutaten in Einkaufzeilen aufsummieren</summary>
		static void zutatenRezeptAufsummieren(Rezept rezept, double? menge, ref List<Einkaufzeile> einkaufzeilen)
		{
			// A recipe with no total weight, or an entry with no amount, adds nothing.
			if (rezept.Gesamtgewicht != null && menge != null)
			{
				// Scales the recipe to the amount used. For example, 300 g of a 1200 g recipe
				// gives factor 0.25, so a 400 g ingredient adds 100 g. A total weight of 0 makes
				// the double division yield Infinity rather than throw.
				double faktorMenge = (double)menge / (double)rezept.Gesamtgewicht;
				foreach (RZ_Aufbau_Lebensmittel zutat in rezept.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>()) 
				{
					// Nested recipes recurse with their already scaled amount, so factors multiply
					// down the levels.
					if (zutat.BLS_LebensmittelMenge.IstRezept)
						zutatenRezeptAufsummieren(zutat.BLS_LebensmittelMenge.Rezept, zutat.Menge * faktorMenge , ref einkaufzeilen);
					else
						zutatenLebensmittelAufsummieren(zutat, zutat.Menge * faktorMenge, ref einkaufzeilen);
				}
			}
		}

		/// <summary>Zutaten in Einkaufzeilen aufsummieren</summary>
		static void zutatenLebensmittelAufsummieren(object aufbau, double? menge, ref List<Einkaufzeile> einkaufzeilen)
		{
			// Adds menge to the row for this food, creating the row on first sight. Rows are keyed
			// by LM_ID plus LMO_ID, so an override is summed apart from its base food. For
			// example, two recipes using 100 g of the same food give one row of 200 g.
			if (menge != null)
			{
				// RZ_Aufbau_LebensmittelOverride is an RZ_Aufbau_Lebensmittel (it comes through
				// OfType<RZ_Aufbau_Lebensmittel> and is cast with as), so it must be tested before
				// the base type. Otherwise it would be summed under the base food.
				if (aufbau is RZ_Aufbau_LebensmittelOverride)
				{
					var zutat = (RZ_Aufbau_LebensmittelOverride)aufbau;
					var lm_override = zutat.BLS_LebensmittelOverride;
					var einkaufzeile = einkaufzeilen.Where(z => z.LM_ID == lm_override.LM_ID && z.LMO_ID == lm_override.LMO_ID).FirstOrDefault();
					// For override rows, the subgroup comes from the base food the override points
					// to.
					if (einkaufzeile == null)
						einkaufzeilen.Add(new Einkaufzeile() { LM_ID = lm_override.LM_ID, LMO_ID = lm_override.LMO_ID, LM_Name = lm_override.LM_Name, LM_Ugruppe_ID = lm_override.BLS_LebensmittelMenge.LM_Ugruppe_ID, Menge = (double)menge });
					else
						einkaufzeile.Menge += (double)menge;
				}
				else if (aufbau is RZ_Aufbau_Lebensmittel)
				{
					var zutat = (RZ_Aufbau_Lebensmittel)aufbau;
					var lm = zutat.BLS_LebensmittelMenge;
					var einkaufzeile = einkaufzeilen.Where(z => z.LM_ID == lm.LM_ID && z.LMO_ID == null).FirstOrDefault();
					if (einkaufzeile == null)
						einkaufzeilen.Add(new Einkaufzeile() { LM_ID = lm.LM_ID, LMO_ID = null, LM_Name = lm.LM_Name, LM_Ugruppe_ID = lm.LM_Ugruppe_ID, Menge = (double)menge });
					else
						einkaufzeile.Menge += (double)menge;
				}
				else if (aufbau is SP_Aufbau_LebensmittelOverride)
				{
					var zutat = (SP_Aufbau_LebensmittelOverride)aufbau;
					var lm_override = zutat.BLS_LebensmittelOverride;
					var einkaufzeile = einkaufzeilen.Where(z => z.LM_ID == lm_override.LM_ID && z.LMO_ID == lm_override.LMO_ID).FirstOrDefault();
					if (einkaufzeile == null)
						einkaufzeilen.Add(new Einkaufzeile() { LM_ID = lm_override.LM_ID, LMO_ID = lm_override.LMO_ID, LM_Name = lm_override.LM_Name, LM_Ugruppe_ID = lm_override.BLS_LebensmittelMenge.LM_Ugruppe_ID, Menge = (double)menge });
					else
						einkaufzeile.Menge += (double)menge;
				}
				else if (aufbau is SP_Aufbau_Lebensmittel)
				{
					var zutat = (SP_Aufbau_Lebensmittel)aufbau;
					var lm = zutat.BLS_LebensmittelMenge;
					var einkaufzeile = einkaufzeilen.Where(z => z.LM_ID == lm.LM_ID && z.LMO_ID == null).FirstOrDefault();
					if (einkaufzeile == null)
						einkaufzeilen.Add(new Einkaufzeile() { LM_ID = lm.LM_ID, LMO_ID = null, LM_Name = lm.LM_Name, LM_Ugruppe_ID = lm.LM_Ugruppe_ID, Menge = (double)menge });
					else
						einkaufzeile.Menge += (double)menge;
				}
			}
		}

		/// <summary>
		/// Decodes the stored image bytes, saves them as a JPEG temp file and returns a Bitmap
		/// loaded from that file with its full path in Tag.
		/// </summary>
		public static System.Drawing.Bitmap exportImage(byte[] imageByte, string imgName)
		{
			// GetTempFileName creates an empty temp file and returns its path; appending the name
			// and ".jpg" gives a second path beside it, e.g. "tmpA1.tmpRezeptbild1.jpg".
			imgName = System.IO.Path.GetTempFileName() + imgName + ".jpg";

			System.IO.FileInfo imgFile = new System.IO.FileInfo(imgName);
			System.IO.MemoryStream memStream = new System.IO.MemoryStream(imageByte);
			memStream.Write(imageByte, 0, imageByte.Length);
			memStream.Position = 0;

			// An Image from FromStream needs its stream open while it is used, which is why the
			// stream is closed only after Save.
			System.Drawing.Image img = System.Drawing.Image.FromStream(memStream);
			img.Save(imgFile.FullName, System.Drawing.Imaging.ImageFormat.Jpeg);

			memStream.Close();
			memStream.Dispose();

			// Reloading from the saved file gives a Bitmap whose Tag holds the JPEG path, the same
			// shape the exporters receive for the 1×1 placeholders, whose Tag is null.
			var pic = new System.Drawing.Bitmap(imgFile.FullName);
			pic.Tag = imgFile.FullName;

			return pic;
		}

	}
}
