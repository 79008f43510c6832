using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

namespace VektorAnalyse.Tests {
    public class Form1Tests {
        static void Mouse(Control c, string ereignis, int x, int y) {
            typeof(Control).GetMethod(ereignis, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void UserDrawsCircuitCalculatesAndReadsMarkerValues() {
            var program = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null));
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            Form1 form = null;
            for (int i = 0; i < 200 && (form == null || !form.IsHandleCreated); i++) {
                Thread.Sleep(50);
                form = Application.OpenForms.OfType<Form1>().FirstOrDefault();
            }
            string[] expected = null, labels = null;
            form.Invoke((Action)(() => {
                Func<string, Control> find = name => form.Controls.Find(name, true)[0];
                var tool = (ComboBox)find("cbTool");
                var pb = find("pbSchema");
                Action<string, int, int, int, int> draw = (typ, x1, y1, x2, y2) => {
                    tool.SelectedItem = typ;
                    Mouse(pb, "OnMouseDown", x1, y1);
                    Mouse(pb, "OnMouseMove", x2, y2);
                    Mouse(pb, "OnMouseUp", x2, y2);
                };
                // Klicks neben die Rasterpunkte, Drähte von Anschluss zu Anschluss
                draw("RG", 58, 103, 58, 103);
                draw("R", 163, 57, 163, 57);
                draw("RL", 241, 98, 241, 98);
                draw("Draht", 81, 62, 118, 59);
                draw("Draht", 200, 60, 240, 60);
                draw("Draht", 80, 140, 240, 140);
                ((Button)find("btnCalc")).PerformClick();

                labels = new[] { "lblZs", "lblZp", "lblPh", "lblRF", "lblSWR", "lblRL", "lblVp" }.Select(n => find(n).Text).ToArray();
                expected = new[] { "Zs = " + CBP.getZs(100, 0, 50), "Zp = " + CBP.getZp(100, 0, 50), "Phase = " + CBP.getPh(100, 0),
                                   "RFE = " + CBP.getRF(1 / 3.0, 0), "SWR = 2", "RL = " + 9.54.ToString() + " dB",
                                   "Vp = " + (-3.522).ToString() + " dB" };
                form.Close();
            }));
            program.Join(10000);
            Assert.Equal(expected, labels);
        }
    }
}
