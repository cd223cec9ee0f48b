/*
 * Enumerates three delimiter choices: tab, CSV, or a custom delimiter.
 */
namespace TELROBEX.ALLEVIO.ImportExport
{
    public enum DelimiterType
    {
        /// <summary>
        /// Value zero, so an unset DelimiterType means tab.
        /// </summary>
        TabDelimited,
        CsvDelimited,
        CustomDelimited,
    }
}
