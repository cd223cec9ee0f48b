using DocumentFormat.OpenXml.Spreadsheet;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Spaltendefinition eines Tabellenblatts mit eigener Breite für die Spalten min bis max (1-basiert).
    /// </summary>
    public class CustomColumn : Column
    {
        public CustomColumn(uint min, uint max, double width)
        {
            Min = min;
            Max = max;
            Width = width;
            CustomWidth = true;
        }
    }
}
