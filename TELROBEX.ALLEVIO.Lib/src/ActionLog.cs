/*
 * Holds one undo/redo step for ActiveGrid: the operation code, a start index, a factor and the
 * affected grid row, each as a plain get/set property with no checks.
 */
using System;

namespace TELROBEX.ALLEVIO.Lib
{
  /// <summary>
  /// Eintrag der Undo/Redo-Liste von <see cref="ActiveGrid"/>, wie <see cref="ActionLogRezept"/> für Rezeptzeilen.
  /// </summary>
  [Serializable]
    public class ActionLog
    {
        private String opcode;
        private Int32 startindex;
        private Double faktor;
        /// <summary>
        /// Because the class is marked [Serializable], binary serialization of an entry includes
        /// this row, so ActiveGrid.ActiveGridRow must be serializable too.
        /// </summary>
        private ActiveGrid.ActiveGridRow aktrow;
        public ActionLog()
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
        public Double Faktor
        {
            get { return this.faktor; }
            set { this.faktor = value; }
        }
        public ActiveGrid.ActiveGridRow AktuelleGridRow
        {
            get { return this.aktrow; }
            set { this.aktrow = value; }
        }
    }
}
