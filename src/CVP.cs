/*
 * Draws the shared frequency grid for these charts and plots a dB value on it. drawGrid stores the
 * geometry and scale in static fields, shifts the origin by a, shades amateur bands, and draws a
 * 20 by 20 grid with frequency labels. drawVpRaster and drawVpRasterLupe add labels for a 40 dB or
 * a 4 dB span. drawVp and drawVpLupe plot CBP.getVp at one frequency using the scale from the last
 * drawGrid call, including calls made by the other chart classes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WindowsFormsApplication1
{
    public static class CVP
    {
        private static int xm;
        private static int ym;
        private static int a;
        private static float dx;
        private static float dy;
        private static float yu;

        private static double bf;
        private static double pmc;

        // BG bands for HAM-Radio

        private static double[,] BG = new double[,] {
        {1.81, 2.00}, {3.5, 3.8}, {7, 7.2}, {10.1, 10.15}, {14, 14.35}, {18.068, 18.168}, {21, 21.45},
        {24.89, 24.99}, {28, 29.7}, {50.08, 51.0}, {144, 146}, {430, 440}, {1240, 1300} };

        public static void drawGrid(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax)
        {
            xm = _xm; ym = _ym;
            a = _a;
            dx = (xm - 2 * a) / 20;
            dy = (ym - 2 * a) / 20;
            yu = 20 * dy;

            bf = _fmax - _fmin;
            pmc = (xm - 2 * a) / bf;

            try
            {
                // Geometry is already stored, so later plots still have a scale; when either
                // frequency is 0 or below, nothing is drawn and the origin is not shifted.
                if ((_fmin > 0) & (_fmax > 0))
                {
                    Pen p = new Pen(Color.Black);

                    // Moves the origin to the grid's top-left corner; the callers' labels and
                    // markers rely on this shift staying on g.
                    g.TranslateTransform(a, a);
                    Brush m = new SolidBrush(Color.LightGray);

                    float x = 0, y = 0;
                    for (int i = 0; i < 13; i++)
                    {
                        // With pmc 17.24 and fmin 1, the 7 to 7.2 band starts at x 103.4 and is
                        // about 3.4 pixels wide.
                        x = (Convert.ToSingle(pmc * (BG[i, 0] - _fmin)));
                        y = (Convert.ToSingle(pmc * (BG[i, 1] - BG[i, 0])));
                        g.FillRectangle(m, x, 0, y, yu);
                    }

                    g.DrawLine(p, 0, 0, 20 * dx, 0);
                    g.DrawLine(p, 0, yu, 20 * dx, yu);
                    g.DrawLine(p, 0, 0, 0, yu);
                    g.DrawLine(p, 20 * dx, 0, 20 * dx, yu);

                    g.DrawLine(p, 10 * dx, 0, 10 * dx, yu);

                    p.DashStyle = DashStyle.DashDot;

                    for (int i = 1; i < 20; i++)
                        g.DrawLine(p, i * dx, 0, i * dx, yu);

                    for (int i = 0; i < 20; i++)
                        g.DrawLine(p, 0, i * dy, 20 * dx, i * dy);


                    // Solid lines every fifth row line up with the dB or SWR labels of the raster
                    // methods.
                    p.DashStyle = DashStyle.Solid;
                    g.DrawLine(p, 0, 5 * dy, 20 * dx, 5 * dy);
                    g.DrawLine(p, 0, 10 * dy, 20 * dx, 10 * dy);
                    g.DrawLine(p, 0, 15 * dy, 20 * dx, 15 * dy);
                    g.DrawLine(p, 0, 20 * dy, 20 * dx, 20 * dy);

                    Font f = new Font("Arial", 8F);

                    m.Dispose();
                    m = new SolidBrush(Color.Black);

                    // Labels at fmin, the quarters and fmax, rounded to 2 decimals: fmin 1 and
                    // fmax 30 give 1, 8.25, 15.5, 22.75 and 30 MHz. The quarter labels sit at
                    // fixed x 120 and 378.
                    String minfstr = Math.Round(_fmin, 2).ToString() + "MHz";
                    String o1fstr = Math.Round(_fmin + bf / 4, 2).ToString() + "MHz";
                    String mfstr = Math.Round(_fmin + bf / 2, 2).ToString() + "MHz";
                    String o2fstr = Math.Round(_fmin + bf * 3 / 4, 2).ToString() + "MHz";
                    String maxfstr = Math.Round(_fmax, 2).ToString() + "MHz";

                    g.DrawString(minfstr, f, m, -8, -15);
                    g.DrawString(o1fstr, f, m, 120, -15);
                    g.DrawString(mfstr, f, m, xm / 2 - 28, -15);
                    g.DrawString(o2fstr, f, m, 378, -15);
                    g.DrawString(maxfstr, f, m, xm - 60, -15);

                    g.DrawString(minfstr, f, m, -8, yu + 6);
                    g.DrawString(o1fstr, f, m, 120, yu + 6);
                    g.DrawString(mfstr, f, m, xm / 2 - 28, yu + 6);
                    g.DrawString(o2fstr, f, m, 378, yu + 6);
                    g.DrawString(maxfstr, f, m, xm - 60, yu + 6);

                    f.Dispose();
                    m.Dispose();
                    p.Dispose();
                }
            } catch { }

        }

        public static void drawVpRaster(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax)
        {
            // drawGrid sets the xm, a and dy that the labels below use.
            CVP.drawGrid(g, _xm, _ym, _a, _fmin, _fmax);

            Font f = new Font("Arial", 8F);
            Brush m = new SolidBrush(Color.Black);

            g.DrawString("0", f, m, -10, -3);
            g.DrawString("dB", f, m, -20, 10);
            g.DrawString("0", f, m, xm - 2 * a, -3);

            g.DrawString("-10", f, m, -20, 5 * dy - 8);
            g.DrawString("-10", f, m, xm - 2 * a, 5 * dy - 8);

            g.DrawString("-20", f, m, -20, 10 * dy - 8);
            g.DrawString("-20", f, m, xm - 2 * a, 10 * dy - 8);

            g.DrawString("-30", f, m, -20, 15 * dy - 8);
            g.DrawString("-30", f, m, xm - 2 * a, 15 * dy - 8);

            g.DrawString("-40", f, m, -20, 20 * dy - 10);
            g.DrawString("-40", f, m, xm - 2 * a, 20 * dy - 10);

            Pen p = new Pen(Color.Blue);
            p.DashStyle = DashStyle.Dot;
            // The -3 dB line and both extra labels use fixed pixel y values, not multiples of dy.
            g.DrawLine(p, 0, 36, 20 * dx, 36);
            g.DrawString("-3", f, m, -15, 30);
            g.DrawString("-6", f, m, -15, 65);



            f.Dispose(); m.Dispose(); p.Dispose();
        }

        public static void drawVpRasterLupe(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax)
        {
            drawGrid(g, _xm, _ym, _a, _fmin, _fmax);

            Font f = new Font("Arial", 8F);
            Brush m = new SolidBrush(Color.Black);

            g.DrawString("0", f, m, -10, -3);
            g.DrawString("dB", f, m, -20, 10);
            g.DrawString("0", f, m, xm - 2 * a, -3);

            g.DrawString("-1", f, m, -20, 5 * dy - 8);
            g.DrawString("-1", f, m, xm - 2 * a, 5 * dy - 8);

            g.DrawString("-2", f, m, -20, 10 * dy - 8);
            g.DrawString("-2", f, m, xm - 2 * a, 10 * dy - 8);

            g.DrawString("-3", f, m, -20, 15 * dy - 8);
            g.DrawString("-3", f, m, xm - 2 * a, 15 * dy - 8);

            g.DrawString("-4", f, m, -20, 20 * dy - 10);
            g.DrawString("-4", f, m, xm - 2 * a, 20 * dy - 10);

            Pen p = new Pen(Color.Blue);
            p.DashStyle = DashStyle.Dot;
            g.DrawLine(p, 0, 60, 20 * dx, 60);
            g.DrawString("-0.5", f, m, -22, 55);

            f.Dispose(); m.Dispose(); p.Dispose();
        }

        public static void drawVp(Graphics g, double f, double fmin, double fmax, Color col, float w)
        {
            double V_p = CBP.getVp();
            // Values below -40 dB would fall under the grid and are skipped.
            if (V_p < -40.0) return;

            double yc = yu / 40;

            double df = f - fmin;

            SolidBrush myBrush = new SolidBrush(col);

            float x = (Convert.ToSingle(pmc * df));
            // 0 dB is the top line and negative values go down; with yu 400, yc is 10 and -3 dB
            // plots at y 30. Values above 0 are not clamped.
            float y = -(Convert.ToSingle(yc * (V_p)));

            if (col == Color.Green)
                g.FillRectangle(myBrush, x - 2, y - 2, w, w);
            else
                g.FillRectangle(myBrush, x - 4, y - 4, 7f, 7f);

            myBrush.Dispose();

        }

        public static void drawVpLupe(Graphics g, double f, double fmin, double fmax, Color col, float w)
        {
            double V_p = CBP.getVp();
            if (V_p < -4) return;

            // Zoomed 4 dB span: with yu 400, yc is 100, so -0.5 dB plots at y 50.
            double yc = yu / 4;

            double df = f - fmin;

            SolidBrush myBrush = new SolidBrush(col);

            float x = (Convert.ToSingle(pmc * df));
            float y = -(Convert.ToSingle(yc * (V_p)));

            if (col == Color.Green)
                g.FillRectangle(myBrush, x - 2, y - 2, w, w);
            else
                g.FillRectangle(myBrush, x - 4, y - 4, 7f, 7f);

            myBrush.Dispose();

        }
    }
}
