/*
 * Plain holder with no logic: five internal fields set directly by callers, plus an empty
 * constructor.
 */
using System;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    internal class TempAnzeige
    {
        internal Int32 Position;
        internal string Name;
        internal string Kuerzel;
        internal string Einheit;
        internal int Nachkomma;

        public TempAnzeige()
        {
        }
    }
}
