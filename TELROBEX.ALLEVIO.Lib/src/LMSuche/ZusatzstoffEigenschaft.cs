/*
 * Exposes one additive as a read-only bool property through System.ComponentModel, named by the
 * additive's Kuerzel, that is true when a food lists that additive. Resetting, setting and
 * serializing are all disabled.
 */
using System;
using TELROBEX.ALLEVIO.DB_Access;
using System.ComponentModel;
using System.Linq;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
    class ZusatzstoffEigenschaft : PropertyDescriptor
    {
        
        
        Zusatzstoffe zusatzstoff;

        public ZusatzstoffEigenschaft(Zusatzstoffe zusatzstoff)
            : base(zusatzstoff.Kuerzel, null)
        {
            this.zusatzstoff = zusatzstoff;
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {
        }

        public override bool IsReadOnly
        {
            get { return true; }
        }

        public override Type PropertyType
        {
            get { return typeof(bool); }
        }

        public override Type ComponentType
        {
            get { return typeof(BLS_LM_Inhaltstoffe); }
        }

        public override object GetValue(object component)
        {
            // The component must be a BLS_LM_Inhaltstoffe that is also a BLS_Lebensmittel, or the
            // casts throw.
            BLS_LM_Inhaltstoffe element = (BLS_LM_Inhaltstoffe)component;

            // Matches by Zusatzstoff_ID rather than by reference, so a different instance of the
            // same additive still counts.
            return ((BLS_Lebensmittel)element).Zusatzstoffe.Where(zusatzstoff => zusatzstoff.Zusatzstoff_ID == this.zusatzstoff.Zusatzstoff_ID).Count() > 0;
        }

        public override void SetValue(object component, object value)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }


    }
}
