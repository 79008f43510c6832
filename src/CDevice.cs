/*
 * Models one placed schematic part: its type string, origin, orientation, mirror factor, free
 * integers, comment and parameter list. Dir maps compass letters onto a sine/cosine pair, and
 * transPin uses that pair to turn each type's fixed pin offsets into canvas coordinates, which the
 * XJ through YO properties expose. The same rotation formula appears in CDraw32, so pins computed
 * here sit on the lead ends of the symbol drawn there.
 */
using System;
using System.Collections.Generic;
namespace WindowsFormsApplication1
{
	[Serializable]
	public class CDevice
	{
		private IList<CParameter> _parameters;
		/// <summary>
		/// si and co are the sine and cosine of the orientation, each -1, 0 or 1; both start at 0,
		/// so a fresh device has an empty Dir and every pin collapses onto its origin.
		/// </summary>
		private int si;
		private int co;
		private string v;
		private int aa;
		private int ab;
		private int ac;
		private int ad;
		private int ae;
		private int af;
		private int ag;
		private int ah;
		private string ai;
		/// <summary>
		/// Factor applied only to the local y offset; 1 keeps the shape, -1 would mirror it across
		/// its own x axis.
		/// </summary>
		private int sf = 1;
		private int ix = 0;
		public CDevice()
		{
			this._parameters = new List<CParameter>();
		}
		/// <summary>
		/// Typ selects the pin table in transPin and the pin guards below; comparisons are exact
		/// and case-sensitive.
		/// </summary>
		public string Typ
		{
			get
			{
				return this.v;
			}
			set
			{
				this.v = value;
			}
		}
		public int Index
		{
			get
			{
				return this.ix;
			}
			set
			{
				this.ix = value;
			}
		}
		/// <summary>
		/// X0 and Y0 are the device origin, the point every pin offset is measured from and rotated
		/// about.
		/// </summary>
		public int X0
		{
			get
			{
				return this.aa;
			}
			set
			{
				this.aa = value;
			}
		}
		public int Y0
		{
			get
			{
				return this.ab;
			}
			set
			{
				this.ab = value;
			}
		}
		/// <summary>
		/// Any pair other than the four recognized ones, including the initial 0,0, returns an
		/// empty string.
		/// </summary>
		public string Dir
		{
			get
			{
				string result = "";
				if (this.si == 0 & this.co == 1)
				{
					result = "E";
				}
				if (this.si == 1 & this.co == 0)
				{
					result = "N";
				}
				if (this.si == 0 & this.co == -1)
				{
					result = "W";
				}
				if (this.si == -1 & this.co == 0)
				{
					result = "S";
				}
				return result;
			}
			set
			{
				// Null or unknown letters leave the current orientation unchanged.
				if (value != null)
				{
					if (!(value == "E"))
					{
						if (!(value == "N"))
						{
							if (!(value == "W"))
							{
								if (value == "S")
								{
									this.si = -1;
									this.co = 0;
								}
							}
							else
							{
								this.si = 0;
								this.co = -1;
							}
						}
						else
						{
							this.si = 1;
							this.co = 0;
						}
					}
					else
					{
						this.si = 0;
						this.co = 1;
					}
				}
			}
		}
		public int SF
		{
			get
			{
				return this.sf;
			}
			set
			{
				this.sf = value;
			}
		}

		/// <summary>
		/// Looks up the pin's offset for this type in a local frame, then rotates it by si/co and
		/// adds the origin; a null or unknown type, or a pin the type lacks, keeps the offset at
		/// 0,0 and returns the origin itself.
		/// </summary>
		private int transPin(string pin, bool x)
		{
			int dx = 0;
			int dy = 0;
			string typ = this.Typ;
			if (typ != null)
			{
				if (!(typ == "R"))
				{
					if (!(typ == "C"))
					{
						if (!(typ == "L"))
						{
							if (!(typ == "La"))
							{
								if (!(typ == "Laa"))
								{
									if (!(typ == "U2"))
									{
										if (!(typ == "KK"))
										{
											if (!(typ == "BK"))
											{
												if (!(typ == "RG"))
												{
													if (!(typ == "RL"))
													{
														if (typ == "U3")
														{
															// U3 has six pins in three rows of two, 40 apart,
															// matching the three bars CDraw32 draws for it.
															if (pin == "J")
															{
																dx = -40;
																dy = 0;
															}
															if (pin == "K")
															{
																dx = 40;
																dy = 0;
															}
															if (pin == "L")
															{
																dx = -40;
																dy = -40;
															}
															if (pin == "M")
															{
																dx = 40;
																dy = -40;
															}
															if (pin == "N")
															{
																dx = -40;
																dy = 40;
															}
															if (pin == "O")
															{
																dx = 40;
																dy = 40;
															}
														}
													}
													else
													{
														if (pin == "J")
														{
															dx = 0;
															dy = 40;
														}
														if (pin == "K")
														{
															dx = 0;
															dy = -40;
														}
													}
												}
												else
												{
													// RG pins are offset 20 to the side, where its leads
													// end at local y ±40 in CDraw32.
													if (pin == "J")
													{
														dx = 20;
														dy = 40;
													}
													if (pin == "K")
													{
														dx = 20;
														dy = -40;
													}
												}
											}
											else
											{
												if (pin == "J")
												{
													dx = -60;
													dy = 20;
												}
												if (pin == "K")
												{
													dx = -60;
													dy = -20;
												}
												if (pin == "L")
												{
													dx = 60;
													dy = 20;
												}
												if (pin == "M")
												{
													dx = 60;
													dy = -20;
												}
											}
										}
										else
										{
											// KK's L pin sits 20 below the centre line in the
											// local frame, at the end of the stub CDraw32 draws.
											if (pin == "J")
											{
												dx = -60;
												dy = 0;
											}
											if (pin == "K")
											{
												dx = 60;
												dy = 0;
											}
											if (pin == "L")
											{
												dx = 0;
												dy = -20;
											}
										}
									}
									else
									{
										if (pin == "J")
										{
											dx = -40;
											dy = 20;
										}
										if (pin == "K")
										{
											dx = 40;
											dy = 20;
										}
										if (pin == "L")
										{
											dx = -40;
											dy = -20;
										}
										if (pin == "M")
										{
											dx = 40;
											dy = -20;
										}
									}
								}
								else
								{
									if (pin == "J")
									{
										dx = -60;
										dy = 0;
									}
									if (pin == "K")
									{
										dx = 60;
										dy = 0;
									}
									if (pin == "L")
									{
										dx = 20;
										dy = -20;
									}
									if (pin == "M")
									{
										dx = -20;
										dy = -20;
									}
								}
							}
							else
							{
								if (pin == "J")
								{
									dx = -60;
									dy = 0;
								}
								if (pin == "K")
								{
									dx = 60;
									dy = 0;
								}
								if (pin == "L")
								{
									dx = 0;
									dy = -20;
								}
							}
						}
						else
						{
							if (pin == "J")
							{
								dx = -40;
								dy = 0;
							}
							if (pin == "K")
							{
								dx = 40;
								dy = 0;
							}
						}
					}
					else
					{
						if (pin == "J")
						{
							dx = -20;
							dy = 0;
						}
						if (pin == "K")
						{
							dx = 20;
							dy = 0;
						}
					}
				}
				else
				{
					if (pin == "J")
					{
						dx = -40;
						dy = 0;
					}
					if (pin == "K")
					{
						dx = 40;
						dy = 0;
					}
				}
			}
			// Screen y grows downward, so local y is subtracted. Example: an R at (100,200) facing
			// E puts K at (140,200); facing N (si 1, co 0) K moves to (100,160), above the origin.
			if (x)
			{
				return this.X0 + dx * this.co - this.sf * dy * this.si;
			}
			return this.Y0 - this.sf * dy * this.co - dx * this.si;
		}
		/// <summary>
		/// J through O are plain stored integers, unrelated to the pin coordinates that XJ through
		/// YO compute.
		/// </summary>
		public int J
		{
			get
			{
				return this.ac;
			}
			set
			{
				this.ac = value;
			}
		}
		public int K
		{
			get
			{
				return this.ad;
			}
			set
			{
				this.ad = value;
			}
		}
		public int L
		{
			get
			{
				return this.ae;
			}
			set
			{
				this.ae = value;
			}
		}
		public int M
		{
			get
			{
				return this.af;
			}
			set
			{
				this.af = value;
			}
		}
		public int N
		{
			get
			{
				return this.ag;
			}
			set
			{
				this.ag = value;
			}
		}
		public int O
		{
			get
			{
				return this.ah;
			}
			set
			{
				this.ah = value;
			}
		}
		public int XJ
		{
			get
			{
				return this.transPin("J", true);
			}
		}
		public int YJ
		{
			get
			{
				return this.transPin("J", false);
			}
		}
		public int XK
		{
			get
			{
				return this.transPin("K", true);
			}
		}
		public int YK
		{
			get
			{
				return this.transPin("K", false);
			}
		}
		/// <summary>
		/// Two-pin types answer 0 for L instead of the origin that transPin would give.
		/// </summary>
		public int XL
		{
			get
			{
				if (this.Typ == "R" || this.Typ == "C" || this.Typ == "L" || this.Typ == "RG" || this.Typ == "RL")
				{
					return 0;
				}
				return this.transPin("L", true);
			}
		}
		public int YL
		{
			get
			{
				if (this.Typ == "R" || this.Typ == "C" || this.Typ == "L" || this.Typ == "RG" || this.Typ == "RL")
				{
					return 0;
				}
				return this.transPin("L", false);
			}
		}
		/// <summary>
		/// KK and La have an L pin but no M, so they join the two-pin types in returning 0.
		/// </summary>
		public int XM
		{
			get
			{
				if (this.Typ == "R" || this.Typ == "C" || this.Typ == "L" || this.Typ == "RG" || this.Typ == "RL" || this.Typ == "KK" || this.Typ == "La")
				{
					return 0;
				}
				return this.transPin("M", true);
			}
		}
		public int YM
		{
			get
			{
				if (this.Typ == "R" || this.Typ == "C" || this.Typ == "L" || this.Typ == "RG" || this.Typ == "RL" || this.Typ == "KK" || this.Typ == "La")
				{
					return 0;
				}
				return this.transPin("M", false);
			}
		}
		/// <summary>
		/// Only U3 defines N and O; every other type returns 0.
		/// </summary>
		public int XN
		{
			get
			{
				if (this.Typ == "U3")
				{
					return this.transPin("N", true);
				}
				return 0;
			}
		}
		public int YN
		{
			get
			{
				if (this.Typ == "U3")
				{
					return this.transPin("N", false);
				}
				return 0;
			}
		}
		public int XO
		{
			get
			{
				if (this.Typ == "U3")
				{
					return this.transPin("O", true);
				}
				return 0;
			}
		}
		public int YO
		{
			get
			{
				if (this.Typ == "U3")
				{
					return this.transPin("O", false);
				}
				return 0;
			}
		}
		public string Comment
		{
			get
			{
				return this.ai;
			}
			set
			{
				this.ai = value;
			}
		}
		/// <summary>
		/// The list is created empty in the constructor and the setter replaces it wholesale.
		/// </summary>
		public IList<CParameter> Parameters
		{
			get
			{
				return this._parameters;
			}
			set
			{
				this._parameters = value;
			}
		}
	}
}
