using System;

namespace TELROBEX.ALLEVIO.TELROBEXSystem
{
    /// <summary>
    /// Comparisons of floating-point values within a tolerance, so that values that differ only by
    /// rounding count as equal.
    /// </summary>
    public static class RealExtension
    {
        /// <summary>The tolerance used when none is given.</summary>
        public const double StandardEpsilon = 1e-9;

        /// <summary>A tolerance for EQ.</summary>
        public class Epsilon
        {
            public Epsilon(double wert)
            {
                Wert = Math.Abs(wert);
            }

            public double Wert { get; private set; }
        }

        public static bool EQ(double links, double rechts, Epsilon eps)
        {
            return Math.Abs(links - rechts) <= eps.Wert;
        }

        public static bool EQ(this double links, double rechts)
        {
            return EQ(links, rechts, new Epsilon(StandardEpsilon));
        }

        public static bool EQ(this float links, float rechts)
        {
            return EQ((double)links, (double)rechts, new Epsilon(StandardEpsilon));
        }

        public static bool NE(this double links, double rechts)
        {
            return !links.EQ(rechts);
        }

        public static bool GT(this double links, double rechts)
        {
            return links > rechts && links.NE(rechts);
        }

        public static bool LT(this double links, double rechts)
        {
            return links < rechts && links.NE(rechts);
        }
    }
}
