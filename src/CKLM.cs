/*
 * Builds the complex nodal admittance matrix of a drawn circuit at one frequency, with real part G
 * and imaginary part B, and reduces it by Gaussian elimination to the two-port between the
 * generator and load nodes. Start stores the circuit, dimension and angular frequency, sizes the
 * matrices, stamps every device and then eliminates all inner nodes; the getG11…getB22 accessors
 * read the remaining entries afterwards. Each device case first writes the shared scratch fields
 * g11…b33, through a calc method or directly, and then calls an add method that stamps those
 * values, so the two steps must stay paired and in that order. Generator and load devices also set
 * CBP.GG, CBP.GL and the port node numbers that gauss uses.
 */
using System;
using System.IO;

namespace WindowsFormsApplication1 {
    public static class CKLM {
        private static int A; // Dimension der Y-Matrix
        private static double F; // Kreisfrequenz = 2*PI*f
        /// <summary>
        /// Real and imaginary parts of the nodal admittance matrix, indexed by node number. Row and
        /// column 0 are allocated but skipped by transKLM and by the elimination.
        /// </summary>
        private static double[,] G;
        private static double[,] B;
        private static CCircuit circ;
        /// <summary>
        /// Drive taken from the first letter of the application's base directory; it is null when
        /// the program runs from a path starting with two backslashes.
        /// </summary>
        public static DriveInfo drv = AppDomain.CurrentDomain.BaseDirectory.StartsWith(@"\\") ? null : new DriveInfo(AppDomain.CurrentDomain.BaseDirectory.Substring(0, 1));
        
        //alle Bauteile belegen Y11,Y12,Y21,Y22
        private static double g11;
        /// <summary>
        /// Scratch values: each device case overwrites the ones it needs before stamping. Values it
        /// does not write keep whatever the previous device left; U2, for example, leaves g13…b33
        /// as they were.
        /// </summary>
        private static double b11;
        private static double g12;
        private static double b12;
        private static double g13;
        private static double b13;
        private static double g21;
        private static double b21;
        private static double g22;
        private static double b22;
        private static double g23;
        private static double b23;
        private static double g31;
        private static double b31;
        private static double g32;
        private static double b32;
        private static double g33;
        private static double b33;
        
        //Indizes für Pivot-Element
        private static int[] P;
        /// <summary>
        /// Threshold for the squared magnitude of a pivot; gauss stops eliminating once the chosen
        /// diagonal falls below it.
        /// </summary>
        private static double p1 = 0.000000000001;
        
        //Knotennummern Generator und Verbraucher
        private static int in1;
        private static int in2;
        private static int out1;
        private static int out2;
        /// <summary>
        /// Port nodes after gauss has reordered them. inp and outp are the remaining port
        /// terminals, inM is the reference that is never eliminated, and outM is the load's other
        /// terminal.
        /// </summary>
        private static int inp;
        private static int inM;
        private static int outp;
        private static int outM;

        /// <summary>
        /// Must run before any getter. f is the ordinary frequency and becomes the angular
        /// frequency F, and a sets the matrix dimension, so every device node number must lie in
        /// 0..a.
        /// </summary>
        public static void Start(double f, CCircuit c, int a) {
            // KLM-Matrix aufstellen
            circ = c;
            A = a;
            F = f * 2 * Math.PI;
            redimKLM();
            fillKLM();
            gauss();
        }

        private static void redimKLM() {
            G = new double[A + 1, A + 1];
            B = new double[A + 1, A + 1];
        }

        private static void clearKLM() {
            for (int j = 0; j <= A; j++) {
                for (int k = 0; k <= A; k++) {
                    G[j, k] = 0;
                    B[j, k] = 0;
                }
            }
        }

        /// <summary>
        /// Stamps one admittance g11 between nodes j and k: it is added on both diagonals and
        /// subtracted on both off-diagonals. Example: j = 1, k = 2, g11 = 0.5 adds 0.5 at [1,1] and
        /// [2,2] and −0.5 at [1,2] and [2,1]. With j = k the four additions cancel.
        /// </summary>
        private static void addG2(int j, int k) {
            G[j, j] = G[j, j] + g11;
            G[j, k] = G[j, k] - g11;
            G[k, j] = G[k, j] - g11;
            G[k, k] = G[k, k] + g11;
        }

        /// <summary>
        /// Same stamp as addG2, for the susceptance b11.
        /// </summary>
        private static void addB2(int j, int k) {
            B[j, j] = B[j, j] + b11;
            B[j, k] = B[j, k] - b11;
            B[k, j] = B[k, j] - b11;
            B[k, k] = B[k, k] + b11;
        }

        /// <summary>
        /// Stamps a two-port whose ports share node l as common return: port 1 is k–l and port 2 is
        /// j–l, so g11 lands on k's diagonal and g22 on j's. Each row and column of the added block
        /// sums to zero, which keeps the matrix independent of which node is later taken as
        /// reference.
        /// </summary>
        private static void addG3(int j, int k, int l) {
            G[j, j] = G[j, j] + g22;
            G[j, k] = G[j, k] + g21;
            G[j, l] = G[j, l] - (g21 + g22);
            G[k, j] = G[k, j] + g12;
            G[k, k] = G[k, k] + g11;
            G[k, l] = G[k, l] - (g11 + g12);
            G[l, j] = G[l, j] - (g12 + g22);
            G[l, k] = G[l, k] - (g11 + g21);
            G[l, l] = G[l, l] + (g11 + g12 + g21 + g22);
        }

        /// <summary>
        /// Imaginary counterpart of addG3, using the b values.
        /// </summary>
        private static void addB3(int j, int k, int l) {
            B[j, j] = B[j, j] + b22;
            B[j, k] = B[j, k] + b21;
            B[j, l] = B[j, l] - (b21 + b22);
            B[k, j] = B[k, j] + b12;
            B[k, k] = B[k, k] + b11;
            B[k, l] = B[k, l] - (b11 + b12);
            B[l, j] = B[l, j] - (b12 + b22);
            B[l, k] = B[l, k] - (b11 + b21);
            B[l, l] = B[l, l] + (b11 + b12 + b21 + b22);
        }

        /// <summary>
        /// Stamps a three-port with common return m: port 1 at l, port 2 at k and port 3 at j, with
        /// the m row and column completing zero sums.
        /// </summary>
        private static void addG4(int j, int k, int l, int m) {
            G[j, j] = G[j, j] + g33;
            G[j, k] = G[j, k] + g32;
            G[j, l] = G[j, l] + g31;
            G[j, m] = G[j, m] - (g31 + g32 + g33);
            G[k, j] = G[k, j] + g23;
            G[k, k] = G[k, k] + g22;
            G[k, l] = G[k, l] + g21;
            G[k, m] = G[k, m] - (g21 + g22 + g23);
            G[l, j] = G[l, j] + g13;
            G[l, k] = G[l, k] + g12;
            G[l, l] = G[l, l] + g11;
            G[l, m] = G[l, m] - (g11 + g12 + g13);
            G[m, j] = G[m, j] - (g13 + g23 + g33);
            G[m, k] = G[m, k] - (g12 + g22 + g32);
            G[m, l] = G[m, l] - (g11 + g21 + g31);
            G[m, m] = G[m, m] + (g11 + g12 + g13 + g21 + g22 + g23 + g31 + g32 + g33);
        }

        /// <summary>
        /// Imaginary counterpart of addG4, using the b values.
        /// </summary>
        private static void addB4(int j, int k, int l, int m) {
            B[j, j] = B[j, j] + b33;
            B[j, k] = B[j, k] + b32;
            B[j, l] = B[j, l] + b31;
            B[j, m] = B[j, m] - (b31 + b32 + b33);
            B[k, j] = B[k, j] + b23;
            B[k, k] = B[k, k] + b22;
            B[k, l] = B[k, l] + b21;
            B[k, m] = B[k, m] - (b21 + b22 + b23);
            B[l, j] = B[l, j] + b13;
            B[l, k] = B[l, k] + b12;
            B[l, l] = B[l, l] + b11;
            B[l, m] = B[l, m] - (b11 + b12 + b13);
            B[m, j] = B[m, j] - (b13 + b23 + b33);
            B[m, k] = B[m, k] - (b12 + b22 + b32);
            B[m, l] = B[m, l] - (b11 + b21 + b31);
            B[m, m] = B[m, m] + (b11 + b12 + b13 + b21 + b22 + b23 + b31 + b32 + b33);
        }

        /// <summary>
        /// Admittances of two coupled windings with coupling k, quality QL and turns ratio u12, all
        /// relative to 1/(F·L1). Winding 2 is scaled by u12 and u12², and y21 equals y12. Check: k
        /// = 0 and a very large QL give q ≈ 0, b11p ≈ 1 and p ≈ 1, hence g11 ≈ 0, b11 ≈ −1/(F·L1)
        /// and no coupling terms.
        /// </summary>
        private static void calcU2(double L1, double QL, double k, double u12) {
            // Berechnet den Admittanzbelag für 2-Wickler
            double q = 2 / QL;
            double b11p = 1 - k * k - (1 / QL / QL);
            double p = q * q + b11p * b11p;
            double pr = (q - b11p / QL) / p;
            double pi = -(b11p + q / QL) / p;
            double qr = -k * q / p;
            double qi = k * b11p / p;
            g11 = pr * 1 / F / L1;
            b11 = pi * 1 / F / L1;
            g12 = qr * u12 * 1 / F / L1;
            b12 = qi * u12 * 1 / F / L1;
            g21 = g12;
            b21 = b12;
            g22 = pr * u12 * u12 * 1 / F / L1;
            b22 = pi * u12 * u12 * 1 / F / L1;
        }

        /// <summary>
        /// Three-winding version of calcU2. F·L1 is folded into the denominators b11p and p2p23
        /// instead of a final division; pr + j·pi is the self term and qr + j·qi the mutual term,
        /// and windings 2 and 3 are scaled by u12 and u13. The local p1 hides the pivot threshold
        /// field of the same name, so it does not affect gauss.
        /// </summary>
        private static void calcU3(double L1, double QL, double k, double u12, double u13) {
            // Berechnet den Admittanzbelag für 3-Wickler
            double b11p = F * L1 * (3 / QL * (1 - k * k) - 1 / QL / QL / QL);
            double p2p23 = F * L1 * (1 - 3 / QL / QL + 2 * k * k * k - 3 * k * k);
            double pp = b11p * b11p + p2p23 * p2p23;
            double p1 = 1 - k * k - 1 / QL / QL;
            double p2 = -2 / QL;
            double pr = (p1 * b11p + p2 * p2p23) / pp;
            double pi = (p2 * b11p - p1 * p2p23) / pp;
            p1 = k * (k - 1);
            p2 = k / QL;
            double qr = (p1 * b11p + p2 * p2p23) / pp;
            double qi = (p2 * b11p - p1 * p2p23) / pp;
            g11 = pr;
            b11 = pi;
            g12 = qr * u12;
            b12 = qi * u12;
            g13 = qr * u13;
            b13 = qi * u13;
            g21 = g12;
            b21 = b12;
            g22 = pr * u12 * u12;
            b22 = pi * u12 * u12;
            g23 = qr * u12 * u13;
            b23 = qi * u12 * u13;
            g31 = g13;
            b31 = b13;
            g32 = g23;
            b32 = b23;
            g33 = pr * u13 * u13;
            b33 = pi * u13 * u13;
        }

        /// <summary>
        /// Symmetric line two-port: a1 + j·b1 and a2 + j·b2 are 2·sinh and 2·cosh of tg + j·bl.
        /// This gives y11 = y22 = (1000/z)·coth and y12 = y21 = −(1000/z)·csch of that argument,
        /// expanded by the conjugate of a1 + j·b1. The loss term tg grows with a, which is first
        /// scaled by the square root of F, and the phase term bl falls as k grows.
        /// </summary>
        private static void calcKabel(double z, double l, double k, double a) {
            // liefert die KLM-Elemente fuer den Kabelstub
            double cc = 2 * Math.PI / 100;
            a = a * Math.Sqrt(F / cc);
            double tg = l * a * 0.115;
            double bl = 1000 * F * l / 300 / k;
            double ga = Math.Exp(tg);
            double c = Math.Cos(bl);
            double d = Math.Sin(bl);
            double a1 = ga * c - c / ga;
            double b1 = ga * d + d / ga;
            double a2 = ga * c + c / ga;
            double b2 = ga * d - d / ga;
            double t = 1000 / (a1 * a1 + b1 * b1) / z;
            g11 = t * (a1 * a2 + b1 * b2);
            b11 = t * (a1 * b2 - a2 * b1);
            g12 = -2 * t * a1;
            b12 = 2 * t * b1;
            g21 = g12;
            b21 = b12;
            g22 = g11;
            b22 = b11;
        }

        /// <summary>
        /// Adds only the couplings that involve winding 3 (A3–E3): the y13 and y23 entries in the
        /// rows of windings 1 and 2, and the full y31, y32 and y33 row of winding 3. The 2×2 block
        /// of windings 1 and 2 must be stamped separately by addTrafo2 with the same scratch
        /// values, as the U3 and Laa cases do.
        /// </summary>
        private static void addTrafo3(int A1, int E1, int A2, int E2, int A3, int E3) {
            G[A1, A3] = G[A1, A3] + g13;
            G[A1, E3] = G[A1, E3] - g13;
            B[A1, A3] = B[A1, A3] + b13;
            B[A1, E3] = B[A1, E3] - b13;
            G[A2, A3] = G[A2, A3] + g23;
            G[A2, E3] = G[A2, E3] - g23;
            B[A2, A3] = B[A2, A3] + b23;
            B[A2, E3] = B[A2, E3] - b23;
            G[E1, A3] = G[E1, A3] - g13;
            G[E1, E3] = G[E1, E3] + g13;
            B[E1, A3] = B[E1, A3] - b13;
            B[E1, E3] = B[E1, E3] + b13;
            G[E2, A3] = G[E2, A3] - g23;
            G[E2, E3] = G[E2, E3] + g23;
            B[E2, A3] = B[E2, A3] - b23;
            B[E2, E3] = B[E2, E3] + b23;
            G[A3, A1] = G[A3, A1] + g31;
            G[A3, A2] = G[A3, A2] + g32;
            G[A3, E1] = G[A3, E1] - g31;
            G[A3, E2] = G[A3, E2] - g32;
            G[A3, A3] = G[A3, A3] + g33;
            G[A3, E3] = G[A3, E3] - g33;
            B[A3, A1] = B[A3, A1] + b31;
            B[A3, A2] = B[A3, A2] + b32;
            B[A3, E1] = B[A3, E1] - b31;
            B[A3, E2] = B[A3, E2] - b32;
            B[A3, A3] = B[A3, A3] + b33;
            B[A3, E3] = B[A3, E3] - b33;
            G[E3, A1] = G[E3, A1] - g31;
            G[E3, A2] = G[E3, A2] - g32;
            G[E3, E1] = G[E3, E1] + g31;
            G[E3, E2] = G[E3, E2] + g32;
            G[E3, A3] = G[E3, A3] - g33;
            G[E3, E3] = G[E3, E3] + g33;
            B[E3, A1] = B[E3, A1] - b31;
            B[E3, A2] = B[E3, A2] - b32;
            B[E3, E1] = B[E3, E1] + b31;
            B[E3, E2] = B[E3, E2] + b32;
            B[E3, A3] = B[E3, A3] - b33;
            B[E3, E3] = B[E3, E3] + b33;
        }

        /// <summary>
        /// Stamps two windings that need not share a node: winding 1 runs from A1 to E1 and winding
        /// 2 from A2 to E2. Each yij enters with + at [Ai,Aj] and [Ei,Ej] and with − at the crossed
        /// pairs. Passing the same node as E1 and A2 gives the tapped coils used by La and Laa.
        /// </summary>
        private static void addTrafo2(int A1, int E1, int A2, int E2) {
            G[A1, A1] = G[A1, A1] + g11;
            G[A1, A2] = G[A1, A2] + g12;
            G[A1, E1] = G[A1, E1] - g11;
            G[A1, E2] = G[A1, E2] - g12;
            B[A1, A1] = B[A1, A1] + b11;
            B[A1, A2] = B[A1, A2] + b12;
            B[A1, E1] = B[A1, E1] - b11;
            B[A1, E2] = B[A1, E2] - b12;
            G[A2, A1] = G[A2, A1] + g21;
            G[A2, A2] = G[A2, A2] + g22;
            G[A2, E1] = G[A2, E1] - g21;
            G[A2, E2] = G[A2, E2] - g22;
            B[A2, A1] = B[A2, A1] + b21;
            B[A2, A2] = B[A2, A2] + b22;
            B[A2, E1] = B[A2, E1] - b21;
            B[A2, E2] = B[A2, E2] - b22;
            G[E1, A1] = G[E1, A1] - g11;
            G[E1, A2] = G[E1, A2] - g12;
            G[E1, E1] = G[E1, E1] + g11;
            G[E1, E2] = G[E1, E2] + g12;
            B[E1, A1] = B[E1, A1] - b11;
            B[E1, A2] = B[E1, A2] - b12;
            B[E1, E1] = B[E1, E1] + b11;
            B[E1, E2] = B[E1, E2] + b12;
            G[E2, A1] = G[E2, A1] - g21;
            G[E2, A2] = G[E2, A2] - g22;
            G[E2, E1] = G[E2, E1] + g21;
            G[E2, E2] = G[E2, E2] + g22;
            B[E2, A1] = B[E2, A1] - b21;
            B[E2, A2] = B[E2, A2] - b22;
            B[E2, E1] = B[E2, E1] + b21;
            B[E2, E2] = B[E2, E2] + b22;
        }

        /// <summary>
        /// Rebuilds both matrices from zero. At F ≤ 0 the matrices stay all zero, and neither the
        /// port nodes nor CBP.GG and CBP.GL are updated, so they keep earlier values. Parameters
        /// are read by fixed position, so each device needs as many as its case reads: one for R,
        /// C, RG and RL, up to five for U3 and Laa.
        /// </summary>
        public static void fillKLM() {
            clearKLM();
            if (F > 0) {
                foreach (CDevice d in circ.Devices) {
                    switch (d.Typ) {
                        case "R":
                            // The resistance value is divided by 1000 before inverting. Example:
                            // 2000 gives r = 2 and g11 = 0.5.
                            double r = d.Parameters[0].PValue / 1000;
                            g11 = 1 / r;
                            addG2(d.J, d.K);
                            break;
                        case "C":
                            double c = d.Parameters[0].PValue;
                            b11 = F * c;
                            addB2(d.J, d.K);
                            break;
                        case "L":
                            // Series loss model: reactance X = ω·L and resistance X/Q, inverted as
                            // 1/(R + jX) = (R − jX)/(R² + X²). Example: X = 10 and Q = 10 give R =
                            // 1, t = 101, b11 = −10/101 and g11 = 1/101.
                            double _l = d.Parameters[0].PValue * F;
                            double q = d.Parameters[1].PValue;
                            double _r = _l / q;
                            double t = _r * _r + _l * _l;
                            b11 = -_l / t;
                            addB2(d.J, d.K);
                            g11 = _r / t;
                            addG2(d.J, d.K);
                            break;
                        case "U2":
                            double L1 = d.Parameters[0].PValue; //Induktivität
                            q = d.Parameters[1].PValue; //Güte
                            double k = d.Parameters[2].PValue; //Kopplung
                            double u = d.Parameters[3].PValue; //Übersetzung
                            // Winding 1 sits between L and M, winding 2 between J and K.
                            calcU2(L1, q, k, u);
                            addTrafo2(d.L, d.M, d.J, d.K);
                            break;
                        case "U3":
                            L1 = d.Parameters[0].PValue;
                            q = d.Parameters[1].PValue;
                            k = d.Parameters[2].PValue;
                            u = d.Parameters[3].PValue;
                            double u2 = d.Parameters[4].PValue;
                            // The first two windings are stamped as in U2; the third, between N
                            // and O, is added by addTrafo3 with the couplings from calcU3.
                            calcU3(L1, q, k, u, u2);
                            addTrafo2(d.L, d.M, d.J, d.K);
                            addTrafo3(d.L, d.M, d.J, d.K, d.N, d.O);
                            break;
                        case "La":
                            q = d.Parameters[1].PValue;
                            k = d.Parameters[2].PValue;
                            // Tapped coil: the tap position p in Parameters[3] becomes u = (1 −
                            // p)/p, and L1 is the share of the total inductance on winding J–L,
                            // while L–K is scaled by u. Example: p = 0.5 and k = 1 give u = 1 and
                            // L1 = L/4.
                            u = ((1 - d.Parameters[3].PValue) / d.Parameters[3].PValue);
                            L1 = d.Parameters[0].PValue / (1 + 2 * k / u + 1 / u / u);
                            calcU2(L1, q, k, u);
                            addTrafo2(d.J, d.L, d.L, d.K);
                            break;
                        case "Laa":
                            q = d.Parameters[1].PValue;
                            k = d.Parameters[2].PValue;
                            double ua1 = d.Parameters[3].PValue;
                            double ua2 = d.Parameters[4].PValue;
                            // Two tap positions split the coil into three windings, J–M, M–L and
                            // L–K. The first carries L1, and the other two are scaled by u and u2.
                            // Example: ua1 = 0.25 and ua2 = 0.5 give u = 0.5/0.25 = 2 and u2 =
                            // 0.5/0.25 = 2.
                            u = (1 - ua2) / (ua2 - ua1);
                            u2 = (1 - ua2) / ua1;
                            L1 = d.Parameters[0].PValue / (1 + 2 * k * (1 / u + 1 / u2 + 1 / u / u2) + 1 / u / u +
                                                           1 / u2 / u2);
                            calcU3(L1, q, k, u, u2);
                            addTrafo2(d.J, d.M, d.M, d.L);
                            addTrafo3(d.J, d.M, d.M, d.L, d.L, d.K);
                            break;
                        case "KK":
                            double Z = d.Parameters[0].PValue;
                            double lk = d.Parameters[1].PValue;
                            k = d.Parameters[2].PValue;
                            // The fourth parameter is divided by 100 and passed as the
                            // attenuation. The line is stamped as a two-port with L as common
                            // return, port 1 at K and port 2 at J.
                            double aa = d.Parameters[3].PValue / 100;
                            calcKabel(Z, lk, k, aa);
                            addG3(d.J, d.K, d.L);
                            addB3(d.J, d.K, d.L);
                            break;
                        case "BK":
                            Z = d.Parameters[0].PValue;
                            lk = d.Parameters[1].PValue;
                            k = d.Parameters[2].PValue;
                            aa = d.Parameters[3].PValue / 100;
                            calcKabel(Z, lk, k, aa);
                            // Extends the line two-port to a three-port for addG4, with y13 =
                            // −y12, y23 = y32 = −y22, y31 = −y21 and y33 = y22. The node order K,
                            // J, L, M puts port 3 at K, port 2 at J, port 1 at L and the common
                            // return at M.
                            g13 = -g12;
                            g23 = -g22;
                            g31 = -g21;
                            g32 = -g22;
                            g33 = g22;
                            addG4(d.K, d.J, d.L, d.M);
                            b13 = -b12;
                            b23 = -b22;
                            b31 = -b21;
                            b32 = -b22;
                            b33 = b22;
                            addB4(d.K, d.J, d.L, d.M);
                            break;
                        case "RG":
                            in1 = d.J;
                            in2 = d.K;

                            // Conductance is 1000 divided by the resistance value, computed with
                            // float literals in single precision before widening. Example: 50
                            // gives 20. The source nodes are kept for gauss; RL below does the
                            // same for the load.
                            CBP.GG = (1.0f / d.Parameters[0].PValue * 1000.0f);
                            break;
                        case "RL":
                            out1 = d.J;
                            out2 = d.K;
                            CBP.GL = (1.0f / d.Parameters[0].PValue * 1000.0f);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds row outp into row outM, then column outp into column outM, over nodes 1..A. Because
        /// the row pass runs first, the column pass also carries the row entries added at [outM,
        /// outp] into [outM, outM].
        /// </summary>
        private static void transKLM() {
            // Substitution für die Quell- und Lastwiderstände
            for (int i = 1; i <= A; i++) {
                G[outM, i] = G[outM, i] + G[outp, i];
                B[outM, i] = B[outM, i] + B[outp, i];
            }
            for (int i = 1; i <= A; i++) {
                G[i, outM] = G[i, outM] + G[i, outp];
                B[i, outM] = B[i, outM] + B[i, outp];
            }
        }

        /// <summary>
        /// Builds the elimination order: P[1] = inp, P[2] = outp, P[A] = inM, and the remaining
        /// node numbers in ascending order in P[3..A−1]. Example: A = 5, inp = 2, outp = 4, inM = 1
        /// gives P[1..5] = 2, 4, 3, 5, 1. Any exception, such as an index error when A is below 2,
        /// is caught and leaves P partly filled.
        /// </summary>
        private static void setPivot() {
            try {
                P = new int[A + 1];
                int i = 0;
                P[1] = inp;
                P[2] = outp;
                P[A] = inM;
                for (int n = 3; n < A; n++) {
                    do {
                        i++;
                    } while (i == inp | i == outp | i == inM);
                    P[n] = i;
                }
            }
            catch {
            }
        }

        public static void gauss() {
            int k, n, i, m1, m2, j;
            double pr, pi, q;

            inp = in1;
            inM = in2;
            outp = out1;
            outM = out2;

            // If source and load share a node, that node becomes the common reference inM = outM
            // and the other two terminals become inp and outp; a later match overrides an earlier
            // one. Example: in1 = 1, in2 = 2, out1 = 1, out2 = 3 gives inM = outM = 1, inp = 2 and
            // outp = 3.
            if (in1 == out1) {
                inM = in1;
                inp = in2;
                outp = out2;
                outM = out1;
            }
            if (in1 == out2) {
                inM = in1;
                inp = in2;
                outp = out1;
                outM = out2;
            }
            if (in2 == out1) {
                inM = in2;
                inp = in1;
                outp = out2;
                outM = out1;
            }
            if (in2 == out2) {
                inM = in2;
                inp = in1;
                outp = out1;
                outM = out2;
            }

            // setPivot must follow the reordering above, since it reads inp, outp and inM.
            setPivot();
            if (inM != outM)
                // Verbraucher- und Generator-Masseleitung nicht identisch
                transKLM();

            // Gauss-Algorithmus
            for (k = A - 1; k >= 3; k += -1) {
                // Suchen des Pivotknotens
                m1 = 0;
                m2 = 0;
                // Each pass eliminates one inner node, P[k], for k from A−1 down to 3, so P[1],
                // P[2] and the reference P[A] survive. First the candidate in P[3..k] with the
                // largest G² + B² on the diagonal is found, then it is swapped into P[k].
                n = 3;
                for (i = 4; i <= k; i++) {
                    m1 = P[n];
                    m2 = P[i];
                    if ((G[m1, m1] * G[m1, m1] + B[m1, m1] * B[m1, m1]) <
                        (G[m2, m2] * G[m2, m2] + B[m2, m2] * B[m2, m2])) {
                        n = i;
                    }
                }
                m2 = P[n];
                P[n] = P[k];
                P[k] = m2;
                // Stops as soon as the best remaining diagonal is below p1, leaving the reduction
                // only partly done; the getters then read the partly reduced entries.
                q = G[m2, m2] * G[m2, m2] + B[m2, m2] * B[m2, m2];
                if (q < p1) return;
                // falls letzter Leitwert Null ist, dann OUTPUT = INPUT
                q = 1 / q;
                for (i = 1; i <= (k - 1); i++) {
                    m1 = P[i];
                    for (j = 1; j <= k - 1; j++) {
                        n = P[j];
                        pr = G[m1, m2] * G[m2, n] - B[m1, m2] * B[m2, n];
                        pi = G[m1, m2] * B[m2, n] + B[m1, m2] * G[m2, n];
                        G[m1, n] = G[m1, n] - (pr * G[m2, m2] + pi * B[m2, m2]) * q;
                        B[m1, n] = B[m1, n] - (pi * G[m2, m2] - pr * B[m2, m2]) * q;
                    }
                }
            }
        }

        /// <summary>
        /// Accessors for the reduced two-port, valid only after Start. They read the entries at the
        /// port nodes inp and outp.
        /// </summary>
        public static double getG11() {
            return G[inp, inp];
        }

        public static double getB11() {
            return B[inp, inp];
        }

        public static double getG12() {
            return G[inp, outp];
        }

        public static double getB12() {
            return B[inp, outp];
        }

        public static double getG21() {
            return G[outp, inp];
        }

        public static double getB21() {
            return B[outp, inp];
        }

        public static double getG22() {
            return G[outp, outp];
        }

        public static double getB22() {
            return B[outp, outp];
        }
    }
}
