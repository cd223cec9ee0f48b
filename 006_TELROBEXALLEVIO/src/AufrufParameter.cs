using System;

namespace TELROBEX.ALLEVIO
{
    /// <summary>
    /// The flags the program was started with.
    /// </summary>
    public static class AufrufParameter
    {
        /// <summary>
        /// /Register_license: the licence check shows no dialog and fails at once when no valid
        /// licence is found.
        /// </summary>
        public static bool Register_license { get; set; }

        public static void Lesen(string[] args)
        {
            foreach (string argument in args)
            {
                if (argument.TrimStart('/', '-').Equals("Register_license", StringComparison.OrdinalIgnoreCase))
                {
                    Register_license = true;
                }
            }
        }
    }
}
