using System.Drawing;
using WindowsFormsApplication1;
using Xunit;
using static VektorAnalyse.Tests.Schaltung;

namespace VektorAnalyse.Tests {
    public class ChartTests {
        delegate void Raster(Graphics g, int xm, int ym, int a, double fmin, double fmax);
        delegate void Plot(Graphics g, double f, double fmin, double fmax, Color col, float w);

        static int GreenRow(Raster raster, Plot point) {
            // Zeichenfläche 510 Pixel hoch: das Raster hat 20 Felder zu 25 Pixel
            using (var b = new Bitmap(540, 550))
            using (Graphics g = Graphics.FromImage(b)) {
                g.Clear(Color.White);
                raster(g, 540, 550, 20, 1, 100);
                point(g, 50, 1, 100, Color.Green, 3f);
                for (int y = 0; y < b.Height; y++)
                    if (b.GetPixel(266, y).ToArgb() == Color.Green.ToArgb()) return y - 20;
                return -1;
            }
        }

        [Fact]
        public void PointsSitOnTheGridScaleWhenThePlotHeightIsNoMultipleOfTheGrid() {
            Analyse(SeriesR(50), 50);   // RL 9,54 dB, SWR 2
            Assert.InRange(GreenRow(CRLoss.drawRlRaster, CRLoss.drawRl), 500 - 9.54 / 40 * 500 - 3, 500 - 9.54 / 40 * 500);
            Assert.InRange(GreenRow(CSWR.drawSWRRaster, CSWR.drawSWR), 15 * 25 - 11, 15 * 25 - 9);   // Punkt 10 Pixel über dem Wert
            Analyse(SeriesR(1000), 50);
            double vp = -CBP.getVp() / 40 * 500;
            Assert.InRange(GreenRow(CVP.drawVpRaster, CVP.drawVp), vp - 3, vp);
        }
    }
}
