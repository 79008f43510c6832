using System;
using System.Collections.Generic;
namespace WindowsFormsApplication1
{
	[global::System.Serializable]
	public class CCircuitDB
	{
		private global::System.Collections.Generic.IList<global::WindowsFormsApplication1.CCircuit> _circuits;
		private int u;
		public CCircuitDB()
		{
			this._circuits = new global::System.Collections.Generic.List<global::WindowsFormsApplication1.CCircuit>();
		}
		public global::System.Collections.Generic.IList<global::WindowsFormsApplication1.CCircuit> Circuits
		{
			get
			{
				return this._circuits;
			}
			set
			{
				this._circuits = value;
			}
		}
		public int ctr
		{
			get
			{
				return this.u;
			}
			set
			{
				this.u = value;
			}
		}
	}
}
