/*
 * Exposes a registered COM component to managed code as an ordinary class: creating it with new
 * asks COM to create the object whose class id is in the Guid, and fails with a COMException if
 * that class is not registered. Every property, method and event is extern with no managed body,
 * so the runtime forwards each call to the COM object through the interfaces the class lists.
 * Calls are matched to native members by DispId, and values cross the boundary under the
 * marshaling attributes on each member. The object carries state between calls: port settings set
 * through the properties and data held inside the component.
 */
namespace GARCOMMLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach members only
    /// through _DGarComm, GarComm or _DGarCommEvents_Event. The ComSourceInterfaces string is a
    /// list separated and ended by null characters, which is why it ends in two of them; it names
    /// the outgoing interface whose callbacks become the three events. FCanCreate allows creation
    /// with new, and FControl marks the class as a control.
    /// </summary>
    [ComImport, Guid("914DF45E-484F-41AD-A02C-17BF2318AD63"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("GARCOMMLib._DGarCommEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class GarCommClass : _DGarComm, GarComm, _DGarCommEvents_Event
    {
        /// <summary>
        /// The property ids run 1 to 5, and the method ids go on without a gap from 6 to 0x4d (77),
        /// mixing decimal and hex: 0x10 is 16, right after DownloadRoute's 15, and DispId(20)
        /// equals 0x14. Each id has to match the number the COM object gives that member; changing
        /// one sends the call to another member or to none.
        /// </summary>
        [DispId(1)]
        public virtual extern int BaudRate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(2)]
        public virtual extern short CommPort { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(3)]
        public virtual extern short Parity { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(4)]
        public virtual extern short DataLength { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(5)]
        public virtual extern short StopBit { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Adding a handler to any of these events makes the runtime's event glue connect to the
        /// component's connection point for _DGarCommEvents. Removing the last handler disconnects
        /// it. Handlers run on whatever thread the COM object uses to raise the callback.
        /// </summary>
        public virtual extern event _DGarCommEvents_ReceivingEventHandler Receiving;
        public virtual extern event _DGarCommEvents_NMEAReceivedEventHandler NMEAReceived;
        public virtual extern event _DGarCommEvents_ChangeTransferSpeedEventHandler ChangeTransferSpeed;
        /// <summary>
        /// PreserveSig keeps the declared return type as the native return value instead of
        /// treating it as an HRESULT, so results come back as plain values. Callers must check
        /// them, because a status carried this way is not turned into an exception.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern int DownloadTrack();
        [DispId(7), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetVersion();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8), PreserveSig]
        public virtual extern int GetTrackCount();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern int DownloadWaypoint();
        [DispId(10), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetWaypointCount();
        /// <summary>
        /// A BStr return comes back as a BSTR and is turned into a managed string. The interop
        /// marshaler frees the native copy after conversion, so the caller only handles the string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWaypointID(int no);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWaypointComment(int no);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13), PreserveSig]
        public virtual extern double GetWaypointLatitude(int no);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14), PreserveSig]
        public virtual extern double GetWaypointLongitude(int no);
        [DispId(15), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int DownloadRoute();
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern int GetRouteCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11), PreserveSig]
        public virtual extern int GetRouteWaypointCount(int no);
        /// <summary>
        /// Returns a string and also writes into id and ver by reference. C# needs both variables
        /// assigned before the call, even when their starting values only serve as output slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadProductID(ref int id, ref int ver);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTrackName(int tno);
        /// <summary>
        /// Methods declared as bool are marshaled by COM interop as VARIANT_BOOL by default, so the
        /// component's true or false maps directly onto the managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20), PreserveSig]
        public virtual extern bool UploadTrack();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x15)]
        public virtual extern int GetTrackSegmentCount(int tno);
        /// <summary>
        /// Three int selectors pick a single entry, and lat, lon and alt are written back by
        /// reference. The bool result says whether the component filled them, so callers should
        /// test it before using the three values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16), PreserveSig]
        public virtual extern bool GetTrackPosition(int tno, int sno, int dno, ref double lat, ref double lon, ref double alt);
        [PreserveSig, DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool UploadWaypoint();
        [DispId(0x18), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool UploadRoute();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19), PreserveSig]
        public virtual extern bool AddTrackSegment(int tno);
        /// <summary>
        /// Appends one point to the entry picked by the first two ints, passing coordinates and the
        /// int t by value. The bool result is the only sign of whether the point was accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a), PreserveSig]
        public virtual extern bool AddTrackData(int tno, int sno, double lat, double lon, double alt, int t);
        /// <summary>
        /// These three Delete methods return void, so with PreserveSig they give no status at all.
        /// A caller that needs to know the outcome must query the matching count afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b), PreserveSig]
        public virtual extern void DeleteTrackAll();
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern void DeleteWaypointAll();
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern void DeleteRouteAll();
        /// <summary>
        /// The name is passed by reference as a BSTR, so the argument must be a string variable,
        /// not a literal. The component may write a different string back into that variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30), PreserveSig]
        public virtual extern bool AddTrack([MarshalAs(UnmanagedType.BStr)] ref string name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x1f)]
        public virtual extern bool AddRoute([MarshalAs(UnmanagedType.BStr)] ref string name);
        /// <summary>
        /// Passes two strings by reference and the rest by value, so both the name and comment
        /// variables can be changed by the call. smbl and dspl are shorts, and the last double is
        /// dst, matching the per-waypoint getters further down.
        /// </summary>
        [PreserveSig, DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool AddWaypoint([MarshalAs(UnmanagedType.BStr)] ref string name, [MarshalAs(UnmanagedType.BStr)] ref string comment, double lat, double lon, double alt, short smbl, short dspl, double dst);
        /// <summary>
        /// Takes the same fields as AddWaypoint plus a leading int rno, so each point is added
        /// under an existing route entry rather than standing alone.
        /// </summary>
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern bool AddRouteWaypoint(int rno, [MarshalAs(UnmanagedType.BStr)] ref string name, [MarshalAs(UnmanagedType.BStr)] ref string comment, double lat, double lon, double alt, short smbl, short dspl, double dst);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        public virtual extern int GetDatumCount();
        /// <summary>
        /// SelectDatum returns nothing and takes a number. The parameterless datum getters below
        /// can differ between calls only through state held in the COM object, so the order of
        /// calls matters.
        /// </summary>
        [PreserveSig, DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectDatum(int no);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern string GetDatumName();
        /// <summary>
        /// Starts an ongoing receive that reports through the NMEAReceived and Receiving events, so
        /// handlers should be attached before this call. StopNMEAReceiving returns void and gives
        /// no sign of whether a receive was running.
        /// </summary>
        [DispId(0x25), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool StartNMEAReceiving();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x26), PreserveSig]
        public virtual extern void StopNMEAReceiving();
        /// <summary>
        /// Returns the count from the component's current receive state, with no argument.
        /// </summary>
        [PreserveSig, DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNumSatellite();
        /// <summary>
        /// n selects one entry, and the four shorts are written back by reference. They must be
        /// assigned before the call, and their values should be trusted only when the bool result
        /// is true.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        public virtual extern bool GetSatelliteData(short n, ref short PRNnumber, ref short ElevationAngle, ref short AzimuthAngle, ref short SignalStrength);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        public virtual extern bool UploadSingleRoute(short rno);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2a)]
        public virtual extern bool SetProductID(int id);
        /// <summary>
        /// Both transforms take three input doubles by value and write three outputs by reference.
        /// The inputs are not changed, so the same variables can be passed in and out only through
        /// the ref parameters.
        /// </summary>
        [DispId(0x2b), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool TransformDatumWGS84IntoLocal(double inLat, double inLon, double inAlt, ref double outLat, ref double outLon, ref double outAlt);
        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern bool TransformDatumLocalIntoWGS84(double inLat, double inLon, double inAlt, ref double outLat, ref double outLon, ref double outAlt);
        [PreserveSig, DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetTrackDataCount(int tno);
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern int GetTrackSegmentDataCount(int tno, int sno);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x2f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRouteName(int rno);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x30)]
        public virtual extern double GetWaypointAltitude(int no);
        [DispId(0x31), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetRouteWaypointLatitude(int rno, int wno);
        [DispId(50), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetRouteWaypointLongitude(int rno, int wno);
        [DispId(0x33), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetRouteWaypointAltitude(int rno, int wno);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x34)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRouteWaypointID(int rno, int wno);
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRouteWaypointComment(int rno, int wno);
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern double GetWaypointDst(int no);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x37)]
        public virtual extern short GetWaypointSmbl(int no);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x38)]
        public virtual extern short GetWaypointDspl(int no);
        [DispId(0x39), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetRouteWaypointDst(int rno, int wno);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3a)]
        public virtual extern short GetRouteWaypointSmbl(int rno, int wno);
        [PreserveSig, DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetRouteWaypointDspl(int rno, int wno);
        /// <summary>
        /// Takes no arguments and returns nothing. Whatever it affects lives inside the COM object
        /// rather than in any value the caller holds.
        /// </summary>
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern void AbortTransfer();
        /// <summary>
        /// Takes both positions as arguments and returns a double. Units and the formula are
        /// decided by the component, since no conversion happens on the managed side.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3d)]
        public virtual extern double CalcDistance(double lat1, double lon1, double lat2, double lon2);
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetEntryDatumName(int no);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3f), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetEntryDatumName2(int no);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x40)]
        public virtual extern int GetSelectedDatumNumber();
        /// <summary>
        /// The five Delta getters take no argument and return doubles, so their values come from
        /// the datum state the object currently holds.
        /// </summary>
        [PreserveSig, DispId(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetMapDatumDeltaA();
        [DispId(0x42), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetMapDatumDeltaF();
        [DispId(0x43), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetMapDatumDeltaX();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x44), PreserveSig]
        public virtual extern double GetMapDatumDeltaY();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x45), PreserveSig]
        public virtual extern double GetMapDatumDeltaZ();
        [DispId(70), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetTrackGarminTime(int tno, int sno, int dno);
        [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern int GetWaypointSymbolCount();
        [PreserveSig, DispId(0x48), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWaypointSymbolName(int no);
        [DispId(0x49), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toWaypointSymbolName(int no);
        /// <summary>
        /// The symbol name goes in by reference and an int comes back. This is the reverse of
        /// toWaypointSymbolName, which takes an int and returns a BSTR.
        /// </summary>
        [DispId(0x4a), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int toWaypointSymbolNo([MarshalAs(UnmanagedType.BStr)] ref string name);
        /// <summary>
        /// Like SelectDatum, but it selects by the name in a ref BSTR and returns an int instead of
        /// void. That int should be checked to see what the component did with the name.
        /// </summary>
        [PreserveSig, DispId(0x4b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SelectDatumByName([MarshalAs(UnmanagedType.BStr)] ref string MapDatumName);
        /// <summary>
        /// Returns an int read from the object's state with no argument. The methods above report
        /// failure only as false, zero or void, so this is the one member here whose signature can
        /// carry a numeric code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4c), PreserveSig]
        public virtual extern int GetErrorCode();
        /// <summary>
        /// Takes an int by value and returns void, so an unaccepted value gives no sign to the
        /// caller.
        /// </summary>
        [DispId(0x4d), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetLimitSpeed(int speed);
    }
}
