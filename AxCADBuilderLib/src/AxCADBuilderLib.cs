/*
 * Wraps an ActiveX drawing control in a Windows Forms AxHost and exposes its methods as virtual
 * .NET members that subclasses can override. Every method shown follows one pattern. It checks the
 * activeControl field and throws AxHost.InvalidActiveXStateException, naming itself, when that
 * field is null. Otherwise it forwards its arguments unchanged to the same-named member of
 * activeControl and returns that member's result as is. None of these methods assigns
 * activeControl, so each depends on it having been set first. ref arguments pass by reference end
 * to end, so values the control writes reach the caller; object arguments are handed over without
 * conversion or checks.
 */
namespace AxCADBuilderLib
{
    public partial class AxCADBuilder : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Forwards nElmNo and the outline, stroke, limit and direction arguments exactly as given.
        /// No range check on dLimit or nDirect happens here, so the control alone decides which
        /// values it accepts, and false is whatever the control reports.
        /// </summary>
        public virtual bool HatchDecomp(int nElmNo, bool bOutLine, bool bStroke, double dLimit, short nDirect)
        {
            // This is the guard repeated in every method. When activeControl is null the call
            // fails with a descriptive exception instead of a NullReferenceException, and nothing
            // is forwarded.
            if (activeControl == null)
            {
                // The string matches the method name, so the exception message identifies which
                // call was made while the control was unavailable. MethodInvoke marks it as a
                // method call rather than a property get or set.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HatchDecomp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Arguments cross in the same order and types as received, with no conversion or
            // defaulting in between.
            bool retVal = this.activeControl.HatchDecomp(nElmNo, bOutLine, bStroke, dLimit, nDirect);
            // The control's bool is returned directly; no mapping or exception is added for a
            // false result.
            return retVal;
        }
        /// <summary>
        /// dX and dY are ref, so the control writes the position into the caller's own variables.
        /// What they hold after a false return is decided by the control, so check the bool before
        /// using them.
        /// </summary>
        public virtual bool GetRubberArcMPos(ref double dX, ref double dY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRubberArcMPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Passing by ref means the caller's variables are updated in place once this call
            // returns.
            bool retVal = this.activeControl.GetRubberArcMPos(ref dX, ref dY);
            return retVal;
        }
        /// <summary>
        /// nSize goes in by value beside two ref object slots. Because they are ref, the control
        /// may replace the object references themselves, so read nGroup and nElmNo after the call
        /// rather than keeping references taken before it.
        /// </summary>
        public virtual int GetUpdatedElmNo(int nSize, ref object nGroup, ref object nElmNo)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUpdatedElmNo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.GetUpdatedElmNo(nSize, ref nGroup, ref nElmNo);
            return retVal;
        }
        /// <summary>
        /// nCount and the nElmNo object travel as a pair. This wrapper never compares nCount with
        /// what nElmNo holds, so keeping them consistent is the caller's job.
        /// </summary>
        public virtual bool CreateEnhMetaFile(int nCount, object nElmNo, string cFileName)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateEnhMetaFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.CreateEnhMetaFile(nCount, nElmNo, cFileName);
            return retVal;
        }
        /// <summary>
        /// Takes the same three arguments as CreateEnhMetaFile and forwards them the same way; only
        /// the control member that receives them differs.
        /// </summary>
        public virtual bool CreateMetaFile(int nCount, object nElmNo, string cFileName)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateMetaFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.CreateMetaFile(nCount, nElmNo, cFileName);
            return retVal;
        }
        /// <summary>
        /// Forwards bExpand, two coordinate pairs and the file name. The int result is returned
        /// untouched, so any value that signals failure is defined by the control.
        /// </summary>
        public virtual int AddMetaFile(bool bExpand, double dX1, double dY1, double dX2, double dY2, string cFileName)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddMetaFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddMetaFile(bExpand, dX1, dY1, dX2, dY2, cFileName);
            return retVal;
        }
        /// <summary>
        /// Differs from AddPart by taking separate dXScale and dYScale instead of one dScale. Both
        /// go through unchanged: a 2.0 and 1.0 pair reaches the control as 2.0 and 1.0, with no
        /// normalising.
        /// </summary>
        public virtual int AddPartEx(string cPartName, double dX, double dY, short nPos, double dAngle, double dXScale, double dYScale, bool bRevs)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPartEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddPartEx(cPartName, dX, dY, nPos, dAngle, dXScale, dYScale, bRevs);
            return retVal;
        }
        /// <summary>
        /// Extended form of SetDrag with independent X and Y scales. nCount and nElmNo are again
        /// forwarded as a pair without any cross-check.
        /// </summary>
        public virtual bool SetDragEx(int nCount, object nElmNo, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRevs)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDragEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDragEx(nCount, nElmNo, dBaseX, dBaseY, dAngle, dXScale, dYScale, bRevs);
            return retVal;
        }
        /// <summary>
        /// Same shape as SetPartDrag, but dXScale and dYScale take the place of the single dScale.
        /// </summary>
        public virtual bool SetPartDragEx(string cPartName, short nBaseNo, double dAngle, double dXScale, double dYScale, bool bRevs)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPartDragEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetPartDragEx(cPartName, nBaseNo, dAngle, dXScale, dYScale, bRevs);
            return retVal;
        }
        /// <summary>
        /// Ten positional arguments go through in declared order. Because the coordinates are all
        /// double, swapping dBaseX/dBaseY with dPastX/dPastY at a call site still compiles and is
        /// forwarded without complaint.
        /// </summary>
        public virtual bool EditCopyEx(int nCount, object nElmNo, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRev, double dPastX, double dPastY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditCopyEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.EditCopyEx(nCount, nElmNo, dBaseX, dBaseY, dAngle, dXScale, dYScale, bRev, dPastX, dPastY);
            return retVal;
        }
        /// <summary>
        /// Has exactly the same parameter list as EditCopyEx and forwards it identically, to a
        /// different control member.
        /// </summary>
        public virtual bool EditMoveEx(int nCount, object nElmNo, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRev, double dPastX, double dPastY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditMoveEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.EditMoveEx(nCount, nElmNo, dBaseX, dBaseY, dAngle, dXScale, dYScale, bRev, dPastX, dPastY);
            return retVal;
        }
        /// <summary>
        /// Puts dX1, dY1, dX2 and dY2 ahead of the base, transform and paste arguments of
        /// EditCopyEx. All fourteen reach the control in this order.
        /// </summary>
        public virtual bool EditAreaCopyEx(int nCount, object nElmNo, double dX1, double dY1, double dX2, double dY2, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRev, double dPastX, double dPastY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditAreaCopyEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.EditAreaCopyEx(nCount, nElmNo, dX1, dY1, dX2, dY2, dBaseX, dBaseY, dAngle, dXScale, dYScale, bRev, dPastX, dPastY);
            return retVal;
        }
        /// <summary>
        /// The short it returns has the same type as the nHandle taken by ResetGrabPoint,
        /// GetGrabPoint and SetGrabRotateMode. The wrapper keeps no record linking them, so callers
        /// must hold that value themselves.
        /// </summary>
        public virtual short SetGrabPoint(short nFlag, int nCount, object nElmNo)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGrabPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.activeControl.SetGrabPoint(nFlag, nCount, nElmNo);
            return retVal;
        }
        /// <summary>
        /// nHandle is forwarded as given. No list of live values exists here, so a stale or unknown
        /// value reaches the control unchecked.
        /// </summary>
        public virtual bool ResetGrabPoint(short nHandle)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetGrabPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ResetGrabPoint(nHandle);
            return retVal;
        }
        /// <summary>
        /// dX and dY are declared object, not double, so at this layer they are not single
        /// coordinates. They pass through exactly as the caller built them.
        /// </summary>
        public virtual short SetGrabPointArea(short nFlag, object dX, object dY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGrabPointArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.activeControl.SetGrabPointArea(nFlag, dX, dY);
            return retVal;
        }
        /// <summary>
        /// nHandle and nSize go in by value, while nFlag, nPcnt, dX and dY are ref outputs. The
        /// control can replace the dX and dY objects, so read them only after the call returns.
        /// </summary>
        public virtual bool GetGrabPoint(short nHandle, ref short nFlag, ref short nPcnt, short nSize, ref object dX, ref object dY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGrabPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetGrabPoint(nHandle, ref nFlag, ref nPcnt, nSize, ref dX, ref dY);
            return retVal;
        }
        /// <summary>
        /// Returns the control's int unchanged. No list of marks is kept here, so a later
        /// MarkRemove or MarkClear works purely on the control's own state.
        /// </summary>
        public virtual int AddMarkLine(short nFlag, short nColor, short nType, short nWidth, double dX1, double dY1, double dX2, double dY2)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddMarkLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddMarkLine(nFlag, nColor, nType, nWidth, dX1, dY1, dX2, dY2);
            return retVal;
        }
        /// <summary>
        /// dSa and dEa are forwarded raw. Their units and direction are whatever the control
        /// expects, and no wrapping of an angle such as 370 to 10 happens here.
        /// </summary>
        public virtual int AddMarkArc(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR, double dSa, double dEa)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddMarkArc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddMarkArc(nFlag, nColor, nType, nWidth, dX, dY, dR, dSa, dEa);
            return retVal;
        }
        /// <summary>
        /// cFontName and cText are passed as given, including null; how a null string is treated is
        /// left to the control.
        /// </summary>
        public virtual int AddMarkText(short nFlag, short nColor, double dX, double dY, double dHeight, double dWidth, double dAngle, short nPos, string cFontName, string cText)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddMarkText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddMarkText(nFlag, nColor, dX, dY, dHeight, dWidth, dAngle, nPos, cFontName, cText);
            return retVal;
        }
        /// <summary>
        /// paintColor is a uint, whereas the other AddMark methods take a short nColor. It is
        /// forwarded with no conversion between the two forms.
        /// </summary>
        public virtual int AddMarkPaint(short nFlag, uint paintColor, short nCount, object dX, object dY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddMarkPaint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddMarkPaint(nFlag, paintColor, nCount, dX, dY);
            return retVal;
        }
        /// <summary>
        /// Besides set_LineWidthSize, this is the only void method shown, so the caller gets no
        /// return value indicating success or failure.
        /// </summary>
        public virtual void MarkClear()
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkClear", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.activeControl.MarkClear();
        }
        /// <summary>
        /// Uses the same flag, colour, type and width prefix as AddMarkLine, followed by the centre
        /// coordinates and the radius dR.
        /// </summary>
        public virtual int AddMarkCircle(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddMarkCircle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddMarkCircle(nFlag, nColor, nType, nWidth, dX, dY, dR);
            return retVal;
        }
        /// <summary>
        /// Takes an nHandle of the same short type that SetGrabPoint returns, plus the bRotate
        /// flag, and forwards both.
        /// </summary>
        public virtual bool SetGrabRotateMode(short nHandle, bool bRotate)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGrabRotateMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetGrabRotateMode(nHandle, bRotate);
            return retVal;
        }
        /// <summary>
        /// bLayer is declared int, so any integer is forwarded, not just 0 and 1.
        /// </summary>
        public virtual bool PartDecompEx(int nElmNo, int bLayer)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PartDecompEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.PartDecompEx(nElmNo, bLayer);
            return retVal;
        }
        /// <summary>
        /// nNo is an int, matching the int returned by the AddMark methods. Whether a given value
        /// still refers to anything is for the control to decide.
        /// </summary>
        public virtual bool MarkRemove(int nNo)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkRemove", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.MarkRemove(nNo);
            return retVal;
        }
        /// <summary>
        /// This is a pure query: it forwards nElmNo and returns the control's answer without
        /// caching it.
        /// </summary>
        public virtual bool IsDeleted(int nElmNo)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsDeleted", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.IsDeleted(nElmNo);
            return retVal;
        }
        /// <summary>
        /// Sends colour, type, width and layer number for one element in a single call. The int
        /// result is returned without interpretation.
        /// </summary>
        public virtual int AttrDirectChange(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AttrDirectChange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AttrDirectChange(nElmNo, nColor, nType, nWidth, nLayerNo);
            return retVal;
        }
        /// <summary>
        /// The wrapper holds no selection state of its own, so how the append flag combines with
        /// any existing selection is decided entirely by the control.
        /// </summary>
        public virtual int AreaSelect(bool append, double dX1, double dY1, double dX2, double dY2)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AreaSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AreaSelect(append, dX1, dY1, dX2, dY2);
            return retVal;
        }
        /// <summary>
        /// Forwards nElmNo alone; the bool outcome is the control's.
        /// </summary>
        public virtual bool CompDecomp(int nElmNo)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CompDecomp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.CompDecomp(nElmNo);
            return retVal;
        }
        /// <summary>
        /// IsCanUndo and IsCanRedo take no arguments and cache nothing, so each call asks the
        /// control afresh about its current history.
        /// </summary>
        public virtual bool IsCanUndo()
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsCanUndo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.IsCanUndo();
            return retVal;
        }
        public virtual bool IsCanRedo()
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsCanRedo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.IsCanRedo();
            return retVal;
        }
        /// <summary>
        /// Nothing is cached between this and IsCanRedo, so an IsCanRedo issued afterwards reflects
        /// the control's state at that moment.
        /// </summary>
        public virtual bool ClearRedo()
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearRedo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ClearRedo();
            return retVal;
        }
        /// <summary>
        /// Both angles are forwarded raw, with no normalising or ordering of dAngle1 and dAngle2.
        /// </summary>
        public virtual bool SetCursorAngle(double dAngle1, double dAngle2)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCursorAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetCursorAngle(dAngle1, dAngle2);
            return retVal;
        }
        /// <summary>
        /// This is the getter half of a value indexed by nWidthNumber; set_LineWidthSize is its
        /// setter.
        /// </summary>
        public virtual short get_LineWidthSize(short nWidthNumber)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_LineWidthSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.activeControl.get_LineWidthSize(nWidthNumber);
            return retVal;
        }
        /// <summary>
        /// param0 carries the value to store for nWidthNumber. There is no return value, so a
        /// rejected value is not reported back here.
        /// </summary>
        public virtual void set_LineWidthSize(short nWidthNumber, short param0)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_LineWidthSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.activeControl.set_LineWidthSize(nWidthNumber, param0);
        }
        /// <summary>
        /// Queries the control with no arguments and returns its answer unchanged.
        /// </summary>
        public virtual bool IsGrabSelect()
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsGrabSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.IsGrabSelect();
            return retVal;
        }
        /// <summary>
        /// dX and dY go in by value here, unlike the ref outputs of GetCurPos.
        /// </summary>
        public virtual bool FixGrabPointPos(double dX, double dY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FixGrabPointPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.FixGrabPointPos(dX, dY);
            return retVal;
        }
        /// <summary>
        /// Like GetRubberArcMPos, this writes into the caller's dX and dY through ref; check the
        /// bool before trusting them.
        /// </summary>
        public virtual bool GetCurPos(ref double dX, ref double dY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetCurPos(ref dX, ref dY);
            return retVal;
        }
        /// <summary>
        /// dR1, dR2 and dAng go through raw; no check is made that the radii are positive or that
        /// the angle is in range.
        /// </summary>
        public virtual int AddMarkEllips(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR1, double dR2, double dAng)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddMarkEllips", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddMarkEllips(nFlag, nColor, nType, nWidth, dX, dY, dR1, dR2, dAng);
            return retVal;
        }
        /// <summary>
        /// All eight arguments are ref outputs. C# requires each to be definitely assigned before
        /// the call, even though the control supplies the values.
        /// </summary>
        public virtual bool GetGridArea(ref double dX1, ref double dY1, ref double dX2, ref double dY2, ref double dPitchX, ref double dPitchY, ref short nStepX, ref short nStepY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGridArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetGridArea(ref dX1, ref dY1, ref dX2, ref dY2, ref dPitchX, ref dPitchY, ref nStepX, ref nStepY);
            return retVal;
        }
        /// <summary>
        /// Writes the two flags that GetGridMode reads back through ref.
        /// </summary>
        public virtual bool SetGridMode(bool bDisp, bool bSnap)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGridMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetGridMode(bDisp, bSnap);
            return retVal;
        }
        /// <summary>
        /// bDisp and bSnap are filled by the control; the caller's initial values only matter if
        /// the control leaves them untouched.
        /// </summary>
        public virtual bool GetGridMode(ref bool bDisp, ref bool bSnap)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGridMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetGridMode(ref bDisp, ref bSnap);
            return retVal;
        }
        /// <summary>
        /// cFileName is forwarded unchecked, so path validation and overwrite behaviour rest with
        /// the control.
        /// </summary>
        public virtual bool SaveDXFFile(string cFileName)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveDXFFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SaveDXFFile(cFileName);
            return retVal;
        }
        /// <summary>
        /// This setter pairs with GetAngleMode; the flag is not stored on the wrapper side.
        /// </summary>
        public virtual bool SetAngleMode(bool bSnap)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAngleMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetAngleMode(bSnap);
            return retVal;
        }
        /// <summary>
        /// bSnap comes back through ref from the control.
        /// </summary>
        public virtual bool GetAngleMode(ref bool bSnap)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAngleMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetAngleMode(ref bSnap);
            return retVal;
        }
        /// <summary>
        /// Sets the four values that GetAngleInfo returns, in the same order.
        /// </summary>
        public virtual bool SetAngleInfo(double dBaseX, double dBaseY, double dBaseAngle, double dStepAngle)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAngleInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetAngleInfo(dBaseX, dBaseY, dBaseAngle, dStepAngle);
            return retVal;
        }
        /// <summary>
        /// Fills the same four values, in the same order SetAngleInfo takes them, through ref.
        /// </summary>
        public virtual bool GetAngleInfo(ref double dBaseX, ref double dBaseY, ref double dBaseAngle, ref double dStepAngle)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAngleInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetAngleInfo(ref dBaseX, ref dBaseY, ref dBaseAngle, ref dStepAngle);
            return retVal;
        }
        /// <summary>
        /// Forwards a centre point, two further coordinate pairs and a start and end angle, all as
        /// given.
        /// </summary>
        public virtual int AddEllipsArc(double dCx, double dCy, double dX1, double dY1, double dX2, double dY2, double dSa, double dEa)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddEllipsArc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddEllipsArc(dCx, dCy, dX1, dY1, dX2, dY2, dSa, dEa);
            return retVal;
        }
        /// <summary>
        /// Carries two count-and-object groups: nDefCount with vdDefX/vdDefY, and nDspCount with
        /// vdDspX/vdDspY. Neither count is checked against its objects here.
        /// </summary>
        public virtual int AddLenDim(short nDimType, short nDefCount, object vdDefX, object vdDefY, short nDspCount, object vdDspX, object vdDspY, string cStr)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLenDim", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddLenDim(nDimType, nDefCount, vdDefX, vdDefY, nDspCount, vdDspX, vdDspY, cStr);
            return retVal;
        }
        /// <summary>
        /// Adds the centre and dR ahead of the same two count-and-object groups that AddLenDim
        /// uses.
        /// </summary>
        public virtual int AddRadDim(short nDimType, double dCx, double dCy, double dR, short nDefCount, object vdDefX, object vdDefY, short nDspCount, object vdDspX, object vdDspY, string cStr)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddRadDim", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddRadDim(nDimType, dCx, dCy, dR, nDefCount, vdDefX, vdDefY, nDspCount, vdDspX, vdDspY, cStr);
            return retVal;
        }
        /// <summary>
        /// Three points come first, then the same definition and display groups as AddLenDim.
        /// </summary>
        public virtual int AddAngDim(double dSx, double dSy, double dCx, double dCy, double dEx, double dEy, short nDefCount, object vdDefX, object vdDefY, short nDspCount, object vdDspX, object vdDspY, string cStr)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddAngDim", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddAngDim(dSx, dSy, dCx, dCy, dEx, dEy, nDefCount, vdDefX, vdDefY, nDspCount, vdDspX, vdDspY, cStr);
            return retVal;
        }
        /// <summary>
        /// Has only the definition group (nDefCount, vdDefX, vdDefY) and no display group.
        /// </summary>
        public virtual int AddFilDim(double dSx, double dSy, double dEx, double dEy, short nDefCount, object vdDefX, object vdDefY, string cStr)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddFilDim", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddFilDim(dSx, dSy, dEx, dEy, nDefCount, vdDefX, vdDefY, cStr);
            return retVal;
        }
        /// <summary>
        /// No drag state is kept on this side, so this is forwarded regardless of which SetDrag
        /// variant, if any, ran before.
        /// </summary>
        public virtual bool ResetDrag()
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetDrag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ResetDrag();
            return retVal;
        }
        /// <summary>
        /// The path is forwarded unchecked, and the bool reports the control's result.
        /// </summary>
        public virtual bool LoadPartFile(string cPartFileName)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadPartFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.LoadPartFile(cPartFileName);
            return retVal;
        }
        /// <summary>
        /// Takes the part name first and the target file second; swapping them still compiles,
        /// because both are strings.
        /// </summary>
        public virtual bool SavePartFile(string cPartName, string cFileName)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SavePartFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SavePartFile(cPartName, cFileName);
            return retVal;
        }
        /// <summary>
        /// Applies a single dScale to both axes as passed; use AddPartEx for separate X and Y
        /// scales.
        /// </summary>
        public virtual int AddPart(string cPartName, double dX, double dY, short nPos, double dAngle, double dScale, bool bRevs)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddPart(cPartName, dX, dY, nPos, dAngle, dScale, bRevs);
            return retVal;
        }
        /// <summary>
        /// vnElmNo plays the same role as nElmNo in SetDragEx, and nCount is again not checked
        /// against it.
        /// </summary>
        public virtual bool SetDrag(int nCount, object vnElmNo, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRevs)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDrag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDrag(nCount, vnElmNo, dBaseX, dBaseY, dAngle, dScale, bRevs);
            return retVal;
        }
        /// <summary>
        /// nBaseNo is forwarded as a short with no range check.
        /// </summary>
        public virtual bool SetPartDrag(string cPartName, short nBaseNo, double dAngle, double dScale, bool bRevs)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPartDrag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetPartDrag(cPartName, nBaseNo, dAngle, dScale, bRevs);
            return retVal;
        }
        /// <summary>
        /// Takes no arguments; RemoveSelect is the per-element alternative.
        /// </summary>
        public virtual bool ClearSelect()
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ClearSelect();
            return retVal;
        }
        /// <summary>
        /// Forwards the coordinate pairs and the file name; the int result is the control's and is
        /// not interpreted here.
        /// </summary>
        public virtual int AddBitmap(double dX1, double dY1, double dX2, double dY2, string cFileName)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddBitmap(dX1, dY1, dX2, dY2, cFileName);
            return retVal;
        }
        /// <summary>
        /// Returns a short, the same type as the nLayerNo arguments elsewhere. How layer numbers
        /// relate to this count is set by the control.
        /// </summary>
        public virtual short GetLayerCount()
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLayerCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.activeControl.GetLayerCount();
            return retVal;
        }
        /// <summary>
        /// cLayerName is a ref string, so the control can replace the string the caller passed in.
        /// </summary>
        public virtual bool GetLayerNoInfo(short nLayerNo, ref string cLayerName, ref bool bActive, ref bool bVisible, ref bool bSelect)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLayerNoInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetLayerNoInfo(nLayerNo, ref cLayerName, ref bActive, ref bVisible, ref bSelect);
            return retVal;
        }
        /// <summary>
        /// Sets the same name and three flags that GetLayerNoInfo returns, keyed by number.
        /// </summary>
        public virtual bool SetLayerNoInfo(short nLayerNo, string cLayerName, bool bActive, bool bVisible, bool bSelect)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLayerNoInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetLayerNoInfo(nLayerNo, cLayerName, bActive, bVisible, bSelect);
            return retVal;
        }
        /// <summary>
        /// This is the name-keyed lookup; nLayerNo comes back through ref along with the flags.
        /// </summary>
        public virtual bool GetLayerNameInfo(string cLayerName, ref short nLayerNo, ref bool bActive, ref bool bVisible, ref bool bSelect)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLayerNameInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetLayerNameInfo(cLayerName, ref nLayerNo, ref bActive, ref bVisible, ref bSelect);
            return retVal;
        }
        /// <summary>
        /// Sets the same three flags by layer name rather than by number.
        /// </summary>
        public virtual bool SetLayerNameInfo(string cLayerName, bool bActive, bool bVisible, bool bSelect)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLayerNameInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetLayerNameInfo(cLayerName, bActive, bVisible, bSelect);
            return retVal;
        }
        /// <summary>
        /// nCount pairs with vdPosX and vdPosY, and the base point goes first.
        /// </summary>
        public virtual int AddHatchPoly(double dBaseX, double dBaseY, short nCount, object vdPosX, object vdPosY)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddHatchPoly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddHatchPoly(dBaseX, dBaseY, nCount, vdPosX, vdPosY);
            return retVal;
        }
        /// <summary>
        /// Like AddHatchPoly, but the boundary is given as element numbers in vnElmNo, with nCount
        /// passed alongside.
        /// </summary>
        public virtual int AddHatchElm(double dBaseX, double dBaseY, short nCount, object vnElmNo)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddHatchElm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddHatchElm(dBaseX, dBaseY, nCount, vnElmNo);
            return retVal;
        }
        /// <summary>
        /// Forwards one element number; the bool is the control's report.
        /// </summary>
        public virtual bool RemoveSelect(int nElmNo)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.RemoveSelect(nElmNo);
            return retVal;
        }
        /// <summary>
        /// Returns an int of the same type as the nIndex taken by GetGroup.
        /// </summary>
        public virtual int GetGroupCount()
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGroupCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.GetGroupCount();
            return retVal;
        }
        /// <summary>
        /// No bounds check against GetGroupCount is made here, so an out-of-range nIndex reaches
        /// the control. cName comes back through ref.
        /// </summary>
        public virtual bool GetGroup(int nIndex, ref string cName)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetGroup(nIndex, ref cName);
            return retVal;
        }
        /// <summary>
        /// Forwards the name as given, with no check that such a group exists.
        /// </summary>
        public virtual bool SetCurrentGroup(string cName)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurrentGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetCurrentGroup(cName);
            return retVal;
        }
        /// <summary>
        /// cName is filled through ref, so the caller's variable is replaced with the control's
        /// value.
        /// </summary>
        public virtual bool GetCurrentGroup(ref string cName)
        {
            if (activeControl == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetCurrentGroup(ref cName);
            return retVal;
        }
    }
}
