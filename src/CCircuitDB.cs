/*
 * Serializable root that holds the list of circuits plus one integer, ctr, which this class only
 * stores.
 */
using System;
using System.Collections.Generic;
namespace WindowsFormsApplication1
{
	[Serializable]
	public class CCircuitDB
	{
		private IList<CCircuit> _circuits;
		private int u;
		public CCircuitDB()
		{
			this._circuits = new List<CCircuit>();
		}
		public IList<CCircuit> Circuits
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
