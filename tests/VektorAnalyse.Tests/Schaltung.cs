using WindowsFormsApplication1;

namespace VektorAnalyse.Tests {
    // Schaltungen aus CDevice und CWire auf dem Raster, durchgerechnet wie im Programm
    static class Schaltung {
        public static CDevice Dev(string typ, int x0, int y0, string dir, params float[] werte) {
            var d = new CDevice { Typ = typ, X0 = x0, Y0 = y0, Dir = dir };
            foreach (float w in werte) d.Parameters.Add(new CParameter { PName = typ, PValue = w });
            return d;
        }

        public static CWire W(int x1, int y1, int x2, int y2) {
            return new CWire { X1 = x1, Y1 = y1, X2 = x2, Y2 = y2 };
        }

        public static CCircuit Circuit(CDevice[] devices, params CWire[] wires) {
            var c = new CCircuit { Name = "Test" };
            foreach (CDevice d in devices) c.Devices.Add(d);
            foreach (CWire w in wires) c.Wires.Add(w);
            return c;
        }

        public static int Nodes(CCircuit c) {
            CNodes.circ = c;
            CNodes.clearA();
            return CNodes.setNodes();
        }

        // f in MHz
        public static void Analyse(CCircuit c, double f) {
            CKLM.Start(f / 1000, c, Nodes(c));
            CBP.setYParameter(CKLM.getG11(), CKLM.getB11(), CKLM.getG12(), CKLM.getB12(),
                              CKLM.getG21(), CKLM.getB21(), CKLM.getG22(), CKLM.getB22());
        }

        // RG 50 Ohm (J 80,60 / K 80,140), Serien-R, RL (J 240,60 / K 240,140), Massen verbunden
        public static CCircuit SeriesR(float r) {
            return Circuit(new[] { Dev("RG", 60, 100, "E", 50), Dev("R", 160, 60, "E", r), Dev("RL", 240, 100, "E", 50) },
                           W(80, 60, 120, 60), W(200, 60, 240, 60), W(80, 140, 240, 140));
        }
    }
}
