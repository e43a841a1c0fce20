/*
 * Wraps a COM ActiveX control so Windows Forms code can host it as a control, call its methods and
 * handle its single event. The AxHost base creates the control from the class id and then calls
 * AttachInterfaces, which stores the control's interface in ocx. CreateSink then hooks an
 * AxGalvetecCommEventMulticaster to the control's event interface through a connection point, and
 * DetachSink breaks that link on teardown. Each public method passes its arguments to ocx
 * unchanged and returns its result, throwing if ocx is still null. Events from the control travel
 * from the multicaster to RaiseOnReceiving and then to the Receiving handlers.
 */
namespace AxJalleTor
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// IGalvetecComm.
    /// </summary>
    [DefaultEvent("Receiving")]
    [AxHost.ClsidAttribute("{972acec9-7504-4e22-9cb1-bcc1658a3276}")]
    [DesignTimeVisible(true)]
    public class AxGalvetecComm : AxHost
    {
        /// <summary>
        /// Set only by AttachInterfaces, so it stays null until the hosted control exists or if the
        /// cast there fails; every forwarding method checks it first.
        /// </summary>
        private JalleTor._DGalvetecComm ocx;
        
        /// <summary>
        /// Receives the control's event calls and hands them back to this instance; created in
        /// CreateSink.
        /// </summary>
        private AxGalvetecCommEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Holds the connection-point link between the control and the multicaster so DetachSink
        /// can break it; it is null if CreateSink never got that far.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// AxGalvetecComm.
        /// </summary>
        public AxGalvetecComm() : 
                base("972acec9-7504-4e22-9cb1-bcc1658a3276")
        {
            // Lets AxHost show the control's about box by routing through AboutBox below, which
            // throws if no control is attached yet.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }
        
        /// <summary>
        /// Receiving.
        /// </summary>
        public event _DGalvetecCommEvents_ReceivingEventHandler Receiving;
        
        /// <summary>
        /// OpenPort.
        /// </summary>
        /// <param name="port">port</param>
        /// <returns>bool</returns>
        public virtual bool OpenPort(short port)
        {
            // Every method here uses the same guard. A call made before the control is created and
            // attached, or after the cast in AttachInterfaces failed, raises
            // InvalidActiveXStateException naming the method instead of a NullReferenceException.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("OpenPort", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result comes straight from the control; the wrapper adds no checks on port or on
            // the returned flag.
            bool returnValue = this.ocx.OpenPort(port);
            return returnValue;
        }
        
        /// <summary>
        /// ClosePort.
        /// </summary>
        public virtual void ClosePort()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClosePort", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClosePort();
        }
        
        /// <summary>
        /// GetDeviceID.
        /// </summary>
        /// <returns>int</returns>
        public virtual int GetDeviceID()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDeviceID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetDeviceID();
            return returnValue;
        }
        
        /// <summary>
        /// downloadTrack.
        /// </summary>
        /// <returns>bool</returns>
        public virtual bool downloadTrack()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("downloadTrack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Success is reported only through the flag the control returns. The wrapper caches
            // nothing, so later count and data calls read from the control itself.
            bool returnValue = this.ocx.downloadTrack();
            return returnValue;
        }
        
        /// <summary>
        /// getTrackCount.
        /// </summary>
        /// <returns>int</returns>
        public virtual int getTrackCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("getTrackCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.getTrackCount();
            return returnValue;
        }
        
        /// <summary>
        /// getTrackNameStr.
        /// </summary>
        /// <returns>string</returns>
        public virtual string getTrackNameStr()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("getTrackNameStr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.getTrackNameStr();
            return returnValue;
        }
        
        /// <summary>
        /// getTrackData.
        /// </summary>
        /// <param name="dno">dno</param>
        /// <param name="lat">lat</param>
        /// <param name="lon">lon</param>
        /// <param name="alt">alt</param>
        /// <param name="ts">ts</param>
        /// <returns>bool</returns>
        public virtual bool getTrackData(int dno, ref double lat, ref double lon, ref double alt, ref int ts)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("getTrackData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // dno selects the item, and lat, lon, alt and ts are passed by reference. Whatever the
            // control writes into them is what the caller reads after the call, alongside the
            // returned flag.
            bool returnValue = this.ocx.getTrackData(dno, ref lat, ref lon, ref alt, ref ts);
            return returnValue;
        }
        
        /// <summary>
        /// downloadWaypoint.
        /// </summary>
        /// <returns>bool</returns>
        public virtual bool downloadWaypoint()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("downloadWaypoint", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.downloadWaypoint();
            return returnValue;
        }
        
        /// <summary>
        /// getWaypointCount.
        /// </summary>
        /// <returns>int</returns>
        public virtual int getWaypointCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("getWaypointCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.getWaypointCount();
            return returnValue;
        }
        
        /// <summary>
        /// getWaypointData.
        /// </summary>
        /// <param name="dno">dno</param>
        /// <param name="id">id</param>
        /// <param name="comment">comment</param>
        /// <param name="lat">lat</param>
        /// <param name="lon">lon</param>
        /// <param name="alt">alt</param>
        /// <returns>bool</returns>
        public virtual bool getWaypointData(int dno, ref string id, ref string comment, ref double lat, ref double lon, ref double alt)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("getWaypointData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // id and comment are passed by reference along with the numbers, so the control may
            // replace the caller's strings as well as the numeric values.
            bool returnValue = this.ocx.getWaypointData(dno, ref id, ref comment, ref lat, ref lon, ref alt);
            return returnValue;
        }
        
        /// <summary>
        /// uploadWaypoint.
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="comment">comment</param>
        /// <param name="lat">lat</param>
        /// <param name="lon">lon</param>
        /// <param name="alt">alt</param>
        /// <returns>bool</returns>
        public virtual bool uploadWaypoint(ref string id, ref string comment, double lat, double lon, double alt)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("uploadWaypoint", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only id and comment are passed by reference here; lat, lon and alt are copied in, so
            // the caller's variables cannot change.
            bool returnValue = this.ocx.uploadWaypoint(ref id, ref comment, lat, lon, alt);
            return returnValue;
        }
        
        /// <summary>
        /// getFlightCount.
        /// </summary>
        /// <returns>int</returns>
        public virtual int getFlightCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("getFlightCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.getFlightCount();
            return returnValue;
        }
        
        /// <summary>
        /// getFlightProp.
        /// </summary>
        /// <param name="no">no</param>
        /// <param name="yy">yy</param>
        /// <param name="mm">mm</param>
        /// <param name="dd">dd</param>
        /// <param name="uh">uh</param>
        /// <param name="um">um</param>
        /// <param name="us">us</param>
        /// <param name="dh">dh</param>
        /// <param name="dm">dm</param>
        /// <param name="ds">ds</param>
        /// <returns>bool</returns>
        public virtual bool getFlightProp(int no, ref short yy, ref short mm, ref short dd, ref short uh, ref short um, ref short us, ref short dh, ref short dm, ref short ds)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("getFlightProp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Nine short values come back through ref parameters for the entry chosen by no; the
            // returned flag is the control's own.
            bool returnValue = this.ocx.getFlightProp(no, ref yy, ref mm, ref dd, ref uh, ref um, ref us, ref dh, ref dm, ref ds);
            return returnValue;
        }
        
        /// <summary>
        /// downloadFlightList.
        /// </summary>
        /// <returns>bool</returns>
        public virtual bool downloadFlightList()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("downloadFlightList", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.downloadFlightList();
            return returnValue;
        }
        
        /// <summary>
        /// downloadSpecifiedTrack.
        /// </summary>
        /// <param name="no">no</param>
        /// <returns>bool</returns>
        public virtual bool downloadSpecifiedTrack(int no)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("downloadSpecifiedTrack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.downloadSpecifiedTrack(no);
            return returnValue;
        }
        
        /// <summary>
        /// AboutBox.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// CreateSink.
        /// </summary>
        protected override void CreateSink()
        {
            // Create the sink and register it with the ActiveX control
            try
            {
                // The multicaster is built before the cookie because the connection point needs a
                // live sink object to call.
                this.eventMulticaster = new AxGalvetecCommEventMulticaster(this);
                // Connects the sink to the control's _DGalvetecCommEvents connection point using
                // the ocx that AttachInterfaces set, so it has to run after that. If this throws,
                // the exception is discarded: Receiving gets no events while method calls still
                // reach the control.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(JalleTor._DGalvetecCommEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// DetachSink.
        /// </summary>
        protected override void DetachSink()
        {
            // Detach the event sink
            try
            {
                // Breaks the connection so the control stops calling the multicaster. Any
                // exception, including one from a null cookie when CreateSink did not complete, is
                // caught and ignored.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// AttachInterfaces.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // Attach to the ActiveX control's interfaces
            try
            {
                // GetOcx returns the underlying COM object, and the cast asks COM for the
                // _DGalvetecComm interface. If the cast fails, the exception is discarded and ocx
                // keeps its previous value.
                this.ocx = ((JalleTor._DGalvetecComm)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }

        }
        
        /// <summary>
        /// Called by the multicaster, which passes this control as sender.
        /// </summary>
        internal void RaiseOnReceiving(object sender, _DGalvetecCommEvents_ReceivingEvent e)
        {
            // With no handlers subscribed, the event is dropped rather than invoking a null
            // delegate.
            if ((this.Receiving != null))
            {
                this.Receiving(sender, e);
            }
        }
    }
}
