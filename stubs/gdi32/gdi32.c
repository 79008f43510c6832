/*
 * Stand-in for the Win32 GDI calls of GDI32.cs (gdi32.dll, user32.dll's ReleaseDC) under Mono,
 * where gdi32.dll maps to libgdiplus, which has none of them. Not a GDI: it draws plainly through
 * libgdiplus's flat API, without raster operations, onto the graphics behind the hdc that
 * Mono's Graphics.GetHdc() hands out (a GpGraphics pointer). Built by src/VektorAnalyse.csproj
 * on non-Windows only; App.config maps gdi32.dll and user32.dll to it.
 */
#include <stdlib.h>

typedef struct { int x, y; } POINT;
extern int GdipCreateFromHDC(void *hdc, void **graphics);
extern int GdipDeleteGraphics(void *graphics);
extern int GdipReleaseDC(void *graphics, void *hdc);
extern int GdipCreatePen1(unsigned int argb, float width, int unit, void **pen);
extern int GdipSetPenDashStyle(void *pen, int dashstyle);
extern int GdipDeletePen(void *pen);
extern int GdipDrawLineI(void *graphics, void *pen, int x1, int y1, int x2, int y2);
extern int GdipDrawRectangleI(void *graphics, void *pen, int x, int y, int width, int height);
extern int GdipDrawEllipseI(void *graphics, void *pen, int x, int y, int width, int height);

#define PENS 64
static void *pens[PENS];      /* pen handles are indices 1..PENS-1 */
static void *cur_hdc, *gr;    /* second graphics on the hdc's surface, until ReleaseDC */
static int selected, pos_x, pos_y;

static void *graphics(void *hdc)
{
	if (hdc != cur_hdc) {
		if (gr) GdipDeleteGraphics(gr);
		gr = NULL;
		GdipCreateFromHDC(hdc, &gr);
		cur_hdc = hdc;
	}
	return gr;
}

int SetROP2(void *hdc, int mode)
{
	graphics(hdc);
	return 13; /* R2_COPYPEN: the stand-in always draws plainly */
}

int CreatePen(int style, int width, unsigned int colorref)
{
	unsigned int argb = 0xFF000000u | (colorref & 0xFF) << 16 | (colorref & 0xFF00) | (colorref >> 16 & 0xFF);
	for (int i = 1; i < PENS; i++) {
		if (!pens[i]) {
			GdipCreatePen1(argb, width < 1 ? 1 : width, 2 /* UnitPixel */, &pens[i]);
			if (style == 2) /* PS_DOT */
				GdipSetPenDashStyle(pens[i], 2 /* DashStyleDot */);
			return i;
		}
	}
	return 0;
}

int SelectObject(void *hdc, int obj)
{
	int old = selected;
	selected = obj;
	return old;
}

int DeleteObject(int obj)
{
	if (obj <= 0 || obj >= PENS || !pens[obj])
		return 0;
	GdipDeletePen(pens[obj]);
	pens[obj] = NULL;
	return 1;
}

int MoveToEx(void *hdc, int x, int y, POINT *old)
{
	if (old) {
		old->x = pos_x;
		old->y = pos_y;
	}
	pos_x = x;
	pos_y = y;
	return 1;
}

int LineTo(void *hdc, int x, int y)
{
	GdipDrawLineI(graphics(hdc), pens[selected], pos_x, pos_y, x, y);
	pos_x = x;
	pos_y = y;
	return 1;
}

/* outline only, corners put in order: GDI's default white brush under R2_NOTXORPEN leaves the inside */
static int outline(int (*draw)(void *, void *, int, int, int, int), void *hdc, int x1, int y1, int x2, int y2)
{
	draw(graphics(hdc), pens[selected], x1 < x2 ? x1 : x2, y1 < y2 ? y1 : y2, abs(x2 - x1), abs(y2 - y1));
	return 1;
}

int Rectangle(void *hdc, int x1, int y1, int x2, int y2)
{
	return outline(GdipDrawRectangleI, hdc, x1, y1, x2, y2);
}

int Ellipse(void *hdc, int x1, int y1, int x2, int y2)
{
	return outline(GdipDrawEllipseI, hdc, x1, y1, x2, y2);
}

int ReleaseDC(void *hwnd, void *hdc)
{
	if (gr && hdc == cur_hdc)
		GdipDeleteGraphics(gr);
	gr = NULL;
	cur_hdc = NULL;
	selected = 0;
	GdipReleaseDC(hdc, hdc);
	return 1;
}
