namespace System.Windows.Forms
{
    /// <summary>
    /// Textfeld der Eingabemasken (Kontaktdaten, externe Kontakte); verhält sich wie ein TextBox.
    /// </summary>
    public class TextBoxEx : TextBox
    {
    }
}
