/*
 * Draws a standing-wave-ratio chart: drawSWRRaster stores the geometry, draws the shared grid via
 * CVP.drawGrid and labels SWR 5 at the top down to 1 at the bottom. drawSWR then plots the value
 * from CBP.getSWR at one frequency with that stored scale, so the raster must be drawn first.
 */
using System;
using System.Drawing;

namespace WindowsFormsApplication1
{
    public static class CSWR
    {
        private static int xm;
        private static int ym;
        private static int a;
        private static float dx;
        private static float dy;
        
        private static double bf;
        private static double pmc;

        public static void drawSWRRaster(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax)
        {
            xm = _xm; ym = _ym;
            a = _a;
            dx = (xm - 2 * a) / 20;
            dy = (ym - 2 * a) / 20;


            bf = _fmax - _fmin;
            pmc = (xm - 2 * a) / bf;

            CVP.drawGrid(g, _xm, _ym, _a, _fmin, _fmax);

            Font f = new Font("Arial", 8F); Brush m = new SolidBrush(Color.Black);

            g.DrawString("5", f, m, -14, -3);
            g.DrawString("SWR", f, m, -20, 10);
            g.DrawString("5", f, m, xm - 2 * a, -3);

            g.DrawString("4", f, m, -14, 5 * dy - 8);
            g.DrawString("4", f, m, xm - 2 * a, 5 * dy - 8);

            g.DrawString("3", f, m, -14, 10 * dy - 8);
            g.DrawString("3", f, m, xm - 2 * a, 10 * dy - 8);

            g.DrawString("2", f, m, -14, 15 * dy - 8);
            g.DrawString("2", f, m, xm - 2 * a, 15 * dy - 8);

            g.DrawString("1", f, m, -14, 20 * dy - 10);
            g.DrawString("1", f, m, xm - 2 * a, 20 * dy - 10);

            f.Dispose(); m.Dispose();
        }

        public static void drawSWR(Graphics g, double f, double fmin, double fmax, Color col, float w)
        {
            double V_swr = CBP.getSWR();

            // Pixels per SWR unit, a quarter of the plot height, because the axis spans 1 to 5.
            double yc = 20 * dy / 4;

            double df = f - fmin;

            SolidBrush myBrush = new SolidBrush(col);

            float x = (Convert.ToSingle(pmc * df));
            float y = (Convert.ToSingle(yc * (1 - V_swr)) + 20 * dy);

            // Values of 5 or more would sit above the top line and are not drawn.
            if (V_swr < 5.0f)
            {
                if (col == Color.Green)
                    g.FillRectangle(myBrush, x - 3, y - 10, w, w);
                else
                    g.FillRectangle(myBrush, x - 4, y - 12, 7f, 7f);

            }

            myBrush.Dispose();

        }

    }
}
