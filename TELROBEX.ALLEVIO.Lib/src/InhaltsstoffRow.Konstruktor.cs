/*
 * Declares INotifyPropertyChanged on the partial row class and adds a public parameterless
 * constructor that only calls the base constructor.
 */
using System.ComponentModel;

namespace TELROBEX.ALLEVIO.Lib {
    public partial class InhaltsstoffRow : INotifyPropertyChanged{
        public InhaltsstoffRow() : base() { }
    }
}
