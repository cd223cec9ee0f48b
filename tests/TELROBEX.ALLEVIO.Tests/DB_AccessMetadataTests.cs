/*
 * Checks the Entity Framework model embedded in the DB_Access assembly without a live database. A
 * MetadataWorkspace is built by hand from the csdl, ssdl and msl resources named in the default
 * connection string. The first test compares the entity container with the context's ObjectSet
 * properties, expects fixed counts and generates SQL text. The second loads the Compact store
 * model against the same conceptual model and mapping. The third checks the composed food key.
 */
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Xml;
using TELROBEX.ALLEVIO.DB_Access;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    public class DB_AccessMetadataTests
    {
        /// <summary>
        /// Builds the workspace from the three resources named by GetDefaultConnectionString's SQL Server branch.
        /// </summary>
        private static MetadataWorkspace Arbeitsbereich()
        {
            string metadata = new EntityConnectionStringBuilder(ALLEVIO_SQL_DatabaseEntities.GetDefaultConnectionString()).Metadata;
            Assembly dbAccess = typeof(ALLEVIO_SQL_DatabaseEntities).Assembly;
            // A missing resource gives a null stream, so XmlReader.Create throws at this point,
            // before any model is loaded.
            XmlReader[] leser = metadata.Split('|')
                .Select(pfad => XmlReader.Create(dbAccess.GetManifestResourceStream(pfad.Replace("res://*/", ""))))
                .ToArray();
            var edm = new EdmItemCollection(new[] { leser[0] });
            var store = new StoreItemCollection(new[] { leser[1] });
            var mapping = new StorageMappingItemCollection(edm, store, new[] { leser[2] });
            var workspace = new MetadataWorkspace(() => edm, () => store, () => mapping);
            // Loads the CLR classes into object space, which the OSpace count in the first test
            // depends on.
            workspace.LoadFromAssembly(dbAccess);
            return workspace;
        }

        [Fact]
        public void Modell_laedt_alle_Mengen_Beziehungen_und_Typen()
        {
            MetadataWorkspace workspace = Arbeitsbereich();
            EntityContainer container = workspace.GetEntityContainer("ALLEVIO_SQL_DatabaseEntities", DataSpace.CSpace);
            // Only public properties of type ObjectSet<T> are picked; the query is lazy and is
            // enumerated once per loop.
            var mengen = typeof(ALLEVIO_SQL_DatabaseEntities).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ObjectSet<>));
            foreach (var menge in mengen)
                Assert.Equal(menge.PropertyType.GetGenericArguments()[0].Name, container.GetEntitySetByName(menge.Name, false).ElementType.Name);
            Assert.Equal(52, container.EntitySets.Count);
            Assert.Equal(57, container.AssociationSets.Count);
            // The object-space count can exceed the number of sets because derived types such as
            // Klient share their base type's set.
            Assert.Equal(74, workspace.GetItems<EntityType>(DataSpace.OSpace).Count);

            // The SqlConnection has no connection string; the test only asks for generated SQL
            // text.
            using (var context = new ALLEVIO_SQL_DatabaseEntities(new EntityConnection(workspace, new SqlConnection())))
            {
                // The Klient filter on KontaktMenge must produce SQL that names
                // KontaktMenge_Klient, so the derived type is mapped to a table of that name.
                Assert.Contains("KontaktMenge_Klient", ((ObjectQuery)context.KontaktMenge.OfType<Klient>().Where(k => k.IstMaennlich)).ToTraceString());
                foreach (var menge in mengen)
                    Assert.NotEmpty(((ObjectQuery)menge.GetValue(context, null)).ToTraceString());
                Assert.Equal(4000, context.GetMaxLength("LM_Suchfilter", "Konfiguration"));
                Assert.Equal(50, context.GetMaxLength("LM_Suchfilter", "Name"));
            }
        }

        [Fact]
        public void Compact_Speichermodell_passt_zu_Konzept_und_Mapping()
        {
            // The compact branch shares csdl and msl; SQL Server Compact itself cannot be had, so its
            // store model is read under the SQL Server provider, which knows the same type names.
            Assembly dbAccess = typeof(ALLEVIO_SQL_DatabaseEntities).Assembly;
            var edm = new EdmItemCollection(new[] { XmlReader.Create(dbAccess.GetManifestResourceStream("ALLEVIO_Model.csdl")) });
            // If the provider attributes do not match this text exactly, Replace changes nothing
            // and the Compact provider stays in the model.
            string ce = new System.IO.StreamReader(dbAccess.GetManifestResourceStream("TELROBEX.ALLEVIO.DB_Access.ALLEVIO_ModelCE.ssdl")).ReadToEnd()
                .Replace("Provider=\"System.Data.SqlServerCe.4.0\" ProviderManifestToken=\"4.0\"", "Provider=\"System.Data.SqlClient\" ProviderManifestToken=\"2008\"");
            var store = new StoreItemCollection(new[] { XmlReader.Create(new System.IO.StringReader(ce)) });
            var mapping = new StorageMappingItemCollection(edm, store, new[] { XmlReader.Create(dbAccess.GetManifestResourceStream("ALLEVIO_Model.msl")) });
            // The store model holds more entity types than there are entity sets in the conceptual
            // container.
            Assert.Equal(77, store.GetItems<EntityType>().Count);
            Assert.NotEmpty(mapping.GetItems<GlobalItem>());
        }

        [Fact]
        public void Vollschluessel_aus_Sammlungstyp_Untergruppe_und_kodierter_ID()
        {
            // The key is expected to be built from the collection's Typ, the subgroup ID 12 and a
            // form of LM_ID: Typ "R" with ID 1 gives "RAE-12-AE".
            var lebensmittel = new BLS_Lebensmittel { LM_ID = 1, LM_Ugruppe_ID = 12, LM_Sammlung_ID = 1, LM_Sammlung = new LM_Sammlung { LM_Sammlung_ID = 1, Typ = "R" } };
            Assert.Equal("RAE-12-AE", lebensmittel.LM_Vollschluessel);
            // Changing the ID and the linked collection's Typ after creation must change the key,
            // so the property is expected to be recomputed on each read.
            lebensmittel.LM_ID = 1000;
            lebensmittel.LM_Sammlung.Typ = "B";
            Assert.Equal("BLS-12-5ABQ", lebensmittel.LM_Vollschluessel);
        }
    }
}
