/*
 * Draws a return-loss chart: drawRlRaster stores the plot geometry and frequency scale in static
 * fields, draws the shared grid through CVP.drawGrid and labels both sides from 40 dB at the top
 * to 0 at the bottom. drawRl then places one marker for CBP.getRloss at a given frequency, using
 * the scale left by the last drawRlRaster call, so the raster must be drawn first.
 */
using System;
using System.Drawing;

namespace WindowsFormsApplication1
{
    public static class CRLoss
    {
        private static int xm;
        private static int ym;
        private static int a;
        private static float dx;
        private static float dy;
        private static float yu;

        private static double bf;
        private static double pmc;

        public static void drawRlRaster(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax)
        {
            xm = _xm; ym = _ym;
            a = _a;
            // Integer division before widening: a plot 500 or 510 pixels wide both give a dx of
            // 25.
            dx = (xm - 2 * a) / 20;
            dy = (ym - 2 * a) / 20;
            yu = 20 * dy;

            bf = _fmax - _fmin;
            // Pixels per frequency unit; fmin 1 and fmax 30 over 500 pixels give about 17.24, so f
            // = 15.5 lands at x 250.
            pmc = (xm - 2 * a) / bf;

            CVP.drawGrid(g, _xm, _ym, _a, _fmin, _fmax);


            Font f = new Font("Arial", 8F);
            Brush bsh = new SolidBrush(Color.Black);

            g.DrawString("40", f, bsh, -20, -3);
            g.DrawString("dB", f, bsh, -20, 10);
            g.DrawString("40", f, bsh, xm - 2 * a, -3);

            g.DrawString("30", f, bsh, -20, 5 * dy - 8);
            g.DrawString("30", f, bsh, xm - 2 * a, 5 * dy - 8);

            g.DrawString("20", f, bsh, -20, 10 * dy - 8);
            g.DrawString("20", f, bsh, xm - 2 * a, 10 * dy - 8);

            g.DrawString("10", f, bsh, -20, 15 * dy - 8);
            g.DrawString("10", f, bsh, xm - 2 * a, 15 * dy - 8);

            g.DrawString("0", f, bsh, -20, 20 * dy - 10);
            g.DrawString("0", f, bsh, xm - 2 * a, 20 * dy - 10);

            f.Dispose();
            bsh.Dispose();
        }

        public static void drawRl(Graphics g, double f, double fmin, double fmax, Color col, float w)
        {
            double V_rl = CBP.getRloss();

            double yc = yu / 40;

            double df = f - fmin;

            SolidBrush myBrush = new SolidBrush(col);

            float x = (Convert.ToSingle(pmc * df));

            if (V_rl > 40) V_rl = 40;

            // 0 dB sits on the bottom line yu and 40 dB on the top; with yu 400, yc is 10 and 15
            // dB plots at y 250.
            float y = (yu - Convert.ToSingle(yc * V_rl));

            if (col == Color.Green)
                g.FillRectangle(myBrush, x - 2, y - 2, w, w);
            else
                g.FillRectangle(myBrush, x - 4, y - 4, 7f, 7f);


            myBrush.Dispose();

        }


    }
}
