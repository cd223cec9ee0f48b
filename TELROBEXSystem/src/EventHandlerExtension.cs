using System;

namespace TELROBEX.ALLEVIO.TELROBEXSystem
{
    public static class EventHandlerExtension
    {
        /// <summary>Raises the event only when a handler is attached.</summary>
        public static void SaveInvoke<T>(this EventHandler<T> handler, object sender, T e) where T : EventArgs
        {
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }
}
