/*
 * Declares two event-handler delegate types, each taking a sender and a typed event-args object,
 * and an enum naming which dialog a refresh request comes from. A second namespace adds
 * byte-backed enums for showing search results as a list or a tree and for choosing the search
 * mode.
 */
using System;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    // Typ für meine selbstgeschriebenen EventHandlers.
    public delegate void DataObjectEventHandler(Object sender, DataObjectEventArgs eventArgs);

    // Typ für meine selbstgeschriebenen EventHandlers.
    public delegate void LebensmittelEventHandler(Object sender, LebensmittelEventArgs e);

    // Aus welchen der Dialoge kommt die Anfrage
    public enum Aktualisieren
    {
        Benutzer,
        Rechte,
        Parameter,
        Sammlungen,
        Erinnerung,
        Kategorien,
        Merkmale,
        Untergruppen,
        Kontaktgruppen,
        InhKonfig,
        AnzOption,
        KlientSuche,
        Klientdaten,
        LMkategoriensuche,
        Lebensmittelsuche,
        RezeptSuche,
        SpeisenplanSuche,
        LMSchnellsuche,
        Vorgaben,
        Vorlage,
        Suchvorlagen,
        Zusatzstoffe,
        KlientenSpeisenplan
    }
}

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    /// <summary>
    /// Backed by byte, so the members take the values 0 and 1 in declaration order.
    /// </summary>
    public enum SuchErgebnisDarstellung : byte
    {
        Listenansicht,
        Baumansicht
    }

    public enum SuchModus : byte
    {
        Schnellsuche,
        Lebensmittelsuche,
        Rezeptsuche
    }
}
