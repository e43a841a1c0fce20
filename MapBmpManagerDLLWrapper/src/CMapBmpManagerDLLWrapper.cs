/*
 * Declares static P/Invoke entry points into the native MapBmpManager.dll for converting between
 * geographic and pixel coordinates, defining the view region, zooming, panning and drawing the map
 * to a device context. The class has no fields, so callers use these externs directly.
 */
using System;
using System.Runtime.InteropServices;

namespace MapBmpManagerDLLWrapper
{
	public class CMapBmpManagerDLLWrapper
	{
		/// <summary>
		/// The pixel result comes back through the ref doubles, so callers must assign both
		/// variables before the call.
		/// </summary>
		[DllImport("MapBmpManager.dll")]
		public static extern void Geocoord2Pixel_MapBmpMgr(double latitude, double longitude, ref double x, ref double y);
		/// <summary>
		/// The pixel input is integer here, while the reverse conversion yields doubles.
		/// </summary>
		[DllImport("MapBmpManager.dll")]
		public static extern void Pixel2Geocoord_MapBmpMgr(int x, int y, ref double latitude, ref double longitude);
		/// <summary>
		/// The bounds are passed in north, west, south, east order.
		/// </summary>
		[DllImport("MapBmpManager.dll")]
		public static extern void SetGeoCoordViewRegion_MapBmpMgr(double lat_north, double lon_west, double lat_south, double lon_east);

		[DllImport("MapBmpManager.dll")]
		public static extern void SetDrawSizeViewRegion_MapBmpMgr(int width, int height);

		[DllImport("MapBmpManager.dll")]
		public static extern void FitViewRegion_MapBmpMgr(); 

		[DllImport("MapBmpManager.dll")]
		public static extern void GrowViewRegion_MapBmpMgr(); 

		[DllImport("MapBmpManager.dll")]
		public static extern void ExpandRectViewRegion_MapBmpMgr(int new_width, int new_height); 

		/// <summary>
		/// The bool return is marshaled as a four-byte Win32 BOOL by default.
		/// </summary>
		[DllImport("MapBmpManager.dll")]
		public static extern bool IsMapLoaded_MapBmpMgr(); 

		/// <summary>
		/// With no CharSet given, the path string is marshaled as ANSI.
		/// </summary>
		[DllImport("MapBmpManager.dll")]
		public static extern bool loadMapInfo_MapBmpMgr(string infofile); 

		[DllImport("MapBmpManager.dll")]
		public static extern void setZoom_MapBmpMgr(double zoomratio); 

		/// <summary>
		/// The hdc argument is a native device-context handle.
		/// </summary>
		[DllImport("MapBmpManager.dll")]
		public static extern bool drawMap_MapBmpMgr(IntPtr hdc, int left, int top, int right, int bottom); 

		[DllImport("MapBmpManager.dll")]
		public static extern void setDispPoint_MapBmpMgr(int disppoint_x, int disppoint_y, int mappoint_x, int mappoint_y); 

		[DllImport("MapBmpManager.dll")]
		public static extern void setDispOrigin_MapBmpMgr(int mappoint_x, int mappoint_y); 

		[DllImport("MapBmpManager.dll")]
		public static extern void shift_MapBmpMgr(int shift_x, int shift_y); 

		[DllImport("MapBmpManager.dll")]
		public static extern void centering_MapBmpMgr(double latitude, double longitude); 

		/// <summary>
		/// The center comes back through the two ref parameters.
		/// </summary>
		[DllImport("MapBmpManager.dll")]
		public static extern void getCenter_MapBmpMgr(ref double latitude, ref double longitude); 
	}
}
