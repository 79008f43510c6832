using System.IO;
using WindowsFormsApplication1;
using Xunit;
using static VektorAnalyse.Tests.Schaltung;

namespace VektorAnalyse.Tests {
    public class AnalyseTests {
        [Fact]
        public void SavedCollectionLoadsBackWithCircuitsDevicesParametersAndWires() {
            var db = new CCircuitDB();
            db.Circuits.Add(SeriesR(50));
            db.Circuits.Add(new CCircuit { Name = "Zwei", Comment = "leer", F1 = "3,5", FM = "7" });
            db.Circuits[0].Devices[1].Comment = "Serie";
            db.Circuits[0].Devices[1].Parameters[0].Comment = "Kohle";
            db.ctr = 1;
            string pfad = Path.GetTempFileName();
            CPersistenz.saveObject(db, pfad);
            var back = (CCircuitDB)CPersistenz.loadObject(pfad);
            File.Delete(pfad);

            Assert.Equal(1, back.ctr);
            Assert.Equal(new[] { "Test", "Zwei" }, new[] { back.Circuits[0].Name, back.Circuits[1].Name });
            Assert.Equal("leer", back.Circuits[1].Comment);
            Assert.Equal("3,5", back.Circuits[1].F1);
            CDevice r = back.Circuits[0].Devices[1];
            Assert.Equal("R", r.Typ);
            Assert.Equal(160, r.X0);
            Assert.Equal("E", r.Dir);
            Assert.Equal("Serie", r.Comment);
            Assert.Equal(50f, r.Parameters[0].PValue);
            Assert.Equal("Kohle", r.Parameters[0].Comment);
            Assert.Equal(3, back.Circuits[0].Wires.Count);
            Assert.Equal(240, back.Circuits[0].Wires[2].X2);

            // fremde Typen in der Datei werden nicht angelegt
            CPersistenz.saveObject(new System.Collections.ArrayList { db.Circuits[1] }, pfad);
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => CPersistenz.loadObject(pfad));
            // misslungenes Laden und Speichern geben die Datei wieder frei
            CPersistenz.saveObject(db, pfad);
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => CPersistenz.saveObject(new CPersistenz(), pfad));
            CPersistenz.saveObject(db, pfad);
            File.Delete(pfad);
        }

        [Theory]
        [InlineData(3.5)]
        [InlineData(14)]
        public void SeriesResistorBetweenGeneratorAndLoad(double f) {
            Analyse(SeriesR(50), f);
            Assert.Equal(100, CBP.getRE(), 4);
            Assert.Equal(0, CBP.getXE(), 4);
            Assert.Equal(2, CBP.getSWR(), 4);
            Assert.Equal(9.54, CBP.getRloss(), 2);
            Assert.Equal(-3.522, CBP.getVp(), 3);
        }

        [Fact]
        public void PhaseOfANegativeRealValueIs180Degrees() {
            Assert.Equal(180.ToString("0.###") + " Grad", CBP.getPh(-50, 0));
        }

        [Fact]
        public void SeriesLCResonatesAt10MHz() {
            // RG, L 1 µH Q 1000 (J 120,60 / K 200,60), C 253,3 pF (J 220,60 / K 260,60), RL
            var c = Circuit(new[] { Dev("RG", 60, 100, "E", 50), Dev("L", 160, 60, "E", 1, 1000), Dev("C", 240, 60, "E", 253.3f),
                                    Dev("RL", 300, 100, "E", 50) },
                            W(80, 60, 120, 60), W(200, 60, 220, 60), W(260, 60, 300, 60), W(80, 140, 300, 140));
            Analyse(c, 10);
            Assert.Equal(50, CBP.getRE(), 0);
            Assert.Equal(0, CBP.getXE(), 0);
            Assert.Equal(1.00, CBP.getSWR(), 2);
            Analyse(c, 12);
            Assert.True(CBP.getXE() > 10);
        }

        [Fact]
        public void CoaxCableTransformsLoadAlongItsLength() {
            // KK 100 Ohm, 7,5 m, VF 1, verlustfrei (J 140,60 / K 260,60 / Schirm L 200,80), RL 200 Ohm
            var c = Circuit(new[] { Dev("RG", 60, 100, "E", 50), Dev("KK", 200, 60, "E", 100, 7.5f, 1, 0), Dev("RL", 320, 100, "E", 200) },
                            W(80, 60, 140, 60), W(260, 60, 320, 60), W(80, 140, 320, 140), W(200, 80, 200, 140));
            Analyse(c, 10);
            Assert.Equal(50, CBP.getRE(), 3);
            Assert.Equal(0, CBP.getXE(), 3);
            Analyse(c, 20);
            Assert.Equal(200, CBP.getRE(), 3);
            Assert.Equal(0, CBP.getXE(), 3);
        }

        [Fact]
        public void BalancedLineIntoFloatingLoad() {
            // BK (J 140,80 / K 140,120 / L 260,80 / M 260,120); RL (J 320,60 / K 320,140) nur an L und M
            var c = Circuit(new[] { Dev("RG", 60, 100, "E", 50), Dev("BK", 200, 100, "E", 100, 7.5f, 1, 0), Dev("RL", 320, 100, "E", 200) },
                            W(80, 60, 140, 60), W(140, 60, 140, 80), W(80, 140, 140, 140), W(140, 140, 140, 120),
                            W(260, 80, 260, 60), W(260, 60, 320, 60), W(260, 120, 260, 140), W(260, 140, 320, 140));
            Analyse(c, 15);
            Assert.Equal(80, CBP.getRE(), 3);
            Assert.Equal(60, CBP.getXE(), 3);

            // K und M verbunden, sonst frei: die Leitung liegt als Serienglied j2*Z*tan(bl/2) vor RL
            c = Circuit(new[] { Dev("RG", 60, 100, "E", 50), Dev("BK", 200, 100, "E", 100, 7.5f, 1, 0), Dev("RL", 320, 100, "E", 200) },
                        W(80, 60, 140, 60), W(140, 60, 140, 80), W(140, 120, 260, 120), W(260, 80, 260, 60),
                        W(260, 60, 320, 60), W(80, 140, 320, 140));
            Analyse(c, 5);
            Assert.Equal(200, CBP.getRE(), 3);
            Assert.Equal(82.843, CBP.getXE(), 3);
        }

        [Fact]
        public void NodeNumbering() {
            // senkrechter Draht endet auf der Mitte des waagrechten; ein dritter kreuzt ihn nur
            CDevice r1 = Dev("R", 240, 40, "E", 50), r2 = Dev("R", 160, 100, "E", 50);
            var c = Circuit(new[] { r1, r2 }, W(120, 100, 120, 40), W(40, 40, 200, 40), W(160, 20, 160, 80));
            int n = Nodes(c);

            Assert.Equal(r1.J, r2.J);                   // (200,40) und (120,100): ein Knoten
            Assert.Equal(r1.J, CNodes.a[2, 2]);
            Assert.NotEqual(r1.J, CNodes.a[8, 1]);      // kreuzender Draht bleibt getrennt
            Assert.NotEqual(r1.K, r2.K);                // offene Anschlüsse: je ein eigener Knoten
            Assert.Equal(4, n);
            var used = new[] { r1.J, r1.K, r2.K, CNodes.a[8, 1] };
            System.Array.Sort(used);
            Assert.Equal(new[] { 1, 2, 3, 4 }, used); // keine Lücke
        }
    }
}
