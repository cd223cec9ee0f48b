// Shared database fixture: mark a test class [Collection("Datenbank")] to run it against the ALLEVIO database made anew from ALLEVIO_Schema.sql.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EFPostgres;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("TELROBEX.ALLEVIO.Tests.DatenbankTestFramework", "TELROBEX.ALLEVIO.Tests")]

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>Registers the PostgreSQL provider before any test uses Entity Framework (the configuration can be set only once, and only first).</summary>
    public class DatenbankTestFramework : XunitTestFramework
    {
        public DatenbankTestFramework(IMessageSink messageSink) : base(messageSink)
        {
            PostgresConfiguration.Setzen();
            Wachhund.Starten();
        }
    }

    /// <summary>
    /// Cancels a modal dialog that stays open from one look to the next (half a minute), which no closer of its test
    /// answered: the test then fails where it waited instead of holding the whole run.
    /// </summary>
    internal static class Wachhund
    {
        private static System.Threading.Timer timer;
        private static List<Form> zuletzt = new List<Form>();

        internal static void Starten()
        {
            timer = new System.Threading.Timer(_ =>
            {
                try
                {
                    List<Form> offen = Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToList();
                    foreach (Form form in offen.Intersect(zuletzt))
                    {
                        Console.WriteLine("Wachhund: " + form.GetType().Name + " blieb offen und wird abgebrochen.");
                        form.BeginInvoke(new Action(() => { form.AutoValidate = AutoValidate.Disable; form.DialogResult = DialogResult.Cancel; form.Close(); }));
                    }
                    zuletzt = offen;
                }
                catch (InvalidOperationException)
                {
                    // the list of forms changed while it was read: the next look
                }
            }, null, 30000, 30000);
        }
    }

    public class DatenbankFixture
    {
        public DatenbankFixture()
        {
            PostgresConfiguration.Setzen();
            string verzeichnis = AppDomain.CurrentDomain.BaseDirectory, skript;
            while (!File.Exists(skript = Path.Combine(verzeichnis, "002_TELROBEXALLEVIODBAccess", "sql", "ALLEVIO_Schema.sql")))
                verzeichnis = Path.GetDirectoryName(verzeichnis.TrimEnd(Path.DirectorySeparatorChar));
            using (var verbindung = new PgConnection(TELROBEXSystem.Properties.Settings.Default.ALLEVIOConnectionString))
            using (var befehl = verbindung.CreateCommand())
            {
                verbindung.Open();
                befehl.CommandText = File.ReadAllText(skript);
                befehl.ExecuteNonQuery();
            }
        }
    }

    [CollectionDefinition("Datenbank")]
    public class DatenbankCollection : ICollectionFixture<DatenbankFixture> { }
}
