/*
 * Orders strings by delegating to the CompareToNumberAware extension wherever an IComparer<string>
 * is required.
 */
using System.Collections;
using System.Collections.Generic;


namespace TELROBEX.ALLEVIO.Lib
{
    public class StringComparerOrdinal : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return x.CompareToNumberAware(y);
        }
    }
}
