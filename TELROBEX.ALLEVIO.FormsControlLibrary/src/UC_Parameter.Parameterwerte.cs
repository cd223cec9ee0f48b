/*
 * Fills gv_Parameterwerte with the client's stored parameter values. Each value is joined to its
 * parameter definition for the name and unit and shown as a flat, newest-first list.
 */
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Parameter : UC_Vorlage
    {
        /// <summary>
        /// Zeigt die gespeicherten Parameterwerte des Klienten, die neuesten zuerst.
        /// </summary>
        private void bindeParameter(int kontakt_ID)
        {
            // The join casts to int? to match the nullable Parameter_ID of the value, so values
            // without a parameter drop out. Within the same date, rows are sorted by parameter
            // name.
            var werte = from wert in contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>()
                        join parameter in contextParameter.ParameterMenge on wert.Parameter_ID equals (int?)parameter.Parameter_ID
                        where wert.Kontakt_ID == kontakt_ID
                        orderby wert.Termin descending, parameter.Name
                        select new { Datum = wert.Termin, Parameter = parameter.Name, Wert = wert.Parameter_Wert, Einheit = parameter.Einheit, Freitext = wert.Freitext };
            // ToList runs the query once. The grid then binds to a fixed list with the columns
            // Datum, Parameter, Wert, Einheit and Freitext.
            gv_Parameterwerte.DataSource = werte.ToList();
        }
    }
}
