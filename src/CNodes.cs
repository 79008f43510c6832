/*
 * Turns the drawn wires and device terminals of a circuit into node numbers on a grid of nX by nY
 * points spaced dxy pixels apart. setNodes walks every wire, gives its endpoints and the grid
 * points it passes one number, and merges numbers where a wire meets another wire's end. It then
 * numbers device terminals that are on no wire, closes gaps in the numbering and finally writes
 * each device's J to O node fields. The grid a and the circuit circ are shared static state: circ
 * must be set and clearA called before setNodes, because setNodes only adds to a.
 */
using System;

namespace WindowsFormsApplication1 {
    public static class CNodes {
        // Anzahl der Knoten in Zeilen und Spalten
        public static int nX = 40;
        public static int nY = 12;
        public static int dxy = 20;
        /// <summary>
        /// Node number per grid point, with one extra row and column on each side; 0 means no node
        /// yet and −1 marks a device terminal on no wire.
        /// </summary>
        public static int[,] a = new int[nX + 2, nY + 2];
        public static CCircuit circ;
        
        public static void clearA() {
            for (int i = 0; i <= nX + 1; i++) {
                for (int j = 0; j <= nY + 1; j++)
                    a[i, j] = 0;
            }
        }

        /// <summary>
        /// Renames every interior occurrence of n1 to n2; the border row and column are not
        /// scanned.
        /// </summary>
        private static void renameN(int n1, int n2) {
            for (int i = 1; i < nX + 1; i++) {
                for (int j = 1; j < nY + 1; j++) {
                    if (a[i, j] == n1) a[i, j] = n2;
                }
            }
        }

        /// <summary>
        /// Reports whether any wire starts or ends at grid point (x, y), compared in pixels.
        /// </summary>
        private static bool searchW(int x, int y) {
            bool found = false;
            int X = x * dxy;
            int Y = y * dxy;
            for (int i = 0; i < circ.Wires.Count; i++) {
                CWire w = circ.Wires[i];
                if ((w.X1 == X && w.Y1 == Y) || (w.X2 == X && w.Y2 == Y)) found = true;
            }
            return found;
        }

        private static bool searchN(int n) {
            bool found = false;
            for (int i = 1; i < nX + 1; i++) {
                for (int j = 1; j < nY + 1; j++) {
                    if (a[i, j] == n) found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Shifts every interior number above n down by one, closing the gap left by n.
        /// </summary>
        private static void decNodes(int n) {
            for (int i = 1; i < nX + 1; i++) {
                for (int j = 1; j < nY + 1; j++) {
                    if (a[i, j] > n) a[i, j]--;
                }
            }
        }

        public static int setNodes() {
           // Knoten-Nummern bestimmen
            int n = 0;
            for (int k = 0; k < circ.Wires.Count; k++) {
                CWire w = circ.Wires[k];
                int x1 = w.X1 / dxy;
                int y1 = w.Y1 / dxy;
                int x2 = w.X2 / dxy;
                int y2 = w.Y2 / dxy;
                // zwei neue Knoten
                if (a[x1, y1] == 0 & a[x2, y2] == 0) {
                    n++;
                    a[x1, y1] = n;
                    a[x2, y2] = n;
                } else if (a[x1, y1] == 0 & a[x2, y2] > 0) {
                    a[x1, y1] = a[x2, y2]; // 2. Matrix-Element schon Knotennummer
                } else if (a[x1, y1] > 0 & a[x2, y2] == 0) {
                    a[x2, y2] = a[x1, y1]; // 1. Matrix-Element schon Knotennummer
                } else if ((a[x1, y1] > 0) & a[x2, y2] > 0) {
                    renameN(a[x2, y2], a[x1, y1]); // Knoten des 1. Elements verschmilzt mit 2.knoten
                }
                int i2 = a[x1, y1]; // Aktuelle Knotennummer

                // horizontale Ausfuellung
                if (y1 == y2) {
                    int dx = Math.Abs(x2 - x1);
                    int start = x1;
                    if (x1 > x2) start = x2;
                    // Grid points between the ends take the wire's number. A point already
                    // numbered by another wire is merged only where some wire ends there, so two
                    // wires that merely cross stay separate nodes. Diagonal wires get no fill.
                    for (int r = 1; r < dx; r++) {
                        if (a[start + r, y1] == 0)
                            a[start + r, y1] = i2;
                        else {
                            if (searchW(start + r, y1))renameN(a[start + r, y1], i2);
                        }
                    }
                }
                // vertikale Ausfuellung
                if (x1 == x2) {
                    int dy = Math.Abs(y2 - y1);
                    int starty = y1;
                    if (starty > y2) starty = y2;
                    for (int r = 1; r < dy; r++) {
                        if (a[x1, starty + r] == 0)
                            a[x1, starty + r] = i2;
                        else {
                            if (searchW(x1, starty + r))
                                renameN(a[x1, starty + r], i2);
                        }
                    }
                }
            }

            // Knoten-Nummern für Bauelemente besorgen
            for (int k = 0; k < circ.Devices.Count; k++) {
                CDevice d = circ.Devices[k];
                int x = d.XJ / dxy;
                int y = d.YJ / dxy;
                // A terminal on a numbered point takes that number. Otherwise the point is marked
                // −1 so it gets its own node below, and terminals of several devices at the same
                // unwired point then share that node.
                if (a[x, y] > 0) d.J = a[x, y];
                else a[x, y] = -1; // Polarität,in den Wires nicht vorhanden
                x = d.XK / dxy;
                y = d.YK / dxy;
                if (a[x, y] > 0) d.K = a[x, y];
                else a[x, y] = -1;
                x = d.XL / dxy;
                y = d.YL / dxy;
                if (a[x, y] > 0) d.L = a[x, y];
                else a[x, y] = -1;
                x = d.XM / dxy;
                y = d.YM / dxy;
                if (a[x, y] > 0) d.M = a[x, y];
                else a[x, y] = -1;
                x = d.XN / dxy;
                y = d.YN / dxy;
                if (a[x, y] > 0) d.N = a[x, y];
                else a[x, y] = -1;
                x = d.XO / dxy;
                y = d.YO / dxy;
                if (a[x, y] > 0) d.O = a[x, y];
                else a[x, y] = -1;
            }

            // unzulässige (Stichleitungen) Positionen besetzen
            for (int i = 1; i < nX + 1; i++) {
                for (int j = 1; j < nY + 1; j++) {
                    // Each −1 point in the interior becomes a fresh node; a −1 on the border row
                    // or column lies outside this scan and stays −1.
                    if (a[i, j] == -1) {
                        n++;
                        a[i, j] = n;
                    }
                }
            }

            // Lücken im Nummernsystem schließen
            int ik = 1;
            // ik only advances past numbers still in use. For a missing number, decNodes shifts
            // the higher ones down and the same ik is checked again. Example: numbers 1, 3, 4 with
            // n = 4 become 1, 2, 3, and the method returns 3.
            for (int i = 1; i <= n; i++) {
                if (searchN(ik)) {
                    ik++;
                } else {
                    decNodes(ik);
                }
            }

            // Bauteilknoten am Lückenschliessen anpassen
            for (int k = 0; k < circ.Devices.Count; k++) {
                // Second pass over the devices, because the renumbering above may have changed any
                // terminal's node.
                CDevice c = circ.Devices[k];
                int x = c.XJ / dxy;
                int y = c.YJ / dxy;
                c.J = a[x, y];
                x = c.XK / dxy;
                y = c.YK / dxy;
                c.K = a[x, y];
                x = c.XL / dxy;
                y = c.YL / dxy;
                c.L = a[x, y];
                x = c.XM / dxy;
                y = c.YM / dxy;
                c.M = a[x, y];
                x = c.XN / dxy;
                y = c.YN / dxy;
                c.N = a[x, y];
                x = c.XO / dxy;
                y = c.YO / dxy;
                c.O = a[x, y];
            }
            return ik - 1;
        }
    }
}
