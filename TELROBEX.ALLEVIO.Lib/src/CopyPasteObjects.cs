using System;
using System.Collections.Generic;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Objekte für die Zwischenablage und Drag-and-Drop.
    /// </summary>
    public class CopyPasteObjects
    {
        /// <summary>
        /// Die IDs kopierter Lebensmittel.
        /// </summary>
        [Serializable]
        public class Lebensmittel : List<int>
        {
        }
    }
}
