namespace TELROBEX.ALLEVIO.TELROBEXSystem
{
    /// <summary>
    /// The features of the validated licence. Only the licence check sets them; until it has
    /// passed, every flag is false.
    /// </summary>
    public static class LizenzFeatures
    {
        public static bool IstGVlizenz { get; set; }

        public static bool IstLightlizenz { get; set; }

        public static bool IstNetzwerklizenz { get; set; }

        public static bool IstTestlizenz { get; set; }

        public static bool IstUpgradelizenz { get; set; }
    }
}
