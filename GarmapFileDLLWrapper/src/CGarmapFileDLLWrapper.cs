using System.Runtime.InteropServices;

namespace GarmapFileDLLWrapper
{
	/// <summary>
	/// Static P/Invoke bindings to GarmapFileDll.dll, the track store shared by both programs.
	/// Tracks are numbered from 0, segments from 1, and data numbers (dno) from 0 over the whole
	/// track, segment after segment.
	/// </summary>
	public class CGarmapFileDLLWrapper
	{
		[DllImport("GarmapFileDll.dll")]
		public static extern void DeleteTrackAll_GMPF();

		[DllImport("GarmapFileDll.dll")]
		public static extern void DeleteWaypointAll_GMPF();

		[DllImport("GarmapFileDll.dll")]
		public static extern bool Load_GMPF(string filename);

		[DllImport("GarmapFileDll.dll")]
		public static extern bool Save_GMPF(string filename);

		/// <summary>
		/// trackno is 1-based: 1 reads the flight into the first track.
		/// </summary>
		[DllImport("GarmapFileDll.dll")]
		public static extern bool ReadIGCFile_GMPF(string filename, int trackno);

		[DllImport("GarmapFileDll.dll")]
		public static extern bool WriteIGCFile_GMPF(string filename, int trackno, string s1, string s2);

		[DllImport("GarmapFileDll.dll")]
		public static extern bool WriteKMLFile_GMPF(string filename, int trackno);

		[DllImport("GarmapFileDll.dll")]
		public static extern int GetTrackCount_GMPF();

		[DllImport("GarmapFileDll.dll")]
		public static extern void GetTrackName_GMPF(int tno, [MarshalAs(UnmanagedType.LPStr)] ref string name);

		[DllImport("GarmapFileDll.dll")]
		public static extern int GetTrackDataCount_GMPF(int tno);

		[DllImport("GarmapFileDll.dll")]
		public static extern int GetTrackSegmentCount_GMPF(int tno);

		[DllImport("GarmapFileDll.dll")]
		public static extern int GetTrackSegmentDataCount_GMPF(int tno, int sg);

		/// <summary>
		/// The first and last data numbers of segment sg come back through the refs.
		/// </summary>
		[DllImport("GarmapFileDll.dll")]
		public static extern void GetTrackSegment_GMPF(int tno, int sg, ref int firstDno, ref int lastDno);

		[DllImport("GarmapFileDll.dll")]
		public static extern void GetTrackPosition_GMPF(int tno, int dno, ref double lat, ref double lon, ref double alt);

		[DllImport("GarmapFileDll.dll")]
		public static extern int GetTrackUnixUTC_GMPF(int tno, int dno);

		/// <summary>
		/// Bearing in degrees (0 north, clockwise) of the leg from dno-1 to dno.
		/// </summary>
		[DllImport("GarmapFileDll.dll")]
		public static extern double GetTrackDirection_GMPF(int tno, int dno);

		[DllImport("GarmapFileDll.dll")]
		public static extern double GetTrackDistance_GMPF(int tno, int from, int to);

		[DllImport("GarmapFileDll.dll")]
		public static extern double GetElapsedTime_GMPF(int tno, int from, int to);

		[DllImport("GarmapFileDll.dll")]
		public static extern void GetInAirFromTo_GMPF(int tno, int sg, double speedKmh, ref int from, ref int to);

		/// <summary>
		/// Written in this order: west longitude, north latitude, east longitude, south latitude,
		/// highest altitude, lowest altitude.
		/// </summary>
		[DllImport("GarmapFileDll.dll")]
		public static extern void GetAutoScaleValue_GMPF(ref double west, ref double north, ref double east, ref double south, ref double altMax, ref double altMin);

		[DllImport("GarmapFileDll.dll")]
		public static extern int GetTrackDataPtr_by_time_GMPF(int tno, int unixtime);

		[DllImport("GarmapFileDll.dll")]
		public static extern void ConvertTrackDno_to_SegmentDno_GMPF(int tno, int dno, ref int sg, ref int index);

		[DllImport("GarmapFileDll.dll")]
		public static extern void ConvertSegmentDno_to_TrackDno_GMPF(int tno, int sg, int index, ref int dno);

		/// <summary>
		/// Adds an empty track and returns its index (from 0); AddTrackSegment_GMPF then opens a
		/// segment (returns its number, from 1) and AddTrackData_GMPF appends a point to the last one.
		/// </summary>
		[DllImport("GarmapFileDll.dll")]
		public static extern int AddTrack_GMPF(string name);

		[DllImport("GarmapFileDll.dll")]
		public static extern int AddTrackSegment_GMPF(int tno);

		[DllImport("GarmapFileDll.dll")]
		public static extern void AddTrackData_GMPF(int tno, double lat, double lon, double alt, int unixutc);
	}
}
