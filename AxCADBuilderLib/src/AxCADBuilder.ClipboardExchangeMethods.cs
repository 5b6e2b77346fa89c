/*
 * Wraps a hosted ActiveX drawing control in a Windows Forms AxHost subclass, exposing ten events
 * and a set of forwarding methods. Each event's add and remove accessors update a private backing
 * delegate field through a lock-free compare-and-swap loop, so subscriptions made on different
 * threads at the same moment are not lost. Each method first checks that activeControl is set and
 * throws InvalidActiveXStateException if it is not. It then passes its arguments, in the same
 * order, to the member of activeControl with the same name and returns that member's result. The
 * methods keep no state of their own, so the one ordering rule is that the control must be
 * attached before any method is called.
 */
namespace AxCADBuilderLib
{
   
    /// <summary>
    ///   AxCADBuilder
    /// </summary>
    public partial class AxCADBuilder : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        ///   OnMouseMove
        /// </summary>
        public event _DCADBuilderEvents_OnMouseMoveEventHandler OnMouseMove
        {

            // Subscribing swaps a new invocation list into OnMouseMoveHandler without a lock, and
            // retries if another thread changed the field between the read and the write.
            add
            {
                _DCADBuilderEvents_OnMouseMoveEventHandler handler;
                // This snapshot is the value the first compare-and-swap attempt expects; later
                // attempts use whatever value the failed exchange returned.
                _DCADBuilderEvents_OnMouseMoveEventHandler current = this.OnMouseMoveHandler;
                // The loop condition casts to object so the check compares references; the
                // delegate == operator compares invocation lists, which could report equal lists
                // from different instances as a match and end the loop wrongly.
                do
                {
                    // handler is both the base of the new list and the expected old value for the
                    // exchange, so the two always refer to the same snapshot.
                    handler = current;
                    // Delegates are immutable, so Combine builds a new list and the shared field
                    // is untouched until the exchange below; combining with a null snapshot just
                    // yields value itself.
                    _DCADBuilderEvents_OnMouseMoveEventHandler value2 = (_DCADBuilderEvents_OnMouseMoveEventHandler)System.Delegate.Combine(handler, value);
                    // The exchange writes value2 only if the field still holds handler, and always
                    // returns what it found. Example: threads adding A and B both read null; B's
                    // exchange lands first, A's returns B, so A retries with B+A and succeeds.
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnMouseMoveEventHandler>(ref this.OnMouseMoveHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
            // Unsubscribing uses the same retry loop, with Delegate.Remove in place of Combine.
            remove
            {
                _DCADBuilderEvents_OnMouseMoveEventHandler handler;
                _DCADBuilderEvents_OnMouseMoveEventHandler current = this.OnMouseMoveHandler;
                do
                {
                    handler = current;
                    // Remove drops the last matching entry in the list; if value was never added,
                    // the list comes back unchanged and the exchange succeeds on the first try.
                    // Removing the only handler leaves the field null.
                    _DCADBuilderEvents_OnMouseMoveEventHandler value2 = (_DCADBuilderEvents_OnMouseMoveEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnMouseMoveEventHandler>(ref this.OnMouseMoveHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
        }
        
        /// <summary>
        ///   OnButtonUp
        /// </summary>
        public event _DCADBuilderEvents_OnButtonUpEventHandler OnButtonUp
        {
            // OnButtonUp repeats the OnMouseMove pattern on OnButtonUpHandler: read, combine,
            // compare-and-swap, retry on a lost race.
            add
            {
                _DCADBuilderEvents_OnButtonUpEventHandler handler;
                _DCADBuilderEvents_OnButtonUpEventHandler current = this.OnButtonUpHandler;
                do
                {
                    handler = current;
                    // Adding the same handler twice puts it in the list twice, so it must also be
                    // removed twice to stop all calls to it.
                    _DCADBuilderEvents_OnButtonUpEventHandler value2 = (_DCADBuilderEvents_OnButtonUpEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnButtonUpEventHandler>(ref this.OnButtonUpHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
            // A lost race during removal makes the loop rebuild the list from the newer value, so
            // a handler added meanwhile by another thread stays in place.
            remove
            {
                _DCADBuilderEvents_OnButtonUpEventHandler handler;
                _DCADBuilderEvents_OnButtonUpEventHandler current = this.OnButtonUpHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnButtonUpEventHandler value2 = (_DCADBuilderEvents_OnButtonUpEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnButtonUpEventHandler>(ref this.OnButtonUpHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
        }
        
        /// <summary>
        ///   OnStatusUpdate
        /// </summary>
        public event _DCADBuilderEvents_OnStatusUpdateEventHandler OnStatusUpdate
        {
            // OnStatusUpdate keeps its subscribers in OnStatusUpdateHandler, updated by the same
            // compare-and-swap loop.
            add
            {
                _DCADBuilderEvents_OnStatusUpdateEventHandler handler;
                _DCADBuilderEvents_OnStatusUpdateEventHandler current = this.OnStatusUpdateHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnStatusUpdateEventHandler value2 = (_DCADBuilderEvents_OnStatusUpdateEventHandler)System.Delegate.Combine(handler, value);
                    // If the exchange returns something other than handler, current now holds the
                    // newer list and the next pass combines onto it.
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnStatusUpdateEventHandler>(ref this.OnStatusUpdateHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
            // Removal is a no-op when the field is null or lacks value; the loop still runs once
            // and writes back the same reference.
            remove
            {
                _DCADBuilderEvents_OnStatusUpdateEventHandler handler;
                _DCADBuilderEvents_OnStatusUpdateEventHandler current = this.OnStatusUpdateHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnStatusUpdateEventHandler value2 = (_DCADBuilderEvents_OnStatusUpdateEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnStatusUpdateEventHandler>(ref this.OnStatusUpdateHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
        }
        
        /// <summary>
        ///   OnMouseWheel
        /// </summary>
        public event _DCADBuilderEvents_OnMouseWheelEventHandler OnMouseWheel
        {
            // OnMouseWheel uses its own field, OnMouseWheelHandler, so updates here never contend
            // with the other events.
            add
            {
                _DCADBuilderEvents_OnMouseWheelEventHandler handler;
                _DCADBuilderEvents_OnMouseWheelEventHandler current = this.OnMouseWheelHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnMouseWheelEventHandler value2 = (_DCADBuilderEvents_OnMouseWheelEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnMouseWheelEventHandler>(ref this.OnMouseWheelHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
            // Same lock-free removal as the other events, with the result stored in
            // OnMouseWheelHandler.
            remove
            {
                _DCADBuilderEvents_OnMouseWheelEventHandler handler;
                _DCADBuilderEvents_OnMouseWheelEventHandler current = this.OnMouseWheelHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnMouseWheelEventHandler value2 = (_DCADBuilderEvents_OnMouseWheelEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnMouseWheelEventHandler>(ref this.OnMouseWheelHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
        }
        
        /// <summary>
        ///   OnGrabBeforeUpdate
        /// </summary>
        public event _DCADBuilderEvents_OnGrabBeforeUpdateEventHandler OnGrabBeforeUpdate
        {
            // OnGrabBeforeUpdate subscriptions go through OnGrabBeforeUpdateHandler with the
            // shared retry pattern.
            add
            {
                _DCADBuilderEvents_OnGrabBeforeUpdateEventHandler handler;
                _DCADBuilderEvents_OnGrabBeforeUpdateEventHandler current = this.OnGrabBeforeUpdateHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnGrabBeforeUpdateEventHandler value2 = (_DCADBuilderEvents_OnGrabBeforeUpdateEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnGrabBeforeUpdateEventHandler>(ref this.OnGrabBeforeUpdateHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
            // Removing from OnGrabBeforeUpdateHandler retries exactly as adding does, so
            // concurrent add and remove calls both end up in the final list.
            remove
            {
                _DCADBuilderEvents_OnGrabBeforeUpdateEventHandler handler;
                _DCADBuilderEvents_OnGrabBeforeUpdateEventHandler current = this.OnGrabBeforeUpdateHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnGrabBeforeUpdateEventHandler value2 = (_DCADBuilderEvents_OnGrabBeforeUpdateEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnGrabBeforeUpdateEventHandler>(ref this.OnGrabBeforeUpdateHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
        }
        
        /// <summary>
        ///   OnGrabUpdated
        /// </summary>
        public event _DCADBuilderEvents_OnGrabUpdatedEventHandler OnGrabUpdated
        {
            // OnGrabUpdated keeps subscribers in OnGrabUpdatedHandler using the same
            // compare-and-swap loop.
            add
            {
                _DCADBuilderEvents_OnGrabUpdatedEventHandler handler;
                _DCADBuilderEvents_OnGrabUpdatedEventHandler current = this.OnGrabUpdatedHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnGrabUpdatedEventHandler value2 = (_DCADBuilderEvents_OnGrabUpdatedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnGrabUpdatedEventHandler>(ref this.OnGrabUpdatedHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
            // The remove accessor mirrors the add accessor and swaps in Delegate.Remove.
            remove
            {
                _DCADBuilderEvents_OnGrabUpdatedEventHandler handler;
                _DCADBuilderEvents_OnGrabUpdatedEventHandler current = this.OnGrabUpdatedHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnGrabUpdatedEventHandler value2 = (_DCADBuilderEvents_OnGrabUpdatedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnGrabUpdatedEventHandler>(ref this.OnGrabUpdatedHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
        }
        
        /// <summary>
        ///   OnGrabSelected
        /// </summary>
        public event _DCADBuilderEvents_OnGrabSelectedEventHandler OnGrabSelected
        {
            // OnGrabSelected stores its list in OnGrabSelectedHandler with the same lock-free
            // update.
            add
            {
                _DCADBuilderEvents_OnGrabSelectedEventHandler handler;
                _DCADBuilderEvents_OnGrabSelectedEventHandler current = this.OnGrabSelectedHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnGrabSelectedEventHandler value2 = (_DCADBuilderEvents_OnGrabSelectedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnGrabSelectedEventHandler>(ref this.OnGrabSelectedHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
            // Removing a handler here leaves other handlers on OnGrabSelectedHandler in their
            // original order.
            remove
            {
                _DCADBuilderEvents_OnGrabSelectedEventHandler handler;
                _DCADBuilderEvents_OnGrabSelectedEventHandler current = this.OnGrabSelectedHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnGrabSelectedEventHandler value2 = (_DCADBuilderEvents_OnGrabSelectedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnGrabSelectedEventHandler>(ref this.OnGrabSelectedHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
        }
        
        /// <summary>
        ///   OnDXFLoadStatus
        /// </summary>
        public event _DCADBuilderEvents_OnDXFLoadStatusEventHandler OnDXFLoadStatus
        {
            // OnDXFLoadStatus uses OnDXFLoadStatusHandler and the same read, combine and exchange
            // steps.
            add
            {
                _DCADBuilderEvents_OnDXFLoadStatusEventHandler handler;
                _DCADBuilderEvents_OnDXFLoadStatusEventHandler current = this.OnDXFLoadStatusHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnDXFLoadStatusEventHandler value2 = (_DCADBuilderEvents_OnDXFLoadStatusEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnDXFLoadStatusEventHandler>(ref this.OnDXFLoadStatusHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
            // Removal from OnDXFLoadStatusHandler follows the same retry loop.
            remove
            {
                _DCADBuilderEvents_OnDXFLoadStatusEventHandler handler;
                _DCADBuilderEvents_OnDXFLoadStatusEventHandler current = this.OnDXFLoadStatusHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnDXFLoadStatusEventHandler value2 = (_DCADBuilderEvents_OnDXFLoadStatusEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnDXFLoadStatusEventHandler>(ref this.OnDXFLoadStatusHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
        }
        
        /// <summary>
        ///   OnErrorMemory
        /// </summary>
        public event System.EventHandler OnErrorMemory
        {
            // OnErrorMemory is typed as the standard System.EventHandler rather than a
            // control-specific delegate, but its backing field is updated the same lock-free way.
            add
            {
                System.EventHandler handler;
                System.EventHandler current = this.OnErrorMemoryHandler;
                do
                {
                    handler = current;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.OnErrorMemoryHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
            // The generic Interlocked.CompareExchange overload works here because
            // System.EventHandler, like the other delegate types, is a reference type.
            remove
            {
                System.EventHandler handler;
                System.EventHandler current = this.OnErrorMemoryHandler;
                do
                {
                    handler = current;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.OnErrorMemoryHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
        }
        
        /// <summary>
        ///   OnMouseWheelEx
        /// </summary>
        public event _DCADBuilderEvents_OnMouseWheelExEventHandler OnMouseWheelEx
        {
            // OnMouseWheelEx has a separate field, OnMouseWheelExHandler, apart from
            // OnMouseWheelHandler, so subscribing to one never adds to the other.
            add
            {
                _DCADBuilderEvents_OnMouseWheelExEventHandler handler;
                _DCADBuilderEvents_OnMouseWheelExEventHandler current = this.OnMouseWheelExHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnMouseWheelExEventHandler value2 = (_DCADBuilderEvents_OnMouseWheelExEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnMouseWheelExEventHandler>(ref this.OnMouseWheelExHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
            // Removal from OnMouseWheelExHandler uses the same compare-and-swap retry.
            remove
            {
                _DCADBuilderEvents_OnMouseWheelExEventHandler handler;
                _DCADBuilderEvents_OnMouseWheelExEventHandler current = this.OnMouseWheelExHandler;
                do
                {
                    handler = current;
                    _DCADBuilderEvents_OnMouseWheelExEventHandler value2 = (_DCADBuilderEvents_OnMouseWheelExEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange<_DCADBuilderEvents_OnMouseWheelExEventHandler>(ref this.OnMouseWheelExHandler, value2, handler);
                }
                while ((object)current != (object)handler);
            }
        }
        
        /// <summary>
        ///   AddMarkEllipsArc
        /// </summary>
        public virtual int AddMarkEllipsArc(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR1, double dR2, double dAng, double dSa, double dEa)
        {
            // This null guard precedes every forwarded call in the class: without an attached
            // control the call fails here with InvalidActiveXStateException, naming the method and
            // MethodInvoke, instead of a NullReferenceException.
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddMarkEllipsArc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All eleven arguments go through in declaration order without range checks, and the
            // int the control returns is handed back unchanged.
            int result = this.activeControl.AddMarkEllipsArc(nFlag, nColor, nType, nWidth, dX, dY, dR1, dR2, dAng, dSa, dEa);
            return result;
        }
        
        /// <summary>
        ///   GetVersion
        /// </summary>
        public virtual bool GetVersion(ref short nMajorVer, ref short nMajorRev, ref short nMinorRev, ref short nBiud)
        {
            // GetVersion throws the same exception when no control is attached, so the ref
            // arguments are left untouched.
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The four ref shorts are passed by reference, so the caller's own variables receive
            // whatever the control writes into them; the bool result comes back as returned.
            bool result = this.activeControl.GetVersion(ref nMajorVer, ref nMajorRev, ref nMinorRev, ref nBiud);
            return result;
        }
        
        /// <summary>
        ///   ClearLineTypeFig
        /// </summary>
        public virtual bool ClearLineTypeFig(short nLineType, short nSegNo)
        {
            if ((this.activeControl == null))
            {
                // The exception names ClearLineTypeFig so a caller can tell which forwarded call
                // was made too early.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearLineTypeFig", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A false result is returned as is; the wrapper raises nothing for it, so callers must
            // check the bool themselves.
            bool result = this.activeControl.ClearLineTypeFig(nLineType, nSegNo);
            return result;
        }
        
        /// <summary>
        ///   AddLineTypeFigLine
        /// </summary>
        public virtual bool AddLineTypeFigLine(short nLineType, short nSegNo, short nX1, short nY1, short nX2, short nY2)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLineTypeFigLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The four coordinate values are shorts here, unlike the double coordinates used by
            // AddMarkEllipsArc, and are forwarded without conversion.
            bool result = this.activeControl.AddLineTypeFigLine(nLineType, nSegNo, nX1, nY1, nX2, nY2);
            return result;
        }
        
        /// <summary>
        ///   AddLineTypeFigCircle
        /// </summary>
        public virtual bool AddLineTypeFigCircle(short nLineType, short nSegNo, short nX, short nY, short nR)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLineTypeFigCircle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // nLineType and nSegNo go first, in the same order as in AddLineTypeFigLine, then the
            // center and nR.
            bool result = this.activeControl.AddLineTypeFigCircle(nLineType, nSegNo, nX, nY, nR);
            return result;
        }
        
        /// <summary>
        ///   AddLineTypeFigArc
        /// </summary>
        public virtual bool AddLineTypeFigArc(short nLineType, short nSegNo, short nX, short nY, short nR, short nSa, short nEa)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLineTypeFigArc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All seven short arguments, nSa and nEa included, go to the control unchanged.
            bool result = this.activeControl.AddLineTypeFigArc(nLineType, nSegNo, nX, nY, nR, nSa, nEa);
            return result;
        }
        
        /// <summary>
        ///   SetGridAngle
        /// </summary>
        public virtual bool SetGridAngle(double dAngleX, double dAngleY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGridAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The two double angles are forwarded as given; GetGridAngle reads them back through
            // ref parameters.
            bool result = this.activeControl.SetGridAngle(dAngleX, dAngleY);
            return result;
        }
        
        /// <summary>
        ///   TagsElements
        /// </summary>
        public virtual CADBuilderLib.DrawElements TagsElements(int nTag)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TagsElements", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The DrawElements object from the control is returned as received, with no wrapping
            // and no null check.
            CADBuilderLib.DrawElements result = this.activeControl.TagsElements(nTag);
            return result;
        }
        
        /// <summary>
        ///   GetFileVersion
        /// </summary>
        public virtual bool GetFileVersion(string cFileName, ref short nVer, ref short nRev, ref short nMRev)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFileVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // cFileName is forwarded as given, and the three ref shorts receive the control's
            // output in the caller's variables.
            bool result = this.activeControl.GetFileVersion(cFileName, ref nVer, ref nRev, ref nMRev);
            return result;
        }
        
        /// <summary>
        ///   GetPartFileVersion
        /// </summary>
        public virtual bool GetPartFileVersion(string cFileName, ref short nVer, ref short nRev, ref short nMRev)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPartFileVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same shape as GetFileVersion: a file name in, three shorts out by reference, and a
            // bool result.
            bool result = this.activeControl.GetPartFileVersion(cFileName, ref nVer, ref nRev, ref nMRev);
            return result;
        }
        
        /// <summary>
        ///   GetGridAngle
        /// </summary>
        public virtual bool GetGridAngle(ref double dAngleX, ref double dAngleY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGridAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // dAngleX and dAngleY are ref, so their values on return are whatever the control left
            // in them.
            bool result = this.activeControl.GetGridAngle(ref dAngleX, ref dAngleY);
            return result;
        }
        
        /// <summary>
        ///   SetDragRotateMode
        /// </summary>
        public virtual bool SetDragRotateMode(bool bRotate, double dBaseX, double dBaseY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDragRotateMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // bRotate and the two base coordinates are forwarded together in one call.
            bool result = this.activeControl.SetDragRotateMode(bRotate, dBaseX, dBaseY);
            return result;
        }
        
        /// <summary>
        ///   PrintOutEx
        /// </summary>
        public virtual bool PrintOutEx(int hDC, double dBaseX, double dBaseY, double dScale, string cDocName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintOutEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // hDC goes through as a 32-bit int along with the base point, scale and document name,
            // unchanged.
            bool result = this.activeControl.PrintOutEx(hDC, dBaseX, dBaseY, dScale, cDocName);
            return result;
        }
        
        /// <summary>
        ///   ClipboardCopy
        /// </summary>
        public virtual bool ClipboardCopy(int count, object nElmNo, double dBaseX, double dBaseY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClipboardCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // nElmNo is typed object, so any value the caller supplies, including an array,
            // reaches the control without conversion; count is passed separately beside it.
            bool result = this.activeControl.ClipboardCopy(count, nElmNo, dBaseX, dBaseY);
            return result;
        }
        
        /// <summary>
        ///   ClipboardPast
        /// </summary>
        public virtual bool ClipboardPast(double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, bool bCurLayer, bool bGroup)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClipboardPast", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Seven arguments, three of them bools, are forwarded in declaration order.
            bool result = this.activeControl.ClipboardPast(dBaseX, dBaseY, dAngle, dScale, bRev, bCurLayer, bGroup);
            return result;
        }
        
        /// <summary>
        ///   IsClipboardAvailable
        /// </summary>
        public virtual bool IsClipboardAvailable()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsClipboardAvailable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A query that takes no arguments; it still needs the attached control and throws the
            // same exception without one.
            bool result = this.activeControl.IsClipboardAvailable();
            return result;
        }
        
        /// <summary>
        ///   ClipboardEmpty
        /// </summary>
        public virtual bool ClipboardEmpty()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClipboardEmpty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool from the control is returned with no further action by the wrapper.
            bool result = this.activeControl.ClipboardEmpty();
            return result;
        }
        
        /// <summary>
        ///   CopyBitmap
        /// </summary>
        public virtual bool CopyBitmap(double dX1, double dY1, double dX2, double dY2, short nWidth, short nHeight)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CopyBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Two double corner points and two short sizes are forwarded as given.
            bool result = this.activeControl.CopyBitmap(dX1, dY1, dX2, dY2, nWidth, nHeight);
            return result;
        }
        
        /// <summary>
        ///   AddHatchPartPoly
        /// </summary>
        public virtual int AddHatchPartPoly(double dBaseX, double dBaseY, short nCount, object dPosX, object dPosY, string cPartName, double dScale, double dPitchX, double dPitchY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddHatchPartPoly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // dPosX and dPosY are object-typed and go through together with nCount; the wrapper
            // does not check that the count matches what those objects hold.
            int result = this.activeControl.AddHatchPartPoly(dBaseX, dBaseY, nCount, dPosX, dPosY, cPartName, dScale, dPitchX, dPitchY);
            return result;
        }
        
        /// <summary>
        ///   AddHatchPartElm
        /// </summary>
        public virtual int AddHatchPartElm(double dBaseX, double dBaseY, short nCount, object nElmNo, string cPartName, double dScale, double dPitchX, double dPitchY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddHatchPartElm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Like AddHatchPartPoly, except that one object-typed nElmNo takes the place of the
            // two position objects.
            int result = this.activeControl.AddHatchPartElm(dBaseX, dBaseY, nCount, nElmNo, cPartName, dScale, dPitchX, dPitchY);
            return result;
        }
        
        /// <summary>
        ///   EditStart
        /// </summary>
        public virtual bool EditStart()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No arguments are passed; the result depends only on the control's state.
            bool result = this.activeControl.EditStart();
            return result;
        }
        
        /// <summary>
        ///   IsEdited
        /// </summary>
        public virtual bool IsEdited()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEdited", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Reports the control's answer as is; the wrapper keeps no flag of its own.
            bool result = this.activeControl.IsEdited();
            return result;
        }
        
        /// <summary>
        ///   EdgePoint
        /// </summary>
        public virtual bool EdgePoint(bool bMove, double dX, double dY, ref double dNewX, ref double dNewY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EdgePoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // dX and dY go in by value, and dNewX and dNewY come back by reference from the
            // control, next to bMove.
            bool result = this.activeControl.EdgePoint(bMove, dX, dY, ref dNewX, ref dNewY);
            return result;
        }
        
        /// <summary>
        ///   GetDXFLayer
        /// </summary>
        public virtual int GetDXFLayer(bool bAll, string cFileName, ref object dXFLayerNames)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDXFLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // dXFLayerNames is a ref object, so the control can replace the caller's reference;
            // the int result is separate from it.
            int result = this.activeControl.GetDXFLayer(bAll, cFileName, ref dXFLayerNames);
            return result;
        }
        
        /// <summary>
        ///   GetJWCLayer
        /// </summary>
        public virtual bool GetJWCLayer(string cFileName, short nSize, ref object nStatus)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJWCLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // nStatus is a ref object filled by the control, and nSize is forwarded next to it as
            // given.
            bool result = this.activeControl.GetJWCLayer(cFileName, nSize, ref nStatus);
            return result;
        }
        
        /// <summary>
        ///   GetJWCPenAttr
        /// </summary>
        public virtual bool GetJWCPenAttr(string cFileName, short nSize, ref object nPenColor, ref object nPenWidth)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJWCPenAttr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The two ref objects nPenColor and nPenWidth can both be replaced by the control in
            // one call.
            bool result = this.activeControl.GetJWCPenAttr(cFileName, nSize, ref nPenColor, ref nPenWidth);
            return result;
        }
        
        /// <summary>
        ///   SetJWCPenAttr
        /// </summary>
        public virtual bool SetJWCPenAttr(object nPenColor, object nPenWidth)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJWCPenAttr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Mirrors GetJWCPenAttr, but here the two objects are inputs only, passed by value.
            bool result = this.activeControl.SetJWCPenAttr(nPenColor, nPenWidth);
            return result;
        }
        
        /// <summary>
        ///   CrossPoint
        /// </summary>
        public virtual bool CrossPoint(bool bMove, double dX, double dY, ref double dNewX, ref double dNewY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CrossPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same parameter shape as EdgePoint: bMove, an input point, and an output point by
            // reference.
            bool result = this.activeControl.CrossPoint(bMove, dX, dY, ref dNewX, ref dNewY);
            return result;
        }
        
        /// <summary>
        ///   DispElementEx
        /// </summary>
        public virtual bool DispElementEx(int nElmNo, bool bColorNumber, short nColor, int rGBColor, short nType, short nWidth)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DispElementEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // bColorNumber, nColor and rGBColor are all forwarded; the wrapper does not choose
            // between them.
            bool result = this.activeControl.DispElementEx(nElmNo, bColorNumber, nColor, rGBColor, nType, nWidth);
            return result;
        }
        
        /// <summary>
        ///   PolySelect
        /// </summary>
        public virtual int PolySelect(bool append, int nCount, object dX, object dY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PolySelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // dX and dY are object-typed and go through with nCount and the append flag; the int
            // result is returned unchanged.
            int result = this.activeControl.PolySelect(append, nCount, dX, dY);
            return result;
        }
        
        /// <summary>
        ///   SetDXFExportLineWidth
        /// </summary>
        public virtual bool SetDXFExportLineWidth(object nWidths)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDXFExportLineWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A single object argument is forwarded as received.
            bool result = this.activeControl.SetDXFExportLineWidth(nWidths);
            return result;
        }
        
        /// <summary>
        ///   GetZOrder
        /// </summary>
        public virtual int GetZOrder(int nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetZOrder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int for nElmNo comes back exactly as the control returned it.
            int result = this.activeControl.GetZOrder(nElmNo);
            return result;
        }
        
        /// <summary>
        ///   GetJWCLayerName
        /// </summary>
        public virtual int GetJWCLayerName(bool bAll, string cFileName, ref object jWCLayerNames)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJWCLayerName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same shape as GetDXFLayer: bAll, a file name, and a ref object the control can
            // replace.
            int result = this.activeControl.GetJWCLayerName(bAll, cFileName, ref jWCLayerNames);
            return result;
        }
        
        /// <summary>
        ///   GetBoolPolyLine
        /// </summary>
        public virtual bool GetBoolPolyLine(short nFlag, short nPnum1, object nPType1, object dPolyX1, object dPolyY1, short nPnum2, object nPType2, object dPolyX2, object dPolyY2, ref short nNPnum, short nSize, ref object nPoly, ref object nPType, ref object dNPolyX, ref object dNPolyY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBoolPolyLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Fifteen arguments are forwarded in order. The inputs are passed by value, and
            // nNPnum, nPoly, nPType, dNPolyX and dNPolyY are ref, so all five caller variables can
            // be changed by one call.
            bool result = this.activeControl.GetBoolPolyLine(nFlag, nPnum1, nPType1, dPolyX1, dPolyY1, nPnum2, nPType2, dPolyX2, dPolyY2, ref nNPnum, nSize, ref nPoly, ref nPType, ref dNPolyX, ref dNPolyY);
            return result;
        }
        
        /// <summary>
        ///   get_LineTypeFigColor
        /// </summary>
        public virtual short get_LineTypeFigColor(short nLineType)
        {
            if ((this.activeControl == null))
            {
                // This indexed getter is a plain method taking nLineType, and its exception uses
                // MethodInvoke like every other member here.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_LineTypeFigColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short color value for nLineType is returned as received.
            short result = this.activeControl.get_LineTypeFigColor(nLineType);
            return result;
        }
        
        /// <summary>
        ///   set_LineTypeFigColor
        /// </summary>
        public virtual void set_LineTypeFigColor(short nLineType, short param0)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_LineTypeFigColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This setter returns nothing, so a call that gets past the guard gives no result to
            // check.
            this.activeControl.set_LineTypeFigColor(nLineType, param0);
        }
        
        /// <summary>
        ///   SetJWCImportColor
        /// </summary>
        public virtual bool SetJWCImportColor(short nSize, object vnColorNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJWCImportColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // nSize and the object-typed vnColorNumbers are forwarded together.
            bool result = this.activeControl.SetJWCImportColor(nSize, vnColorNumbers);
            return result;
        }
        
        /// <summary>
        ///   SetJWCImportLineType
        /// </summary>
        public virtual bool SetJWCImportLineType(short nSize, object vnLTypeNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJWCImportLineType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same shape as SetJWCImportColor, with vnLTypeNumbers in place of the color list.
            bool result = this.activeControl.SetJWCImportLineType(nSize, vnLTypeNumbers);
            return result;
        }
        
        /// <summary>
        ///   SetJWCExportColor
        /// </summary>
        public virtual bool SetJWCExportColor(object vnColorNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJWCExportColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The export variant takes one object-typed argument and no size.
            bool result = this.activeControl.SetJWCExportColor(vnColorNumbers);
            return result;
        }
        
        /// <summary>
        ///   SetJWCExportLineType
        /// </summary>
        public virtual bool SetJWCExportLineType(object vnLTypeNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJWCExportLineType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards vnLTypeNumbers alone, like SetJWCExportColor.
            bool result = this.activeControl.SetJWCExportLineType(vnLTypeNumbers);
            return result;
        }
        
        /// <summary>
        ///   SetZOrder
        /// </summary>
        public virtual bool SetZOrder(int nElmNo1, int nElmNo2, int nFlag)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetZOrder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Two element numbers and an int flag go to the control in that order.
            bool result = this.activeControl.SetZOrder(nElmNo1, nElmNo2, nFlag);
            return result;
        }
        
        /// <summary>
        ///   SetCurrentTag
        /// </summary>
        public virtual bool SetCurrentTag(int nTag)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurrentTag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // nTag is forwarded unchanged; GetCurrentTag reads the stored value back.
            bool result = this.activeControl.SetCurrentTag(nTag);
            return result;
        }
        
        /// <summary>
        ///   GetCurrentTag
        /// </summary>
        public virtual int GetCurrentTag()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentTag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's current tag as received, with no caching in the wrapper.
            int result = this.activeControl.GetCurrentTag();
            return result;
        }
    }
}
