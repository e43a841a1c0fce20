/*
 * Declares the managed view of a COM control so .NET code can call it and receive its progress
 * event. Each call on GalvetecCommClass is routed by the runtime to the COM object through
 * IDispatch, with the method picked by its DispId. Events take a separate path. Adding a handler
 * to Receiving goes to _DGalvetecCommEvents_EventProvider, which finds the object's connection
 * point, registers a new sink helper with Advise and keeps it in a list. The COM object then calls
 * the helper's Receiving, which forwards the two integers to the stored delegate. Removing a
 * handler unregisters its sink, and the last removal releases the connection point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Collections;

namespace JalleTor
{
	/// <summary>
	/// The coclass has no managed bodies: every extern member is implemented by the runtime, which
	/// forwards to the COM object. The ComSourceInterfaces string is a null-separated list ended by
	/// a double null, and it names the interface whose events this class raises.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("JalleTor._DGalvetecCommEvents\0\0")]
	[Guid("972ACEC9-7504-4E22-9CB1-BCC1658A3276")]
	public class GalvetecCommClass : _DGalvetecComm, GalvetecComm, _DGalvetecCommEvents_Event
	{
		/// <summary>
		/// The DispIds here must equal those on _DGalvetecComm, because dispatch calls select a
		/// method by DispId, not by its place in the declaration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		[PreserveSig]
		public extern virtual bool OpenPort(short port);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		[DispId(2)]
		public extern virtual void ClosePort();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		[DispId(3)]
		public extern virtual int GetDeviceID();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		[PreserveSig]
		public extern virtual bool downloadTrack();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		public extern virtual int getTrackCount();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string getTrackNameStr();

		/// <summary>
		/// The four ref arguments are results written by the callee, and C# requires each variable
		/// to be assigned before it is passed.
		/// </summary>
		[DispId(7)]
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool getTrackData(int dno, ref double lat, ref double lon, ref double alt, ref int ts);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		public extern virtual bool downloadWaypoint();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(9)]
		[PreserveSig]
		public extern virtual int getWaypointCount();

		/// <summary>
		/// Because of [In][Out] with BStr, each string is converted to a BSTR on the way in, and
		/// whatever the callee leaves there is converted back into the caller's variable.
		/// </summary>
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(10)]
		public extern virtual bool getWaypointData(int dno, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string id, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string comment, ref double lat, ref double lon, ref double alt);

		/// <summary>
		/// The id and comment are passed by reference in both directions, while the three
		/// coordinates go by value only.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(11)]
		[PreserveSig]
		public extern virtual bool uploadWaypoint([In][Out][MarshalAs(UnmanagedType.BStr)] ref string id, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string comment, double lat, double lon, double alt);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		public extern virtual int getFlightCount();

		/// <summary>
		/// Fills nine short variables supplied by the caller for the entry selected by no.
		/// </summary>
		[PreserveSig]
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool getFlightProp(int no, ref short yy, ref short mm, ref short dd, ref short uh, ref short um, ref short us, ref short dh, ref short dm, ref short ds);

		[PreserveSig]
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool downloadFlightList();

		[DispId(15)]
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool downloadSpecifiedTrack(int no);

		/// <summary>
		/// -552 is the standard dispatch id reserved for an About box.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		[DispId(-552)]
		public extern virtual void AboutBox();

		/// <summary>
		/// Adding or removing a handler here is handled through _DGalvetecCommEvents_Event, whose
		/// ComEventInterface attribute names the provider that does the connection-point work.
		/// </summary>
		public virtual extern event _DGalvetecCommEvents_ReceivingEventHandler Receiving;
	}

	/// <summary>
	/// This is the dispatch interface the control exposes; members are reached through
	/// IDispatch::Invoke by DispId.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
	[Guid("7FCF6945-BDC2-4222-AF5A-60FEB0C3318C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DGalvetecComm
	{
		[DispId(1)]
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool OpenPort(short port);

		[PreserveSig]
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ClosePort();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		[PreserveSig]
		int GetDeviceID();

		[DispId(4)]
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool downloadTrack();

		[PreserveSig]
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int getTrackCount();

		[DispId(6)]
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getTrackNameStr();

		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
		bool getTrackData(int dno, ref double lat, ref double lon, ref double alt, ref int ts);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		bool downloadWaypoint();

		[DispId(9)]
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int getWaypointCount();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(10)]
		[PreserveSig]
		bool getWaypointData(int dno, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string id, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string comment, ref double lat, ref double lon, ref double alt);

		[PreserveSig]
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool uploadWaypoint([In][Out][MarshalAs(UnmanagedType.BStr)] ref string id, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string comment, double lat, double lon, double alt);

		[PreserveSig]
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int getFlightCount();

		[DispId(13)]
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool getFlightProp(int no, ref short yy, ref short mm, ref short dd, ref short uh, ref short um, ref short us, ref short dh, ref short dm, ref short ds);

		[DispId(14)]
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool downloadFlightList();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		[DispId(15)]
		bool downloadSpecifiedTrack(int no);

		[DispId(-552)]
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AboutBox();
	}

	/// <summary>
	/// The outgoing interface the COM object calls on its subscribers; the sink helper implements
	/// it.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("BEE2DCF9-A345-4182-BDC8-B56FCC038E96")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DGalvetecCommEvents
	{
		[DispId(1)]
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Receiving(int nReceived, int nTotal);
	}

	/// <summary>
	/// Because of CoClass, code that writes new GalvetecComm() creates a GalvetecCommClass
	/// instance. The GUID is shared with _DGalvetecComm.
	/// </summary>
	[ComImport]
	[Guid("7FCF6945-BDC2-4222-AF5A-60FEB0C3318C")]
	[CoClass(typeof(GalvetecCommClass))]
	public interface GalvetecComm : _DGalvetecComm, _DGalvetecCommEvents_Event
	{
	}

	/// <summary>
	/// ComEventInterface pairs the source interface with the provider class that implements add and
	/// remove for its events.
	/// </summary>
	[ComEventInterface(typeof(_DGalvetecCommEvents), typeof(_DGalvetecCommEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _DGalvetecCommEvents_Event
	{
		event _DGalvetecCommEvents_ReceivingEventHandler Receiving;
	}

	/// <summary>
	/// The parameters match _DGalvetecCommEvents.Receiving, so the sink can pass its arguments
	/// through unchanged.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGalvetecCommEvents_ReceivingEventHandler(int nReceived, int nTotal);

	/// <summary>
	/// One instance exists per subscribed delegate, and each is registered with the connection
	/// point separately.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DGalvetecCommEvents_SinkHelper : _DGalvetecCommEvents
	{
		/// <summary>
		/// Assigned only after Advise returns, so for a short time a registered sink can have no
		/// delegate yet.
		/// </summary>
		public _DGalvetecCommEvents_ReceivingEventHandler m_ReceivingDelegate;

		/// <summary>
		/// Holds the cookie returned by Advise; remove must pass this value to Unadvise to detach
		/// this particular sink.
		/// </summary>
		public int m_dwCookie;

		public void Receiving(int nReceived, int nTotal)
		{
			// Covers a call that arrives between Advise and the delegate being assigned; such a
			// call is dropped.
			if (m_ReceivingDelegate != null)
			{
				m_ReceivingDelegate(nReceived, nTotal);
				return;
			}
		}

		internal _DGalvetecCommEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ReceivingDelegate = null;
		}
	}

	/// <summary>
	/// Wraps the object's IConnectionPointContainer. The connection point is looked up lazily on
	/// the first add, and the list holds every sink still registered.
	/// </summary>
	internal sealed class _DGalvetecCommEvents_EventProvider : _DGalvetecCommEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs under the lock from add whenever m_ConnectionPoint is null, that is, on the first
		/// subscription and again after the last one has been removed.
		/// </summary>
		private void Init()
		{
			IConnectionPoint ppCP = null;
			// Interface id of the event source; it is passed to FindConnectionPoint, so it must
			// name the same events interface as the ComSourceInterfaces entry on GalvetecCommClass.
			Guid riid = new Guid(new byte[]
			{
				249,
				220,
				226,
				190,
				69,
				163,
				130,
				65,
				189,
				200,
				181,
				111,
				204,
				3,
				142,
				150
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			m_ConnectionPoint = (IConnectionPoint)ppCP;
			// The list exists only while a connection point is held, so remove must first check it
			// for null.
			m_aEventSinkHelpers = new ArrayList();
		}

		public event _DGalvetecCommEvents_ReceivingEventHandler Receiving
		{
			add
			{
				// Locking on the provider serializes add and remove, so the list, the cookies and
				// the connection point change together.
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					_DGalvetecCommEvents_SinkHelper dGalvetecCommEvents_SinkHelper = new _DGalvetecCommEvents_SinkHelper();
					int dwCookie = 0;
					// If Advise throws, the sink is never added to the list, and the finally block
					// still releases the lock.
					this.m_ConnectionPoint.Advise(dGalvetecCommEvents_SinkHelper, out dwCookie);
					dGalvetecCommEvents_SinkHelper.m_dwCookie = dwCookie;
					dGalvetecCommEvents_SinkHelper.m_ReceivingDelegate = value;
					this.m_aEventSinkHelpers.Add(dGalvetecCommEvents_SinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						// count is read before anything is removed. The loop stops at the first
						// sink whose delegate matches, so a handler added twice needs two
						// removals.
						int count = this.m_aEventSinkHelpers.Count;
						int num = 0;
						if (0 < count)
						{
							while (true)
							{
								_DGalvetecCommEvents_SinkHelper dGalvetecCommEvents_SinkHelper = (_DGalvetecCommEvents_SinkHelper)this.m_aEventSinkHelpers[num];
								// Delegate equality compares both target and method, so an
								// equivalent delegate created anew still matches.
								if (dGalvetecCommEvents_SinkHelper.m_ReceivingDelegate != null && dGalvetecCommEvents_SinkHelper.m_ReceivingDelegate.Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(num);
									m_ConnectionPoint.Unadvise(dGalvetecCommEvents_SinkHelper.m_dwCookie);
									// count <= 1 means the sink just removed was the only one. For
									// example, add A and then B (count 2): removing A leaves the
									// point held, removing B (count 1) releases it, and the next
									// add calls Init again.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(this.m_ConnectionPoint);
										this.m_ConnectionPoint = null;
										this.m_aEventSinkHelpers = null;
									}
									break;
								}
								num++;
								if (num >= count)
								{
									break;
								}
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the object given does not implement
		/// IConnectionPointContainer.
		/// </summary>
		public _DGalvetecCommEvents_EventProvider(object RCW)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)RCW;
		}

		public void Dispose()
		{
			// Runs whatever method the reflection lookup for "Finalize" resolves to on this
			// instance, then suppresses finalization so the finalizer is not run again by the GC.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
