using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace WindowsFormsApplication1 {
    public class CPersistenz {
        public static void saveObject(object o, string pfad) {
            FileStream strm = new FileStream(pfad, FileMode.Create, FileAccess.Write, FileShare.None);
            BinaryFormatter f = new BinaryFormatter();
            f.Serialize(strm, o);
            strm.Close();
        }

        public static object loadObject(string pfad) {
            object o;
            FileStream strm = new FileStream(pfad, FileMode.Open, FileAccess.Read, FileShare.Read);
            BinaryFormatter f = new BinaryFormatter();
            o = f.Deserialize(strm);
            strm.Close();
            return o;
        }
    }
}
