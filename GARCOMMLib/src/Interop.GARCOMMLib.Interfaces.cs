/*
 * Declares the managed view of an automation component reached only through IDispatch: a call
 * interface, a source interface of callbacks, and the plumbing that turns those callbacks into
 * .NET events. The runtime sends each call through IDispatch::Invoke, keyed by its DispId, so the
 * DispIds and declared parameter types must match the component's type library, while member order
 * and attribute order do not matter. GarComm joins the call interface with the events and, through
 * its CoClass attribute, lets callers write new GarComm(). Track, waypoint and route data is read
 * and written by integer indices paired with count getters, and coordinates come back in
 * by-reference doubles.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GARCOMMLib
{
	/// <summary>
	/// The interface is dispatch-only: no vtable is assumed, and every member becomes an Invoke
	/// call whose arguments and results travel as VARIANTs. That is why the declared int, short,
	/// double and string types matter. Changing one changes the VARIANT type the component
	/// receives. FHidden keeps it out of object browsers, and client code normally reaches it
	/// through GarComm, which carries this same GUID.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("84689633-94FB-4413-B7D6-034F2BB2C741")]
	[ComImport]
	public interface _DGarComm
	{
		/// <summary>
		/// Each property maps its get and set onto one DispId, issued as a property-get or
		/// property-put through Invoke; BaudRate is an int while the four properties after it are
		/// short.
		/// </summary>
		[DispId(1)]
		int BaudRate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

		[DispId(2)]
		short CommPort { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

		[DispId(3)]
		short Parity { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

		[DispId(4)]
		short DataLength { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

		[DispId(5)]
		short StopBit { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

		/// <summary>
		/// A plain int comes back from the call, unlike the bool results of the upload methods
		/// further down, so callers interpret the number themselves.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int DownloadTrack();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetVersion();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetTrackCount();

		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int DownloadWaypoint();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetWaypointCount();

		/// <summary>
		/// The BSTR result is turned into a managed string by the marshaller. The index passed as
		/// no is the same kind of index used by the latitude, longitude, altitude and symbol
		/// getters that share this parameter.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetWaypointID(int no);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetWaypointComment(int no);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetWaypointLatitude(int no);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetWaypointLongitude(int no);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int DownloadRoute();

		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetRouteCount();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetRouteWaypointCount(int no);

		/// <summary>
		/// Both ints go by reference, so the component can write a value into each caller variable
		/// besides returning the string; read them only after the call returns.
		/// </summary>
		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ReadProductID(ref int id, ref int ver);

		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTrackName(int tno);

		/// <summary>
		/// Upload methods report their outcome as a bool, which COM interop carries as a
		/// VARIANT_BOOL and converts to true or false.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool UploadTrack();

		/// <summary>
		/// Takes the same track index tno as GetTrackName and GetTrackDataCount. Together with
		/// GetTrackSegmentDataCount(tno, sno), it gives the bounds for the three-level tno, sno,
		/// dno addressing used below.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetTrackSegmentCount(int tno);

		/// <summary>
		/// The three ints address a track, a segment within it and an entry within that segment,
		/// matching the arguments of the time getter at DispId 70. The coordinates are filled
		/// through the three by-reference doubles, and the bool is the call's own result.
		/// </summary>
		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool GetTrackPosition(int tno, int sno, int dno, ref double lat, ref double lon, ref double alt);

		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool UploadWaypoint();

		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool UploadRoute();

		/// <summary>
		/// AddTrackSegment takes only a track index, while AddTrackData takes that index plus a
		/// segment index, so a segment has to exist under the track before data can be added to it.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool AddTrackSegment(int tno);

		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool AddTrackData(int tno, int sno, double lat, double lon, double alt, int t);

		/// <summary>
		/// The three delete-all methods return nothing, so no success flag is available from them.
		/// </summary>
		[DispId(27)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DeleteTrackAll();

		[DispId(28)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DeleteWaypointAll();

		[DispId(29)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DeleteRouteAll();

		/// <summary>
		/// The name travels as a by-reference BSTR: the marshaller copies the string in and copies
		/// whatever the component leaves back into the caller's variable.
		/// </summary>
		[DispId(30)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool AddTrack([MarshalAs(UnmanagedType.BStr)] ref string name);

		[DispId(31)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool AddRoute([MarshalAs(UnmanagedType.BStr)] ref string name);

		/// <summary>
		/// AddWaypoint and AddRouteWaypoint share the same eight trailing parameters, and the
		/// getters at DispIds 54 to 59 read back the dst, smbl and dspl values in the same types,
		/// double and short.
		/// </summary>
		[DispId(32)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool AddWaypoint([MarshalAs(UnmanagedType.BStr)] ref string name, [MarshalAs(UnmanagedType.BStr)] ref string comment, double lat, double lon, double alt, short smbl, short dspl, double dst);

		[DispId(33)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool AddRouteWaypoint(int rno, [MarshalAs(UnmanagedType.BStr)] ref string name, [MarshalAs(UnmanagedType.BStr)] ref string comment, double lat, double lon, double alt, short smbl, short dspl, double dst);

		[DispId(34)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetDatumCount();

		/// <summary>
		/// The attribute order is swapped here compared with its neighbours, but only the DispId
		/// decides which member Invoke calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(35)]
		void SelectDatum(int no);

		/// <summary>
		/// Takes no argument, unlike GetEntryDatumName(no), so it reports on whatever state
		/// SelectDatum or SelectDatumByName last set rather than on an indexed entry.
		/// </summary>
		[DispId(36)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDatumName();

		[DispId(37)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool StartNMEAReceiving();

		[DispId(38)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StopNMEAReceiving();

		[DispId(39)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetNumSatellite();

		/// <summary>
		/// n is a short index. The four shorts after it are passed by reference and receive their
		/// values during the call, and the bool is the call's result.
		/// </summary>
		[DispId(40)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool GetSatelliteData(short n, ref short PRNnumber, ref short ElevationAngle, ref short AzimuthAngle, ref short SignalStrength);

		[DispId(41)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool UploadSingleRoute(short rno);

		[DispId(42)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool SetProductID(int id);

		/// <summary>
		/// Input coordinates go by value and outputs through by-reference doubles. The companion
		/// method at DispId 44 has the same shape with the direction reversed.
		/// </summary>
		[DispId(43)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool TransformDatumWGS84IntoLocal(double inLat, double inLon, double inAlt, ref double outLat, ref double outLon, ref double outAlt);

		[DispId(44)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool TransformDatumLocalIntoWGS84(double inLat, double inLon, double inAlt, ref double outLat, ref double outLon, ref double outAlt);

		[DispId(45)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetTrackDataCount(int tno);

		/// <summary>
		/// Sits alongside GetTrackDataCount(tno), which takes only the track index, and adds the
		/// segment index sno for a count scoped to one segment.
		/// </summary>
		[DispId(46)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetTrackSegmentDataCount(int tno, int sno);

		[DispId(47)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetRouteName(int rno);

		[DispId(48)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetWaypointAltitude(int no);

		/// <summary>
		/// Route waypoint getters take two indices, rno then wno; keep that order, because both are
		/// ints and swapping them compiles without complaint.
		/// </summary>
		[DispId(49)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetRouteWaypointLatitude(int rno, int wno);

		[DispId(50)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetRouteWaypointLongitude(int rno, int wno);

		[DispId(51)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetRouteWaypointAltitude(int rno, int wno);

		[DispId(52)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetRouteWaypointID(int rno, int wno);

		[DispId(53)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetRouteWaypointComment(int rno, int wno);

		[DispId(54)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetWaypointDst(int no);

		[DispId(55)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short GetWaypointSmbl(int no);

		[DispId(56)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short GetWaypointDspl(int no);

		[DispId(57)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetRouteWaypointDst(int rno, int wno);

		[DispId(58)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short GetRouteWaypointSmbl(int rno, int wno);

		[DispId(59)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short GetRouteWaypointDspl(int rno, int wno);

		[DispId(60)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AbortTransfer();

		/// <summary>
		/// Takes two latitude and longitude pairs in the order lat1, lon1, lat2, lon2 and returns a
		/// double; altitude is not an input.
		/// </summary>
		[DispId(61)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double CalcDistance(double lat1, double lon1, double lat2, double lon2);

		[DispId(62)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetEntryDatumName(int no);

		[DispId(63)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetEntryDatumName2(int no);

		[DispId(64)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetSelectedDatumNumber();

		/// <summary>
		/// The five delta getters take no argument and mirror GetDatumName, reading values that
		/// follow from the current datum selection.
		/// </summary>
		[DispId(65)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetMapDatumDeltaA();

		[DispId(66)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetMapDatumDeltaF();

		[DispId(67)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetMapDatumDeltaX();

		[DispId(68)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetMapDatumDeltaY();

		[DispId(69)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetMapDatumDeltaZ();

		[DispId(70)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetTrackGarminTime(int tno, int sno, int dno);

		[DispId(71)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetWaypointSymbolCount();

		[DispId(72)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetWaypointSymbolName(int no);

		/// <summary>
		/// The lowercase names bind like any other member, because dispatch uses the DispId, and
		/// renaming them in C# alone leaves the call unchanged.
		/// </summary>
		[DispId(73)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string toWaypointSymbolName(int no);

		[DispId(74)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int toWaypointSymbolNo([MarshalAs(UnmanagedType.BStr)] ref string name);

		/// <summary>
		/// MapDatumName goes by reference as a BSTR, so the caller must pass a string variable,
		/// which may come back changed, and the result is an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(75)]
		int SelectDatumByName([MarshalAs(UnmanagedType.BStr)] ref string MapDatumName);

		/// <summary>
		/// GetErrorCode and SetLimitSpeed end the dispatch range at DispIds 76 and 77; any new
		/// member needs a DispId the component actually exposes.
		/// </summary>
		[DispId(76)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetErrorCode();

		[DispId(77)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetLimitSpeed(int speed);
	}

	/// <summary>
	/// The component invokes these methods on connected sinks; this interface is the source
	/// interface behind the .NET events, and its DispIds identify which callback fired.
	/// </summary>
	[Guid("9235432E-BAAB-4B05-A343-2563BC87F749")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DGarCommEvents
	{
		/// <summary>
		/// The signature must stay identical to _DGarCommEvents_ReceivingEventHandler, since the
		/// event provider forwards these two ints straight to that delegate.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Receiving(int nReceived, int nTotal);

		/// <summary>
		/// Seven arguments in this order: short valid, three doubles, int t, double vel and short
		/// dir. The matching delegate repeats them exactly, so any change must be made in both
		/// places.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void NMEAReceived(short valid, double lat, double lon, double alt, int t, double vel, short dir);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ChangeTransferSpeed(int newSpeed);
	}

	/// <summary>
	/// GarComm carries the same GUID as _DGarComm, so casting the COM object to it asks for the
	/// same interface. CoClass makes new GarComm() create a GarCommClass instance typed as this
	/// interface, and the extra base _DGarCommEvents_Event adds the events.
	/// </summary>
	[ComImport]
	[Guid("84689633-94FB-4413-B7D6-034F2BB2C741")]
	[CoClass(typeof(GarCommClass))]
	public interface GarComm : _DGarComm, _DGarCommEvents_Event
	{
	}

	/// <summary>
	/// ComEventInterface tells the runtime to implement add and remove for these events through
	/// _DGarCommEvents_EventProvider, which connects a sink to the component for the
	/// _DGarCommEvents source interface. ComVisible(false) keeps this managed-only shape from being
	/// exposed back to COM.
	/// </summary>
	[ComEventInterface(typeof(_DGarCommEvents), typeof(_DGarCommEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _DGarCommEvents_Event
	{
		/// <summary>
		/// Each event's delegate type must line up with the source method of the same name, and
		/// handlers run when the component calls that method on the sink.
		/// </summary>
		event _DGarCommEvents_ReceivingEventHandler Receiving;
		event _DGarCommEvents_NMEAReceivedEventHandler NMEAReceived;
		event _DGarCommEvents_ChangeTransferSpeedEventHandler ChangeTransferSpeed;
	}

	/// <summary>
	/// Each delegate mirrors one method of _DGarCommEvents parameter for parameter.
	/// ComVisible(false) keeps these managed-only types out of COM, like the event interface above.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGarCommEvents_ChangeTransferSpeedEventHandler(int newSpeed);

	/// <summary>
	/// The short and int types here must stay as declared, or the values forwarded from the
	/// component's callback will not fit the delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGarCommEvents_NMEAReceivedEventHandler(short valid, double lat, double lon, double alt, int t, double vel, short dir);

	/// <summary>
	/// The two int arguments are passed through unchanged from the Receiving callback.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGarCommEvents_ReceivingEventHandler(int nReceived, int nTotal);
}
