/*
 * A serializable data holder for an opcode string, a start index, two double values named
 * Grundmenge and Faktor, and a reference to an ActiveRezeptGrid row, each exposed through a plain
 * get/set property with no checks.
 */
using System;

namespace TELROBEX.ALLEVIO.Lib
{
  [Serializable]
    public class ActionLogRezept
    {
        private String opcode;
        private Int32 startindex;
        private Double grundmenge;
        private Double faktor;
        /// <summary>
        /// Serializing this object also serializes the referenced row, so the row's type must
        /// itself be serializable or serialization fails.
        /// </summary>
        private ActiveRezeptGrid.ActiveRezeptGridRow aktrow;
        public ActionLogRezept  ()
	    {
	    }

        public String OpCode
        {
            get { return this.opcode; }
            set { this.opcode = value; }
        }
        public Int32 StartIndex
        {
            get { return this.startindex; }
            set { this.startindex = value; }
        }
        public Double Grundmenge
        {
            get { return this.grundmenge; }
            set { this.grundmenge = value; }
        }
        public Double Faktor
        {
            get { return this.faktor; }
            set { this.faktor = value; }
        }
        public ActiveRezeptGrid.ActiveRezeptGridRow AktuelleGridRow
        {
            get { return this.aktrow; }
            set { this.aktrow = value; }
        }
    }
}
