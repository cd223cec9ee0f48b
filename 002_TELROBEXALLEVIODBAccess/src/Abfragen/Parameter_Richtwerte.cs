namespace TELROBEX.ALLEVIO.DB_Access.Abfragen {
    using System.Linq;

    /// <summary>
    /// Enthält Abfragen für Parameter-Richtwerte, die in anderen Modulen verwendet werden können.
    /// </summary>
    public static class Parameter_Richtwerte {

        /// <summary>
        /// Erstellt eine Abfrage für die anzuzeigenden Richtwerte, die für Geschlecht und Alter eines Klienten gelten.
        /// Ein leeres Geschlecht oder eine leere Altersgrenze gilt für alle.
        /// </summary>
        /// <param name="context">Der <see cref="ALLEVIO_SQL_DatabaseEntities"/>-Kontext, in dem die Abfrage erstellt
        ///     werden soll.</param>
        /// <param name="pal">PAL-Wert des Klienten (die Richtwerte hängen nicht davon ab)</param>
        /// <param name="geschlecht">"m" oder "w"</param>
        /// <param name="alter">Alter in Jahren</param>
        /// <returns>Abfrage für die passenden <see cref="DB_Access.Parameter_Richtwerte"/>.</returns>
        public static IQueryable<DB_Access.Parameter_Richtwerte> optimale(ALLEVIO_SQL_DatabaseEntities context, double? pal, string geschlecht, int alter) {
            return from richtwert in context.Parameter_Richtwerte
                   where richtwert.Zeigen
                         && (richtwert.Geschlecht == null || richtwert.Geschlecht == geschlecht)
                         && (richtwert.Alter_von == null || richtwert.Alter_von <= alter)
                         && (richtwert.Alter_bis == null || richtwert.Alter_bis >= alter)
                   select richtwert;
        }
    }
}
