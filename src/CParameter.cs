/*
 * Serializable named value with a comment, stored in single precision; device code reads PValue by
 * its position in a device's parameter list.
 */
using System;

namespace WindowsFormsApplication1 {
    [Serializable()]
    public class CParameter {
        private string _pname;
        private float _pvalue;
        private string _comment;

        public string PName {
            get { return _pname; }
            set { _pname = value; }
        }

        public float PValue {
            get { return _pvalue; }
            set { _pvalue = value; }
        }

        public string Comment {
            get { return _comment; }
            set { _comment = value; }
        }
    }
}
