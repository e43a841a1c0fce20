/*
 * Exposes functions of the native GeoCalc.dll as static methods that forward their arguments to
 * the native export of the same name, returning a double or writing results through ref
 * parameters.
 */
using System.Runtime.InteropServices;

namespace GeoCalcDLLWrapper
{
	public class CGeoCalcDLLWrapper
	{
		/// <summary>
		/// Without an EntryPoint, each export is looked up by method name, so renaming a
		/// declaration breaks its binding.
		/// </summary>
		[DllImport("GeoCalc.dll")]
		public static extern double rad2deg(double rad);

		[DllImport("GeoCalc.dll")]
		public static extern double deg2rad(double deg);

		/// <summary>
		/// ox and oy go by reference so native code writes results into the caller's variables.
		/// </summary>
		[DllImport("GeoCalc.dll")]
		public static extern void rotate_deg(double ix, double iy, double cx, double cy, double deg, ref double ox, ref double oy);

		[DllImport("GeoCalc.dll")]
		public static extern double dist_p2l(double px, double py, double lx1, double ly1, double lx2, double ly2);

		[DllImport("GeoCalc.dll")]
		public static extern double dist2deg(double meter, double deltaF);

		[DllImport("GeoCalc.dll")]
		public static extern double CalcDistance(double lat1, double lon1, double lat2, double lon2, double deltaF);

		[DllImport("GeoCalc.dll")]
		public static extern double CalcAngle(double lat0, double lon0, double lat1, double lon1, double lat2, double lon2);

		[DllImport("GeoCalc.dll")]
		public static extern double CalcDirection(double lat1, double lon1, double lat2, double lon2);

		[DllImport("GeoCalc.dll")]
		public static extern double bearingDeg2descartesDeg(double bearing);

		[DllImport("GeoCalc.dll")]
		public static extern void CalcCoord_from_distance(double ilat, double ilon, double deg, double dist, ref double olat, ref double olon);

		[DllImport("GeoCalc.dll")]
		public static extern double CalcFAISectorDirection(double lat0, double lon0, double lat1, double lon1, double lat2, double lon2);

		/// <summary>
		/// tp marshals as a 16-bit integer, so the native parameter must match that width.
		/// </summary>
		[DllImport("GeoCalc.dll")]
		public static extern double CalcCylinderTangency(double lat0, double lon0, double r0, double lat1, double lon1, double r1, double lat2, double lon2, double r2, short tp, ref double tlat, ref double tlon);
	}
}
