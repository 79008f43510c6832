/*
 * Draws schematic symbols, wires and frames straight onto a PictureBox through GDI calls. Every
 * public method fills shared static fields (pen colour, style, width, device context, and for
 * symbols the origin, orientation and mirror factor) that the private helpers then read, so calls
 * must not overlap across threads. The helpers map local offsets with the same rotation as
 * CDevice.transPin, and all drawing uses an inverting raster mode, so drawing the same shape twice
 * restores the pixels beneath.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace WindowsFormsApplication1
{
	public static class CDraw32
	{
		/// <summary>
		/// _si and _co are the orientation's sine and cosine; _x0, _y0 and _sf are the origin and
		/// local-y factor, all set by drawDevice.
		/// </summary>
		private static int _mod;
		private static int _si;
		private static int _co;
		private static int _x0;
		private static int _y0;
		private static int _sf;
		private static Color _clr;
		private static int _stl;
		private static int _wid;
	private static IntPtr _hdc;
	/// <summary>
	/// x1 to y2 carry trans's results to the GDI call that follows, so each helper must call trans
	/// first.
	/// </summary>
	private static int x1;
		private static int y1;
		private static int x2;
		private static int y2;
		/// <summary>
		/// Same formula as CDevice.transPin: with origin (100,200) facing N, local (40,0) lands at
		/// (100,160).
		/// </summary>
		private static void trans(int dx1, int dy1, int dx2, int dy2)
		{
			CDraw32.x1 = CDraw32._x0 + dx1 * CDraw32._co - CDraw32._sf * dy1 * CDraw32._si;
			CDraw32.y1 = CDraw32._y0 - CDraw32._sf * dy1 * CDraw32._co - dx1 * CDraw32._si;
			CDraw32.x2 = CDraw32._x0 + dx2 * CDraw32._co - CDraw32._sf * dy2 * CDraw32._si;
			CDraw32.y2 = CDraw32._y0 - CDraw32._sf * dy2 * CDraw32._co - dx2 * CDraw32._si;
		}
		private static void dwl(int dx1, int dy1, int dx2, int dy2)
		{
			CDraw32.trans(dx1, dy1, dx2, dy2);
			GDI32.MoveToEx(CDraw32._hdc, CDraw32.x1, CDraw32.y1, IntPtr.Zero);
			GDI32.LineTo(CDraw32._hdc, CDraw32.x2, CDraw32.y2);
		}
		private static void dwr(int dx1, int dy1, int dx2, int dy2)
		{
			CDraw32.trans(dx1, dy1, dx2, dy2);
			GDI32.Rectangle(CDraw32._hdc, CDraw32.x1, CDraw32.y1, CDraw32.x2, CDraw32.y2);
		}
		private static void dwc(int dx1, int dy1, int dx2, int dy2)
		{
			CDraw32.trans(dx1, dy1, dx2, dy2);
			GDI32.Ellipse(CDraw32._hdc, CDraw32.x1, CDraw32.y1, CDraw32.x2, CDraw32.y2);
		}
		public static void drawDevice(string tp, int x0, int y0, string dir, int sf, int mode, PictureBox pb)
		{
			CDraw32._mod = mode;
			CDraw32._x0 = x0;
			CDraw32._y0 = y0;
			CDraw32._sf = sf;
			// A null or unrecognized direction keeps the orientation left by the previous call.
			if (dir != null)
			{
				if (!(dir == "N"))
				{
					if (!(dir == "E"))
					{
						if (!(dir == "S"))
						{
							if (dir == "W")
							{
								CDraw32._si = 0;
								CDraw32._co = -1;
							}
						}
						else
						{
							CDraw32._si = -1;
							CDraw32._co = 0;
						}
					}
					else
					{
						CDraw32._si = 0;
						CDraw32._co = 1;
					}
				}
				else
				{
					CDraw32._si = 1;
					CDraw32._co = 0;
				}
			}
			// The device context is taken from a fresh Graphics on each call and released before
			// that Graphics is disposed.
			Graphics graphics = pb.CreateGraphics();
			CDraw32._hdc = graphics.GetHdc();
			// Modes 11 to 13 give black pens and 15 to 17 pink ones; styles 0 and 2 are GDI's
			// solid and dotted. Any other mode reuses the pen settings from the previous call.
			switch (mode)
			{
			case 11:
				CDraw32._clr = Color.Black;
				CDraw32._stl = 2;
				CDraw32._wid = 1;
				break;
			case 12:
				CDraw32._clr = Color.Black;
				CDraw32._stl = 0;
				CDraw32._wid = 1;
				break;
			case 13:
				CDraw32._clr = Color.Black;
				CDraw32._stl = 0;
				CDraw32._wid = 2;
				break;
			case 15:
				CDraw32._clr = Color.Pink;
				CDraw32._stl = 2;
				CDraw32._wid = 3;
				break;
			case 16:
				CDraw32._clr = Color.Pink;
				CDraw32._stl = 0;
				CDraw32._wid = 3;
				break;
			case 17:
				CDraw32._clr = Color.Pink;
				CDraw32._stl = 0;
				CDraw32._wid = 3;
				break;
			}
			// Raster op 10 is GDI's NOT-XOR mode, which makes each stroke reversible by repeating
			// it.
			GDI32.SetROP2(CDraw32._hdc, 10);
			int hPen = GDI32.CreatePen(CDraw32._stl, CDraw32._wid, ColorTranslator.ToWin32(CDraw32._clr));
			// SelectObject returns the object previously in the context, which is restored after
			// drawing.
			int h = GDI32.SelectObject(CDraw32._hdc, hPen);
			// Shapes are given in local offsets where positive y points up on screen for an
			// east-facing device.
			switch (tp)
			{
			case "R":
				CDraw32.dwl(-40, 0, -25, 0);
				CDraw32.dwr(-27, 12, 27, -12);
				CDraw32.dwl(25, 0, 40, 0);
				break;
			case "C":
				CDraw32.dwl(-20, 0, -10, 0);
				CDraw32.dwr(-10, 20, -3, -20);
				CDraw32.dwr(3, 20, 10, -20);
				CDraw32.dwl(10, 0, 20, 0);
				break;
			case "L":
				// L and U3 force the factor to 1, so these symbols ignore the device's mirroring.
				CDraw32._sf = 1;
				CDraw32.dwl(-40, 0, -30, 0);
				CDraw32.dwr(-30, 10, 30, 0);
				CDraw32.dwl(30, 0, 40, 0);
				break;
			case "La":
				CDraw32.dwl(-60, 0, -40, 0);
				CDraw32.dwr(-40, 18, 40, 0);
				CDraw32.dwl(60, 0, 40, 0);
				CDraw32.dwl(0, 0, 0, -20);
				break;
			case "Laa":
				CDraw32.dwl(-60, 0, -40, 0);
				CDraw32.dwr(-40, 18, 40, 0);
				CDraw32.dwl(60, 0, 40, 0);
				CDraw32.dwl(-20, 0, -20, -20);
				CDraw32.dwl(20, 0, 20, -20);
				break;
			case "U2":
				CDraw32.dwl(-40, 20, -30, 20);
				CDraw32.dwr(-30, 20, 30, 10);
				CDraw32.dwl(30, 20, 40, 20);
				CDraw32.dwl(-30, 0, 30, 0);
				CDraw32.dwl(-40, -20, -30, -20);
				CDraw32.dwr(-30, -10, 30, -20);
				CDraw32.dwl(30, -20, 40, -20);
				break;
			case "U3":
				CDraw32._sf = 1;
				CDraw32.dwl(-40, -40, -30, -40);
				CDraw32.dwr(-30, -30, 30, -40);
				CDraw32.dwl(30, -40, 40, -40);
				CDraw32.dwl(-40, 0, -30, 0);
				CDraw32.dwr(-30, 10, 30, 0);
				CDraw32.dwl(30, 0, 40, 0);
				CDraw32.dwl(-40, 40, -30, 40);
				CDraw32.dwr(-30, 50, 30, 40);
				CDraw32.dwl(30, 40, 40, 40);
				break;
			case "UE":
				CDraw32.dwl(-20, 60, -20, 40);
				CDraw32.dwl(-20, -40, -20, -60);
				CDraw32.dwl(20, 60, 20, 40);
				CDraw32.dwl(20, -40, 20, -60);
				CDraw32.dwr(-30, 40, -10, -40);
				CDraw32.dwr(10, 40, 30, -40);
				CDraw32.dwl(0, 40, 0, -40);
				break;
			case "KK":
				CDraw32.dwl(-60, 0, 60, 0);
				CDraw32.dwr(-50, 5, 50, -5);
				CDraw32.dwl(0, -5, 0, -20);
				break;
			case "BK":
				CDraw32.dwl(-60, 5, 60, 5);
				CDraw32.dwl(-60, -5, 60, -5);
				CDraw32.dwl(-60, 5, -60, 20);
				CDraw32.dwl(60, 5, 60, 20);
				CDraw32.dwl(-60, -5, -60, -20);
				CDraw32.dwl(60, -5, 60, -20);
				break;
			case "RG":
				CDraw32.dwl(20, 40, -15, 40);
				CDraw32.dwl(-15, 40, -15, 15);
				// dwc draws an ellipse in the box between the two transformed corners, here a
				// circle of diameter 30 centred at local (-15,0).
				CDraw32.dwc(-30, 15, 0, -15);
				CDraw32.dwl(-30, 0, 0, 0);
				CDraw32.dwl(-15, -15, -15, -40);
				CDraw32.dwl(-15, -40, 20, -40);
				CDraw32.dwl(20, -40, 20, -25);
				CDraw32.dwr(10, 25, 30, -25);
				CDraw32.dwl(20, 25, 20, 40);
				break;
			case "RL":
				CDraw32.dwl(0, 40, 0, 25);
				CDraw32.dwr(-10, 25, 10, -25);
				CDraw32.dwl(0, -25, 0, -40);
				break;
			}
			// Putting the old pen back hands out the one created above, which is then deleted.
			var obj = GDI32.SelectObject(CDraw32._hdc, h);
			GDI32.DeleteObject(obj);
			GDI32.ReleaseDC(IntPtr.Zero, CDraw32._hdc);
			graphics.Dispose();
		}
		public static void drawLine(int xa, int ya, int xb, int yb, int d, int mode, PictureBox pb)
		{
			switch (mode)
			{
			case 11:
				CDraw32._clr = Color.Black;
				CDraw32._stl = 2;
				CDraw32._wid = 1;
				break;
			case 12:
				CDraw32._clr = Color.Black;
				CDraw32._stl = 0;
				CDraw32._wid = 1;
				break;
			case 13:
				CDraw32._clr = Color.Black;
				CDraw32._stl = 0;
				CDraw32._wid = 2;
				break;
			case 15:
				CDraw32._clr = Color.Red;
				CDraw32._stl = 2;
				CDraw32._wid = 1;
				break;
			case 16:
				CDraw32._clr = Color.Pink;
				CDraw32._stl = 0;
				CDraw32._wid = 5;
				break;
			case 17:
				CDraw32._clr = Color.Pink;
				CDraw32._stl = 0;
				CDraw32._wid = 5;
				break;
			}
			Graphics graphics = pb.CreateGraphics();
			CDraw32._hdc = graphics.GetHdc();
			GDI32.SetROP2(CDraw32._hdc, 10);
			int hPen = GDI32.CreatePen(CDraw32._stl, CDraw32._wid, ColorTranslator.ToWin32(CDraw32._clr));
			int h = GDI32.SelectObject(CDraw32._hdc, hPen);
			GDI32.MoveToEx(CDraw32._hdc, xa, ya, IntPtr.Zero);
			GDI32.LineTo(CDraw32._hdc, xb, yb);
						var obj = GDI32.SelectObject(CDraw32._hdc, h);
			GDI32.DeleteObject(obj);
			GDI32.ReleaseDC(IntPtr.Zero, CDraw32._hdc);
			graphics.Dispose();
		}
		/// <summary>
		/// Draws a blue dotted rectangle between the two corners with the same inverting raster
		/// mode, so a second call with the same corners erases it.
		/// </summary>
		public static void drawFrame(int xa, int ya, int xb, int yb, PictureBox pb)
		{
			CDraw32._clr = Color.Blue;
			CDraw32._stl = 2;
			CDraw32._wid = 1;
			Graphics graphics = pb.CreateGraphics();
			CDraw32._hdc = graphics.GetHdc();
			GDI32.SetROP2(CDraw32._hdc, 10);
			int hPen = GDI32.CreatePen(CDraw32._stl, CDraw32._wid, ColorTranslator.ToWin32(CDraw32._clr));
			int h = GDI32.SelectObject(CDraw32._hdc, hPen);
			GDI32.MoveToEx(CDraw32._hdc, xa, ya, IntPtr.Zero);
			GDI32.Rectangle(CDraw32._hdc, xa, ya, xb, yb);
						var obj = GDI32.SelectObject(CDraw32._hdc, h);
			GDI32.DeleteObject(obj);
			GDI32.ReleaseDC(IntPtr.Zero, CDraw32._hdc);
			graphics.Dispose();
		}
	}
}
