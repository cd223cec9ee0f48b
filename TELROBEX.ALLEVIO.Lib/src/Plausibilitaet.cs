using System.Text.RegularExpressions;
using System.Collections.Generic;
using System;
namespace TELROBEX.ALLEVIO.Lib {
	/// <summary>
	/// Plausibility checks for client input; each returns an empty string when the input is
	/// acceptable, otherwise a message for the user.
	/// </summary>
	public static class Plausibilitaet {
		/// <summary>
		/// Prüft gegebenes Attribut
		/// </summary>
		/// <param name="attr">Attribut</param>
		/// <param name="p">Parameter</param>
		/// <returns>Leerstring falls kein Problem</returns>
		public static String prüfenAttribut(Int32 attr, ParameterTabelle p) {
			String ret = String.Empty;
				// The attribute id is cast to ParEnum; ids without a case below pass unchecked.
				switch ((ParEnum)attr) {
					case ParEnum.A_SchwangerAb4:
					case ParEnum.A_Schwanger:
					ret = prüfenSchwanger(p);
					break;
					// The three breastfeeding categories are mutually exclusive; each case rejects
					// the other two before the sex and age check.
					case ParEnum.A_StillenVor4:
					if (p.IsTrue(ParEnum.A_StillenNach4) || p.IsTrue(ParEnum.A_StillenNach4teilw))
						ret = "zwei Stillkategorien gleichzeitig schließen sich aus";
					else
						ret = prüfenStillen(p);
					break;
					case ParEnum.A_StillenNach4:
					if (p.IsTrue(ParEnum.A_StillenVor4) || p.IsTrue(ParEnum.A_StillenNach4teilw))
						ret = "zwei Stillkategorien gleichzeitig schließen sich aus";
					else
						ret = prüfenStillen(p);
					break;
					case ParEnum.A_StillenNach4teilw:
					if (p.IsTrue(ParEnum.A_StillenVor4) || p.IsTrue(ParEnum.A_StillenNach4))
						ret = "zwei Stillkategorien gleichzeitig schließen sich aus";
					else
						ret = prüfenStillen(p);
					break;

					default: ret = String.Empty; break;
				}

			return ret;
		}

		public static String prüfenParameter(Int32 attr, Double wert, ParameterTabelle p) {
			String ret = String.Empty;
			// Only child height and weight are checked; other parameters always pass.
			switch (attr) {
				case (Int32)ParEnum.P_Allg_Körpergröße_cm:
				ret = prüfenKindGröße(wert, p);
				break;
				case (Int32)ParEnum.P_Allg_Körpergewicht_kg:
				ret = prüfenKindGewicht(wert, p);
				break;
				default:
				ret = String.Empty;
				break;
			}

			return ret;
		}

		public static String prüfenSchwanger(ParameterTabelle p) {
			String ret = String.Empty;
			// Male clients are a hard error; ages under 15 or over 45 give only a warning.
			if (p.IsTrue(ParEnum.A_istMännlich))
				ret = "Fehler: Schwangerschaft ist ausgeschlossen";
			else if (p.ToInt32(ParEnum.P_Allg_Alter_Jahr) < 15 ||
				p.ToInt32(ParEnum.P_Allg_Alter_Jahr) > 45)
				ret = "Schwangerschaft unwahrscheinlich";
			return ret;
		}

		public static String prüfenStillen(ParameterTabelle p) {
			String ret = String.Empty;
			if (p.IsTrue(ParEnum.A_istMännlich))
				ret = "Fehler: Stillen ist nicht möglich";
			else if (p.ToInt32(ParEnum.P_Allg_Alter_Jahr) < 15 ||
				p.ToInt32(ParEnum.P_Allg_Alter_Jahr) > 45)
				ret = "Stillen unwahrscheinlich";
			return ret;
		}

		public static String prüfenKindGröße(Double wert, ParameterTabelle p) {
			String ret = String.Empty;
			// Only children under 9 are checked; height above 160 is flagged, and older children
			// pass unchecked.
			if (p.ToInt32(ParEnum.P_Allg_Alter_Jahr) < 9 &&
				wert > 160)
				ret = "Diese Größe ist unwahrscheinlich";
			return ret;
		}

		public static String prüfenKindGewicht(Double wert, ParameterTabelle p) {
			String ret = String.Empty;
			// Only children under 9 are checked; weight above 70 is flagged.
			if (p.ToInt32(ParEnum.P_Allg_Alter_Jahr) < 9 &&
				wert > 70)
				ret = "Dieses Gewicht ist unwahrscheinlich";
			return ret;
		}

		/// <summary>
		/// Erlaubte PLZ-Formate:
		/// 4 oder 5 Ziffern OR 4 Ziffern gefolgt von 2 Großbuchstaben, mit oder ohne Leerzeichen
		/// </summary>
		/// <param name="texteingabe"></param>
		/// <returns>Fehlermeldung</returns>
		public static String pruefenPLZ(String texteingabe) {
			bool erfolg = false;

			// creating list of correct PLZ formats
			List<Regex> ls = new List<Regex>();
			ls.Add(new Regex("^[0-9]{5}$"));
			ls.Add(new Regex("^[0-9]{4}$"));
			// Four digits, one whitespace character, then two capital letters A to Z; lowercase
			// letters are rejected.
			ls.Add(new Regex("^[0-9]{4}[\\s][ABCDEFGHIJKLMNOPQRSTUVWXYZ]{2}$"));
			ls.Add(new Regex("^[0-9]{4}[ABCDEFGHIJKLMNOPQRSTUVWXYZ]{2}$"));

			// checking whether user entry equals at least one possibility
			foreach (Regex rg in ls) {
				// An empty entry always counts as valid, so the field is optional. A null entry
				// makes IsMatch throw.
				if (rg.IsMatch(texteingabe) || texteingabe == String.Empty) {
					erfolg = true;
					break;
				}
			}

			if (erfolg) return String.Empty;
			else return "Dies ist keine gültige Postleitzahl. Es sind nur vier-, fünfstellige Zahlenfolgen und 2 Großbuchstaben erlaubt";
		}

		/**
		Folgende Formate sind erlaubt
		- Vorwahl / Nummer
		- VorwahlNummer
		- Vorwahl-Nummer
		- Vorwahl Nummer
		 * Alle nationalen Vorwahlen und nachfolgende Zahlen  
		 **/
		public static String pruefenFax(String texteingabe) {
			bool erfolg = false;

			// creating list of correct Fax No formats
			List<Regex> ls = new List<Regex>();
			// Fax, phone and mobile numbers share the same two patterns; a change here should be
			// kept in step with the other two methods.
			ls.Add(new Regex("^(((((((00|\\+)49[ \\-/]?)|0)[1-9][0-9]{1,4})[ \\-/]?)|((((00|\\+)49\\()|\\(0)[1-9][0-9]{1,4}\\)[ \\-/]?))[0-9]{1,7}([ \\-/]?[0-9]{1,5})?)$"));
			ls.Add(new Regex("^((\\+[0-9]{2,4}( [0-9]+? | ?\\([0-9]+?\\) ?))|(\\(0[0-9 ]+?\\) ?)|(0[0-9]+? ?( |-|\\/) ?))[0-9]+?[0-9 \\/-]*[0-9]$"));

			// checking whether user entry equals at least one possibility
			foreach (Regex rg in ls) {
				if (rg.IsMatch(texteingabe) || texteingabe == String.Empty) {
					erfolg = true;
					break;
				}
			}

			if (erfolg) return String.Empty;
			else return "Format: Vorwahl Nr, Vorwahl-Nr oder Vorwahl/Nr";
		}

		public static String pruefenEmail(String texteingabe) {
			bool erfolg = false;
			// The optional group also accepts the empty string; anything with at least one
			// character on both sides of an @ passes.
			Regex rg = new Regex("^(.+@.+)?$");
			if (rg.IsMatch(texteingabe)) erfolg = true;

			if (erfolg) return String.Empty;
			else return "Dies ist keine gültige EMail-Adresse.";
		}

		/**
		Folgende Formate sind erlaubt
		- Vorwahl / Nummer
		- VorwahlNummer
		- Vorwahl-Nummer
		- Vorwahl Nummer
		- +Ländervorwahl (0) Vorwahl Nummer
		 **/
		public static String pruefenTelNr(String texteingabe) {
			bool erfolg = false;

			// creating list of correct Tel No formats
			List<Regex> ls = new List<Regex>();
			ls.Add(new Regex("^(((((((00|\\+)49[ \\-/]?)|0)[1-9][0-9]{1,4})[ \\-/]?)|((((00|\\+)49\\()|\\(0)[1-9][0-9]{1,4}\\)[ \\-/]?))[0-9]{1,7}([ \\-/]?[0-9]{1,5})?)$"));
			ls.Add(new Regex("^((\\+[0-9]{2,4}( [0-9]+? | ?\\([0-9]+?\\) ?))|(\\(0[0-9 ]+?\\) ?)|(0[0-9]+? ?( |-|\\/) ?))[0-9]+?[0-9 \\/-]*[0-9]$"));

			// checking whether user entry equals at least one possibility
			foreach (Regex rg in ls) {
				if (rg.IsMatch(texteingabe) || texteingabe == String.Empty) {
					erfolg = true;
					break;
				}
			}

			if (erfolg) return String.Empty;
			else return "Format: Vorwahl Nr, Vorwahl-Nr oder Vorwahl/Nr";
		}

		/**
		Folgende Formate sind erlaubt
		- Vorwahl / Nummer
		- VorwahlNummer
		- Vorwahl-Nummer
		- Vorwahl Nummer
		- +Ländervorwahl (0) Vorwahl Nummer
		 **/
		public static String pruefenMobilTelNr(String texteingabe) {
			bool erfolg = false;

			// creating list of correct Mobil Tel No formats
			List<Regex> ls = new List<Regex>();
			ls.Add(new Regex("^(((((((00|\\+)49[ \\-/]?)|0)[1-9][0-9]{1,4})[ \\-/]?)|((((00|\\+)49\\()|\\(0)[1-9][0-9]{1,4}\\)[ \\-/]?))[0-9]{1,7}([ \\-/]?[0-9]{1,5})?)$"));
			ls.Add(new Regex("^((\\+[0-9]{2,4}( [0-9]+? | ?\\([0-9]+?\\) ?))|(\\(0[0-9 ]+?\\) ?)|(0[0-9]+? ?( |-|\\/) ?))[0-9]+?[0-9 \\/-]*[0-9]$"));

			// checking whether user entry equals at least one possibility
			foreach (Regex rg in ls) {
				if (rg.IsMatch(texteingabe) || texteingabe == String.Empty) {
					erfolg = true;
					break;
				}
			}

			if (erfolg) return String.Empty;
			else return "Format: Vorwahl Nr, Vorwahl-Nr oder Vorwahl/Nr";
		}

		public static String pruefenNachname(String texteingabe) {
			// Null and empty are rejected; whitespace-only names pass.
			if (String.IsNullOrEmpty(texteingabe)) return "Dies ist kein gültiger Nachname.";
			else return String.Empty;

		}

		public static String pruefenAnrede(String texteingabe) {
			// Comparison is exact and case-sensitive; null throws.
			if (texteingabe.Equals("Herr") || texteingabe.Equals("Frau")) return String.Empty;
			else return "Es muss eine Anrede ausgewählt werden.";
		}
	}
}
