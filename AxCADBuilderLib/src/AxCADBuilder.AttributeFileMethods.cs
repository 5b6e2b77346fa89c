/*
 * Gives Windows Forms code typed, overridable methods that each forward one call to the hosted
 * ActiveX control held in the activeControl field. Every method follows the same two steps. It
 * throws AxHost.InvalidActiveXStateException, naming itself and ActiveXInvokeKind.MethodInvoke,
 * when activeControl is null; otherwise it passes its arguments through unchanged and returns the
 * control's result. Nothing is stored here apart from that shared field, so call order, the
 * meaning of return codes and argument validation all belong to the control. Parameters marked ref
 * are the only way the control hands values back into the caller's variables.
 */
namespace AxCADBuilderLib
{
    using System.Windows.Forms;
    
    
    public partial class AxCADBuilder : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// All four arguments are ref, so the caller's own variables go to the control, and
        /// whatever it writes into them is visible after the call returns. The bool result is
        /// returned exactly as the control gives it.
        /// </summary>
        public virtual bool GetHatchInfo(ref string cPatternFileName, ref string cPatternName, ref double dAngle, ref double dScale)
        {
            // This guard is repeated in every method below. Without it, a null activeControl would
            // surface as a NullReferenceException that does not say which member was invoked.
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHatchInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The exception is thrown before this line runs, so the control is never reached with
            // a null target.
            bool retVal = this.activeControl.GetHatchInfo(ref cPatternFileName, ref cPatternName, ref dAngle, ref dScale);
            return retVal;
        }
        
        /// <summary>
        /// Takes the same four values as GetHatchInfo, but by value. Nothing the control does can
        /// change the caller's variables, and values read by GetHatchInfo can be passed straight
        /// back here.
        /// </summary>
        public virtual bool SetHatchInfo(string cPatternFileName, string cPatternName, double dAngle, double dScale)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHatchInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetHatchInfo(cPatternFileName, cPatternName, dAngle, dScale);
            return retVal;
        }
        
        /// <summary>
        /// Six doubles go in by value, and only dXP and dYP are ref, so those two are where the
        /// control can return a point. The short result is passed back unchanged, and its possible
        /// values are set by the control, not here.
        /// </summary>
        public virtual short GetOnPoint(double dX1, double dY1, double dX2, double dY2, double dX, double dY, ref double dXP, ref double dYP)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetOnPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.activeControl.GetOnPoint(dX1, dY1, dX2, dY2, dX, dY, ref dXP, ref dYP);
            return retVal;
        }
        
        /// <summary>
        /// nCount and the two object arguments are forwarded without any check that the count
        /// matches their contents. For example, a count of 4 with data of a different length
        /// reaches the control as it is.
        /// </summary>
        public virtual int EditHatchPoly(int nElmNo, short nCount, object vdPosX, object vdPosY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditHatchPoly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.EditHatchPoly(nElmNo, nCount, vdPosX, vdPosY);
            return retVal;
        }

        /// <summary>
        /// The file name goes to the control unchecked, so a null or empty name is for the control
        /// to handle. A false result is returned as a bool, never turned into an exception.
        /// </summary>
        public virtual bool SaveFile(string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SaveFile(cFileName);
            return retVal;
        }
        
        /// <summary>
        /// Like SaveFile, a failed load comes back as false rather than an exception. The only
        /// exception this wrapper raises itself is the null-control one.
        /// </summary>
        public virtual bool LoadFile(string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.LoadFile(cFileName);
            return retVal;
        }
        
        /// <summary>
        /// Both points are passed by value in x1, y1, x2, y2 order. Swapping a pair does not fail
        /// here, because all four parameters are double.
        /// </summary>
        public virtual double Get2PDist(double dX1, double dY1, double dX2, double dY2)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Get2PDist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Casts the control's result to double before returning it. The wrapper adds no
            // rounding or unit conversion of its own.
            double retVal = ((double)(this.activeControl.Get2PDist(dX1, dY1, dX2, dY2)));
            return retVal;
        }
        
        /// <summary>
        /// Takes a single x/y pair. The unit and range of the returned angle come from the control,
        /// since nothing here converts them.
        /// </summary>
        public virtual double GetVectAngle(double dX, double dY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVectAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double retVal = ((double)(this.activeControl.GetVectAngle(dX, dY)));
            return retVal;
        }
        
        /// <summary>
        /// Uses the same cast-and-return pattern as Get2PDist, with the two x/y pairs forwarded in
        /// the order given.
        /// </summary>
        public virtual double Get2VectAngle(double dX1, double dY1, double dX2, double dY2)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Get2VectAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double retVal = ((double)(this.activeControl.Get2VectAngle(dX1, dY1, dX2, dY2)));
            return retVal;
        }
        
        /// <summary>
        /// dPosX and dPosY are ref outputs. If the control returns false without writing them, the
        /// caller still sees the values those variables held before the call.
        /// </summary>
        public virtual bool GetAngPos(double dX, double dY, double dAngle, double dLength, ref double dPosX, ref double dPosY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAngPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetAngPos(dX, dY, dAngle, dLength, ref dPosX, ref dPosY);
            return retVal;
        }
        
        /// <summary>
        /// The object argument is handed over untouched, so its element type and length must
        /// already be what the control expects. Nothing here inspects it.
        /// </summary>
        public virtual bool SetCADImportColor(object vnColorNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCADImportColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetCADImportColor(vnColorNumbers);
            return retVal;
        }
        
        /// <summary>
        /// Same pass-through as SetCADImportColor, with the line-type data forwarded as a single
        /// object.
        /// </summary>
        public virtual bool SetCADImportLineType(object vnLTypeNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCADImportLineType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetCADImportLineType(vnLTypeNumbers);
            return retVal;
        }
        
        /// <summary>
        /// Export-side counterpart of SetCADImportColor, taking the same kind of object argument.
        /// </summary>
        public virtual bool SetCADExportColor(object vnColorNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCADExportColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetCADExportColor(vnColorNumbers);
            return retVal;
        }
        
        /// <summary>
        /// Export-side counterpart of SetCADImportLineType. Its argument is also forwarded without
        /// inspection.
        /// </summary>
        public virtual bool SetCADExportLineType(object vnLTypeNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCADExportLineType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetCADExportLineType(vnLTypeNumbers);
            return retVal;
        }

        /// <summary>
        /// A single object argument is forwarded, like the CAD variants above.
        /// </summary>
        public virtual bool SetDXFImportColor(object vnColorNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDXFImportColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDXFImportColor(vnColorNumbers);
            return retVal;
        }
        
        /// <summary>
        /// Import methods that take two arguments put the dXF-named data first. Because both
        /// parameters are object, swapped arguments still compile and reach the control.
        /// </summary>
        public virtual bool SetDXFImportLineType(object dXFLineNames, object vnLTypeNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDXFImportLineType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDXFImportLineType(dXFLineNames, vnLTypeNumbers);
            return retVal;
        }
        
        /// <summary>
        /// The dXF-named font data comes first and the ks-named data second, the same order as
        /// SetDXFImportLineType.
        /// </summary>
        public virtual bool SetDXFImportFont(object dXFFontNames, object ksFontNames)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDXFImportFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDXFImportFont(dXFFontNames, ksFontNames);
            return retVal;
        }
        
        /// <summary>
        /// Follows the same dXF-first order as the other two-argument import methods.
        /// </summary>
        public virtual bool SetDXFImportLayer(object dXFLayerNames, object ksLayerNames)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDXFImportLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDXFImportLayer(dXFLayerNames, ksLayerNames);
            return retVal;
        }
        
        /// <summary>
        /// Takes one object argument, the same shape as SetDXFImportColor.
        /// </summary>
        public virtual bool SetDXFExportColor(object vnColorNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDXFExportColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDXFExportColor(vnColorNumbers);
            return retVal;
        }
        
        /// <summary>
        /// Unlike SetDXFImportLineType, this takes only one argument, lineNames, with no second
        /// numbers argument.
        /// </summary>
        public virtual bool SetDXFExportLineType(object lineNames)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDXFExportLineType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDXFExportLineType(lineNames);
            return retVal;
        }
        
        /// <summary>
        /// Export methods reverse the import order: the ks-named data comes first and the dXF-named
        /// data second. Reusing argument order from SetDXFImportFont would swap them without any
        /// compile error.
        /// </summary>
        public virtual bool SetDXFExportFont(object ksFontNames, object dXFFontNames)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDXFExportFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDXFExportFont(ksFontNames, dXFFontNames);
            return retVal;
        }
        
        /// <summary>
        /// Follows the same ks-first order as SetDXFExportFont.
        /// </summary>
        public virtual bool SetDXFExportLayer(object ksLayerNames, object dXFLayerNames)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDXFExportLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDXFExportLayer(ksLayerNames, dXFLayerNames);
            return retVal;
        }
        
        /// <summary>
        /// Takes seven doubles by value: two corner pairs, a base point and an angle. None of them
        /// are checked or normalised here.
        /// </summary>
        public virtual bool SetAreaDrag(double dX1, double dY1, double dX2, double dY2, double dBaseX, double dBaseY, double dAngle)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAreaDrag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetAreaDrag(dX1, dY1, dX2, dY2, dBaseX, dBaseY, dAngle);
            return retVal;
        }
        
        /// <summary>
        /// vPitch is ref object, so the control can replace the caller's reference with a different
        /// object, and nCount and cLineName come back alongside it. The bool tells the caller
        /// whether to use them.
        /// </summary>
        public virtual bool GetLineTypeDef(short nLineType, ref short nCount, ref object vPitch, ref string cLineName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLineTypeDef", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetLineTypeDef(nLineType, ref nCount, ref vPitch, ref cLineName);
            return retVal;
        }
        
        /// <summary>
        /// Its parameter types line up with GetLineTypeDef's outputs (short, short, object,
        /// string). Values read for one nLineType can be passed back here unchanged.
        /// </summary>
        public virtual bool SetLineTypeDef(short nLineType, short nCount, object nPitch, string cLineName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLineTypeDef", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetLineTypeDef(nLineType, nCount, nPitch, cLineName);
            return retVal;
        }
        
        /// <summary>
        /// Unlike AddArc, which takes three points, this takes a centre, a radius and two further
        /// doubles. The int result comes straight from the control.
        /// </summary>
        public virtual int AddArc2(double dX, double dY, double dR, double dSa, double dEa)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddArc2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddArc2(dX, dY, dR, dSa, dEa);
            return retVal;
        }

        /// <summary>
        /// Takes no arguments. Nothing here tracks calls to PushAttr and PopAttr, so any pairing
        /// rule between them lives in the control.
        /// </summary>
        public virtual bool PushAttr()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PushAttr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.PushAttr();
            return retVal;
        }
        
        /// <summary>
        /// An unmatched call is still forwarded, because this wrapper keeps no count of earlier
        /// PushAttr calls.
        /// </summary>
        public virtual bool PopAttr()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PopAttr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.PopAttr();
            return retVal;
        }
        
        /// <summary>
        /// Only the element number is forwarded, and its validity is checked by the control, if at
        /// all.
        /// </summary>
        public virtual bool SetElmAttr(int nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetElmAttr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetElmAttr(nElmNo);
            return retVal;
        }
        
        /// <summary>
        /// The user-area setters and getters come in typed pairs keyed by an int position. The
        /// pairs are short for Int, int for Long, float for Single, double for Double and string
        /// for Str. No range check on the position is made here.
        /// </summary>
        public virtual bool SetUserAreaInt(int nPos, short intData)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetUserAreaInt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetUserAreaInt(nPos, intData);
            return retVal;
        }
        
        /// <summary>
        /// Returns the control's short as is. Reading a position written by a setter of another
        /// type is not prevented here.
        /// </summary>
        public virtual short GetUserAreaInt(int nPos)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUserAreaInt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.activeControl.GetUserAreaInt(nPos);
            return retVal;
        }
        
        /// <summary>
        /// Same as the other setters, though its position parameter is named pos rather than nPos.
        /// </summary>
        public virtual bool SetUserAreaLong(int pos, int longData)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetUserAreaLong", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetUserAreaLong(pos, longData);
            return retVal;
        }
        
        /// <summary>
        /// Read counterpart of SetUserAreaLong, returning an int.
        /// </summary>
        public virtual int GetUserAreaLong(int nPos)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUserAreaLong", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.GetUserAreaLong(nPos);
            return retVal;
        }
        
        /// <summary>
        /// A float goes in by value and is not widened or rounded on the way.
        /// </summary>
        public virtual bool SetUserAreaSingle(int nPos, float sglData)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetUserAreaSingle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetUserAreaSingle(nPos, sglData);
            return retVal;
        }
        
        /// <summary>
        /// Read counterpart of SetUserAreaSingle.
        /// </summary>
        public virtual float GetUserAreaSingle(int nPos)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUserAreaSingle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The control's result is cast to float before return, matching the declared return
            // type.
            float retVal = ((float)(this.activeControl.GetUserAreaSingle(nPos)));
            return retVal;
        }
        
        /// <summary>
        /// Double counterpart of SetUserAreaSingle.
        /// </summary>
        public virtual bool SetUserAreaDouble(int nPos, double dblData)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetUserAreaDouble", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetUserAreaDouble(nPos, dblData);
            return retVal;
        }
        
        /// <summary>
        /// Read counterpart of SetUserAreaDouble, using the same cast-and-return pattern as the
        /// other double getters.
        /// </summary>
        public virtual double GetUserAreaDouble(int nPos)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUserAreaDouble", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double retVal = ((double)(this.activeControl.GetUserAreaDouble(nPos)));
            return retVal;
        }
        
        /// <summary>
        /// The string is forwarded unchecked, so null or empty text reaches the control.
        /// </summary>
        public virtual bool SetUserAreaStr(int nPos, string strData)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetUserAreaStr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetUserAreaStr(nPos, strData);
            return retVal;
        }
        
        /// <summary>
        /// Returns the control's string reference directly. Whether it can be null is up to the
        /// control.
        /// </summary>
        public virtual string GetUserAreaStr(int nPos)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUserAreaStr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.activeControl.GetUserAreaStr(nPos);
            return retVal;
        }
        
        /// <summary>
        /// Takes no position, and nothing in this class caches user-area values, so there is
        /// nothing here to reset.
        /// </summary>
        public virtual bool ClearUserArea()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearUserArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ClearUserArea();
            return retVal;
        }
        
        /// <summary>
        /// The int size comes from the control. This wrapper keeps no count of positions written
        /// through the setters.
        /// </summary>
        public virtual int GetUserAreaSize()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUserAreaSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.GetUserAreaSize();
            return retVal;
        }
        
        /// <summary>
        /// nCount and the object list of element numbers are forwarded together, and nothing here
        /// checks that they agree.
        /// </summary>
        public virtual int EditHatchElm(int nEdtElmNo, short nCount, object nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditHatchElm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.EditHatchElm(nEdtElmNo, nCount, nElmNo);
            return retVal;
        }
        
        /// <summary>
        /// Polygon coordinates go in by value as objects, and the two ref doubles carry the results
        /// back. A false return leaves the caller to judge those outputs.
        /// </summary>
        public virtual bool GetAreaSizePoly(short nCount, object dPosX, object dPosY, ref double dAreaSize, ref double dAreaLength)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAreaSizePoly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetAreaSizePoly(nCount, dPosX, dPosY, ref dAreaSize, ref dAreaLength);
            return retVal;
        }
        
        /// <summary>
        /// Same outputs as GetAreaSizePoly, but the shape is given as element numbers instead of
        /// coordinates.
        /// </summary>
        public virtual bool GetAreaSizeElm(short nCount, object nElmNo, ref double dAreaSize, ref double dAreaLength)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAreaSizeElm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetAreaSizeElm(nCount, nElmNo, ref dAreaSize, ref dAreaLength);
            return retVal;
        }
        
        /// <summary>
        /// nMaxSize goes in by value, and nCount plus four ref object outputs come back. Nothing
        /// here compares nCount with nMaxSize or with the lengths of the returned objects.
        /// </summary>
        public virtual bool GetTangentArc(bool bVirtual, int nElmNo1, int nElmNo2, double dR, short nMaxSize, ref short nCount, ref object dX, ref object dY, ref object dSa, ref object dEa)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTangentArc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetTangentArc(bVirtual, nElmNo1, nElmNo2, dR, nMaxSize, ref nCount, ref dX, ref dY, ref dSa, ref dEa);
            return retVal;
        }
        
        /// <summary>
        /// Both the element number and the group name are forwarded as given. The int result is
        /// returned unchanged.
        /// </summary>
        public virtual int SetGroup(int nElmNo, string cGroupName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.SetGroup(nElmNo, cGroupName);
            return retVal;
        }
        
        /// <summary>
        /// Forwards the name like SaveFile but calls the control's SaveJWCFile. Failure comes back
        /// as false.
        /// </summary>
        public virtual bool SaveJWCFile(string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveJWCFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SaveJWCFile(cFileName);
            return retVal;
        }
        
        /// <summary>
        /// Takes three points by value, the same parameter shape as AddArc.
        /// </summary>
        public virtual int AddCircle2(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddCircle2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddCircle2(dX1, dY1, dX2, dY2, dX3, dY3);
            return retVal;
        }
        
        /// <summary>
        /// Four short attribute values are forwarded with the element number. No range checks are
        /// made here.
        /// </summary>
        public virtual int AttrChange(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AttrChange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AttrChange(nElmNo, nColor, nType, nWidth, nLayerNo);
            return retVal;
        }
        
        /// <summary>
        /// The count is int here, while several other methods take short counts. The element-number
        /// object is passed through as is.
        /// </summary>
        public virtual bool CopyMeta(int nCount, object nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CopyMeta", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.CopyMeta(nCount, nElmNo);
            return retVal;
        }
        
        /// <summary>
        /// nOrder is forwarded without interpretation, so its allowed values are set by the
        /// control.
        /// </summary>
        public virtual bool ZOrder(int nElmNo, short nOrder)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZOrder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ZOrder(nElmNo, nOrder);
            return retVal;
        }
        
        /// <summary>
        /// paintColor is a uint passed through without conversion. nCount is short, so an int count
        /// of 40000 would need an explicit cast and, unchecked, would arrive as -25536.
        /// </summary>
        public virtual int AddPaintPoly(short nCount, object dPosX, object dPosY, uint paintColor)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPaintPoly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddPaintPoly(nCount, dPosX, dPosY, paintColor);
            return retVal;
        }
        
        /// <summary>
        /// Returns the control's object unchanged, so callers must cast it to whatever type it
        /// really holds.
        /// </summary>
        public virtual object DrawElements()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawElements", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.activeControl.DrawElements();
            return retVal;
        }
        
        /// <summary>
        /// Same as DrawElements: the returned object is not unpacked or converted here.
        /// </summary>
        public virtual object SelectElements()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectElements", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.activeControl.SelectElements();
            return retVal;
        }
        
        /// <summary>
        /// The only method here with no result. The null-control exception is the only failure this
        /// wrapper itself can produce.
        /// </summary>
        public virtual void ReDraw()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReDraw", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.activeControl.ReDraw();
        }
        
        /// <summary>
        /// Two endpoints go in by value, and the int result is passed back unchanged.
        /// </summary>
        public virtual int AddLine(double dX1, double dY1, double dX2, double dY2)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddLine(dX1, dY1, dX2, dY2);
            return retVal;
        }
        
        /// <summary>
        /// Takes a centre and a radius. The radius is not checked here for zero or a negative
        /// value.
        /// </summary>
        public virtual int AddCircle(double dCx, double dCy, double dR)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddCircle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddCircle(dCx, dCy, dR);
            return retVal;
        }
        
        /// <summary>
        /// Takes three points, where AddArc2 takes a centre and radius. The two are separate calls
        /// on the control.
        /// </summary>
        public virtual int AddArc(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddArc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddArc(dX1, dY1, dX2, dY2, dX3, dY3);
            return retVal;
        }
        
        /// <summary>
        /// The count is int, unlike the short counts of the polygon methods. The coordinate objects
        /// are forwarded without a length check.
        /// </summary>
        public virtual int AddBezier(int nCount, object vdX, object vdY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddBezier", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddBezier(nCount, vdX, vdY);
            return retVal;
        }
        
        /// <summary>
        /// Same pattern as LoadFile, but it calls the control's LoadDXFFile.
        /// </summary>
        public virtual bool LoadDXFFile(string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadDXFFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.LoadDXFFile(cFileName);
            return retVal;
        }
        
        /// <summary>
        /// Same pattern as LoadFile, but it calls the control's LoadCADFile.
        /// </summary>
        public virtual bool LoadCADFile(string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadCADFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.LoadCADFile(cFileName);
            return retVal;
        }
        
        /// <summary>
        /// Takes no arguments and returns the control's bool. This class keeps no record of whether
        /// it was called.
        /// </summary>
        public virtual bool BeginCmd()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BeginCmd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.BeginCmd();
            return retVal;
        }
        
        /// <summary>
        /// Both corner pairs and the scale are forwarded as given, with no ordering or
        /// positive-scale check here.
        /// </summary>
        public virtual bool SetDrawArea(double dX1, double dY1, double dX2, double dY2, double dScale)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDrawArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetDrawArea(dX1, dY1, dX2, dY2, dScale);
            return retVal;
        }
        
        /// <summary>
        /// Mirror of SetDrawArea through five ref doubles, so values read here can be passed
        /// straight back to SetDrawArea.
        /// </summary>
        public virtual bool GetDrawArea(ref double dX1, ref double dY1, ref double dX2, ref double dY2, ref double dScale)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDrawArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetDrawArea(ref dX1, ref dY1, ref dX2, ref dY2, ref dScale);
            return retVal;
        }
        
        /// <summary>
        /// Like SetDrawArea but without a scale argument. The corner order is passed through
        /// unchanged.
        /// </summary>
        public virtual bool SetViewArea(double dX1, double dY1, double dX2, double dY2)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetViewArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetViewArea(dX1, dY1, dX2, dY2);
            return retVal;
        }
        
        /// <summary>
        /// Mirror of SetViewArea through four ref doubles.
        /// </summary>
        public virtual bool GetViewArea(ref double dX1, ref double dY1, ref double dX2, ref double dY2)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetViewArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetViewArea(ref dX1, ref dY1, ref dX2, ref dY2);
            return retVal;
        }
        
        /// <summary>
        /// nType is forwarded without interpretation.
        /// </summary>
        public virtual bool SetRubber(short nType)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRubber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetRubber(nType);
            return retVal;
        }
        
        /// <summary>
        /// nNum, dX and dY go in by value. Nothing here limits nNum to any range.
        /// </summary>
        public virtual bool SetFixedPoint(short nNum, double dX, double dY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFixedPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetFixedPoint(nNum, dX, dY);
            return retVal;
        }
        
        /// <summary>
        /// Takes no arguments. Nothing in this class tracks SetRubber or SetFixedPoint calls, so
        /// there is nothing local to reset.
        /// </summary>
        public virtual bool ResetRubber()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetRubber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ResetRubber();
            return retVal;
        }
        
        /// <summary>
        /// Takes a centre and two further points by value, all forwarded in the order given.
        /// </summary>
        public virtual int AddEllips(double dCx, double dCy, double dX1, double dY1, double dX2, double dY2)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddEllips", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddEllips(dCx, dCy, dX1, dY1, dX2, dY2);
            return retVal;
        }
        
        /// <summary>
        /// The int count, the two coordinate objects and the text are passed through as given. A
        /// null cStr is not caught here.
        /// </summary>
        public virtual int AddString(int nCount, object vdX, object vdY, string cStr)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddString(nCount, vdX, vdY, cStr);
            return retVal;
        }
        
        /// <summary>
        /// hDC is a plain int, so a device-context handle reaches the control as an int. The base
        /// point and scale are passed by value.
        /// </summary>
        public virtual bool PrintOut(int hDC, double dBaseX, double dBaseY, double dScale)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintOut", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.PrintOut(hDC, dBaseX, dBaseY, dScale);
            return retVal;
        }
        
        /// <summary>
        /// Takes no arguments and returns the control's int result unchanged.
        /// </summary>
        public virtual int ZoomFit()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZoomFit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.ZoomFit();
            return retVal;
        }
        
        /// <summary>
        /// Two points and the text are forwarded as given, with no check that the points differ.
        /// </summary>
        public virtual int AddDistributeString(double dX1, double dY1, double dX2, double dY2, string cStr)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddDistributeString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddDistributeString(dX1, dY1, dX2, dY2, cStr);
            return retVal;
        }
        
        /// <summary>
        /// append is forwarded as the first argument, ahead of the two corner pairs, and the int
        /// result comes from the control.
        /// </summary>
        public virtual int Select(bool append, double dX1, double dY1, double dX2, double dY2)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Select", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.Select(append, dX1, dY1, dX2, dY2);
            return retVal;
        }
        
        /// <summary>
        /// Takes two parallel output sets, each with a ref count, a by-value size and two ref
        /// objects. Nothing here checks the counts against their sizes.
        /// </summary>
        public virtual bool GetIntersectPoint(int nElmNo1, int nElmNo2, ref short nCnt, short nSize, ref object vdX, ref object vdY, ref short nVCnt, short nVSize, ref object vdVX, ref object vdVY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIntersectPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetIntersectPoint(nElmNo1, nElmNo2, ref nCnt, nSize, ref vdX, ref vdY, ref nVCnt, nVSize, ref vdVX, ref vdVY);
            return retVal;
        }
        
        /// <summary>
        /// The int count and the element-number object are forwarded together, with no check that
        /// they agree.
        /// </summary>
        public virtual bool Delete(int count, object vnElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Delete", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.Delete(count, vnElmNo);
            return retVal;
        }
        
        /// <summary>
        /// Takes two count-plus-data groups, one for element numbers and one for base coordinates,
        /// followed by the part name. Each count is passed as given.
        /// </summary>
        public virtual bool DefPart(int nElmCount, object vnElmNo, int nBaseCount, object vdBaseX, object vdBaseY, string cPartName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DefPart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.DefPart(nElmCount, vnElmNo, nBaseCount, vdBaseX, vdBaseY, cPartName);
            return retVal;
        }
        
        /// <summary>
        /// Takes no arguments. This wrapper keeps no history of its own, so undo relies entirely on
        /// the control.
        /// </summary>
        public virtual bool Undo()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Undo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.Undo();
            return retVal;
        }
    }
}
