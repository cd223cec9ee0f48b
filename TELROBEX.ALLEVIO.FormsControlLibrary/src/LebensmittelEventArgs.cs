/*
 * Carries a UniversalCopyPasteObjects collection as event data; the parameterless constructor
 * starts it empty, and the list can never be set to null.
 */
using TELROBEX.ALLEVIO.Lib;
using System;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public class LebensmittelEventArgs : EventArgs
    {
        /// <summary>
        /// Backing field for Liste; it is non-null after either constructor.
        /// </summary>
        UniversalCopyPasteObjects liste;

        /// <summary>
        /// Konstruktor, der eine leere Liste erzeugt
        /// </summary>
        public LebensmittelEventArgs()
        {
            liste = new UniversalCopyPasteObjects();
        }
        /// <summary>
        /// Goes through the Liste setter, so a null argument throws ArgumentNullException.
        /// </summary>
        public LebensmittelEventArgs(UniversalCopyPasteObjects liste)
        {
            Liste = liste;
        }

        public UniversalCopyPasteObjects Liste 
        {
            get { return liste; }
            set { 
                if (value == null)
                {
                    throw new ArgumentNullException("Die übergebene Liste darf nicht null sein!");
                }
                liste = value; 
            }
        }
    }
}
