/*
 * Hosts an ActiveX CAD control in Windows Forms and routes both its method calls and its events
 * through managed code. AxCADBuilder derives from AxHost. Each public method checks activeControl
 * and forwards the call to it. AxCADBuilderEventMulticaster implements the control's event
 * interface and packs each event's arguments into a small class. It then calls the matching
 * internal Raise method on the wrapper, which invokes the stored delegate if one is set. For
 * by-ref arguments such as key codes and cancel flags, the multicaster copies the event field back
 * after the handlers run, so a handler's change reaches the control. AxHost obtains the control
 * through AttachInterfaces, and CreateSink and DetachSink connect and disconnect the event sink;
 * failures in these three steps are caught and ignored.
 */
namespace AxCADBuilderLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM reaches this sink only
    /// through the _DCADBuilderEvents interface it implements, which is what the connection point
    /// in CreateSink asks for.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxCADBuilderEventMulticaster : CADBuilderLib._DCADBuilderEvents
    {
        /// <summary>
        /// The wrapper that every event is routed to. It is set once in the constructor and not
        /// checked, so a null parent would make every event throw NullReferenceException.
        /// </summary>
        private AxCADBuilder parent;

        public AxCADBuilderEventMulticaster(AxCADBuilder parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The event carries no data, so a fresh EventArgs is passed. The sender is the wrapper
        /// rather than the multicaster, so handlers see the control they subscribed to.
        /// </summary>
        public virtual void DblClick()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnDblClick(this.parent, e);
        }

        /// <summary>
        /// nKeyCode is in/out: it is placed in the event object, any handler may overwrite
        /// e.nKeyCode, and the result is written back at the end. For example, a handler that sets
        /// e.nKeyCode to 0 makes the control receive 0. nShift is input only and is not copied
        /// back.
        /// </summary>
        public virtual void KeyDown(ref short nKeyCode, short nShift)
        {
            _DCADBuilderEvents_KeyDownEvent e = new _DCADBuilderEvents_KeyDownEvent(nKeyCode, nShift);
            this.parent.RaiseOnKeyDownEvent(this.parent, e);
            // Without this write-back a handler's change to the key code would be lost. When no
            // handler is attached, e.nKeyCode still holds the original value, so the control gets
            // it back unchanged.
            nKeyCode = e.nKeyCode;
        }

        /// <summary>
        /// The same in/out pattern as KeyDown, applied to the single character code.
        /// </summary>
        public virtual void KeyPress(ref short nKeyAscii)
        {
            _DCADBuilderEvents_KeyPressEvent e = new _DCADBuilderEvents_KeyPressEvent(nKeyAscii);
            this.parent.RaiseOnKeyPressEvent(this.parent, e);
            nKeyAscii = e.nKeyAscii;
        }

        /// <summary>
        /// Mirrors KeyDown: only nKeyCode returns to the control, and nShift is read-only for
        /// handlers.
        /// </summary>
        public virtual void KeyUp(ref short nKeyCode, short nShift)
        {
            _DCADBuilderEvents_KeyUpEvent e = new _DCADBuilderEvents_KeyUpEvent(nKeyCode, nShift);
            this.parent.RaiseOnKeyUpEvent(this.parent, e);
            nKeyCode = e.nKeyCode;
        }

        /// <summary>
        /// Every argument is passed by value, so changes a handler makes to the event object's
        /// fields never return to the control.
        /// </summary>
        public virtual void OnButtonDown(short nButton, double dX, double dY, short nKeyState)
        {
            _DCADBuilderEvents_OnButtonDownEvent e = new _DCADBuilderEvents_OnButtonDownEvent(nButton, dX, dY, nKeyState);
            this.parent.RaiseOnOnButtonDown(this.parent, e);
        }

        /// <summary>
        /// Same payload as OnButtonDown, delivered when the button is released.
        /// </summary>
        public virtual void OnButtonUp(short nButton, double dX, double dY, short nKeyState)
        {
            _DCADBuilderEvents_OnButtonUpEvent e = new _DCADBuilderEvents_OnButtonUpEvent(nButton, dX, dY, nKeyState);
            this.parent.RaiseOnOnButtonUp(this.parent, e);
        }

        /// <summary>
        /// nCode and cEntityName are handed to handlers exactly as received from the control.
        /// </summary>
        public virtual void OnDXFLoadStatus(short nCode, string cEntityName)
        {
            _DCADBuilderEvents_OnDXFLoadStatusEvent e = new _DCADBuilderEvents_OnDXFLoadStatusEvent(nCode, cEntityName);
            this.parent.RaiseOnOnDXFLoadStatus(this.parent, e);
        }

        /// <summary>
        /// Carries no data, like DblClick, so a plain EventArgs is passed.
        /// </summary>
        public virtual void OnErrorMemory()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnErrorMemory(this.parent, e);
        }

        /// <summary>
        /// nCancel is in/out. Handlers see the control's initial value in e.nCancel, and whatever
        /// they leave there is returned. If no handler is attached, the initial value goes back
        /// unchanged.
        /// </summary>
        public virtual void OnGrabBeforeUpdate(short nHandle, ref short nCancel)
        {
            _DCADBuilderEvents_OnGrabBeforeUpdateEvent e = new _DCADBuilderEvents_OnGrabBeforeUpdateEvent(nHandle, nCancel);
            this.parent.RaiseOnOnGrabBeforeUpdate(this.parent, e);
            // This write-back is the only way a handler's cancel decision reaches the control.
            nCancel = e.nCancel;
        }

        /// <summary>
        /// All arguments are by value, so handlers can read the handle and point but not alter them
        /// for the control.
        /// </summary>
        public virtual void OnGrabSelected(short nHandle, double dX, double dY)
        {
            _DCADBuilderEvents_OnGrabSelectedEvent e = new _DCADBuilderEvents_OnGrabSelectedEvent(nHandle, dX, dY);
            this.parent.RaiseOnOnGrabSelected(this.parent, e);
        }

        /// <summary>
        /// Both values are by value and are only reported to handlers.
        /// </summary>
        public virtual void OnGrabUpdated(short nHandle, short nArcRev)
        {
            _DCADBuilderEvents_OnGrabUpdatedEvent e = new _DCADBuilderEvents_OnGrabUpdatedEvent(nHandle, nArcRev);
            this.parent.RaiseOnOnGrabUpdated(this.parent, e);
        }

        /// <summary>
        /// Delivered as doubles in the control's own coordinates; nothing is converted here.
        /// </summary>
        public virtual void OnMouseMove(double dX, double dY, short nKeyState)
        {
            _DCADBuilderEvents_OnMouseMoveEvent e = new _DCADBuilderEvents_OnMouseMoveEvent(dX, dY, nKeyState);
            this.parent.RaiseOnOnMouseMove(this.parent, e);
        }

        /// <summary>
        /// Unlike OnMouseWheelEx, this event carries no pointer position.
        /// </summary>
        public virtual void OnMouseWheel(short nDelta, short nButton, short nKeyState)
        {
            _DCADBuilderEvents_OnMouseWheelEvent e = new _DCADBuilderEvents_OnMouseWheelEvent(nDelta, nButton, nKeyState);
            this.parent.RaiseOnOnMouseWheel(this.parent, e);
        }

        /// <summary>
        /// The same as OnMouseWheel plus the dX and dY position, wrapped in a separate event class.
        /// </summary>
        public virtual void OnMouseWheelEx(short nDelta, short nButton, double dX, double dY, short nKeyState)
        {
            _DCADBuilderEvents_OnMouseWheelExEvent e = new _DCADBuilderEvents_OnMouseWheelExEvent(nDelta, nButton, dX, dY, nKeyState);
            this.parent.RaiseOnOnMouseWheelEx(this.parent, e);
        }

        /// <summary>
        /// Uses the same cancel write-back as OnGrabBeforeUpdate: e.nCancel starts with the
        /// control's value and is copied back after handlers run.
        /// </summary>
        public virtual void OnStatusUpdate(short nStatus, ref short nCancel)
        {
            _DCADBuilderEvents_OnStatusUpdateEvent e = new _DCADBuilderEvents_OnStatusUpdateEvent(nStatus, nCancel);
            this.parent.RaiseOnOnStatusUpdate(this.parent, e);
            nCancel = e.nCancel;
        }
    }

    public partial class AxCADBuilder : AxHost
    {
        /// <summary>
        /// Receives every forwarded call. The constructor sets it and AttachInterfaces replaces it
        /// with the hosted control. If the cast there throws, the assignment never happens and the
        /// earlier object stays. It becomes null only if GetOcx returns null, and then every public
        /// method throws InvalidActiveXStateException.
        /// </summary>
        private CADBuilderLib._DCADBuilder activeControl;

        /// <summary>
        /// Keeps a reference to the sink for as long as this wrapper lives, since the connection
        /// point was given this object.
        /// </summary>
        private AxCADBuilderEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection handle from CreateSink, used by DetachSink to disconnect. If CreateSink
        /// failed, it stays null, and the resulting exception in DetachSink is caught.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// One delegate per control event. Each Raise method invokes its delegate only when it is
        /// non-null. With no subscriber an event is dropped, and by-ref values return to the
        /// control unchanged.
        /// </summary>
        private _DCADBuilderEvents_OnButtonDownEventHandler onButtonDownHandler;
        private _DCADBuilderEvents_KeyPressEventHandler keyPressHandler;
        private _DCADBuilderEvents_KeyDownEventHandler keyDownHandler;
        private _DCADBuilderEvents_KeyUpEventHandler keyUpHandler;
        private EventHandler DblClickHandler;
        private _DCADBuilderEvents_OnMouseMoveEventHandler OnMouseMoveHandler;
        private _DCADBuilderEvents_OnButtonUpEventHandler OnButtonUpHandler;
        private _DCADBuilderEvents_OnStatusUpdateEventHandler OnStatusUpdateHandler;
        private _DCADBuilderEvents_OnMouseWheelEventHandler OnMouseWheelHandler;
        private _DCADBuilderEvents_OnGrabBeforeUpdateEventHandler OnGrabBeforeUpdateHandler;
        private _DCADBuilderEvents_OnGrabUpdatedEventHandler OnGrabUpdatedHandler;
        private _DCADBuilderEvents_OnGrabSelectedEventHandler OnGrabSelectedHandler;
        private _DCADBuilderEvents_OnDXFLoadStatusEventHandler OnDXFLoadStatusHandler;
        private EventHandler OnErrorMemoryHandler;
        private _DCADBuilderEvents_OnMouseWheelExEventHandler OnMouseWheelExHandler;

        /// <summary>
        /// The string is the class id AxHost uses to create the ActiveX control. Presetting
        /// activeControl means the null checks in the forwarding methods pass even before
        /// AttachInterfaces runs.
        /// </summary>
        public AxCADBuilder() :
                base("7b3d5e1a-4c2f-4e8b-9a61-0d5c3f2b8e47")
        {
            // Where no ActiveX gets attached (Mono has no COM, so AttachInterfaces never runs),
            // the managed stand-in of the control serves every member.
            this.activeControl = new CADBuilderLib.CADBuilderClass();
        }

        /// <summary>
        /// Connects the multicaster to the control's _DCADBuilderEvents connection point. On
        /// failure, events simply never arrive and no error is reported.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxCADBuilderEventMulticaster(this);
                // The multicaster must exist before the cookie, because the cookie constructor
                // registers it with activeControl. activeControl must already be set for the
                // connection to target the right object.
                this.cookie = new AxHost.ConnectionPointCookie(this.activeControl, this.eventMulticaster, typeof(CADBuilderLib._DCADBuilderEvents));
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Disconnects using the cookie from CreateSink. Exceptions, including one from a null
        /// cookie, are swallowed.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// GetOcx returns the hosted control object, which is cast to the _DCADBuilder interface. A
        /// failed cast throws before the assignment, so activeControl keeps its previous value.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.activeControl = (CADBuilderLib._DCADBuilder)this.GetOcx();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// The pattern shared by every forwarding method: throw InvalidActiveXStateException naming
        /// the method when activeControl is null, otherwise return the control's result unchanged.
        /// </summary>
        public virtual bool Redo()
        {
            if((this.activeControl == null))
            {
                throw new AxHost.InvalidActiveXStateException("Redo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.activeControl.Redo();
        }

        /// <summary>
        /// All nine arguments go through without validation; for example, nCount is not compared
        /// against the contents of vnElmNo. The boolean result comes straight from the control.
        /// </summary>
        public virtual bool EditCopy(int nCount, object vnElmNo, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY)
        {
            if((this.activeControl == null))
            {
                throw new AxHost.InvalidActiveXStateException("EditCopy", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.activeControl.EditCopy(nCount, vnElmNo, dBaseX, dBaseY, dAngle, dScale, bRev, dPastX, dPastY);
        }

        /// <summary>
        /// Same signature and pass-through as EditCopy; only the control method called differs.
        /// </summary>
        public virtual bool EditMove(int nCount, object vnElmNo, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY)
        {
            if((this.activeControl == null))
            {
                throw new AxHost.InvalidActiveXStateException("EditMove", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.activeControl.EditMove(nCount, vnElmNo, dBaseX, dBaseY, dAngle, dScale, bRev, dPastX, dPastY);
        }

        /// <summary>
        /// No arguments; the control's boolean result is returned as is.
        /// </summary>
        public virtual bool Clear()
        {
            if((this.activeControl == null))
            {
                throw new AxHost.InvalidActiveXStateException("Clear", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.activeControl.Clear();
        }

        /// <summary>
        /// cFileName is not checked here, so null or empty names reach the control unchanged.
        /// </summary>
        public virtual bool SaveCADFile(string cFileName)
        {
            if((this.activeControl == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveCADFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.activeControl.SaveCADFile(cFileName);
        }

        /// <summary>
        /// As with SaveCADFile, the file name is forwarded without any check.
        /// </summary>
        public virtual bool LoadJWCFile(string cFileName)
        {
            if((this.activeControl == null))
            {
                throw new AxHost.InvalidActiveXStateException("LoadJWCFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.activeControl.LoadJWCFile(cFileName);
        }

        /// <summary>
        /// Returns an int rather than a bool. vdX and vdY are passed as untyped objects, and their
        /// lengths are not checked against nCount.
        /// </summary>
        public virtual int AddPoly(int nCount, object vdX, object vdY)
        {
            if((this.activeControl == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddPoly", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.activeControl.AddPoly(nCount, vdX, vdY);
        }

        /// <summary>
        /// No ordering check is made, so dX1 may exceed dX2. The step counts are short values
        /// passed unchanged.
        /// </summary>
        public virtual bool SetGridArea(double dX1, double dY1, double dX2, double dY2, double dPitchX, double dPitchY, short nStepX, short nStepY)
        {
            if((this.activeControl == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetGridArea", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.activeControl.SetGridArea(dX1, dY1, dX2, dY2, dPitchX, dPitchY, nStepX, nStepY);
        }

        /// <summary>
        /// The Raise methods are internal and, in this code, are called only by the multicaster.
        /// Each passes the sender and event object through, so handlers share one mutable event
        /// instance.
        /// </summary>
        internal void RaiseOnOnButtonDown(object sender, _DCADBuilderEvents_OnButtonDownEvent e)
        {
            if((this.onButtonDownHandler != null))
            {
                this.onButtonDownHandler(sender, e);
            }
        }

        internal void RaiseOnKeyPressEvent(object sender, _DCADBuilderEvents_KeyPressEvent e)
        {
            if((this.keyPressHandler != null))
            {
                this.keyPressHandler(sender, e);
            }
        }

        internal void RaiseOnKeyDownEvent(object sender, _DCADBuilderEvents_KeyDownEvent e)
        {
            if((this.keyDownHandler != null))
            {
                this.keyDownHandler(sender, e);
            }
        }

        internal void RaiseOnKeyUpEvent(object sender, _DCADBuilderEvents_KeyUpEvent e)
        {
            if((this.keyUpHandler != null))
            {
                this.keyUpHandler(sender, e);
            }
        }

        internal void RaiseOnDblClick(object sender, EventArgs e)
        {
            if((this.DblClickHandler != null))
            {
                this.DblClickHandler(sender, e);
            }
        }

        internal void RaiseOnOnMouseMove(object sender, _DCADBuilderEvents_OnMouseMoveEvent e)
        {
            if((this.OnMouseMoveHandler != null))
            {
                this.OnMouseMoveHandler(sender, e);
            }
        }

        internal void RaiseOnOnButtonUp(object sender, _DCADBuilderEvents_OnButtonUpEvent e)
        {
            if((this.OnButtonUpHandler != null))
            {
                this.OnButtonUpHandler(sender, e);
            }
        }

        /// <summary>
        /// Because the handler receives the same object the multicaster reads afterwards, a handler
        /// that sets e.nCancel changes what the control gets back.
        /// </summary>
        internal void RaiseOnOnStatusUpdate(object sender, _DCADBuilderEvents_OnStatusUpdateEvent e)
        {
            if((this.OnStatusUpdateHandler != null))
            {
                this.OnStatusUpdateHandler(sender, e);
            }
        }

        internal void RaiseOnOnMouseWheel(object sender, _DCADBuilderEvents_OnMouseWheelEvent e)
        {
            if((this.OnMouseWheelHandler != null))
            {
                this.OnMouseWheelHandler(sender, e);
            }
        }

        /// <summary>
        /// Works like RaiseOnOnStatusUpdate: the handler's edit to e.nCancel is read back by the
        /// multicaster after this returns.
        /// </summary>
        internal void RaiseOnOnGrabBeforeUpdate(object sender, _DCADBuilderEvents_OnGrabBeforeUpdateEvent e)
        {
            if((this.OnGrabBeforeUpdateHandler != null))
            {
                this.OnGrabBeforeUpdateHandler(sender, e);
            }
        }

        internal void RaiseOnOnGrabUpdated(object sender, _DCADBuilderEvents_OnGrabUpdatedEvent e)
        {
            if((this.OnGrabUpdatedHandler != null))
            {
                this.OnGrabUpdatedHandler(sender, e);
            }
        }

        internal void RaiseOnOnGrabSelected(object sender, _DCADBuilderEvents_OnGrabSelectedEvent e)
        {
            if((this.OnGrabSelectedHandler != null))
            {
                this.OnGrabSelectedHandler(sender, e);
            }
        }

        internal void RaiseOnOnDXFLoadStatus(object sender, _DCADBuilderEvents_OnDXFLoadStatusEvent e)
        {
            if((this.OnDXFLoadStatusHandler != null))
            {
                this.OnDXFLoadStatusHandler(sender, e);
            }
        }

        internal void RaiseOnOnErrorMemory(object sender, EventArgs e)
        {
            if((this.OnErrorMemoryHandler != null))
            {
                this.OnErrorMemoryHandler(sender, e);
            }
        }

        /// <summary>
        /// The last Raise method; like the others, it does nothing when no delegate is stored.
        /// </summary>
        internal void RaiseOnOnMouseWheelEx(object sender, _DCADBuilderEvents_OnMouseWheelExEvent e)
        {
            if((this.OnMouseWheelExHandler != null))
            {
                this.OnMouseWheelExHandler(sender, e);
            }
        }
    }

    public delegate void _DCADBuilderEvents_OnButtonDownEventHandler(object sender, _DCADBuilderEvents_OnButtonDownEvent e);

    /// <summary>
    /// The event data classes expose public mutable fields, not properties, so handlers can assign
    /// them directly. The multicaster reads back only the by-ref ones.
    /// </summary>
    public class _DCADBuilderEvents_OnButtonDownEvent
    {
        public short nButton;
        public double dX;
        public double dY;
        public short nKeyState;

        public _DCADBuilderEvents_OnButtonDownEvent(short nButton, double dX, double dY, short nKeyState)
        {
            this.nButton = nButton;
            this.dX = dX;
            this.dY = dY;
            this.nKeyState = nKeyState;
        }
    }

    public delegate void _DCADBuilderEvents_KeyPressEventHandler(object sender, _DCADBuilderEvents_KeyPressEvent e);

    /// <summary>
    /// nKeyAscii is the only field and is read back after handlers run.
    /// </summary>
    public class _DCADBuilderEvents_KeyPressEvent
    {
        public short nKeyAscii;

        public _DCADBuilderEvents_KeyPressEvent(short nKeyAscii)
        {
            this.nKeyAscii = nKeyAscii;
        }
    }

    public delegate void _DCADBuilderEvents_KeyDownEventHandler(object sender, _DCADBuilderEvents_KeyDownEvent e);

    /// <summary>
    /// The multicaster reads back nKeyCode; writes to nShift have no effect on the control.
    /// </summary>
    public class _DCADBuilderEvents_KeyDownEvent
    {
        public short nKeyCode;
        public short nShift;

        public _DCADBuilderEvents_KeyDownEvent(short nKeyCode, short nShift)
        {
            this.nKeyCode = nKeyCode;
            this.nShift = nShift;
        }
    }

    public delegate void _DCADBuilderEvents_KeyUpEventHandler(object sender, _DCADBuilderEvents_KeyUpEvent e);

    public class _DCADBuilderEvents_KeyUpEvent
    {
        public short nKeyCode;
        public short nShift;

        public _DCADBuilderEvents_KeyUpEvent(short nKeyCode, short nShift)
        {
            this.nKeyCode = nKeyCode;
            this.nShift = nShift;
        }
    }

    public delegate void _DCADBuilderEvents_OnMouseMoveEventHandler(object sender, _DCADBuilderEvents_OnMouseMoveEvent e);

    public class _DCADBuilderEvents_OnMouseMoveEvent
    {
        public double dX;
        public double dY;
        public short nKeyState;

        public _DCADBuilderEvents_OnMouseMoveEvent(double dX, double dY, short nKeyState)
        {
            this.dX = dX;
            this.dY = dY;
            this.nKeyState = nKeyState;
        }
    }

    public delegate void _DCADBuilderEvents_OnButtonUpEventHandler(object sender, _DCADBuilderEvents_OnButtonUpEvent e);

    public class _DCADBuilderEvents_OnButtonUpEvent
    {
        public short nButton;
        public double dX;
        public double dY;
        public short nKeyState;

        public _DCADBuilderEvents_OnButtonUpEvent(short nButton, double dX, double dY, short nKeyState)
        {
            this.nButton = nButton;
            this.dX = dX;
            this.dY = dY;
            this.nKeyState = nKeyState;
        }
    }

    public delegate void _DCADBuilderEvents_OnStatusUpdateEventHandler(object sender, _DCADBuilderEvents_OnStatusUpdateEvent e);

    /// <summary>
    /// nCancel is read back after handlers run; nStatus is informational only.
    /// </summary>
    public class _DCADBuilderEvents_OnStatusUpdateEvent
    {
        public short nStatus;
        public short nCancel;

        public _DCADBuilderEvents_OnStatusUpdateEvent(short nStatus, short nCancel)
        {
            this.nStatus = nStatus;
            this.nCancel = nCancel;
        }
    }

    public delegate void _DCADBuilderEvents_OnMouseWheelEventHandler(object sender, _DCADBuilderEvents_OnMouseWheelEvent e);

    public class _DCADBuilderEvents_OnMouseWheelEvent
    {
        public short nDelta;
        public short nButton;
        public short nKeyState;

        public _DCADBuilderEvents_OnMouseWheelEvent(short nDelta, short nButton, short nKeyState)
        {
            this.nDelta = nDelta;
            this.nButton = nButton;
            this.nKeyState = nKeyState;
        }
    }

    public delegate void _DCADBuilderEvents_OnGrabBeforeUpdateEventHandler(object sender, _DCADBuilderEvents_OnGrabBeforeUpdateEvent e);

    /// <summary>
    /// nCancel is the field a handler sets to influence the update; nHandle is informational only.
    /// </summary>
    public class _DCADBuilderEvents_OnGrabBeforeUpdateEvent
    {
        public short nHandle;
        public short nCancel;

        public _DCADBuilderEvents_OnGrabBeforeUpdateEvent(short nHandle, short nCancel)
        {
            this.nHandle = nHandle;
            this.nCancel = nCancel;
        }
    }

    public delegate void _DCADBuilderEvents_OnGrabUpdatedEventHandler(object sender, _DCADBuilderEvents_OnGrabUpdatedEvent e);

    public class _DCADBuilderEvents_OnGrabUpdatedEvent
    {
        public short nHandle;
        public short nArcRev;

        public _DCADBuilderEvents_OnGrabUpdatedEvent(short nHandle, short nArcRev)
        {
            this.nHandle = nHandle;
            this.nArcRev = nArcRev;
        }
    }

    public delegate void _DCADBuilderEvents_OnGrabSelectedEventHandler(object sender, _DCADBuilderEvents_OnGrabSelectedEvent e);

    public class _DCADBuilderEvents_OnGrabSelectedEvent
    {
        public short nHandle;
        public double dX;
        public double dY;

        public _DCADBuilderEvents_OnGrabSelectedEvent(short nHandle, double dX, double dY)
        {
            this.nHandle = nHandle;
            this.dX = dX;
            this.dY = dY;
        }
    }

    public delegate void _DCADBuilderEvents_OnDXFLoadStatusEventHandler(object sender, _DCADBuilderEvents_OnDXFLoadStatusEvent e);

    /// <summary>
    /// cEntityName is a plain string field and may hold whatever the control supplied, including
    /// null.
    /// </summary>
    public class _DCADBuilderEvents_OnDXFLoadStatusEvent
    {
        public short nCode;
        public string cEntityName;

        public _DCADBuilderEvents_OnDXFLoadStatusEvent(short nCode, string cEntityName)
        {
            this.nCode = nCode;
            this.cEntityName = cEntityName;
        }
    }

    public delegate void _DCADBuilderEvents_OnMouseWheelExEventHandler(object sender, _DCADBuilderEvents_OnMouseWheelExEvent e);

    /// <summary>
    /// Adds dX and dY to the fields of the OnMouseWheel event class. None of these fields are read
    /// back by the multicaster.
    /// </summary>
    public class _DCADBuilderEvents_OnMouseWheelExEvent
    {
        public short nDelta;
        public short nButton;
        public double dX;
        public double dY;
        public short nKeyState;

        public _DCADBuilderEvents_OnMouseWheelExEvent(short nDelta, short nButton, double dX, double dY, short nKeyState)
        {
            this.nDelta = nDelta;
            this.nButton = nButton;
            this.dX = dX;
            this.dY = dY;
            this.nKeyState = nKeyState;
        }
    }
}
