/*
 * Holds the nutrient abbreviations as string constants whose values equal their own names, so
 * callers name the columns through checked identifiers instead of scattered literals.
 */
namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Namen der Datenbankfelder; die Kürzel der Inhaltsstoffe sind die Spaltennamen von BLS_LM_Inhaltstoffe (Inh_Buchstaben).
    /// </summary>
    public static class GenDatabaseDefinition
    {
        /// <summary>
        /// Because these are const, their values are copied into each assembly that uses them at
        /// compile time, so changing one also means rebuilding those callers.
        /// </summary>
        public static class Inhaltsstoff
        {
            /// <summary>
            /// Each name is typed only once here; a misspelled member fails to compile, whereas a
            /// misspelled literal would still compile.
            /// </summary>
            public const string GJZB = "GJZB";
            public const string GCALZB = "GCALZB";
            public const string GJ = "GJ";
            public const string GCAL = "GCAL";
            public const string ZKZB = "ZKZB";
            public const string ZK = "ZK";
            public const string ZE = "ZE";
            public const string ZF = "ZF";
            public const string FU = "FU";
            public const string FS = "FS";
            public const string FP = "FP";
            public const string F182 = "F182";
            public const string F183 = "F183";
            public const string PK = "PK";
            public const string PB = "PB";
            public const string PKB = "PKB";
            public const string PE = "PE";
            public const string PF = "PF";
            public const string PFU = "PFU";
            public const string PFS = "PFS";
            public const string PFP = "PFP";
            public const string PF182 = "PF182";
            public const string PF183 = "PF183";
            public const string PKD = "PKD";
            public const string PKDS = "PKDS";
            public const string PKM = "PKM";
            public const string PKMD = "PKMD";
            public const string QF182 = "QF182";
            public const string ZW = "ZW";
            public const string MCA = "MCA";
            public const string MP = "MP";
            public const string MMG = "MMG";
        }
    }
}
