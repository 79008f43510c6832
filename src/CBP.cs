/*
 * Holds the reduced two-port Y-parameters of a circuit together with the generator and load
 * conductances GG and GL. From these it derives the input impedance, reflection coefficient, SWR,
 * return loss and power gain, and it formats impedances and phases as text. setYParameter and both
 * conductances must be set before any getter is called, because every result is recomputed from
 * these static fields on each call. getGE and getBE feed the impedance and reflection methods,
 * getRFE feeds SWR and return loss, and the two gain parts feed getVp.
 */
using System;

namespace WindowsFormsApplication1 {
    public static class CBP {
        /// <summary>
        /// Generator conductance, set by CKLM.fillKLM from an RG device; GL below is the load
        /// conductance, set from an RL device.
        /// </summary>
        public static double GG;
        public static double GL;
        private static double g11, b11, g12, b12, g21, b21, g22, b22;

        /// <summary>
        /// Stores each admittance yij as a conductance g and a susceptance b; none of the getters
        /// change these values.
        /// </summary>
        public static void setYParameter(double _g11, double _b11, double _g12, double _b12, double _g21, double _b21,
                                         double _g22, double _b22) {
            g11 = _g11;
            b11 = _b11;
            g12 = _g12;
            b12 = _b12;
            g21 = _g21;
            b21 = _b21;
            g22 = _g22;
            b22 = _b22;
        }

        /// <summary>
        /// Real part of the input admittance y11 − y12·y21/(y22 + GL). a+jb is the complex product
        /// y12·y21 and c+jd is the loaded y22; the quotient is expanded by the conjugate of c+jd.
        /// </summary>
        private static double getGE() {
            double a = g12 * g21 - b12 * b21;
            double b = g12 * b21 + g21 * b12;
            double c = g22 + GL;
            double d = b22;
            double nn = c * c + d * d;
            return g11 - (a * c + b * d) / nn;
        }

        /// <summary>
        /// Imaginary part of the same input admittance, taken from the imaginary part (b·c −
        /// a·d)/nn of the quotient.
        /// </summary>
        private static double getBE() {
            double a = g12 * g21 - b12 * b21;
            double b = g12 * b21 + g21 * b12;
            double c = g22 + GL;
            double d = b22;
            double nn = c * c + d * d;
            return b11 - (b * c - a * d) / nn;
        }

        public static double getRE() {
            // Real-Teil Impedanz am Eingang
            double ge = getGE();
            double be = getBE();
            // Inverts the admittance: 1/(ge + j·be) has real part ge/(ge² + be²), which is scaled
            // here by 1000.
            return (1000 * ge / (ge * ge + be * be));
        }

        public static double getXE() {
            // Imaginär-Teil Impedanz am Eingang
            double ge = getGE();
            double be = getBE();
            return (-1000 * be / (ge * ge + be * be));
        }

        /// <summary>
        /// Real part of (GG − Ye)/(GG + Ye), with Ye = GE + j·BE. a and b are Ye's real part minus
        /// and plus GG, and the leading minus turns (Ye − GG)/(Ye + GG) into this form. Example: Ye
        /// = GG with BE = 0 gives a = 0 and a result of 0.
        /// </summary>
        public static double getRFEre() {
            double a = getGE() - GG;
            double b = getGE() + GG;
            double c = getBE();
            return (-(a * b + c * c) / (b * b + c * c));
        }

        public static double getRFEim() {
            double a = getGE() - GG;
            double b = getGE() + GG;
            double c = getBE();
            return (-(b * c - a * c) / (b * b + c * c));
        }

        /// <summary>
        /// Magnitude of the complex reflection coefficient, built from its two parts.
        /// </summary>
        public static double getRFE() {
            double rre = getRFEre();
            double rim = getRFEim();
            return Math.Sqrt(rre * rre + rim * rim);
        }

        public static double getSWR() {
            double rfe = getRFE();
            // Example: |RFE| = 0.5 gives 1.5/0.5 = 3; |RFE| = 1 divides by zero and yields
            // infinity.
            return (1 + rfe) / (1 - rfe);
        }

        public static double getRloss() {
            double rfe = getRFE();
            // Example: |RFE| = 0.1 gives 20, and |RFE| = 0 gives positive infinity.
            rfe = -20 * Math.Log10(rfe);
            return rfe;
        }

        /// <summary>
        /// Real part of GG·y21 divided by the determinant (y11 + GG)(y22 + GL) − y12·y21, whose
        /// real and imaginary parts are e and f.
        /// </summary>
        public static double getVuRe() {
            double a = GG * g21;
            double b = GG * b21;
            double c = g11 + GG;
            double d = g22 + GL;
            double e = c * d - b11 * b22 - g12 * g21 + b12 * b21;
            double f = c * b22 + d * b11 - g12 * b21 - g21 * b12;
            double g = e * e + f * f;
            return (a * e + b * f) / g;
        }

        public static double getVuIm() {
            double a = GG * g21;
            double b = GG * b21;
            double c = g11 + GG;
            double d = g22 + GL;
            double e = c * d - b11 * b22 - g12 * g21 + b12 * b21;
            double f = c * b22 + d * b11 - g12 * b21 - g21 * b12;
            double g = e * e + f * f;
            return (b * e - a * f) / g;
        }

        public static double getVp() {
            double vr = getVuRe();
            double vi = getVuIm();
            // Squares the gain magnitude, weights it by 4·GL/GG, converts it to decibels and
            // clamps it to ±120. A zero gain gives negative infinity from Log10, which the clamp
            // turns into −120. Example: |Vu|² = 0.25 with GL = GG gives 1, that is 0 dB.
            double vp = (vr * vr + vi * vi) * 4 * GL / GG;
            vp = 10 * Math.Log10(vp);
            if (vp < -120) vp = -120;
            if (vp > 120) vp = 120;
            return vp;
        }

        /// <summary>
        /// Formats a series impedance re ± j·im. For f &gt; 0 a positive reactance is also shown as
        /// im/ω with the label µH, and a negative one as −1/(ω·im)·10⁶ with the label pF. A
        /// reactance of exactly 0 takes the inductive branch.
        /// </summary>
        public static string getZs(double re, double im, double f) {
            double omega = 2 * Math.PI * f;
            string s;
            s = re.ToString("0.##");
            if (im >= 0) {
                s = s + " + j" + im.ToString("0.##") + "\n";
                if (f > 0)
                    s = s + "  (Ls = " + (im / omega).ToString("0.##") + "µH)";
            } else {
                s = s + " - j" + Math.Abs(im).ToString("0.##") + "\n";
                if (f > 0)
                    s = s + "  (Cs = " + (-1 / omega / im * 1000000).ToString("0.##") + "pF)";
            }
            return s;
        }

        /// <summary>
        /// Converts the series form to the parallel form. With n = re² + im², the parallel
        /// resistance is n/re and the admittance's imaginary part is −im/n. An inductive im &gt; 0
        /// therefore gives a negative susceptance and takes the first branch, which shows the
        /// reactance −1/im.
        /// </summary>
        public static string getZp(double re, double im, double f) {
            double omega = 2 * Math.PI * f;
            string s;
            double n = re * re + im * im;
            re = (n/ re);
            im = -im / n;
            s = re.ToString("0.##");
            if (im < 0) {
                s = s + " | | j" + (-1 / im).ToString("0.##") + "\n";
                if (f > 0)
                    s = s + "  (Lp = " + (-1 / im / omega).ToString("0.##") + "µH)";
            } else {
                s = s + " | | - j" + Math.Abs(1 / im).ToString("0.##") + "\n";
                if (f > 0)
                    s = s + "  (Cp = " + (im / omega * 1000000).ToString("0.##") + "pF)";
            }
            return s;
        }

        public static string getPh(double re, double im) {
            // Atan only covers −90..90 degrees, so the left half-plane is shifted by ±180.
            // Example: re = −1, im = 1 gives −45 + 180 = 135. re = 0 makes the quotient infinite
            // and gives ±90.
            double phase = Math.Atan(im / re) * 180 / Math.PI;
            if ((re < 0) && (im >= 0)) phase += 180;
            if ((re < 0)&& (im < 0)) phase -= 180;
            return phase.ToString("0.###") + " Grad";
        }

        /// <summary>
        /// Formats a reflection coefficient with three decimals and appends its magnitude on a new
        /// line.
        /// </summary>
        public static string getRF(double re, double im) {
            string s = re.ToString("0.###");
            if (im >= 0) s = s + " + j" + im.ToString("0.###");
            else s = s + " - j" + Math.Abs(im).ToString("0.###");
            s = s + "\n  |RFE| = " + Math.Sqrt(re * re + im * im).ToString("0.###");
            return s;
        }
    }
}
