/*
 * Holds one serializable circuit: its device and wire lists, a name and a comment, and four sweep
 * settings kept as strings. MP turns F1, F2 and DF into a step count and back again, so DF and MP
 * are two views of the same value.
 */
using System;
using System.Collections.Generic;
namespace WindowsFormsApplication1
{
	[Serializable]
	public class CCircuit
	{
		private IList<CDevice> _devices;
		private IList<CWire> _wires;
		private string _F1;
		private string _F2;
		private string _DF;
		private string _FM;
		private string s;
		private string t;
		public CCircuit()
		{
			this._devices = new List<CDevice>();
			this._wires = new List<CWire>();
			this._F1 = "1";
			this._F2 = "100";
			this._DF = "0,01";
			this._FM = "50";
		}
		public IList<CDevice> Devices
		{
			get
			{
				return this._devices;
			}
			set
			{
				this._devices = value;
			}
		}
		public IList<CWire> Wires
		{
			get
			{
				return this._wires;
			}
			set
			{
				this._wires = value;
			}
		}
		public string Name
		{
			get
			{
				return this.s;
			}
			set
			{
				this.s = value;
			}
		}
		public string F1
		{
			get
			{
				return this._F1;
			}
			set
			{
				this._F1 = value;
			}
		}
		public string F2
		{
			get
			{
				return this._F2;
			}
			set
			{
				this._F2 = value;
			}
		}
		public string DF
		{
			get
			{
				return this._DF;
			}
			set
			{
				this._DF = value;
			}
		}
		public string FM
		{
			get
			{
				return this._FM;
			}
			set
			{
				this._FM = value;
			}
		}
		/// <summary>
		/// The getter writes defaults back into any empty setting before parsing, so reading MP can
		/// change state; a zero DF yields 9900 instead of dividing.
		/// </summary>
		public string MP
		{
			get
			{
				if (this._F1 == "")
				{
					this._F1 = "1";
				}
				if (this._F2 == "")
				{
					this._F2 = "100";
				}
				if (this._FM == "")
				{
					this._FM = "50";
				}
				if (this._DF == "")
				{
					this._DF = "0,01";
				}
				double f1 = Convert.ToDouble(this._F1);
				double f2 = Convert.ToDouble(this._F2);
				double df = Convert.ToDouble(this._DF);
				int mp = 9900;
				if (df != 0.0)
				{
					// Convert.ToInt32 rounds to the nearest integer: F1 1, F2 100 and DF 0,01 give
					// (100 - 1) / 0.01 = 9900.
					mp = Convert.ToInt32((f2 - f1) / df);
				}
				return mp.ToString();
			}
			set
			{
				int mp = Convert.ToInt32(value);
				double f1 = Convert.ToDouble(this._F1);
				double f2 = Convert.ToDouble(this._F2);
				if (mp > 0)
				{
					// Inverse of the getter: with F1 1 and F2 100, setting MP to 99 stores DF as
					// 1; zero or negative counts restore the default step.
					this._DF = ((f2 - f1) / mp).ToString();
				}
				else
				{
					this._DF = "0,01";
				}
			}
		}
		public string Comment
		{
			get
			{
				return this.t;
			}
			set
			{
				this.t = value;
			}
		}
	}
}
