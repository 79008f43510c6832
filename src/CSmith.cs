/*
 * Draws Smith charts and converts between chart pixels, reflection coefficients and impedances.
 * drawSmithCard_Z and drawSmithCard_Y store the diameter D and offset a, then draw resistance or
 * conductance circles and reactance or susceptance arcs around an origin at the chart centre.
 * drawRF plots the coefficient from CBP scaled by that stored D. RFre and RFim map a pixel
 * position back to a coefficient, and Zre and Zim turn it into an impedance.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WindowsFormsApplication1
{
    public static class CSmith
    {
        /// <summary>
        /// Chart diameter in pixels; set only by the two Smith card methods, not by drawRFCard.
        /// </summary>
        private static int D;
        /// <summary>
        /// Pixel offset of the chart's left and top edge, used to map pixel positions back onto the
        /// chart.
        /// </summary>
        private static int a;

        /// <summary>
        /// Arc start angle and sweep in degrees, written by calcGamma and read right after by the
        /// arc drawers.
        /// </summary>
        private static float gm1;
        private static float gm2;

        private static void drawRealZ(Graphics g, float z)
        {
            Pen p = new Pen(Color.Red);

            if (z == 0 || z == 1) p.Color = Color.Black;

            // A resistance z circle has its centre at z/(1+z) and radius 1/(1+z) of the chart
            // radius; r is the diameter. For z 1 and D 500, r is 250 and c 125, so the circle
            // spans x 0 to 250.
            float r = D / (1f + z);
            float c = (D / 2) * z / (1f + z);
            float x = c - (r / 2);
            float y = -(r / 2);

            g.DrawEllipse(p, x, y, r, r);
            p.Dispose();
        }

        private static void drawRealY(Graphics g, float y)
        {
            Pen p = new Pen(Color.Blue);

            if (y == 0 || y == 1) p.Color = Color.Black;

            float r = D / (1f + y);
            // Mirror of drawRealZ: the centre lies left of the origin.
            float c = (-D / 2) * y / (1f + y);
            float x = c - (r / 2);
            float yy = -(r / 2);

            g.DrawEllipse(p, x, yy, r, r);
            p.Dispose();
        }

        private static void drawImZ(Graphics g, float z)
        {
            Pen p = new Pen(Color.Red);

            // Reactance circles have radius 1/|z| of the chart radius, so the diameter r is D/|z|
            // and every centre sits on the chart's right edge, x = D/2. z must be nonzero.
            float r = Math.Abs(D / z);
            float x = (D - r) / 2;

            // Must run before DrawArc, which reads the gm1 and gm2 it sets.
            calcGamma(z);
            if (z >= 0)
            {
                // A box top of -D/z puts the centre D/(2z) above the axis; negative z boxes start
                // at 0, so those circles sit below.
                float y = (-D / z);
                g.DrawArc(p, x, y, r, r, gm1, gm2);
            }
            else
            { g.DrawArc(p, x, 0, r, r, -gm1, -gm2); }
            p.Dispose();
        }

        private static void drawImY(Graphics g, float y)
        {
            Pen p = new Pen(Color.Blue);

            // Same construction mirrored: centres on the left edge at -D/2, with angles shifted by
            // 180 degrees.
            float r = Math.Abs(D / y);
            float x = -(D + r) / 2;

            calcGamma(y);
            if (y >= 0)
            {
                float yy = (-D / y);
                g.DrawArc(p, x, yy, r, r, -(gm1) - 180, -gm2);
            }
            else {
                g.DrawArc(p, x, 0, r, r, gm1 + 180, gm2);
            }
            p.Dispose();
        }

        /// <summary>
        /// Limits the arc for zi to the part between resistance 0 and resistance 10. T1 and T2 are
        /// the differences between the reflection coefficients of jzi and 10 + jzi, and AQ is their
        /// squared distance. The law of cosines on radius 1/|zi| turns that chord into gm2, the
        /// sweep.
        /// </summary>
        private static void calcGamma(float zi)
        {
            float x = 10.0f;
            double R0Q = zi * zi;
            double R0Q1 = x * x;
            double RZ1Q = R0Q1 + (2 * x) + R0Q + 1;
            double T1 = ((R0Q - 1) / (R0Q + 1)) - (R0Q1 + R0Q - 1) / RZ1Q;
            double T2 = (2 * zi / (R0Q + 1)) - (2 * zi / RZ1Q);
            double AQ = (T1 * T1) + (T2 * T2);
            gm2 = Convert.ToSingle(Math.Acos(1 - (AQ / 2) * R0Q) * 180 / Math.PI);
            // Second chord, from the point 1 + 0j to the resistance 10 point; 1 + 0j lies straight
            // below a positive-reactance centre, which is 90 degrees in GDI+, so gm1 adds 90.
            T1 = 1 - (R0Q1 + R0Q - 1) / RZ1Q;
            T2 = (2 * zi) / RZ1Q;
            AQ = (T1 * T1) + (T2 * T2);
            gm1 = 90 + Convert.ToSingle(Math.Acos(1 - (AQ / 2) * R0Q) * 180 / Math.PI);
        }

        //from Impedanz
        public static void drawSmithCard_Z(Graphics g, int _D, int _a, bool all)
        {
            D = _D;
            a = _a;

            Pen p = new Pen(Color.Black);

            g.DrawLine(p, -D / 2, 0, D / 2, 0);

            p.DashStyle = DashStyle.Dot;

            Font f = new Font("Arial", 8F); Brush bsh = new SolidBrush(Color.Red);

            // Label positions are fixed pixel offsets that do not scale with D.
            drawRealZ(g, 0F); g.DrawString("0", f, bsh, -250, 0);
            drawRealZ(g, 1.0F);
            g.DrawString("1.0", f, bsh, 0, 0);
            drawRealZ(g, 0.5F);
            g.DrawString("0.5", f, bsh, -83, 0);
            drawRealZ(g, 0.2F);
            g.DrawString("0.2", f, bsh, -165, 0);

            drawRealZ(g, 2.0F);
            g.DrawString("2", f, bsh, 83, 0);
            drawRealZ(g, 5.0F);
            g.DrawString("5", f, bsh, 167, 0);
            drawRealZ(g, 10.0F);
            g.DrawString("10", f, bsh, 205, 0);
            drawRealZ(g, 50.0F);
            g.DrawString("50", f, bsh, 230, 0);

            // all adds the labels for the negative reactance arcs.
            if (all)
            {
                g.DrawString("-10", f, bsh, 241, 46);
                g.DrawString("-5.0", f, bsh, 230, 90);
                g.DrawString("-2.0", f, bsh, 125, 193);
                g.DrawString("-1.0", f, bsh, 0, 235);
                g.DrawString("-0.5", f, bsh, -148, 192);
                g.DrawString("-0.2", f, bsh, -230, 95);
            }


            drawImZ(g, -10);
            drawImZ(g, -5.0f);
            drawImZ(g, -2.0f);
            drawImZ(g, -1.0f);
            drawImZ(g, -0.5f);
            drawImZ(g, -0.2f);
            drawImZ(g, +0.2f); g.DrawString("+0.2", f, bsh, -230, -90);
            drawImZ(g, +0.5f); g.DrawString("+0.5",f, bsh, -160, -192);
            drawImZ(g, +1.0f); g.DrawString("+1.0", f, bsh, 0, -245);
            drawImZ(g, +2.0f); g.DrawString("+2.0", f, bsh, 123, -205);
            drawImZ(g, +5.0f); g.DrawString("+5.0", f, bsh, 230, -105);
            drawImZ(g, +10); g.DrawString("+10", f, bsh, 240, -60);
            drawImZ(g, +50);
            drawImZ(g, -50);


            p.Dispose(); f.Dispose(); bsh.Dispose();
        }

        public static void drawSmithCard_Y(Graphics g, int _D, int _a, bool all)
        {
            D = _D;
            a = _a;

            Pen p = new Pen(Color.Black);
            Font f = new Font("Arial", 8F); Brush m = new SolidBrush(Color.Blue);


            g.DrawLine(p, -D / 2, 0, D / 2, 0);
            p.DashStyle = DashStyle.Dot;

            drawRealY(g, 50F); g.DrawString("0", f, m, 230, -12);

            drawRealY(g, 1.0F); g.DrawString("1.0", f, m, 0, -12);

            drawRealY(g, 0.5F); g.DrawString("2", f, m, -83, -12);

            drawRealY(g, 0.2F); g.DrawString("5", f, m, -165, -12);

            drawRealY(g, 00.0F); g.DrawString("50", f, m, -242, -12);

            drawRealY(g, 2.0F); g.DrawString("0,5", f, m, 83, -12);

            drawRealY(g, 5.0F); g.DrawString("0,2", f, m, 167, -12);

            drawRealY(g, 10.0F); g.DrawString("10", f, m, -220, -12);

            if (all)
            {
                g.DrawString("-5", f, m, -230, -90);
                g.DrawString("-2", f, m, -160, -192);
                g.DrawString("-1.0", f, m, 0, -245);
                g.DrawString("-0,2", f, m, 230, -105);
                g.DrawString("-0,5", f, m, 123, -205);
            }

            drawImY(g, +0.2f);
            drawImY(g, +0.5f);
            drawImY(g, +1.0f);
            drawImY(g, +5.0f);
            drawImY(g, +2.0f);
            drawImY(g, 10);
            drawImY(g, -0.2f);
            g.DrawString("+5", f, m, -230, 95);
            drawImY(g, -0.5f);
            g.DrawString("+2", f, m, -148, 192);
            drawImY(g, -1.0f);
            g.DrawString("+1.0", f, m, 0, 235);
            drawImY(g, -2.0f);
            g.DrawString("+0,5", f, m, 125, 193);
            drawImY(g, -5.0f);
            g.DrawString("+0,2", f, m, 230, 90);
            drawImY(g, 50);
            drawImY(g, -50);

            p.Dispose(); f.Dispose(); m.Dispose();

        }

        /// <summary>
        /// Draws a coefficient plane: axes, a unit circle of diameter D and 21 ticks per axis every
        /// D/20 pixels. This D is the parameter and leaves the static D used by drawRF unchanged.
        /// </summary>
        public static void drawRFCard(Graphics g, int D, int a)
        {
            Pen p = new Pen(Color.Black);

            g.DrawLine(p, 0, -D / 2, 0, D / 2);
            g.DrawLine(p, -D / 2, 0, D / 2, 0);

            p.DashStyle = DashStyle.DashDotDot;
            g.DrawEllipse(p, -D / 2, -(D / 2), D, D);
            float k = D / 20;
            for (int p1 = 0; p1 <= 20; p1++)
                g.DrawLine(p, -2, -D / 2 + p1 * k, 2, -D / 2 + p1 * k);

            for (int p1 = 0; p1 <= 20; p1++)
            {
                g.DrawLine(p, -D / 2 + p1 * k, -2, -D / 2 + p1 * k, 2);
            }

            Font f = new Font("Arial", 8F); Brush m = new SolidBrush(Color.Black);

            g.DrawString("1.0j", f, m, 0, -D / 2 - 1);
            g.DrawString("-1.0j", f, m, 2, (D / 2) - 13);
            g.DrawString("-1.0", f, m, -D / 2 - 12, 0);
            g.DrawString("-0.5", f, m, -(D / 4) - 12, 0);
            g.DrawString("-0.5j", f, m, 2, (D / 4) - 8);
            g.DrawString("0", f, m, 0, 0);
            g.DrawString("0.5", f, m, (D / 4) - 8, 0);
            g.DrawString("0.5j", f, m, 2, -(D / 4) - 8);
            g.DrawString("+1.0", f, m, (D / 2) - 14, 0);
            g.DrawString("0", f, m, 0, 0);



            p.Dispose(); f.Dispose(); m.Dispose();
        }

        public static void drawRF(Graphics g, Color col, float w)
        {
            double Ere = CBP.getRFEre();
            double Eim = CBP.getRFEim();

            SolidBrush myBrush = new SolidBrush(col);

            // Scales by the chart radius and negates y because screen y grows downward; with D
            // 500, 0.5 + 0.2j plots at (125, -50).
            double xnorm = Ere * D / 2;
            double ynorm = Eim * D / 2;

            float x = Convert.ToSingle(xnorm);
            float y = -Convert.ToSingle(ynorm);

            if (col == Color.Green)
                g.FillRectangle(myBrush, (x - 2), (y - 2), w, w);
            else
                g.FillRectangle(myBrush, (x - 4), (y - 3), 7f, 7f);

            myBrush.Dispose();

        }

        /// <summary>
        /// x - a runs 0 to D across the chart and becomes -1 to 1, and y is inverted. Points
        /// outside the unit circle return 10. With D 500 and a 20, x 395 gives 0.5.
        /// </summary>
        public static double RFre(double x, double y)
        {
            double Ere = (2 * (x - a) / D) - 1;
            double Eim = (-2 * (y - a) / D) + 1;
            if (Math.Sqrt(Ere * Ere + Eim * Eim) > 1) return 10;
            else return (Ere);
        }

        public static double RFim(double x, double y)
        {
            double Ere = (2 * (x - a) / D) - 1;
            double Eim = (-2 * (y - a) / D) + 1;
            if (Math.Sqrt(Ere * Ere + Eim * Eim) > 1) return 10;
            else
                return (Eim);
        }

        /// <summary>
        /// Real part of (1 + Γ)/(1 - Γ), which is (1 - |Γ|²)/|1 - Γ|² with RFOQ as |1 - Γ|², then
        /// divided by CBP.GG and multiplied by 1000.
        /// </summary>
        public static double Zre(double x, double y)
        {
            double RFQ = RFre(x, y) * RFre(x, y) + RFim(x, y) * RFim(x, y);
            double RFOQ = 1 - 2 * RFre(x, y) + RFQ;
            return ((1 - RFQ) / RFOQ / CBP.GG) * 1000.0;
        }

        public static double Zim(double x, double y)
        {
            double RFQ = RFre(x, y) * RFre(x, y) + RFim(x, y) * RFim(x, y);
            double RFOQ = 1 - 2 * RFre(x, y) + RFQ;
            return ((2 * RFim(x, y)) / RFOQ / CBP.GG) * 1000.0;
        }

        /// <summary>
        /// True when the points are under 4 apart; the local a hides the static field.
        /// </summary>
        public static bool compareP(double re1, double im1, double re2, double im2)
        {
            double a = 4.0; //4x4 Bildpunkte

            double dist = Math.Sqrt((re1 - re2) * (re1 - re2) + (im1 - im2) * (im1 - im2));

            if (dist < a) return true; else return false;
        }

        /// <summary>
        /// True when f1 and f2 differ by less than half of d.
        /// </summary>
        public static bool compareF(double f1, double f2, double d)
        {
            if (Math.Abs(f2 - f1) < 0.5 * d)
                return true;
            else return false;
        }
    }
}
