/*
 * Switches the thread to German number formatting and then runs the main form until it is closed.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace WindowsFormsApplication1 {
    static class Program {
        [STAThread]
        static void Main() {
            // Zahlen mit Dezimalkomma, wie CCircuit sie voreinstellt ("0,01")
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
