/*
 * Bridges the events raised by a COM object's connection point to .NET delegates. Each handler
 * added to an event on _DGarCommEvents_EventProvider gets its own _DGarCommEvents_SinkHelper,
 * which is registered with the connection point through Advise. The COM side then calls that
 * sink's Receiving, NMEAReceived or ChangeTransferSpeed method, and the sink forwards the call to
 * its stored delegate. The connection point is looked up lazily on the first add and released when
 * the last sink is removed, so a later add looks it up again.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Runtime.Versioning;
namespace GARCOMMLib
{
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DGarCommEvents_SinkHelper : global::GARCOMMLib._DGarCommEvents
    {
        /// <summary>
        /// The three delegates below are the forwarding targets. A null field means this sink was
        /// not advised for that event.
        /// </summary>
        public global::GARCOMMLib._DGarCommEvents_ReceivingEventHandler m_ReceivingDelegate;
        public global::GARCOMMLib._DGarCommEvents_NMEAReceivedEventHandler m_NMEAReceivedDelegate;
        public global::GARCOMMLib._DGarCommEvents_ChangeTransferSpeedEventHandler m_ChangeTransferSpeedDelegate;
        /// <summary>
        /// Cookie returned by Advise. The provider passes it back to Unadvise to detach exactly
        /// this sink.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Runs on the COM callback and forwards the counts unchanged. If no Receiving delegate is
        /// set, the call does nothing and returns normally.
        /// </summary>
        public void Receiving(int nReceived, int nTotal)
        {
            if (m_ReceivingDelegate != null)
            {
                m_ReceivingDelegate(nReceived, nTotal);
                return;
            }

        }

        public void NMEAReceived(short valid, double lat, double lon, double alt, int t, double vel, short dir)
        {
            if (m_NMEAReceivedDelegate != null)
            {
                m_NMEAReceivedDelegate(valid, lat, lon, alt, t, vel, dir);
                return;
            }

        }

        public void ChangeTransferSpeed(int newSpeed)
        {
            if (m_ChangeTransferSpeedDelegate != null)
            {
                m_ChangeTransferSpeedDelegate(newSpeed);
                return;
            }

        }

        /// <summary>
        /// Internal, so sinks are created only inside this assembly; the provider fills in the
        /// cookie and one delegate right after Advise.
        /// </summary>
        internal _DGarCommEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ReceivingDelegate = null;
            m_NMEAReceivedDelegate = null;
            m_ChangeTransferSpeedDelegate = null;
        }

    }

    internal sealed partial class _DGarCommEvents_EventProvider : global::GARCOMMLib._DGarCommEvents_Event, IDisposable
    {
        /// <summary>
        /// Supplied by the constructor and kept for the provider's whole lifetime. Init uses it
        /// each time the connection point has to be looked up again.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the advised sinks in the order their handlers were added. It is null both before
        /// the first add and after the last remove, which is why remove checks it for null.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty sink list.
        /// Callers invoke it inside the lock whenever m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint RetVal = null;
            // The sixteen bytes form the identifier of the outgoing event interface that
            // FindConnectionPoint is asked for.
            Guid tmp_guid = new System.Guid(new byte[] {
                0x2e,
                0x43,
                0x35,
                0x92,
                0xab,
                0xba,
                0x05,
                0x4b,
                0xa3,
                0x43,
                0x25,
                0x63,
                0xbc,
                0x87,
                0xf7,
                0x49
            });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out RetVal);
            m_ConnectionPoint = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPoint)(RetVal));
            // A new list replaces any earlier one. This is safe because Init only runs after a
            // full teardown or before the first use.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Adding the same delegate twice advises two separate sinks. Removing it once then
        /// detaches only the first match, so the handler keeps firing once.
        /// </summary>
        public event global::GARCOMMLib._DGarCommEvents_ReceivingEventHandler Receiving
        {
            add
            {
                lock (this)
                {
                    // The connection point is null before the first subscription and again after
                    // the last one is removed, so the first add after that triggers a fresh
                    // lookup.
                    if (m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    global::GARCOMMLib._DGarCommEvents_SinkHelper tmp_SinkHelper = new global::GARCOMMLib._DGarCommEvents_SinkHelper();
                    int tmp_Cookie = 0;
                    m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                    tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                    tmp_SinkHelper.m_ReceivingDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_SinkHelper);
                }

            }
            remove
            {
                lock (this)
                {
                    // The list is null when nothing is subscribed, so removing a handler that was
                    // never added leaves everything unchanged.
                    if (m_aEventSinkHelpers != null)
                    {
                        int len = m_aEventSinkHelpers.Count;
                        global::GARCOMMLib._DGarCommEvents_SinkHelper tmp_SinkHelper = null;
                        for (int i = 0; i < len; i++)
                        {
                            tmp_SinkHelper = ((global::GARCOMMLib._DGarCommEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Comparison uses delegate equality: same target and method, or equal
                            // invocation lists for combined delegates. Only the first matching
                            // sink is removed.
                            if (((tmp_SinkHelper.m_ReceivingDelegate != null)
                                        && tmp_SinkHelper.m_ReceivingDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                                // len is the count before removal, so a value of 1 means the list
                                // is now empty. With two sinks, the first removal only unadvises;
                                // the second sees len == 1 and releases the connection point.
                                if (len == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Leaving the loop here matters because RemoveAt has shifted the
                                // list, so indexes up to the old len are no longer valid.
                                break;
                            }

                        }

                    }

                }

            }
        }

        /// <summary>
        /// Same subscribe and unsubscribe scheme as Receiving, but it fills and matches
        /// m_NMEAReceivedDelegate. All three events share one sink list and one connection point,
        /// so the last removal of any event tears the connection down.
        /// </summary>
        public event global::GARCOMMLib._DGarCommEvents_NMEAReceivedEventHandler NMEAReceived
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    global::GARCOMMLib._DGarCommEvents_SinkHelper tmp_SinkHelper = new global::GARCOMMLib._DGarCommEvents_SinkHelper();
                    int tmp_Cookie = 0;
                    m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                    tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                    tmp_SinkHelper.m_NMEAReceivedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_SinkHelper);
                }

            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int len = m_aEventSinkHelpers.Count;
                        global::GARCOMMLib._DGarCommEvents_SinkHelper tmp_SinkHelper = null;
                        for (int i = 0; i < len; i++)
                        {
                            tmp_SinkHelper = ((global::GARCOMMLib._DGarCommEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((tmp_SinkHelper.m_NMEAReceivedDelegate != null)
                                        && tmp_SinkHelper.m_NMEAReceivedDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                                if (len == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                        }

                    }

                }

            }
        }

        /// <summary>
        /// Same scheme again for m_ChangeTransferSpeedDelegate, sharing the list and connection
        /// point with the other two events.
        /// </summary>
        public event global::GARCOMMLib._DGarCommEvents_ChangeTransferSpeedEventHandler ChangeTransferSpeed
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    global::GARCOMMLib._DGarCommEvents_SinkHelper tmp_SinkHelper = new global::GARCOMMLib._DGarCommEvents_SinkHelper();
                    int tmp_Cookie = 0;
                    m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                    tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                    tmp_SinkHelper.m_ChangeTransferSpeedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_SinkHelper);
                }

            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int len = m_aEventSinkHelpers.Count;
                        global::GARCOMMLib._DGarCommEvents_SinkHelper tmp_SinkHelper = null;
                        for (int i = 0; i < len; i++)
                        {
                            tmp_SinkHelper = ((global::GARCOMMLib._DGarCommEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((tmp_SinkHelper.m_ChangeTransferSpeedDelegate != null)
                                        && tmp_SinkHelper.m_ChangeTransferSpeedDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                                if (len == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                        }

                    }

                }

            }
        }

        /// <summary>
        /// obj must expose IConnectionPointContainer, otherwise the cast throws here. No COM calls
        /// are made until a handler is added.
        /// </summary>
        public _DGarCommEvents_EventProvider(object obj)
        {
            m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(obj));
        }

        /// <summary>
        /// Runs the instance's non-public Finalize method through reflection, then suppresses the
        /// finalizer so that cleanup does not run a second time on collection.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

    }

}
