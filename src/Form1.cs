/*
 * Edits a collection of circuits and analyses the current one over a frequency sweep. The list box
 * selects the current circuit `circ`, and the text boxes mirror its fields. Mouse actions on the
 * grid place devices, draw wires or select items, and the parameter grid edits the one selected
 * device. Calculating fills `pts` with one row per frequency. `drawCharts` then plots these rows
 * on the selected chart and the Smith chart. `CBP` holds the values of one row at a time, so
 * `setY` must load a row before any `CBP` getter is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1 {
    public partial class Form1 : Form {
        private CCircuitDB db;
        private CCircuit circ;
        /// <summary>
        /// File path of the collection; while it is null, saving goes through Save As.
        /// </summary>
        private string pfad;
        private List<CDevice> selDevices = new List<CDevice>();
        private List<CWire> selWires = new List<CWire>();
        private CDevice parDev; // Bauelement im Parameter-Grid
        /// <summary>
        /// Raw mouse positions in pixels, unsnapped; `down` is where the press started and `move`
        /// is the latest pointer position.
        /// </summary>
        private Point down, move;
        /// <summary>
        /// True from MouseDown until the next MouseUp.
        /// </summary>
        private bool drag;
        // Messpunkte: f, g11, b11, g12, b12, g21, b21, g22, b22, RFEre, RFEim
        private List<double[]> pts = new List<double[]>();
        /// <summary>
        /// Sweep values parsed from the circuit's text fields by `readSweep`.
        /// </summary>
        private double f1, f2, df, fm;
        /// <summary>
        /// `xm` and `ym` are the size of the chart bitmap. `D` is the Smith diameter: a reflection
        /// magnitude of 1 maps to `D/2` pixels, and `aS` is the margin around it.
        /// </summary>
        private const int xm = 540, ym = 520, a = 20, D = 500, aS = 30;

        /// <summary>
        /// Indexed by `cbChart.SelectedIndex` together with `point`, so both arrays must keep the
        /// same order as the combo box items.
        /// </summary>
        private static readonly Action<Graphics, int, int, int, double, double>[] raster =
            { CVP.drawVpRaster, CVP.drawVpRasterLupe, CSWR.drawSWRRaster, CRLoss.drawRlRaster };
        private static readonly Action<Graphics, double, double, double, Color, float>[] point =
            { CVP.drawVp, CVP.drawVpLupe, CSWR.drawSWR, CRLoss.drawRl };

        // Parameter je Typ in der Reihenfolge von CKLM.fillKLM: Name (Einheit), Wert, Kommentar
        private static readonly object[] spule = { "L [µH]", 1f, "Induktivität", "Q", 100f, "Güte" };
        private static readonly object[] kabel = { "Z [Ohm]", 50f, "Wellenwiderstand", "Länge [m]", 1f, "Kabellänge",
            "VF", 0.66f, "Verkürzungsfaktor", "Dämpfung [dB/100m]", 1f, "bei 10 MHz" };
        /// <summary>
        /// Keys must match the tool texts, because `placeDevice` looks up `cbTool.Text` here and an
        /// unknown key throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, object[][]> parameter = new Dictionary<string, object[][]> {
            { "R", new[] { new object[] { "R [Ohm]", 50f, "Widerstand" } } },
            { "C", new[] { new object[] { "C [pF]", 100f, "Kapazität" } } },
            { "L", new[] { spule } },
            { "La", new[] { spule, new object[] { "k", 0.9f, "Kopplung", "Anzapfung", 0.5f, "0..1" } } },
            { "Laa", new[] { spule, new object[] { "k", 0.9f, "Kopplung", "Anzapfung 1", 0.3f, "0..1", "Anzapfung 2", 0.6f, "Anzapfung 1..1" } } },
            { "U2", new[] { new object[] { "L1 [µH]", 1f, "Induktivität Wicklung 1", "Q", 100f, "Güte", "k", 0.9f, "Kopplung", "ü", 1f, "Übersetzung 1:2" } } },
            { "U3", new[] { new object[] { "L1 [µH]", 1f, "Induktivität Wicklung 1", "Q", 100f, "Güte", "k", 0.9f, "Kopplung", "ü12", 1f, "Übersetzung 1:2", "ü13", 1f, "Übersetzung 1:3" } } },
            { "KK", new[] { kabel } },
            { "BK", new[] { kabel } },
            { "RG", new[] { new object[] { "R [Ohm]", 50f, "Generatorwiderstand" } } },
            { "RL", new[] { new object[] { "R [Ohm]", 50f, "Lastwiderstand" } } },
        };

        public Form1() {
            InitializeComponent();
            // Sized so that the grid points from `dxy` to `nX*dxy` (and `nY*dxy`) fit with a
            // margin of one cell on each side, the same range `onGrid` accepts.
            pbSchema.Size = new Size((CNodes.nX + 1) * CNodes.dxy, (CNodes.nY + 1) * CNodes.dxy);
            cbTool.SelectedIndex = 0;
            cbDir.SelectedIndex = 1;
            cbChart.SelectedIndex = 0;
            cbSmith.SelectedIndex = 0;
            // Starts with a fresh collection of one circuit, which `showDB` then selects and
            // loads.
            miNew_Click(this, EventArgs.Empty);
        }

        // Schaltungssammlung
        private void miNew_Click(object sender, EventArgs e) {
            db = new CCircuitDB();
            pfad = null;
            btnAddCircuit_Click(sender, e);
        }

        private void miOpen_Click(object sender, EventArgs e) {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            // The file must contain a serialized `CCircuitDB`, otherwise the cast fails.
            db = (CCircuitDB)CPersistenz.loadObject(openFileDialog1.FileName);
            pfad = openFileDialog1.FileName;
            showDB();
        }

        private void miSave_Click(object sender, EventArgs e) {
            if (pfad == null) {
                miSaveAs_Click(sender, e);
                return;
            }
            // Text box edits reach `circ` only in `field_Leave`, so the focused field is committed
            // first.
            field_Leave(ActiveControl, e);
            CPersistenz.saveObject(db, pfad);
        }

        private void miSaveAs_Click(object sender, EventArgs e) {
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            pfad = saveFileDialog1.FileName;
            // `pfad` is now set, so `miSave_Click` saves directly instead of calling back here.
            miSave_Click(sender, e);
        }

        private void btnAddCircuit_Click(object sender, EventArgs e) {
            db.Circuits.Add(new CCircuit { Name = "Schaltung " + (db.Circuits.Count + 1) });
            db.ctr = db.Circuits.Count - 1;
            showDB();
        }

        private void btnDelCircuit_Click(object sender, EventArgs e) {
            db.Circuits.RemoveAt(db.ctr);
            // The collection is never left empty; removing the last circuit adds a new one.
            if (db.Circuits.Count == 0) {
                btnAddCircuit_Click(sender, e);
                return;
            }
            // Keeps the index in range, e.g. deleting the third of three (ctr 2) leaves a count of
            // 2 and ctr 1.
            db.ctr = Math.Min(db.ctr, db.Circuits.Count - 1);
            showDB();
        }

        private void showDB() {
            lbCircuits.Items.Clear();
            foreach (CCircuit c in db.Circuits) lbCircuits.Items.Add(c.Name);
            // Setting the index raises `SelectedIndexChanged`, which loads the circuit.
            lbCircuits.SelectedIndex = db.ctr;
        }

        private void lbCircuits_SelectedIndexChanged(object sender, EventArgs e) {
            // Re-selecting the circuit that is already loaded does nothing, so the selection and
            // the results are kept.
            if (lbCircuits.SelectedIndex < 0 || db.Circuits[lbCircuits.SelectedIndex] == circ) return;
            db.ctr = lbCircuits.SelectedIndex;
            circ = db.Circuits[db.ctr];
            selDevices.Clear();
            selWires.Clear();
            showParameters();
            showCircuit();
            // Must run before `drawCharts`, which takes its axis range from `f1` and `f2`; `pts`
            // is cleared because it belongs to the previous circuit.
            readSweep();
            pts.Clear();
            drawCharts();
            pbSchema.Invalidate();
        }

        private void showCircuit() {
            string mp = circ.MP;
            tbName.Text = circ.Name;
            tbComment.Text = circ.Comment;
            tbF1.Text = circ.F1;
            tbF2.Text = circ.F2;
            tbDF.Text = circ.DF;
            tbMP.Text = mp;
            tbFM.Text = circ.FM;
        }

        private void readSweep() {
            // Parsed with the thread culture, so the decimal comma applies, and non-numeric text
            // throws a FormatException.
            f1 = Convert.ToDouble(circ.F1);
            f2 = Convert.ToDouble(circ.F2);
            df = Convert.ToDouble(circ.DF);
            fm = Convert.ToDouble(circ.FM);
        }

        private void field_Leave(object sender, EventArgs e) {
            circ.Name = tbName.Text;
            circ.Comment = tbComment.Text;
            circ.F1 = tbF1.Text;
            circ.F2 = tbF2.Text;
            circ.DF = tbDF.Text;
            circ.FM = tbFM.Text;
            string mp = circ.MP; // leere Felder erhalten ihre Vorgaben
            // `MP` is taken from the box only when the box itself is being left and is not empty.
            if (sender == tbMP && tbMP.Text != "") circ.MP = tbMP.Text;
            // Writes the stored values back into the boxes.
            showCircuit();
            lbCircuits.Items[db.ctr] = circ.Name;
        }

        // Schaltplan
        private static bool onGrid(int x, int y) {
            // Inclusive bounds in pixels.
            return x >= CNodes.dxy && x <= CNodes.nX * CNodes.dxy && y >= CNodes.dxy && y <= CNodes.nY * CNodes.dxy;
        }

        private static Point snap(Point p) {
            int d = CNodes.dxy;
            // Rounds to the nearest multiple of `d`; with `d` = 20, x = 29 gives 20 and x = 30
            // gives 40.
            return new Point((p.X + d / 2) / d * d, (p.Y + d / 2) / d * d);
        }

        private void pbSchema_MouseDown(object sender, MouseEventArgs e) {
            down = move = e.Location;
            drag = true;
        }

        private void pbSchema_MouseMove(object sender, MouseEventArgs e) {
            if (!drag || cbTool.SelectedIndex < 11) return; // nur Draht und Auswahl zeigen etwas beim Ziehen
            move = e.Location;
            drawSchema();
        }

        private void pbSchema_MouseUp(object sender, MouseEventArgs e) {
            if (!drag) return;
            drag = false;
            // Both ends are snapped, so wires and devices always sit on grid points.
            Point p1 = snap(down), p2 = snap(e.Location);
            if (cbTool.Text == "Draht") {
                // A click without movement gives equal ends and adds no wire.
                if (p1 != p2 && onGrid(p1.X, p1.Y) && onGrid(p2.X, p2.Y))
                    circ.Wires.Add(new CWire { X1 = p1.X, Y1 = p1.Y, X2 = p2.X, Y2 = p2.Y });
            } else if (cbTool.Text == "Auswahl") {
                // Selection works on the raw, unsnapped positions.
                selectAt(down, e.Location);
            } else {
                // Any other tool text is taken as a device type.
                placeDevice(cbTool.Text, p2);
            }
            drawSchema();
        }

        private void placeDevice(string typ, Point p) {
            CDevice d = new CDevice { Typ = typ, X0 = p.X, Y0 = p.Y, Dir = cbDir.Text, SF = chkSF.Checked ? -1 : 1 };
            int[] pins = { d.XJ, d.YJ, d.XK, d.YK, d.XL, d.YL, d.XM, d.YM, d.XN, d.YN, d.XO, d.YO };
            // The first two pins are always checked; if any pin is off the grid, the device is
            // dropped without notice.
            for (int i = 0; i < pins.Length; i += 2) {
                // XL..YO sind 0 bei Typen ohne diesen Anschluss
                if ((i < 4 || pins[i] != 0 || pins[i + 1] != 0) && !onGrid(pins[i], pins[i + 1])) return;
            }
            // Each value triple becomes a new `CParameter`, so edits never touch the static
            // defaults. For example, "La" gets L, Q, k and Anzapfung, in that order.
            foreach (object[] p3 in parameter[typ]) {
                for (int i = 0; i < p3.Length; i += 3)
                    d.Parameters.Add(new CParameter { PName = (string)p3[i], PValue = (float)p3[i + 1], Comment = (string)p3[i + 2] });
            }
            circ.Devices.Add(d);
        }

        private static double distance(Point p, CWire w) {
            double dx = w.X2 - w.X1, dy = w.Y2 - w.Y1;
            // `t` is the projection of `p` onto the segment, clamped to 0..1. For a wire from
            // (0,0) to (100,0) and p = (150,3), t = 1.5 is clamped to 1, giving a distance of
            // about 50.09. MouseUp never adds wires with equal ends, so the divisor is not zero
            // for wires drawn there.
            double t = Math.Max(0, Math.Min(1, ((p.X - w.X1) * dx + (p.Y - w.Y1) * dy) / (dx * dx + dy * dy)));
            dx = w.X1 + t * dx - p.X;
            dy = w.Y1 + t * dy - p.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        private void selectAt(Point p1, Point p2) {
            selDevices.Clear();
            selWires.Clear();
            // The +1 makes the right and bottom edges count for `Contains`.
            Rectangle r = Rectangle.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X) + 1, Math.Max(p1.Y, p2.Y) + 1);
            if (r.Width < 4 && r.Height < 4) {
                // Klick: Draht darunter, sonst nächstes Bauelement
                CWire w = circ.Wires.FirstOrDefault(x => distance(p2, x) < 4);
                CDevice n = null;
                double dmin = double.MaxValue;
                foreach (CDevice d in circ.Devices) {
                    // Squared distance to the anchor point, with no upper limit, so any click
                    // selects a device whenever the circuit has one and no wire is near.
                    double dd = Math.Pow(d.X0 - p2.X, 2) + Math.Pow(d.Y0 - p2.Y, 2);
                    if (dd < dmin) {
                        dmin = dd;
                        n = d;
                    }
                }
                if (w != null) selWires.Add(w);
                else if (n != null) selDevices.Add(n);
            } else {
                foreach (CDevice d in circ.Devices)
                    if (r.Contains(d.X0, d.Y0)) selDevices.Add(d);
                foreach (CWire w in circ.Wires)
                    if (r.Contains(w.X1, w.Y1) && r.Contains(w.X2, w.Y2)) selWires.Add(w);
            }
            showParameters();
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            foreach (CDevice d in selDevices) circ.Devices.Remove(d);
            foreach (CWire w in selWires) circ.Wires.Remove(w);
            // Cleared so that `showParameters` drops the deleted device from the grid.
            selDevices.Clear();
            selWires.Clear();
            showParameters();
            drawSchema();
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e) {
            // While a text box or the grid has focus, Delete stays with that control.
            if (e.KeyCode == Keys.Delete && !(ActiveControl is TextBoxBase) && !(ActiveControl is DataGridView))
                btnDelete_Click(sender, e);
        }

        private void showParameters() {
            // The grid shows parameters only when exactly one device and no wire is selected.
            parDev = selDevices.Count == 1 && selWires.Count == 0 ? selDevices[0] : null;
            dgvParam.DataSource = parDev == null ? null : new BindingList<CParameter>(parDev.Parameters); // Mono: nur so editierbar
            tbDevComment.Enabled = parDev != null;
            // This raises `TextChanged`, which writes the same comment back into `parDev` or does
            // nothing when `parDev` is null.
            tbDevComment.Text = parDev == null ? "" : parDev.Comment;
        }

        private void tbDevComment_TextChanged(object sender, EventArgs e) {
            if (parDev != null) parDev.Comment = tbDevComment.Text;
        }

        private void pbSchema_Paint(object sender, PaintEventArgs e) {
            // unter Mono überschreibt der Doppelpuffer, was im Paint-Ereignis gezeichnet wird
            BeginInvoke(new MethodInvoker(drawSchema));
        }

        private void drawSchema() {
            // Draws straight onto the control, so nothing is kept; each call clears it and redraws
            // the wires, then the devices, then the drag preview.
            using (Graphics g = pbSchema.CreateGraphics()) g.Clear(pbSchema.BackColor);
            foreach (CWire w in circ.Wires)
                CDraw32.drawLine(w.X1, w.Y1, w.X2, w.Y2, CNodes.dxy, selWires.Contains(w) ? 16 : 12, pbSchema);
            foreach (CDevice d in circ.Devices)
                CDraw32.drawDevice(d.Typ, d.X0, d.Y0, d.Dir, d.SF, selDevices.Contains(d) ? 16 : 12, pbSchema);
            if (drag && cbTool.Text == "Draht") {
                Point p1 = snap(down), p2 = snap(move);
                CDraw32.drawLine(p1.X, p1.Y, p2.X, p2.Y, CNodes.dxy, 15, pbSchema);
            }
            if (drag && cbTool.Text == "Auswahl")
                CDraw32.drawFrame(down.X, down.Y, move.X, move.Y, pbSchema);
        }

        // Analyse
        private void btnCalc_Click(object sender, EventArgs e) {
            // Commits the fields and re-parses the sweep, so the calculation uses the text
            // currently shown.
            field_Leave(ActiveControl, e);
            readSweep();
            CNodes.circ = circ;
            CNodes.clearA();
            // `CNodes` works on the circuit set just before, after its state is cleared.
            int n = CNodes.setNodes();
            pts.Clear();
            // Number of steps. With f1 = 1, f2 = 30 and df = 0.5 this gives 58, so 59 points from
            // 1 to 30. The 1e-6 keeps a quotient such as 9.9999999 from truncating to 9. If `df`
            // is not positive, only `f1` is calculated.
            int mp = df > 0 ? (int)((f2 - f1) / df + 1e-6) : 0;
            for (int i = 0; i <= mp; i++) {
                double f = f1 + i * df;
                CKLM.Start(f / 1000, circ, n);
                // Slots 9 and 10 are filled after `setY`, because the reflection getters read the
                // values it loads.
                double[] p = { f, CKLM.getG11(), CKLM.getB11(), CKLM.getG12(), CKLM.getB12(),
                               CKLM.getG21(), CKLM.getB21(), CKLM.getG22(), CKLM.getB22(), 0, 0 };
                setY(p);
                p[9] = CBP.getRFEre();
                p[10] = CBP.getRFEim();
                pts.Add(p);
            }
            drawCharts();
        }

        private static void setY(double[] p) {
            // Loads the stored values into `CBP`; every later `CBP` getter reads the row loaded
            // last.
            CBP.setYParameter(p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8]);
        }

        private void drawCharts() {
            // New bitmaps on every call; after the translation, the Smith origin is the centre at
            // `aS + D/2`.
            Bitmap bc = new Bitmap(xm, ym), bs = new Bitmap(D + 2 * aS, D + 2 * aS);
            Graphics g = Graphics.FromImage(bc), h = Graphics.FromImage(bs);
            g.Clear(Color.White);
            h.Clear(Color.White);
            h.TranslateTransform(aS + D / 2, aS + D / 2);
            int c = cbChart.SelectedIndex;
            raster[c](g, xm, ym, a, f1, f2);
            // Index 0 draws only the Z chart and index 1 only the Y chart, each emphasized; any
            // other index draws both without emphasis.
            if (cbSmith.SelectedIndex != 1) CSmith.drawSmithCard_Z(h, D, aS, cbSmith.SelectedIndex == 0);
            if (cbSmith.SelectedIndex != 0) CSmith.drawSmithCard_Y(h, D, aS, cbSmith.SelectedIndex == 1);
            if (chkRF.Checked) CSmith.drawRFCard(h, D, aS);
            double[] m = null;
            foreach (double[] p in pts) {
                setY(p);
                point[c](g, p[0], f1, f2, Color.Green, 3f);
                CSmith.drawRF(h, Color.Green, 3f);
                // If several points match `fm`, the last one wins.
                if (CSmith.compareF(p[0], fm, df)) m = p;
            }
            // Cleared first, so the labels stay empty when no point matches `fm`.
            lblZs.Text = lblZp.Text = lblPh.Text = lblRF.Text = lblSWR.Text = lblRL.Text = lblVp.Text = "";
            if (m != null) {
                // Reloads the marker point, because the loop left the last row in `CBP`.
                setY(m);
                point[c](g, m[0], f1, f2, Color.Red, 3f);
                CSmith.drawRF(h, Color.Red, 3f);
                double re = CBP.getRE(), im = CBP.getXE();
                lblZs.Text = "Zs = " + CBP.getZs(re, im, m[0]);
                lblZp.Text = "Zp = " + CBP.getZp(re, im, m[0]);
                lblPh.Text = "Phase = " + CBP.getPh(re, im);
                lblRF.Text = "RFE = " + CBP.getRF(CBP.getRFEre(), CBP.getRFEim());
                lblSWR.Text = "SWR = " + CBP.getSWR().ToString("0.##");
                lblRL.Text = "RL = " + CBP.getRloss().ToString("0.##") + " dB";
                lblVp.Text = "Vp = " + CBP.getVp().ToString("0.###") + " dB";
            }
            g.Dispose();
            h.Dispose();
            // The old images are disposed; the new bitmaps now belong to the picture boxes.
            if (pbChart.Image != null) pbChart.Image.Dispose();
            if (pbSmith.Image != null) pbSmith.Image.Dispose();
            pbChart.Image = bc;
            pbSmith.Image = bs;
        }

        private void chart_Changed(object sender, EventArgs e) {
            // `circ` is null until the first circuit is selected.
            if (circ != null) drawCharts();
        }

        private void pbSmith_MouseMove(object sender, MouseEventArgs e) {
            lblPointer.Text = "";
            if (pts.Count == 0 || CSmith.RFre(e.X, e.Y) == 10) return;
            lblPointer.Text = "Z = " + CBP.getZs(CSmith.Zre(e.X, e.Y), CSmith.Zim(e.X, e.Y), 0);
            foreach (double[] p in pts) {
                // Screen position of the point's reflection coefficient: the y term is subtracted
                // because screen y grows downward. For example, 1+0j lies at (530, 280).
                if (CSmith.compareP(e.X, e.Y, aS + D / 2 + p[9] * D / 2, aS + D / 2 - p[10] * D / 2)) {
                    lblPointer.Text += "f = " + p[0].ToString("0.###") + " MHz";
                    break;
                }
            }
        }
    }
}
