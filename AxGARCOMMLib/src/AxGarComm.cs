/*
 * Wraps the GARCOMM ActiveX control in a Windows Forms AxHost, so .NET code can host it on a form,
 * read and set its five port-style properties, call its waypoint, route, track, datum, satellite
 * and transfer methods, and receive its three events. AxHost creates the COM object from the
 * CLSID, then AttachInterfaces stores it in ocx as _DGarComm. Each property and method first
 * checks ocx and then forwards its arguments and result unchanged, throwing
 * InvalidActiveXStateException while ocx is null. CreateSink hooks a multicaster to the control's
 * _DGarCommEvents connection point, and the RaiseOn* methods pass each event on to the delegates
 * kept in the three handler fields.
 */
#pragma warning disable 1591

namespace AxGARCOMMLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///GARCOMM OCXラッパライブラリ
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{914df45e-484f-41ad-a02c-17bf2318ad63}")]
    [DesignTimeVisibleAttribute(true)]
    [DefaultEventAttribute("Receiving")]
    public class AxGarComm : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Typed view of the hosted COM object, set only by AttachInterfaces. It stays null until
        /// AxHost attaches the control, and also if the cast fails, so every member guards on it
        /// before use.
        /// </summary>
        private GARCOMMLib._DGarComm ocx;

        /// <summary>
        /// Sink object given to the COM connection point; it is constructed with this control, and
        /// it is the target the control's events are delivered to.
        /// </summary>
        private AxGarCommEventMulticaster eventMulticaster;

        /// <summary>
        /// Handle for the connection made in CreateSink; DetachSink calls Disconnect on it. It
        /// stays null if CreateSink failed before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Combined delegate for Receiving subscribers; null when nobody is subscribed, which is
        /// why RaiseOnReceiving checks it first.
        /// </summary>
        private _DGarCommEvents_ReceivingEventHandler receivingHandler;

        private _DGarCommEvents_NMEAReceivedEventHandler nmeaReceivedHandler;

        private _DGarCommEvents_ChangeTransferSpeedEventHandler changeTransferSpeedHandler;

        /// <summary>
        /// Passes the same CLSID as the class attribute to AxHost, which uses it to create the
        /// ActiveX object; the two strings must stay identical.
        /// </summary>
        public AxGarComm() : 
                base("914df45e-484f-41ad-a02c-17bf2318ad63")
        {
        }
        
        /// <summary>
        /// DispId 1 matches the dispatch member of the control's interface, and Hidden keeps the
        /// designer from writing this value into generated form code, where it would be read from a
        /// live control.
        /// </summary>
        [DispIdAttribute(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int BaudRate
        {
            get
            {
                // Guard shared by every member: before AttachInterfaces has run, or if it failed,
                // there is no object to forward to.
                if ((this.ocx == null))
                {
                    // PropertyGet tells the exception which kind of access failed; setters pass
                    // PropertySet and methods pass MethodInvoke, so the message names both the
                    // member and the access.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BaudRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BaudRate;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BaudRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes to the control unchecked; any range the control accepts or
                // rejects is decided inside it.
                this.ocx.BaudRate = value;
            }
        }
        
        /// <summary>
        /// Typed short to match the control's interface; values outside the Int16 range cannot be
        /// passed through this property at all.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(2)]
        public virtual short CommPort
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CommPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CommPort;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CommPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CommPort = value;
            }
        }
        
        /// <summary>
        /// Same guard-and-forward pattern as BaudRate, with DispId 3; the wrapper keeps no copy, so
        /// each get reads the control's current value.
        /// </summary>
        [DispIdAttribute(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Parity
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Parity", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Parity;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Parity", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Parity = value;
            }
        }
        
        /// <summary>
        /// DispId 4 property; like the others it is Hidden from designer serialization, so form
        /// code must set it at run time after the control is attached.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(4)]
        public virtual short DataLength
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DataLength;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DataLength = value;
            }
        }
        
        /// <summary>
        /// DispId 5, the last of the five forwarded properties; reading it before the control
        /// exists throws rather than returning a default.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(5)]
        public virtual short StopBit
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopBit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StopBit;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopBit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StopBit = value;
            }
        }
        
        /// <summary>
        /// Receiving is the class's default event, so a designer double-click wires this one;
        /// subscribers are stored in receivingHandler rather than on the COM object.
        /// </summary>
        public event _DGarCommEvents_ReceivingEventHandler Receiving
        {
            // Synchronized locks on this instance for the accessor, so concurrent add and remove
            // calls cannot lose a delegate while combining.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.receivingHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.receivingHandler -= value;
            }
        }
        
        /// <summary>
        /// Stores NMEAReceived subscribers in nmeaReceivedHandler; the COM connection is made once
        /// in CreateSink, not per subscription, so adding a handler costs no COM call.
        /// </summary>
        public event _DGarCommEvents_NMEAReceivedEventHandler NMEAReceived
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.nmeaReceivedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.nmeaReceivedHandler -= value;
            }
        }
        
        /// <summary>
        /// ChangeTransferSpeed subscribers are kept in changeTransferSpeedHandler and called from
        /// RaiseOnChangeTransferSpeed with whatever sender and event object it is given.
        /// </summary>
        public event _DGarCommEvents_ChangeTransferSpeedEventHandler ChangeTransferSpeed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.changeTransferSpeedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.changeTransferSpeedHandler -= value;
            }
        }
        
        /// <summary>
        /// Forwards to the control with no arguments; any effect on a transfer in progress is
        /// handled inside the control.
        /// </summary>
        public virtual void AbortTransfer()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AbortTransfer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AbortTransfer();
        }
        
        /// <summary>
        /// The four coordinates go to the control as given and its double result is returned
        /// unchanged; no unit or range conversion happens in this wrapper.
        /// </summary>
        public virtual double CalcDistance(double lat1, double lon1, double lat2, double lon2)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CalcDistance", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.CalcDistance(lat1, lon1, lat2, lon2);
            return _retval;
        }
        
        /// <summary>
        /// Index no is passed straight through; this wrapper does not check it against
        /// GetDatumCount.
        /// </summary>
        public virtual string GetEntryDatumName(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntryDatumName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.GetEntryDatumName(no);
            return _retval;
        }
        
        /// <summary>
        /// Differs from GetEntryDatumName only in which control member it calls; how the two names
        /// differ is decided inside the control.
        /// </summary>
        public virtual string GetEntryDatumName2(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntryDatumName2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.GetEntryDatumName2(no);
            return _retval;
        }

        /// <summary>
        /// 使用中の地図測地系の測地系番号を取得する
        /// </summary>
        public virtual int GetSelectedDatumNumber()
        {
            // Returns the control's number unchanged; this class keeps no datum state, so the
            // value reflects whatever SelectDatum or SelectDatumByName last did inside the
            // control.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSelectedDatumNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetSelectedDatumNumber();
            return _retval;
        }
        
        /// <summary>
        /// One of five parameter getters (A, F, X, Y, Z) that each forward to a same-named control
        /// method and return its double as is.
        /// </summary>
        public virtual double GetMapDatumDeltaA()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMapDatumDeltaA", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetMapDatumDeltaA();
            return _retval;
        }
        
        /// <summary>
        /// Same forwarding as GetMapDatumDeltaA, for the F value.
        /// </summary>
        public virtual double GetMapDatumDeltaF()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMapDatumDeltaF", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetMapDatumDeltaF();
            return _retval;
        }
        
        /// <summary>
        /// Same forwarding as GetMapDatumDeltaA, for the X value; Y and Z below follow the same
        /// shape.
        /// </summary>
        public virtual double GetMapDatumDeltaX()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMapDatumDeltaX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetMapDatumDeltaX();
            return _retval;
        }
        
        public virtual double GetMapDatumDeltaY()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMapDatumDeltaY", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetMapDatumDeltaY();
            return _retval;
        }
        
        public virtual double GetMapDatumDeltaZ()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMapDatumDeltaZ", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetMapDatumDeltaZ();
            return _retval;
        }
        
        /// <summary>
        /// Takes the same tno, sno, dno triple as GetTrackPosition and returns the control's int
        /// for that point; the indexes are not checked here.
        /// </summary>
        public virtual int GetTrackGarminTime(int tno, int sno, int dno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTrackGarminTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetTrackGarminTime(tno, sno, dno);
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's count; callers that loop over GetWaypointSymbolName should take
        /// their bound from here, since the wrapper adds no bounds check.
        /// </summary>
        public virtual int GetWaypointSymbolCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointSymbolCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetWaypointSymbolCount();
            return _retval;
        }
        
        /// <summary>
        /// no goes to the control unchanged and its string comes back as returned, possibly null if
        /// the control gives none.
        /// </summary>
        public virtual string GetWaypointSymbolName(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointSymbolName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.GetWaypointSymbolName(no);
            return _retval;
        }
        
        /// <summary>
        /// Forwards to the control member of the same lowercase-leading name; unlike
        /// GetWaypointSymbolName, the mapping it applies lives entirely in the control.
        /// </summary>
        public virtual string toWaypointSymbolName(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("toWaypointSymbolName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.toWaypointSymbolName(no);
            return _retval;
        }
        
        /// <summary>
        /// name is passed by ref, so the control may write a different string back into the
        /// caller's variable; the int result is returned unchanged.
        /// </summary>
        public virtual int toWaypointSymbolNo(ref string name)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("toWaypointSymbolNo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.toWaypointSymbolNo(ref name);
            return _retval;
        }
        
        /// <summary>
        /// mapDatumName is by ref like the other string inputs; C# requires the caller to pass an
        /// assigned variable, not a literal.
        /// </summary>
        public virtual int SelectDatumByName(ref string mapDatumName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectDatumByName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.SelectDatumByName(ref mapDatumName);
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's code unchanged; the wrapper itself records no errors, so this
        /// reflects only the control's own state.
        /// </summary>
        public virtual int GetErrorCode()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetErrorCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetErrorCode();
            return _retval;
        }
        
        /// <summary>
        /// speed is forwarded as is; the wrapper neither stores it nor ties it to BaudRate.
        /// </summary>
        public virtual void SetLimitSpeed(int speed)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLimitSpeed", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLimitSpeed(speed);
        }
        
        /// <summary>
        /// Forwards the delete to the control; this wrapper caches no waypoint data, so nothing
        /// here needs clearing afterwards.
        /// </summary>
        public virtual void DeleteWaypointAll()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteWaypointAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteWaypointAll();
        }
        
        /// <summary>
        /// Same as DeleteWaypointAll, for the control's route list.
        /// </summary>
        public virtual void DeleteRouteAll()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteRouteAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteRouteAll();
        }
        
        /// <summary>
        /// name is by ref and may be rewritten by the control; the bool result is returned
        /// unchanged with no retry or error lookup here.
        /// </summary>
        public virtual bool AddTrack(ref string name)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddTrack", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.AddTrack(ref name);
            return _retval;
        }
        
        /// <summary>
        /// Same shape as AddTrack, for routes; a later AddRouteWaypoint call selects a route by its
        /// rno index.
        /// </summary>
        public virtual bool AddRoute(ref string name)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddRoute", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.AddRoute(ref name);
            return _retval;
        }
        
        /// <summary>
        /// Both strings are by ref; lat, lon, alt, smbl, dspl and dst go to the control
        /// unconverted, in this exact order.
        /// </summary>
        public virtual bool AddWaypoint(ref string name, ref string comment, double lat, double lon, double alt, short smbl, short dspl, double dst)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddWaypoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.AddWaypoint(ref name, ref comment, lat, lon, alt, smbl, dspl, dst);
            return _retval;
        }
        
        /// <summary>
        /// Same argument list as AddWaypoint with rno first; rno is not checked against
        /// GetRouteCount here.
        /// </summary>
        public virtual bool AddRouteWaypoint(int rno, ref string name, ref string comment, double lat, double lon, double alt, short smbl, short dspl, double dst)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddRouteWaypoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.AddRouteWaypoint(rno, ref name, ref comment, lat, lon, alt, smbl, dspl, dst);
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's count, the natural bound for the no passed to SelectDatum and
        /// GetEntryDatumName.
        /// </summary>
        public virtual int GetDatumCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDatumCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetDatumCount();
            return _retval;
        }
        
        /// <summary>
        /// no goes straight to the control; there is no return value, so callers cannot tell from
        /// this call alone whether it was accepted.
        /// </summary>
        public virtual void SelectDatum(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectDatum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectDatum(no);
        }
        
        /// <summary>
        /// Returns the control's name string as is, with no caching between calls.
        /// </summary>
        public virtual string GetDatumName()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDatumName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.GetDatumName();
            return _retval;
        }
        
        /// <summary>
        /// The bool from the control is returned as is; NMEA data then arrives through the
        /// NMEAReceived event, which only fires if CreateSink connected the sink.
        /// </summary>
        public virtual bool StartNMEAReceiving()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartNMEAReceiving", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.StartNMEAReceiving();
            return _retval;
        }
        
        /// <summary>
        /// Forwards the stop to the control; existing NMEAReceived subscriptions stay in
        /// nmeaReceivedHandler.
        /// </summary>
        public virtual void StopNMEAReceiving()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopNMEAReceiving", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopNMEAReceiving();
        }
        
        /// <summary>
        /// Forwards to the control and returns its int; GetSatelliteData takes a short index, so
        /// counts above Int16 range cannot be reached through it.
        /// </summary>
        public virtual int GetNumSatellite()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNumSatellite", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetNumSatellite();
            return _retval;
        }
        
        /// <summary>
        /// The four ref shorts are written by the control; C# requires them to be assigned before
        /// the call, and their old values are replaced only as far as the control writes them.
        /// </summary>
        public virtual bool GetSatelliteData(short n, ref short pRNnumber, ref short elevationAngle, ref short azimuthAngle, ref short signalStrength)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSatelliteData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.GetSatelliteData(n, ref pRNnumber, ref elevationAngle, ref azimuthAngle, ref signalStrength);
            return _retval;
        }
        
        /// <summary>
        /// rno is a short here while other route methods take int, so only routes within the Int16
        /// range can be uploaded singly.
        /// </summary>
        public virtual bool UploadSingleRoute(short rno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UploadSingleRoute", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.UploadSingleRoute(rno);
            return _retval;
        }
        
        /// <summary>
        /// id is forwarded as is and the control's bool is returned unchanged.
        /// </summary>
        public virtual bool SetProductID(int id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetProductID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.SetProductID(id);
            return _retval;
        }
        
        /// <summary>
        /// Inputs are passed by value and the three ref outputs receive the control's results; when
        /// the call returns false, what the outputs hold is up to the control.
        /// </summary>
        public virtual bool TransformDatumWGS84IntoLocal(double inLat, double inLon, double inAlt, ref double outLat, ref double outLon, ref double outAlt)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TransformDatumWGS84IntoLocal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.TransformDatumWGS84IntoLocal(inLat, inLon, inAlt, ref outLat, ref outLon, ref outAlt);
            return _retval;
        }
        
        /// <summary>
        /// Mirror of TransformDatumWGS84IntoLocal with the same argument layout; this wrapper keeps
        /// no datum state for either direction.
        /// </summary>
        public virtual bool TransformDatumLocalIntoWGS84(double inLat, double inLon, double inAlt, ref double outLat, ref double outLon, ref double outAlt)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TransformDatumLocalIntoWGS84", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.TransformDatumLocalIntoWGS84(inLat, inLon, inAlt, ref outLat, ref outLon, ref outAlt);
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's point count for track tno, without checking tno against
        /// GetTrackCount.
        /// </summary>
        public virtual int GetTrackDataCount(int tno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTrackDataCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetTrackDataCount(tno);
            return _retval;
        }
        
        /// <summary>
        /// Count for segment sno of track tno, as the bound for the dno index in GetTrackPosition
        /// and GetTrackGarminTime.
        /// </summary>
        public virtual int GetTrackSegmentDataCount(int tno, int sno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTrackSegmentDataCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetTrackSegmentDataCount(tno, sno);
            return _retval;
        }
        
        /// <summary>
        /// rno is forwarded unchecked; the returned string is the control's, unmodified.
        /// </summary>
        public virtual string GetRouteName(int rno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.GetRouteName(rno);
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's double for waypoint no, with no unit conversion in this wrapper.
        /// </summary>
        public virtual double GetWaypointAltitude(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointAltitude", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetWaypointAltitude(no);
            return _retval;
        }
        
        /// <summary>
        /// rno selects the route and wno the waypoint within it; both go to the control unchecked,
        /// as in the sibling route getters.
        /// </summary>
        public virtual double GetRouteWaypointLatitude(int rno, int wno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteWaypointLatitude", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetRouteWaypointLatitude(rno, wno);
            return _retval;
        }
        
        public virtual double GetRouteWaypointLongitude(int rno, int wno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteWaypointLongitude", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetRouteWaypointLongitude(rno, wno);
            return _retval;
        }
        
        public virtual double GetRouteWaypointAltitude(int rno, int wno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteWaypointAltitude", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetRouteWaypointAltitude(rno, wno);
            return _retval;
        }
        
        /// <summary>
        /// Same (rno, wno) addressing as the latitude getter, returning the control's string.
        /// </summary>
        public virtual string GetRouteWaypointID(int rno, int wno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteWaypointID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.GetRouteWaypointID(rno, wno);
            return _retval;
        }
        
        public virtual string GetRouteWaypointComment(int rno, int wno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteWaypointComment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.GetRouteWaypointComment(rno, wno);
            return _retval;
        }
        
        /// <summary>
        /// One of three per-waypoint getters matching the dst, smbl and dspl arguments of
        /// AddWaypoint.
        /// </summary>
        public virtual double GetWaypointDst(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointDst", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetWaypointDst(no);
            return _retval;
        }
        
        /// <summary>
        /// Returns a short to match the smbl parameter type of AddWaypoint.
        /// </summary>
        public virtual short GetWaypointSmbl(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointSmbl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _retval = this.ocx.GetWaypointSmbl(no);
            return _retval;
        }
        
        public virtual short GetWaypointDspl(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointDspl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _retval = this.ocx.GetWaypointDspl(no);
            return _retval;
        }
        
        /// <summary>
        /// Route-waypoint counterpart of GetWaypointDst, addressed by rno and wno.
        /// </summary>
        public virtual double GetRouteWaypointDst(int rno, int wno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteWaypointDst", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetRouteWaypointDst(rno, wno);
            return _retval;
        }
        
        public virtual short GetRouteWaypointSmbl(int rno, int wno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteWaypointSmbl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _retval = this.ocx.GetRouteWaypointSmbl(rno, wno);
            return _retval;
        }
        
        public virtual short GetRouteWaypointDspl(int rno, int wno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteWaypointDspl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _retval = this.ocx.GetRouteWaypointDspl(rno, wno);
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's int result; the track getters above read whatever data the control
        /// then holds.
        /// </summary>
        public virtual int DownloadTrack()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DownloadTrack", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.DownloadTrack();
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's int as is; the wrapper itself reports nothing about its own build.
        /// </summary>
        public virtual int GetVersion()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetVersion();
            return _retval;
        }
        
        /// <summary>
        /// Bound for tno in the track getters; counts come from the control's current data.
        /// </summary>
        public virtual int GetTrackCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTrackCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetTrackCount();
            return _retval;
        }
        
        /// <summary>
        /// Same pattern as DownloadTrack, for waypoints; read the result with GetWaypointCount and
        /// the per-index getters.
        /// </summary>
        public virtual int DownloadWaypoint()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DownloadWaypoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.DownloadWaypoint();
            return _retval;
        }
        
        /// <summary>
        /// Bound for no in every GetWaypoint* getter, taken live from the control.
        /// </summary>
        public virtual int GetWaypointCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetWaypointCount();
            return _retval;
        }
        
        /// <summary>
        /// no is forwarded unchecked and the control's string is returned as is.
        /// </summary>
        public virtual string GetWaypointID(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.GetWaypointID(no);
            return _retval;
        }
        
        public virtual string GetWaypointComment(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointComment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.GetWaypointComment(no);
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's latitude double unchanged; GetWaypointLongitude below follows the
        /// same shape.
        /// </summary>
        public virtual double GetWaypointLatitude(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointLatitude", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetWaypointLatitude(no);
            return _retval;
        }
        
        public virtual double GetWaypointLongitude(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaypointLongitude", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double _retval = this.ocx.GetWaypointLongitude(no);
            return _retval;
        }
        
        /// <summary>
        /// Same pattern as DownloadWaypoint, for routes.
        /// </summary>
        public virtual int DownloadRoute()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DownloadRoute", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.DownloadRoute();
            return _retval;
        }
        
        /// <summary>
        /// Bound for rno in the route getters, read live from the control.
        /// </summary>
        public virtual int GetRouteCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetRouteCount();
            return _retval;
        }
        
        /// <summary>
        /// Takes the route index no and returns the control's count, the bound for wno in the route
        /// waypoint getters.
        /// </summary>
        public virtual int GetRouteWaypointCount(int no)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRouteWaypointCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetRouteWaypointCount(no);
            return _retval;
        }
        
        /// <summary>
        /// id and ver are by ref and receive the control's values alongside the returned string;
        /// both must be assigned before the call.
        /// </summary>
        public virtual string ReadProductID(ref int id, ref int ver)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadProductID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.ReadProductID(ref id, ref ver);
            return _retval;
        }
        
        /// <summary>
        /// tno goes to the control unchecked; the name comes back as returned.
        /// </summary>
        public virtual string GetTrackName(int tno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTrackName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = this.ocx.GetTrackName(tno);
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's bool unchanged; the track data sent is whatever the control holds,
        /// for example after AddTrack, AddTrackSegment and AddTrackData.
        /// </summary>
        public virtual bool UploadTrack()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UploadTrack", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.UploadTrack();
            return _retval;
        }
        
        /// <summary>
        /// Bound for sno in the segment-level track calls for track tno.
        /// </summary>
        public virtual int GetTrackSegmentCount(int tno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTrackSegmentCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = this.ocx.GetTrackSegmentCount(tno);
            return _retval;
        }
        
        /// <summary>
        /// lat, lon and alt are by ref and filled by the control for point dno of segment sno in
        /// track tno; the bool result is returned unchanged.
        /// </summary>
        public virtual bool GetTrackPosition(int tno, int sno, int dno, ref double lat, ref double lon, ref double alt)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTrackPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.GetTrackPosition(tno, sno, dno, ref lat, ref lon, ref alt);
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's bool unchanged; the data sent is what the control holds, for
        /// example after AddWaypoint.
        /// </summary>
        public virtual bool UploadWaypoint()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UploadWaypoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.UploadWaypoint();
            return _retval;
        }
       
        /// <summary>
        /// Same as UploadWaypoint, for all routes held by the control; UploadSingleRoute sends one
        /// by index.
        /// </summary>
        public virtual bool UploadRoute()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UploadRoute", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.UploadRoute();
            return _retval;
        }
        
        /// <summary>
        /// tno is forwarded unchecked; AddTrackData then takes tno and sno to place points in a
        /// segment.
        /// </summary>
        public virtual bool AddTrackSegment(int tno)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddTrackSegment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.AddTrackSegment(tno);
            return _retval;
        }
        
        /// <summary>
        /// Position values and t go to the control unconverted in this order; t is an int like the
        /// result of GetTrackGarminTime.
        /// </summary>
        public virtual bool AddTrackData(int tno, int sno, double lat, double lon, double alt, int t)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddTrackData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = this.ocx.AddTrackData(tno, sno, lat, lon, alt, t);
            return _retval;
        }
        
        /// <summary>
        /// Forwards the delete to the control; this wrapper keeps no track data of its own.
        /// </summary>
        public virtual void DeleteTrackAll()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteTrackAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteTrackAll();
        }
        
        /// <summary>
        /// AxHost calls this to set up event delivery; any failure is swallowed, so the control
        /// still works but none of the three events will fire.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster is made before the cookie because the connection point needs the
                // sink object to call into.
                this.eventMulticaster = new AxGarCommEventMulticaster(this);
                // Connects the sink to the control's _DGarCommEvents connection point; this needs
                // ocx to be set already, so it relies on AttachInterfaces having run first.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(GARCOMMLib._DGarCommEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this to tear down event delivery; exceptions are swallowed so teardown
        /// cannot fail here.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never assigned the cookie, this throws and the catch absorbs it,
                // so detaching then does nothing.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the ActiveX object exists; every other member depends on the ocx
        /// it sets.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If the object does not support _DGarComm, the cast throws, the catch absorbs it
                // and ocx stays null, so later calls throw InvalidActiveXStateException.
                this.ocx = ((GARCOMMLib._DGarComm)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can raise Receiving; sender and e are passed
        /// through unchanged.
        /// </summary>
        internal void RaiseOnReceiving(object sender, _DGarCommEvents_ReceivingEvent e)
        {
            // The field is null when nobody has subscribed; without this check the call would
            // throw NullReferenceException.
            if ((this.receivingHandler != null))
            {
                this.receivingHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as RaiseOnReceiving, for NMEAReceived; does nothing when there are no
        /// subscribers.
        /// </summary>
        internal void RaiseOnNMEAReceived(object sender, _DGarCommEvents_NMEAReceivedEvent e)
        {
            if ((this.nmeaReceivedHandler != null))
            {
                this.nmeaReceivedHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as RaiseOnReceiving, for ChangeTransferSpeed; does nothing when there are
        /// no subscribers.
        /// </summary>
        internal void RaiseOnChangeTransferSpeed(object sender, _DGarCommEvents_ChangeTransferSpeedEvent e)
        {
            if ((this.changeTransferSpeedHandler != null))
            {
                this.changeTransferSpeedHandler(sender, e);
            }
        }
    }
}
#pragma warning restore 1591
