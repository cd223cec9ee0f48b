// Shared database fixture: mark a test class [Collection("Datenbank")] to run it against the ALLEVIO database made anew from ALLEVIO_Schema.sql.
using System;
using System.IO;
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
