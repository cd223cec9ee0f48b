namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    public partial class UC_LMSuche : UC_Vorlage
    {
        /// <summary>
        /// Sucht nach dem übergebenen Text und zeigt die Treffer.
        /// </summary>
        public void ZeigeSuche(string suchText)
        {
            this.txbSuche.Text = suchText;
            this.starteSuche();
        }
    }
}
