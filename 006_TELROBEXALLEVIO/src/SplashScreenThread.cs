/*
 * Keeps at most one Splash_Screen open through static methods. Either Show method creates and
 * shows a screen only while none exists. CloseSplashScreen closes it and clears the field, so a
 * later Show works again. Status updates are passed on only while a screen is open.
 */
using System;

namespace TELROBEX.ALLEVIO
{
    public static class SplashScreenThread
    {
        /// <summary>
        /// Null means no splash screen is open.
        /// </summary>
        private static Splash_Screen sf;
        
        public static void ShowGVSplashScreen()
        {
            if (sf == null)
            {
                sf = new Splash_Screen();
                sf.ShowGVSplashScreen();
            }
        }

        public static void ShowEBSplashScreen()
        {
            if (sf == null)
            {
                sf = new Splash_Screen();
                sf.ShowEBSplashScreen();
            }
        }

        public static void CloseSplashScreen()
        {
            if (sf != null)
            {
                sf.CloseSplashScreen();
                sf = null;
            }
        }

        public static void UdpateStatus(int percent, String text)
        {
            if (sf != null)
            {
                sf.udpateStatus(percent, text);
            }
        }
    }
}
