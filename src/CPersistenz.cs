/*
 * Writes any serializable object graph to a file with BinaryFormatter and reads it back, limiting
 * loading to the circuit collection types that the nested binder lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace WindowsFormsApplication1 {
    public class CPersistenz {
        public static void saveObject(object o, string pfad) {
            // FileMode.Create replaces the contents of an existing file.
            using (FileStream strm = new FileStream(pfad, FileMode.Create, FileAccess.Write, FileShare.None)) {
                BinaryFormatter f = new BinaryFormatter();
                f.Serialize(strm, o);
            }
        }

        public static object loadObject(string pfad) {
            object o;
            using (FileStream strm = new FileStream(pfad, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                BinaryFormatter f = new BinaryFormatter();
                f.Binder = new CTypFilter();
                o = f.Deserialize(strm);
            }
            return o;
        }

        // lässt beim Laden nur die Typen einer Schaltungssammlung zu
        private class CTypFilter : SerializationBinder {
            private static readonly Type[] erlaubt = {
                typeof(CCircuitDB), typeof(CCircuit), typeof(CDevice), typeof(CParameter), typeof(CWire),
                typeof(List<CCircuit>), typeof(List<CDevice>), typeof(List<CParameter>), typeof(List<CWire>) };

            /// <summary>
            /// Matches only the full type name and ignores the assembly name. Any type not in the
            /// list raises a SerializationException, which ends Deserialize with that exception.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName) {
                foreach (Type t in erlaubt) {
                    if (t.FullName == typeName) return t;
                }
                throw new SerializationException("Unzulässiger Typ in der Datei: " + typeName);
            }
        }
    }
}
