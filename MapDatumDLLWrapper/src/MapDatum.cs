/*
 * Exposes a native datum library to .NET as static P/Invoke entry points: choosing a map datum by
 * index or name, reading its name, description and five delta values, and converting latitude,
 * longitude and altitude between WGS84 and a local datum. The existing comments say name and
 * description come from the currently selected datum, so a select call should precede them. The
 * by_param converters take the five values as arguments instead.
 */
namespace MapDatumDLLWrapper
{
	public class MapDatum
	{
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern int GetWGS84Number_GMMD();

        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern int GetDatumCount_GMMD();

        /// <summary>
        /// No CharSet is given, so the name is marshaled as an ANSI string by default.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern int SelectDatumByName_GMMD(string MapDatumName);
        
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern int GetSelectedDatumNumber_GMMD();

        // Gets the currently selected datum name.
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern void GetDatumName_GMMD([System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.BStr)]ref string str);
        
        // Gets the currently selected datum description.
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern void GetDatumDesc_GMMD([System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.BStr)]ref string str);

        /// <summary>
        /// Each delta is returned directly as a double; their order A, F, X, Y, Z matches the
        /// leading parameters of the by_param converters below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern double DeltaA_GMMD();
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern double DeltaF_GMMD();
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern double DeltaX_GMMD();
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern double DeltaY_GMMD();
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern double DeltaZ_GMMD();
        
        /// <summary>
        /// Results come back through the ref doubles, which the native side receives as pointers
        /// and writes into. The bool return is marshaled from a four-byte Win32 BOOL by default.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern bool ConvertDatum_toLocal_GMMD
            (double inLat, double inLon, double inAlt, ref double outLat, 
              ref double outLon, ref double outAlt);
              
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern bool ConvertDatum_toWGS84_GMMD
            (double inLat, double inLon, double inAlt, ref double outLat, 
              ref double outLon, ref double outAlt);        
  
        /// <summary>
        /// The datum parameters are passed explicitly here, not taken from a selection.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern bool ConvertDatum_toLocal_by_param_GMMD
            (double A, double F, double X, double Y, double Z, double inLat, 
              double inLon, double inAlt, ref double outLat, ref double outLon, 
              ref double outAlt);        

        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern bool ConvertDatum_toWGS84_by_param_GMMD
            (double A, double F, double X, double Y, double Z, double inLat, 
              double inLon, double inAlt, ref double outLat, ref double outLon, 
              ref double outAlt);        

        [System.Runtime.InteropServices.DllImport("MapDatumDll.dll")]
        public static extern void SelectDatum_GMMD(long no);
		/// <summary>
		/// Every member is static, so an instance carries no state and need not be created.
		/// </summary>
		public MapDatum()
		{
		}
	}
}
