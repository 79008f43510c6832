using System;
using System.Runtime.InteropServices;
namespace WindowsFormsApplication1
{
	// Win32-GDI-Aufrufe für CDraw32 (unter Mono: stubs/gdi32, siehe App.config)
	public static class GDI32
	{
		[DllImport("gdi32.dll")]
		public static extern int SetROP2(IntPtr hdc, int fnDrawMode);
		[DllImport("gdi32.dll")]
		public static extern int CreatePen(int fnPenStyle, int nWidth, int crColor);
		[DllImport("gdi32.dll")]
		public static extern int SelectObject(IntPtr hdc, int hgdiobj);
		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(int hObject);
		[DllImport("gdi32.dll")]
		public static extern bool MoveToEx(IntPtr hdc, int X, int Y, IntPtr lpPoint);
		[DllImport("gdi32.dll")]
		public static extern bool LineTo(IntPtr hdc, int nXEnd, int nYEnd);
		[DllImport("gdi32.dll")]
		public static extern bool Rectangle(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
		[DllImport("gdi32.dll")]
		public static extern bool Ellipse(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
		[DllImport("user32.dll")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
	}
}
