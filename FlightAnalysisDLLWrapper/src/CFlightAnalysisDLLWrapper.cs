/*
 * Exposes a native flight-analysis library to managed code as static extern methods. The class
 * holds no fields, so any points passed to AddFlightData and any analysis results live inside the
 * loaded DLL, and callers reach them only through these entry points. The runtime loads the DLL by
 * name on the first call.
 */
using System.Runtime.InteropServices;

namespace FlightAnalysisDLLWrapper {
	public class CFlightAnalysisDLLWrapper {
		// debug
		// no番目のdirectionと速度差を取る
		[DllImport ("FlightAnalysis.dll")]
		public static extern void GetDebugDataFlightData(int no, ref double direction, ref double diffdata, ref double procdiffdata, ref double avediffdata, ref int centeringstatus);

		/// <summary>
		/// No CallingConvention is given, so the default Winapi convention applies, which is
		/// StdCall on 32-bit Windows; the native exports must use the same convention for calls to
		/// work.
		/// </summary>
		[DllImport ("FlightAnalysis.dll")]
		public static extern void ClearFlightData();

		/// <summary>
		/// The doubles and the int are blittable and passed by value, with int as a 32-bit integer.
		/// </summary>
		[DllImport ("FlightAnalysis.dll")]
		public static extern int AddFlightData(double lat,double lon,double alt,int time);

		[DllImport ("FlightAnalysis.dll")]
		public static extern int GetFlightDataCount();

		/// <summary>
		/// Each ref double or ref int is marshalled as a pointer, so the native side writes the
		/// point's values straight into the caller's variables, which C# requires to be initialised
		/// before the call.
		/// </summary>
		[DllImport ("FlightAnalysis.dll")]
		public static extern int GetFlightData(int no,ref double lat,ref double lon,ref double alt,ref int time);

		[DllImport ("FlightAnalysis.dll")]
		public static extern void SetCenteringThresholdFlightData(double min,double max);

		[DllImport ("FlightAnalysis.dll")]
		public static extern void DoAnalysisFlightData();

		/// <summary>
		/// The index range comes back the same way, through the two ref ints.
		/// </summary>
		[DllImport ("FlightAnalysis.dll")]
		public static extern void GetClimbDataIndexFlightData(int no, ref int from, ref int to);

		[DllImport ("FlightAnalysis.dll")]
		public static extern int GetCenteringStatusFlightData(int no);

		[DllImport ("FlightAnalysis.dll")]
		public static extern int GetCWCenteringCountFlightData();

		[DllImport ("FlightAnalysis.dll")]
		public static extern int GetCCWCenteringCountFlightData();

		[DllImport ("FlightAnalysis.dll")]
		public static extern double GetWindSpeedFlightData();

		[DllImport ("FlightAnalysis.dll")]
		public static extern double GetWindDirectionFlightData();

		[DllImport ("FlightAnalysis.dll")]
		public static extern int GetClimbCountFlightData();

		[DllImport ("FlightAnalysis.dll")]
		public static extern double GetClimbRateFlightData(int no);

		// Periodで取れる風速をとる。
		[DllImport ("FlightAnalysis.dll")]
		public static extern double GetWindSpeedInClimbFlightData(int no);

		[DllImport ("FlightAnalysis.dll")]
		public static extern double GetWindDirectionInClimbFlightData(int no);

		[DllImport ("FlightAnalysis.dll")]
		public static extern int GetStraightGlideCountFlightData();

		[DllImport ("FlightAnalysis.dll")]
		public static extern void GetStraightGlideDataIndexFlightData(int no, ref int from, ref int to);

		[DllImport ("FlightAnalysis.dll")]
		public static extern double GetStraightGlideDistanceFlightData(int no);

		[DllImport ("FlightAnalysis.dll")]
		public static extern double GetStraightGlideSpeedFlightData(int no);

		[DllImport ("FlightAnalysis.dll")]
		public static extern double GetStraightGlideLbyDFlightData(int no);

		[DllImport ("FlightAnalysis.dll")]
		public static extern int GetFlightTimeFlightData();

		[DllImport ("FlightAnalysis.dll")]
		public static extern double GetTotalDistanceFlightData();

		[DllImport ("FlightAnalysis.dll")]
		public static extern double GetAverageSpeedFlightData();
	}
}
