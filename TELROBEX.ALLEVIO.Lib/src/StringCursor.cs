using System;
using System.Linq;
using System.Text;

namespace TELROBEX.ALLEVIO.Lib
{
	/// <summary>
	/// Ein Zeiger in einen String, welcher das durchlaufen und parsen erleichtern soll.
	/// </summary>
	public class StringCursor
    {
		/// <summary>
		/// Die Länge des Strings.
		/// </summary>
		private int laenge;

		/// <summary>
		/// Die Position in den String.
		/// </summary>
		private int position;

		/// <summary>
		/// Der String in den gezeigt wird.
		/// </summary>
		private string inhalt;

		/// <summary>
		/// Erzeugt einen neuen StringCursor auf einem übergebenen String.
		/// </summary>
		/// <param name="inhalt">Der String über den der Cursor soll.</param>
		/// <param name="position">Die Startposition im String.</param>
		/// <exception cref="System.ArgumentNullException">Wenn der übergebene String null ist.</exception>
        public StringCursor(string inhalt, int position = 0)
        {
			// Only null is rejected. A negative or too-large start position is accepted, and later
			// reads then throw.
			if (inhalt == null)
            {
				throw new ArgumentNullException("Der String auf den der Cursor gesetzt werden soll, darf nicht null sein!");
            }

			this.position = position;
			this.inhalt = inhalt;
			// The length is cached once. This relies on .NET strings being immutable.
			this.laenge = inhalt.Length;
        }

		/// <summary>
		/// Prüft ob der Cursor im String steht (d.h. auf ein gültiges Zeichen zeigt).
		/// </summary>
		public bool IstGueltig { get { return this.position < laenge; } }

		/// <summary>
		/// Prüft ob der Cursor, mit dem übergebenen Offset im gültigen Bereich des Strings steht.
		/// </summary>
		/// <param name="offset">Der Offset (default 0).</param>
		/// <returns>True wenn der Cursor trotz des Offsets im gültigen Bereich steht, false wenn der Cursor außerhalb des gültigen Bereichs steht.</returns>
		public bool istGueltig(int offset = 0)
        {
			// Only the upper bound is checked. A negative offset that goes before the start still
			// counts as valid, and gibZeichen then throws.
			return (position + offset) < laenge;
        }

		/// <summary>
		/// Verschiebt den Cursor auf das nächste Zeichen.
		/// </summary>
		public void weiter()
        {
			// No bounds check. Moving past the end is allowed, and IstGueltig then reports false.
			position++;
        }

		/// <summary>
		/// Verschiebt den Cursor um die übergebene Distanz.
		/// </summary>
		/// <param name="distanz">Die Distanz zum neuen Ziel (muss positiv sein).</param>
		/// <exception cref="System.ArgumentException">Wenn die Distanz negativ ist.</exception>
		public void weiter(int distanz)
        {
			if (distanz < 0)
            {
				throw new ArgumentException("Die Distanz muss positiv sein!");
            }

			position += distanz;
        }

		/// <summary>
		/// Gibt das Zeichen auf das der Cursor zeigt zurück.
		/// </summary>
		public char GibZeichen { get { return inhalt[position]; } }

		/// <summary>
		/// Gibt das Zeichen auf das der Cursor zeigt zurück, unter Hinzunahme eines Offsets.
		/// </summary>
		/// <param name="offset">Der Offset (default 0).</param>
		/// <returns>Gibt das Zeichen am der aktuellen Position + das Offset zurück.</returns>
		public char gibZeichen(int offset = 0)
        {
			// Throws IndexOutOfRangeException outside the string. Check istGueltig(offset) first.
			return inhalt[position + offset];
        }

		/// <summary>
		/// Gibt das Zeichen auf das der Cursor zeigt zurück und versetzt den Cursor auf die nächste Position.
		/// </summary>
		/// <returns>Das Zeichen auf das der Cursor gezeigt hat.</returns>
        public char gibZeichenUndWeiter()
        {
			// Throws when the cursor is past the end, and the cursor is not moved in that case.
			char retval = GibZeichen;
			weiter();
			return retval;
        }

		/// <summary>
		/// Gibt die nächsten Zeichen der gewünschten Länge zurück (falls noch so viele im String sind)
		/// und versetzt den Cursor anschließend auf die nächste Position im String.
		/// </summary>
		/// <param name="laenge">Die gewünschte Länge.</param>
		/// <returns>Die gewünschte Zeichenfolge.</returns>
		public string gibZeichenUndWeiter(int laenge)
        {
			if (laenge < 0)
            {
				throw new ArgumentException("Die Länge muss positiv sein!");
            }

			// Clips the request to the rest of the string. For example, at position 8 of a
			// 10-character string, a request for 5 returns 2 characters.
			if (position + laenge > this.laenge)
            {
				laenge = this.laenge - position;
            }

			// If position is already past the end, laenge becomes negative here and Substring
			// throws.
			string retval = inhalt.Substring(position, laenge);
			position = position + laenge;

			return retval;
        }

		/// <summary>
		/// Prüft ob noch ein gültiges weiteres Zeichen im String ist.
		/// </summary>
		public bool IstNaechstesGueltig { get { return position + 1 < laenge; } }

		/// <summary>
		/// Gibt das nächste Zeichen im String zurück, ohne den Cursor zu verschieben.
		/// </summary>
		public char GibNaechstes { get { return inhalt[position + 1]; } }

		/// <summary>
		/// Prüft ob das aktuelle Zeichen auf das der Cursor zeigt mit dem übergebenen zu vergleichenden Zeichen übereinstimmt.
		/// </summary>
		/// <param name="zeichen">Das zu vergleichende Zeichen.</param>
		/// <returns>True wenn die Zeichen übereinstimmen, false wenn nicht.</returns>
		public bool pruefeAufZeichen(char zeichen)
        {
			return IstGueltig && GibZeichen == zeichen;
        }

		/// <summary>
		/// Prüft ob das Zeichen auf das der Cursor plus Offset zeigt gültig ist und mit dem übergebenen zu vergleichenden Zeichen übereinstimmt.
		/// </summary>
		/// <param name="zeichen">Das zu vergleichende Zeichen.</param>
		/// <param name="offset">Der Offset auf das gezeigt wird</param>
		/// <returns>True wenn das Zeichen gültig ist und die Zeichen übereinstimmen, false wenn nicht.</returns>
		public bool pruefeAufZeichen(char zeichen, int offset)
        {
			// Returns false, without throwing, when position plus offset is at or past the end.
			return istGueltig(offset) && (gibZeichen(offset) == zeichen);
        }

		/// <summary>
		/// Prüft ob das Zeichen auf das der Cursor zeigt mit dem übergebenen zu vergleichenden Zeichen übereinstimmt.
		/// Wenn dies der Fall ist, verschiebt sich der Cursor auf die nächste Position im String.
		/// </summary>
		/// <param name="zeichen">Das zu vergleichende Zeichen.</param>
		/// <returns>True wenn die Zeichen übereinstimmt (und der Cursor verschoben wurde), false wenn nicht.</returns>
		public bool pruefeAufZeichenUndWeiter(char zeichen)
        {
			if (IstGueltig && GibZeichen == zeichen)
            {
				position++;
				return true;
            }
			return false;
        }

		/// <summary>
		/// Prüft ob die nächsten Zeichen auf die der Cursor zeigt mit dem übergebenen zu vergleichenden Token übereinstimmen.
		/// Der Cursor wird dabei nicht verschoben.
		/// </summary>
		/// <param name="token">Der String mit dem verglichen werden soll.</param>
		/// <returns>True wenn die Zeichen übereinstimmen, false wenn nicht.</returns>
		public bool pruefeAufToken(string token)
        {
			int len = 0;
			// An empty token always matches, even at the end of the string.
			while (len < token.Length && istGueltig(len) && gibZeichen(len) == token[len])
            {
				len++;
            }
			
			return len == token.Length;
        }

		/// <summary>
		/// Prüft ob die nächsten Zeichen auf die der Cursor zeigt mit dem übergebenen zu vergleichenden Token übereinstimmen.
		/// Wenn dies der Fall ist, verschiebt sich der Cursor auf die Position hinter dem übereinstimmenden Inhalts.
		/// </summary>
		/// <param name="token">Der String mit dem verglichen werden soll.</param>
		/// <returns>True wenn die Zeichen übereinstimmen (und der Cursor verschoben wurde), false wenn nicht.</returns>
		public bool pruefeAufTokenUndWeiter(string token)
        {
			int len = 0;
			int oldpos = position;
			// Advances position while comparing, so on a mismatch it must be reset to oldpos.
			while (len < token.Length && IstGueltig && GibZeichen == token[len])
			{
				len++;
				position++;
			}
			
			if (len == token.Length)
            {
				return true;
            }

			// Restores the start, so a partial match leaves the cursor unchanged.
			position = oldpos;
			return false;
        }

		/// <summary>
		/// Überspringt alle identischen Zeichen bis das erste nicht identische Zeichen getroffen wird.
		/// </summary>
		/// <param name="zeichen">Das zu überspringende Zeichen.</param>
		public void ueberspringeZeichen(char zeichen)
        {
			while(IstGueltig && GibZeichen == zeichen)
            {
				position++;
            }
        }

		/// <summary>
		/// Überspringt alle Zeichen, die im übergebenen String enthalten sind, bis ein Zeichen getroffen wird, das im übergebenen String nicht enthalten ist.
		/// </summary>
		/// <param name="zeichen">Die zu überspringenden Zeichen.</param>
		public void ueberspringeZeichen(string zeichen)
        {
			// Uses the project's own StringErweiterung.Contains to test whether the current
			// character is one of the characters in the given set.
			while (IstGueltig && StringErweiterung.Contains(zeichen, GibZeichen))
			{
				position++;
			}
		}

		/// <summary>
		/// Überspringt alle identischen Zeichen bis das erste nicht identische Zeichen getroffen wird, wobei alle übersprungenen Zeichen zurück gegeben werden.
		/// </summary>
		/// <param name="zeichen">Das zu überspringende Zeichen.</param>
		/// <returns>Die übersprungenen Zeichen.</returns>
		public string gibZeichenUndWeiter(char zeichen)
        {
			StringBuilder builder = new StringBuilder();
			while(IstGueltig && GibZeichen == zeichen)
            {
				builder.Append(GibZeichen);
				position++;
            }
			return builder.ToString();
        }

		/// <summary>
		/// Überspringt alle Zeichen, die im übergebenen String enthalten sind, bis ein Zeichen getroffen wird, das im übergebenen String nicht enthalten ist.
		/// </summary>
		/// <param name="zeichen">Die zu überspringenden Zeichen.</param>
		/// <returns>Die übersprungenen Zeichen.</returns>
		public string gibZeichenUndWeiter(string zeichen)
        {
			StringBuilder builder = new StringBuilder();
			while (IstGueltig && StringErweiterung.Contains(zeichen, GibZeichen))
			{
				builder.Append(GibZeichen);
				position++;
			}
			return builder.ToString();
		}

		/// <summary>
		/// Gibt die Zeichen bis zum ersten identischen Zeichen zurück.
		/// </summary>
		/// <param name="zeichen">Das zu überspringende Zeichen.</param>
		/// <returns>Gibt die Zeichen bis zum ersten identischen Zeichen zurück.</returns>
		public string gibBisZeichenUndWeiter(char zeichen)
        {
			StringBuilder builder = new StringBuilder();
			// Stops on the delimiter without consuming it. If the delimiter never appears, this
			// returns the rest of the string.
			while (IstGueltig && GibZeichen != zeichen)
			{
				builder.Append(GibZeichen);
				position++;
			}

			return builder.ToString();
		}

		/// <summary>
		/// Gibt die Zeichen bis zum ersten identischen Zeichen zurück, die im String enthalten sind.
		/// </summary>
		/// <param name="zeichen">Die zu überspringenden Zeichen.</param>
		/// <returns>Gibt die Zeichen bis zum ersten identischen Zeichen zurück.</returns>
		public string gibBisZeichenUndWeiter(string zeichen)
        {
			StringBuilder builder = new StringBuilder();

			while (IstGueltig && !StringErweiterung.Contains(zeichen, GibZeichen))
			{
				builder.Append(GibZeichen);
				position++;
			}

			return builder.ToString();
		}

		/// <summary>
		/// Überspringt den Inhalt des Strings bis zum ersten identischen Zeichen.
		/// </summary>
		/// <param name="zeichen">Das zu überspringende Zeichen.</param>
		public void ueberspringeBisZeichen(char zeichen)
        {
			while(IstGueltig && GibZeichen != zeichen) 
            {
				position++;
            }
        }

		/// <summary>
		/// Überspringt den Inhalt des Strings bis zum ersten identischen Zeichen.
		/// </summary>
		/// <param name="zeichen">Das zu überspringende Zeichen.</param>
		public void ueberspringeBisZeichen(string zeichen)
        {
			while (IstGueltig && !StringErweiterung.Contains(zeichen, GibZeichen))
			{
				position++;
			}
		}

		/// <summary>
		/// Überspringt den Inhalt des Strings bis zum ersten identischen Zeichen. Beim Zeichen angakommen wird dieses auch noch übersprungen.
		/// </summary>
		/// <param name="zeichen">Das zu überspringende Zeichen.</param>
		public void ueberspringeBisZeichenUndWeiter(char zeichen)
        {
			ueberspringeBisZeichen(zeichen);
			// Increments even when the character was not found. The cursor then ends one past the
			// end, which IstGueltig still reports as invalid.
			position++;
        }

		/// <summary>
		/// Überspringt den Inhalt des Strings bis zum ersten identischen Zeichen. Beim Zeichen angakommen wird dieses auch noch übersprungen.
		/// </summary>
		/// <param name="zeichen">Das zu überspringende Zeichen.</param>
		public void ueberspringeBisZeichenUndWeiter(string zeichen)
        {
			ueberspringeBisZeichen(zeichen);
			position++;
        }
	}
}
