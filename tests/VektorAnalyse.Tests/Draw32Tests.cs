using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

namespace VektorAnalyse.Tests {
    public class Draw32Tests {
        static bool Dark(Bitmap b, int x, int y) {
            Color c = b.GetPixel(x, y);
            return c.R + c.G + c.B < 200;
        }

        static Bitmap Screen(PictureBox pb) {
            var b = new Bitmap(pb.Width, pb.Height);
            using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen(pb.PointToScreen(Point.Empty), Point.Empty, b.Size);
            return b;
        }

        [Fact]
        public void DrawDeviceDrawsTheResistorOntoAShownPictureBox() {
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(300, 200) }) {
                var pb = new PictureBox { BackColor = Color.White, Dock = DockStyle.Fill };
                form.Controls.Add(pb);
                form.Show();
                for (int i = 0; i < 25; i++) {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                using (Bitmap before = Screen(pb)) Assert.False(Dark(before, 100, 38));

                // R bei (100,50) nach Osten: Körper von (73,38) bis (127,62), Anschlüsse bis x = 60 und 140
                CDraw32.drawDevice("R", 100, 50, "E", 1, 12, pb);

                using (Bitmap after = Screen(pb)) {
                    Assert.True(Dark(after, 100, 38));
                    Assert.True(Dark(after, 100, 62));
                    Assert.True(Dark(after, 73, 50));
                    Assert.True(Dark(after, 65, 50));
                    Assert.True(Dark(after, 135, 50));
                    Assert.False(Dark(after, 100, 50)); // nur der Umriss
                }
            }
        }
    }
}
