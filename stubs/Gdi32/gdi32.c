/*
 * Stand-in for Windows' Gdi32.dll under Mono on Linux: only CreateRoundRectRgn and DeleteObject, the
 * Gdi32 calls the project's PopupStats makes ([DllImport("Gdi32.dll")]; the region it creates is
 * passed to Region.FromHrgn and then deleted).
 * Written from that caller and the documented call: a region for the rectangle (left, top) to
 * (right, bottom) whose corners are rounded by ellipses width x height. Mono's Region.FromHrgn
 * copies a libgdiplus region, so the handle returned is one, built through the GDI+ flat API, and
 * DeleteObject frees it.
 * Built into libGdi32.so by GUIComponents/GUIComponents.csproj; Mono finds it next to the
 * assembly (it tries "libGdi32.so" for "Gdi32.dll").
 */
typedef void GpPath;
typedef void GpRegion;

int GdipCreatePath(int fillMode, GpPath **path);
int GdipAddPathArcI(GpPath *path, int x, int y, int width, int height, float startAngle, float sweepAngle);
int GdipClosePathFigure(GpPath *path);
int GdipCreateRegionPath(GpPath *path, GpRegion **region);
int GdipDeletePath(GpPath *path);
int GdipDeleteRegion(GpRegion *region);

void *CreateRoundRectRgn(int left, int top, int right, int bottom, int width, int height)
{
	GpPath *path;
	GpRegion *region = 0;

	if (GdipCreatePath(0, &path) != 0)
		return 0;
	/* corner arcs clockwise from the top left; the path joins them with the straight edges */
	GdipAddPathArcI(path, left, top, width, height, 180, 90);
	GdipAddPathArcI(path, right - width, top, width, height, 270, 90);
	GdipAddPathArcI(path, right - width, bottom - height, width, height, 0, 90);
	GdipAddPathArcI(path, left, bottom - height, width, height, 90, 90);
	GdipClosePathFigure(path);
	GdipCreateRegionPath(path, &region);
	GdipDeletePath(path);
	return region;
}

int DeleteObject(void *object)
{
	return GdipDeleteRegion(object) == 0;
}
