// Stand-in for the SQL Server provider of Entity Framework 6 (SqlProviderServices): provider services,
// provider manifest and the code-based configuration that registers them, with PgProviderFactory,
// under the invariant name "System.Data.SqlClient" that the store model names.
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Xml;

namespace EFPostgres
{
    public sealed class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();
        // made on first use: loading it needs the configuration in force
        private static readonly Lazy<PgProviderManifest> manifest = new Lazy<PgProviderManifest>(() => new PgProviderManifest());

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return CreateCommandDefinition(PgSqlGenerator.CreateCommand(commandTree));
        }
        /// <summary>
        /// Always "2008", whatever the server, where SqlProviderServices picks the token from the
        /// version of the SQL Server it connects to.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) { return "2008"; }
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return manifest.Value; }
    }

    /// <summary>The SQL Server store type names of the store model (ProviderManifest.xml) and their EDM types.</summary>
    public sealed class PgProviderManifest : DbXmlEnabledProviderManifest
    {
        public PgProviderManifest() : base(XmlReader.Create(typeof(PgProviderManifest).Assembly.GetManifestResourceStream("EFPostgres.ProviderManifest.xml"))) { }

        /// <summary>
        /// Returns null for every information type, where the SQL Server manifest supplies the
        /// store schema definition and mapping.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType) { return null; }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            var edm = PrimitiveType.GetEdmPrimitiveType(kind);
            int? maxLength = Facet<int?>(storeType, "MaxLength");
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    bool unicode = Facet<bool?>(storeType, "Unicode") ?? true, fixedLength = Facet<bool?>(storeType, "FixedLength") ?? false;
                    return maxLength.HasValue ? TypeUsage.CreateStringTypeUsage(edm, unicode, fixedLength, maxLength.Value) : TypeUsage.CreateStringTypeUsage(edm, unicode, fixedLength);
                case PrimitiveTypeKind.Binary:
                    bool fixedBinary = Facet<bool?>(storeType, "FixedLength") ?? false;
                    return maxLength.HasValue ? TypeUsage.CreateBinaryTypeUsage(edm, fixedBinary, maxLength.Value) : TypeUsage.CreateBinaryTypeUsage(edm, fixedBinary);
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(edm, Facet<byte?>(storeType, "Precision") ?? 18, Facet<byte?>(storeType, "Scale") ?? 0);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            int? maxLength = Facet<int?>(edmType, "MaxLength");
            bool unicode = Facet<bool?>(edmType, "Unicode") ?? true, fixedLength = Facet<bool?>(edmType, "FixedLength") ?? false;
            string name;
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: name = "bit"; break;
                case PrimitiveTypeKind.Byte: name = "tinyint"; break;
                case PrimitiveTypeKind.Int16: name = "smallint"; break;
                case PrimitiveTypeKind.Int32: name = "int"; break;
                case PrimitiveTypeKind.Int64: name = "bigint"; break;
                case PrimitiveTypeKind.Double: name = "float"; break;
                case PrimitiveTypeKind.Single: name = "real"; break;
                case PrimitiveTypeKind.Guid: name = "uniqueidentifier"; break;
                case PrimitiveTypeKind.DateTime: name = "datetime"; break;
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(StoreTypeNameToStorePrimitiveType["decimal"], Facet<byte?>(edmType, "Precision") ?? 18, Facet<byte?>(edmType, "Scale") ?? 0);
                case PrimitiveTypeKind.String:
                    name = (fixedLength ? (unicode ? "nchar" : "char") : (unicode ? "nvarchar" : "varchar")) + (maxLength.HasValue || fixedLength ? "" : "(max)");
                    var st = StoreTypeNameToStorePrimitiveType[name];
                    return maxLength.HasValue ? TypeUsage.CreateStringTypeUsage(st, unicode, fixedLength, maxLength.Value) : TypeUsage.CreateStringTypeUsage(st, unicode, fixedLength);
                case PrimitiveTypeKind.Binary:
                    name = fixedLength ? "binary" : maxLength.HasValue ? "varbinary" : "varbinary(max)";
                    var bt = StoreTypeNameToStorePrimitiveType[name];
                    return maxLength.HasValue ? TypeUsage.CreateBinaryTypeUsage(bt, fixedLength, maxLength.Value) : TypeUsage.CreateBinaryTypeUsage(bt, fixedLength);
                // DateTimeOffset, Time and the spatial types land here and throw, while the SQL
                // Server manifest maps them to datetimeoffset, time, geography and geometry.
                default: throw new NotSupportedException("EDM type " + kind);
            }
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);
        }

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter) { escapeCharacter = '~'; return true; }
        public override string EscapeLikeArgument(string argument)
        {
            return argument.Replace("~", "~~").Replace("%", "~%").Replace("_", "~_");
        }
        public override bool SupportsInExpression() { return true; }

        private static T Facet<T>(TypeUsage type, string name)
        {
            Facet f;
            if (type.Facets.TryGetValue(name, false, out f) && f.Value != null && !f.IsUnbounded && f.Value is T) return (T)f.Value;
            return default(T);
        }
    }

    /// <summary>Registers the provider under "System.Data.SqlClient"; Setzen() is called once where the program starts.</summary>
    public class PostgresConfiguration : DbConfiguration
    {
        private static readonly object sperre = new object();
        private static bool gesetzt;

        public PostgresConfiguration()
        {
            SetProviderServices("System.Data.SqlClient", PgProviderServices.Instance);
            SetProviderFactory("System.Data.SqlClient", PgProviderFactory.Instance);
        }

        public static void Setzen()
        {
            lock (sperre)
            {
                if (gesetzt) return;
                SetConfiguration(new PostgresConfiguration());
                gesetzt = true;
            }
        }
    }
}
