#pragma warning disable 1591

namespace AxCADBuilderLib
{

    public partial class AxCADBuilder : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Passes the count, coordinate and arc arguments to the control's AddPolyEx and returns
        /// its int unchanged. nCount is an int here, while several other polygon calls in this
        /// class take a short. The three arrays are typed object and go through uninspected;
        /// nothing here compares nCount with their lengths, so that agreement is left to the
        /// control.
        /// </summary>
        public virtual int AddPolyEx(int nCount, object vdX, object vdY, object vnArc)
        {
            // Checked on every call because the field is read fresh each time; when it is null the
            // AxHost exception below is thrown instead of the NullReferenceException that
            // dereferencing it would raise.
            if ((this.activeControl == null))
            {
                // The exception carries the member name as a literal string and the invoke kind;
                // nothing derives the string from the method, so renaming a method means editing
                // its string by hand to keep reports accurate.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPolyEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Arguments cross in declaration order with no conversion, and there is no try/catch,
            // so any exception raised by the control reaches the caller directly.
            int retVal = this.activeControl.AddPolyEx(nCount, vdX, vdY, vnArc);
            return retVal;
        }

        /// <summary>
        /// nCount and nColorCount are short, so a caller holding an int must cast explicitly; an
        /// unchecked cast of 40000 becomes -25536 (40000 minus 65536) before it reaches the
        /// control. The three colors are uint, so a value with the top bit set, such as 0xFF000000,
        /// passes without a sign change.
        /// </summary>
        public virtual int AddGradientPoly(short nCount, object dPosX, object dPosY, short nPaintType, short nColorCount, uint gradientColor1, uint gradientColor2, uint gradientColor3)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddGradientPoly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddGradientPoly(nCount, dPosX, dPosY, nPaintType, nColorCount, gradientColor1, gradientColor2, gradientColor3);
            return retVal;
        }

        /// <summary>
        /// Same paint type, color count and three uint colors as AddGradientPoly, but the shape
        /// comes from the element numbers in the object nElmNo rather than coordinate arrays; the
        /// int result is returned as received.
        /// </summary>
        public virtual int AddGradientElm(short nCount, object nElmNo, short nPaintType, short nColorCount, uint gradientColor1, uint gradientColor2, uint gradientColor3)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddGradientElm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddGradientElm(nCount, nElmNo, nPaintType, nColorCount, gradientColor1, gradientColor2, gradientColor3);
            return retVal;
        }

        /// <summary>
        /// This class keeps no record of the elements passed here, so the link between this call,
        /// UpdateSimulation and ResetSimulation exists only inside the control. A subclass that
        /// overrides one of the three to track state would need to override all three to stay
        /// consistent.
        /// </summary>
        public virtual bool SetSimulation(int count, object vnElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSimulation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetSimulation(count, vnElmNo);
            return retVal;
        }

        /// <summary>
        /// All seven values are forwarded positionally; because dBaseX, dBaseY, dPastX and dPastY
        /// share one type, swapping base and paste coordinates at a call site compiles without
        /// complaint.
        /// </summary>
        public virtual bool UpdateSimulation(double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateSimulation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.UpdateSimulation(dBaseX, dBaseY, dAngle, dScale, bRev, dPastX, dPastY);
            return retVal;
        }

        /// <summary>
        /// Takes no arguments; only the null check and the forwarded call happen, and the control's
        /// bool is returned.
        /// </summary>
        public virtual bool ResetSimulation()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetSimulation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ResetSimulation();
            return retVal;
        }

        /// <summary>
        /// Uses the same paint type, color count and three-uint color layout as the gradient
        /// methods above, but returns the control's bool rather than an int.
        /// </summary>
        public virtual bool SetBackColorMode(short nPaintType, short nColorCount, uint gradientColor1, uint gradientColor2, uint gradientColor3)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBackColorMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetBackColorMode(nPaintType, nColorCount, gradientColor1, gradientColor2, gradientColor3);
            return retVal;
        }

        /// <summary>
        /// append is forwarded as given; count is a short and the coordinate arrays travel as
        /// object, so an int count needs an explicit cast, with the same wraparound as in
        /// AddGradientPoly.
        /// </summary>
        public virtual bool SetSimulationClipRgn(bool append, short count, object vdPosX, object vdPosY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSimulationClipRgn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetSimulationClipRgn(append, count, vdPosX, vdPosY);
            return retVal;
        }

        /// <summary>
        /// Forwards two drawing-space corners, a pixel width and height, and the file name; none of
        /// these is checked here, including the string for null or empty.
        /// </summary>
        public virtual bool CreateImageFile(double dX1, double dY1, double dX2, double dY2, int nWidth, int nHeight, string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateImageFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.CreateImageFile(dX1, dY1, dX2, dY2, nWidth, nHeight, cFileName);
            return retVal;
        }

        /// <summary>
        /// Forwards the element number and the short order code; the meaning of nOrder values is
        /// decided by the control.
        /// </summary>
        public virtual bool ZOrderEx(int nElmNo, short nOrder)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZOrderEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ZOrderEx(nElmNo, nOrder);
            return retVal;
        }

        /// <summary>
        /// vnVisible and vnSelect are ref object, so whatever the control stores in them replaces
        /// the caller's values once the call returns; the two size arguments travel by value beside
        /// them.
        /// </summary>
        public virtual bool GetLayerStatus(short nVisibleSize, ref object vnVisible, short nSelectSize, ref object vnSelect)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLayerStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetLayerStatus(nVisibleSize, ref vnVisible, nSelectSize, ref vnSelect);
            return retVal;
        }

        /// <summary>
        /// Counterpart to GetLayerStatus with the same argument order but by-value objects, so the
        /// values read there can be handed back here without reshaping at this layer.
        /// </summary>
        public virtual bool SetLayerStatus(short nVisibleSize, object vnVisible, short nSelectSize, object vnSelect)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLayerStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetLayerStatus(nVisibleSize, vnVisible, nSelectSize, vnSelect);
            return retVal;
        }

        /// <summary>
        /// Five of the nine arguments are bool and are forwarded positionally, so call sites must
        /// keep the order bRev, bCurLayer, bGroup, bAddGroup, bAddPart, which the compiler cannot
        /// check because they share a type. ClipboardFilePast takes the same list after a file
        /// name.
        /// </summary>
        public virtual bool ClipboardPastEx(double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, bool bCurLayer, bool bGroup, bool bAddGroup, bool bAddPart)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClipboardPastEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ClipboardPastEx(dBaseX, dBaseY, dAngle, dScale, bRev, bCurLayer, bGroup, bAddGroup, bAddPart);
            return retVal;
        }

        /// <summary>
        /// All five outputs are ref, so the caller's variables hold whatever the control wrote
        /// after it returns. rGBColor is an int here while the gradient colors elsewhere are uint,
        /// so moving a value between them needs an explicit cast.
        /// </summary>
        public virtual bool GetDispElementInfo(int nElmNo, ref bool bColorNumber, ref short nColor, ref int rGBColor, ref short nType, ref short nWidth)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDispElementInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetDispElementInfo(nElmNo, ref bColorNumber, ref nColor, ref rGBColor, ref nType, ref nWidth);
            return retVal;
        }

        /// <summary>
        /// Takes points as object arrays with a short count plus an arc argument, like AddPolyEx
        /// whose count is int; the area and length come back through the two ref doubles, separate
        /// from the bool result.
        /// </summary>
        public virtual bool GetAreaSizePolyEx(short nCount, object dPosX, object dPosY, object nArc, ref double dAreaSize, ref double dAreaLength)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAreaSizePolyEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetAreaSizePolyEx(nCount, dPosX, dPosY, nArc, ref dAreaSize, ref dAreaLength);
            return retVal;
        }

        /// <summary>
        /// Adds int size, orientation and offset values and a double scale to what SaveSXFFile
        /// takes; the two reach separate control members, so overriding one here leaves the other
        /// unchanged.
        /// </summary>
        public virtual bool SaveSXFFileEx(string cFileName, int nSize, int nOrient, int nX, int nY, double dScale)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveSXFFileEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SaveSXFFileEx(cFileName, nSize, nOrient, nX, nY, dScale);
            return retVal;
        }

        /// <summary>
        /// Forwards the element number and the new line type as given and returns the control's
        /// bool.
        /// </summary>
        public virtual bool LineTypeDecomp(int nElmNo, short nNewLineType)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LineTypeDecomp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.LineTypeDecomp(nElmNo, nNewLineType);
            return retVal;
        }

        /// <summary>
        /// Places an image file between two corner points and returns the control's int unchanged.
        /// </summary>
        public virtual int AddImage(double dX1, double dY1, double dX2, double dY2, string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddImage(dX1, dY1, dX2, dY2, cFileName);
            return retVal;
        }

        /// <summary>
        /// Same signature as AddImage2, three points and a file name, yet it reaches a different
        /// control member; an override of one does not cover the other.
        /// </summary>
        public virtual int AddBitmap2(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3, string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddBitmap2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddBitmap2(dX1, dY1, dX2, dY2, dX3, dY3, cFileName);
            return retVal;
        }

        /// <summary>
        /// Three points instead of AddImage's two; arguments are forwarded in the listed order.
        /// </summary>
        public virtual int AddImage2(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3, string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddImage2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddImage2(dX1, dY1, dX2, dY2, dX3, dY3, cFileName);
            return retVal;
        }

        /// <summary>
        /// count is an int here, with the element numbers carried in the object nElmNo, followed by
        /// a base point; the file name is passed without any check.
        /// </summary>
        public virtual bool ClipboardFileCopy(string cFileName, int count, object nElmNo, double dBaseX, double dBaseY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClipboardFileCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ClipboardFileCopy(cFileName, count, nElmNo, dBaseX, dBaseY);
            return retVal;
        }

        /// <summary>
        /// Same trailing ten-argument layout as ClipboardPastEx, preceded by the file name; the
        /// bool flags stay positional.
        /// </summary>
        public virtual bool ClipboardFilePast(string cFileName, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, bool bCurLayer, bool bGroup, bool bAddGroup, bool bAddPart)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClipboardFilePast", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ClipboardFilePast(cFileName, dBaseX, dBaseY, dAngle, dScale, bRev, bCurLayer, bGroup, bAddGroup, bAddPart);
            return retVal;
        }

        /// <summary>
        /// Forwards a base point, a double scale, two int sizes and the file name, and returns the
        /// control's bool.
        /// </summary>
        public virtual bool SavePDFFile(double dBaseX, double dBaseY, double dScale, int nSizeX, int nSizeY, string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SavePDFFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SavePDFFile(dBaseX, dBaseY, dScale, nSizeX, nSizeY, cFileName);
            return retVal;
        }

        /// <summary>
        /// Same signature as AttrDirectChange2 but a separate control member; the color, type,
        /// width and layer values are short, so int values need explicit casts.
        /// </summary>
        public virtual int AttrChange2(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AttrChange2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AttrChange2(nElmNo, nColor, nType, nWidth, nLayerNo);
            return retVal;
        }

        /// <summary>
        /// Mirrors AttrChange2 argument for argument; which of the two a caller picks changes only
        /// which control member runs.
        /// </summary>
        public virtual int AttrDirectChange2(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AttrDirectChange2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AttrDirectChange2(nElmNo, nColor, nType, nWidth, nLayerNo);
            return retVal;
        }

        /// <summary>
        /// Passes the file name and a short version value; no mapping of nVer is done in this
        /// layer.
        /// </summary>
        public virtual bool SaveFileEx(string cFileName, short nVer)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveFileEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SaveFileEx(cFileName, nVer);
            return retVal;
        }

        /// <summary>
        /// Returns nothing, so the null check is the only outcome a caller can observe from this
        /// layer.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.activeControl.AboutBox();
        }

        /// <summary>
        /// A single uint color, unlike the three taken by the gradient methods; element numbers
        /// travel in the object nElmNo with a short count.
        /// </summary>
        public virtual int AddPaintElm(short nCount, object nElmNo, uint paintColor)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPaintElm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddPaintElm(nCount, nElmNo, paintColor);
            return retVal;
        }

        /// <summary>
        /// nCount is an int here, whereas PointInElm below uses a short count; the point arrays are
        /// object and are not compared with nCount.
        /// </summary>
        public virtual bool PointInPoly(double dX, double dY, int nCount, object dPX, object dPY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointInPoly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.PointInPoly(dX, dY, nCount, dPX, dPY);
            return retVal;
        }

        /// <summary>
        /// Forwards one coordinate pair and returns the control's int unchanged.
        /// </summary>
        public virtual int AddPoint(double dX, double dY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddPoint(dX, dY);
            return retVal;
        }

        /// <summary>
        /// Written as an indexed property getter but reported to InvalidActiveXStateException with
        /// MethodInvoke, like the plain methods. It returns int, so passing the value to a uint
        /// color parameter such as AddPaintElm's needs a cast; unchecked, -1 becomes 4294967295.
        /// </summary>
        public virtual int get_ColorPallet(short nColorNumber)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_ColorPallet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.get_ColorPallet(nColorNumber);
            return retVal;
        }

        /// <summary>
        /// Setter for the same index as get_ColorPallet; the new value arrives as param0 after the
        /// index, and nothing is returned.
        /// </summary>
        public virtual void set_ColorPallet(short nColorNumber, int param0)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_ColorPallet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.activeControl.set_ColorPallet(nColorNumber, param0);
        }

        /// <summary>
        /// Getter keyed by a short color number and returning a short; paired with
        /// set_PrintLineWidth below.
        /// </summary>
        public virtual short get_PrintLineWidth(short nColorNumber)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_PrintLineWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.activeControl.get_PrintLineWidth(nColorNumber);
            return retVal;
        }

        /// <summary>
        /// Takes the index first and the new short width as param0, the same order as
        /// set_ColorPallet.
        /// </summary>
        public virtual void set_PrintLineWidth(short nColorNumber, short param0)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_PrintLineWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.activeControl.set_PrintLineWidth(nColorNumber, param0);
        }

        /// <summary>
        /// Returns object rather than a typed collection, so the caller has to cast the result; the
        /// group name is forwarded unchecked.
        /// </summary>
        public virtual object GroupElements(string cGroupName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GroupElements", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.activeControl.GroupElements(cGroupName);
            return retVal;
        }

        /// <summary>
        /// Returns the control's CADBuilderLib.DrawElement for the given number as received, with
        /// no caching here, so each call asks the control again.
        /// </summary>
        public virtual CADBuilderLib.DrawElement DrawElement(int nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawElement", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            CADBuilderLib.DrawElement retVal = this.activeControl.DrawElement(nElmNo);
            return retVal;
        }

        /// <summary>
        /// Forwards one element number and returns the control's bool.
        /// </summary>
        public virtual bool AddSelect(int nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.AddSelect(nElmNo);
            return retVal;
        }

        /// <summary>
        /// Forwards one element number; its counterparts TextDecomp and LineTypeDecomp follow the
        /// same pattern.
        /// </summary>
        public virtual bool PartDecomp(int nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PartDecomp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.PartDecomp(nElmNo);
            return retVal;
        }

        /// <summary>
        /// Passes the part file name straight to the control and returns its bool.
        /// </summary>
        public virtual bool ReloadPartFile(string cPartFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReloadPartFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ReloadPartFile(cPartFileName);
            return retVal;
        }

        /// <summary>
        /// nMaxSize goes by value, while nCount, dX and dY are ref, so the count and point arrays
        /// the control writes end up in the caller's variables after the call.
        /// </summary>
        public virtual bool GetTangentPoint(bool bVirtual, int nElmNo, double dPosX, double dPosY, short nMaxSize, ref short nCount, ref object dX, ref object dY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTangentPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetTangentPoint(bVirtual, nElmNo, dPosX, dPosY, nMaxSize, ref nCount, ref dX, ref dY);
            return retVal;
        }

        /// <summary>
        /// Like GetTangentPoint but with two element numbers and four ref arrays for the two ends
        /// of each result; all are written back through ref when the call returns.
        /// </summary>
        public virtual bool GetTangentLine(bool bVirtual, int nElmNo1, int nElmNo2, short nMaxSize, ref short nCount, ref object dX1, ref object dY1, ref object dX2, ref object dY2)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTangentLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetTangentLine(bVirtual, nElmNo1, nElmNo2, nMaxSize, ref nCount, ref dX1, ref dY1, ref dX2, ref dY2);
            return retVal;
        }

        /// <summary>
        /// Setter half of the grid pair; both values are short and forwarded unchanged.
        /// </summary>
        public virtual bool SetGridDivCnt(short nDivX, short nDivY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGridDivCnt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetGridDivCnt(nDivX, nDivY);
            return retVal;
        }

        /// <summary>
        /// Both outputs are ref short, so the caller's variables receive the control's values; the
        /// bool result is returned separately.
        /// </summary>
        public virtual bool GetGridDivCnt(ref short nDivX, ref short nDivY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGridDivCnt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetGridDivCnt(ref nDivX, ref nDivY);
            return retVal;
        }

        /// <summary>
        /// Twelve positional arguments: a device context handle typed as int, two bools, a short
        /// color, four doubles for the drawing area and four ints for the output area, all
        /// forwarded in that order.
        /// </summary>
        public virtual bool PrintPreview(int hDC, bool bFirst, bool bPrint, short nBColor, double dBaseX, double dBaseY, double dWidth, double dHeight, int nBaseX, int nBaseY, int nWidth, int nHeight)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintPreview", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.PrintPreview(hDC, bFirst, bPrint, nBColor, dBaseX, dBaseY, dWidth, dHeight, nBaseX, nBaseY, nWidth, nHeight);
            return retVal;
        }

        /// <summary>
        /// Loads through the control; any settings given by SetHPGLImportColor or
        /// SetHPGLImportFactor are held by the control, not by this class.
        /// </summary>
        public virtual bool LoadHPGLFile(string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadHPGLFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.LoadHPGLFile(cFileName);
            return retVal;
        }

        /// <summary>
        /// The color numbers travel as a single object with no separate count, unlike most array
        /// arguments in this class.
        /// </summary>
        public virtual bool SetHPGLImportColor(object nColorNumbers)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHPGLImportColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetHPGLImportColor(nColorNumbers);
            return retVal;
        }

        /// <summary>
        /// Forwards one double factor and returns the control's bool.
        /// </summary>
        public virtual bool SetHPGLImportFactor(double dFactor)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHPGLImportFactor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetHPGLImportFactor(dFactor);
            return retVal;
        }

        /// <summary>
        /// Takes three points as six doubles in the order dCx, dCy, dSx, dSy, dEx, dEy and returns
        /// the control's int.
        /// </summary>
        public virtual int AddArc3(double dCx, double dCy, double dSx, double dSy, double dEx, double dEy)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddArc3", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddArc3(dCx, dCy, dSx, dSy, dEx, dEy);
            return retVal;
        }

        /// <summary>
        /// Returns the control's CADBuilderLib.DrawElements for one short layer number as received.
        /// </summary>
        public virtual CADBuilderLib.DrawElements LayerElements(short nLayerNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LayerElements", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            CADBuilderLib.DrawElements retVal = this.activeControl.LayerElements(nLayerNo);
            return retVal;
        }

        /// <summary>
        /// Forwards the element number with short color, type and width values, and returns the
        /// control's bool.
        /// </summary>
        public virtual bool DispElement(int nElmNo, short nColor, short nType, short nWidth)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DispElement", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.DispElement(nElmNo, nColor, nType, nWidth);
            return retVal;
        }

        /// <summary>
        /// Passes the file name unchanged; its save counterparts are SaveSXFFile and SaveSXFFileEx.
        /// </summary>
        public virtual bool LoadSXFFile(string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadSXFFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.LoadSXFFile(cFileName);
            return retVal;
        }

        /// <summary>
        /// Takes only a file name; SaveSXFFileEx is the variant with layout arguments.
        /// </summary>
        public virtual bool SaveSXFFile(string cFileName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveSXFFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SaveSXFFile(cFileName);
            return retVal;
        }

        /// <summary>
        /// No arguments; like SetElementMask and MaskedElements it keeps no mask state in this
        /// class.
        /// </summary>
        public virtual bool ClearElementMask()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearElementMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.ClearElementMask();
            return retVal;
        }

        /// <summary>
        /// A short mask type and count with the data as object; the count is not compared with the
        /// data here.
        /// </summary>
        public virtual bool SetElementMask(short nMaskType, short nCount, object nMaskData)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetElementMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetElementMask(nMaskType, nCount, nMaskData);
            return retVal;
        }

        /// <summary>
        /// Returns the control's CADBuilderLib.DrawElements as received; its contents depend on
        /// masks set earlier through the control.
        /// </summary>
        public virtual CADBuilderLib.DrawElements MaskedElements()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaskedElements", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            CADBuilderLib.DrawElements retVal = this.activeControl.MaskedElements();
            return retVal;
        }

        /// <summary>
        /// Returns a short from the control while the computed point comes back through the two ref
        /// doubles.
        /// </summary>
        public virtual short GetOnPointElm(int nElmNo, double dX, double dY, ref double dXP, ref double dYP)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetOnPointElm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.activeControl.GetOnPointElm(nElmNo, dX, dY, ref dXP, ref dYP);
            return retVal;
        }

        /// <summary>
        /// The bAppend flag and a rectangle given by two corners are forwarded; the int result is
        /// returned unchanged.
        /// </summary>
        public virtual int MaskedSelect(bool bAppend, double dX1, double dY1, double dX2, double dY2)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaskedSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.MaskedSelect(bAppend, dX1, dY1, dX2, dY2);
            return retVal;
        }

        /// <summary>
        /// A short count with the layer numbers as object; the matching export call below takes the
        /// object alone.
        /// </summary>
        public virtual bool SetJWCImportLayer(short nCount, object nLayerNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJWCImportLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetJWCImportLayer(nCount, nLayerNo);
            return retVal;
        }

        /// <summary>
        /// Takes only the layer numbers as object, with no count, and returns the control's bool.
        /// </summary>
        public virtual bool SetJWCExportLayer(object nLayerNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJWCExportLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SetJWCExportLayer(nLayerNo);
            return retVal;
        }

        /// <summary>
        /// An int count with two object coordinate arrays, following the same pattern as AddPolyEx
        /// without the arc argument.
        /// </summary>
        public virtual int AddSpline(int nCount, object dX, object dY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddSpline", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.AddSpline(nCount, dX, dY);
            return retVal;
        }

        /// <summary>
        /// Thirteen positional arguments: int count, element numbers as object, a rectangle, a base
        /// point, angle, scale, the bRev flag and a paste point; the eight coordinate doubles are
        /// easy to misorder because the compiler cannot tell them apart.
        /// </summary>
        public virtual bool EditAreaCopy(int nCount, object nElmNo, double dX1, double dY1, double dX2, double dY2, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditAreaCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.EditAreaCopy(nCount, nElmNo, dX1, dY1, dX2, dY2, dBaseX, dBaseY, dAngle, dScale, bRev, dPastX, dPastY);
            return retVal;
        }

        /// <summary>
        /// Singular counterpart to GroupElements; it also returns object, so callers must cast.
        /// </summary>
        public virtual object GroupElement(string cGroupName)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GroupElement", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.activeControl.GroupElement(cGroupName);
            return retVal;
        }

        /// <summary>
        /// Edits the element numbered nElmNo using a short count and object coordinate arrays, and
        /// returns the control's int.
        /// </summary>
        public virtual int EditPaintPoly(int nElmNo, short nCount, object dPosX, object dPosY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditPaintPoly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.EditPaintPoly(nElmNo, nCount, dPosX, dPosY);
            return retVal;
        }

        /// <summary>
        /// Takes the element to edit first and then the source element numbers as object; the two
        /// element arguments are of different types, int and object.
        /// </summary>
        public virtual int EditPaintElm(int nEdtElmNo, short nCount, object nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditPaintElm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.EditPaintElm(nEdtElmNo, nCount, nElmNo);
            return retVal;
        }

        /// <summary>
        /// The result point comes back through the two ref doubles; the short count is not checked
        /// against the object arrays here.
        /// </summary>
        public virtual bool GetGravPointPoly(short nCount, object dPosX, object dPosY, ref double dGPosX, ref double dGPosY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGravPointPoly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetGravPointPoly(nCount, dPosX, dPosY, ref dGPosX, ref dGPosY);
            return retVal;
        }

        /// <summary>
        /// Same outputs as GetGravPointPoly, but the input is element numbers rather than
        /// coordinates.
        /// </summary>
        public virtual bool GetGravPointElm(short nCount, object nElmNo, ref double dGPosX, ref double dGPosY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGravPointElm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetGravPointElm(nCount, nElmNo, ref dGPosX, ref dGPosY);
            return retVal;
        }

        /// <summary>
        /// Forwards a short count, the element numbers as object and one double offset, and returns
        /// the control's bool.
        /// </summary>
        public virtual bool OffsetCopy(short nCount, object nElmNo, double dOffset)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OffsetCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.OffsetCopy(nCount, nElmNo, dOffset);
            return retVal;
        }

        /// <summary>
        /// Short count here, unlike PointInPoly's int; the test point comes first.
        /// </summary>
        public virtual bool PointInElm(double dX, double dY, short nCount, object nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointInElm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.PointInElm(dX, dY, nCount, nElmNo);
            return retVal;
        }

        /// <summary>
        /// Forwards one element number and returns the control's bool.
        /// </summary>
        public virtual bool TextDecomp(int nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TextDecomp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.TextDecomp(nElmNo);
            return retVal;
        }

        /// <summary>
        /// Two inputs, each a short type code with object data, then two output groups; each group
        /// has a ref count, a by-value size and two ref arrays, and all six ref values are replaced
        /// by what the control writes.
        /// </summary>
        public virtual bool GetIntersectPoint2(short nType1, object dData1, short nType2, object dData2, ref short nCnt, short nSize, ref object dX, ref object dY, ref short nVCnt, short nVSize, ref object dVX, ref object dVY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIntersectPoint2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.GetIntersectPoint2(nType1, dData1, nType2, dData2, ref nCnt, nSize, ref dX, ref dY, ref nVCnt, nVSize, ref dVX, ref dVY);
            return retVal;
        }

        /// <summary>
        /// bMove is forwarded with the input point, and the adjusted point comes back through dNewX
        /// and dNewY.
        /// </summary>
        public virtual bool SnapPoint(bool bMove, double dX, double dY, ref double dNewX, ref double dNewY)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SnapPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.activeControl.SnapPoint(bMove, dX, dY, ref dNewX, ref dNewY);
            return retVal;
        }

        /// <summary>
        /// Returns nothing; the only effect visible at this layer is the null check and the
        /// forwarded call.
        /// </summary>
        public virtual void Compress()
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Compress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.activeControl.Compress();
        }

        /// <summary>
        /// Forwards the bAppend flag and one element number, and returns the control's int
        /// unchanged.
        /// </summary>
        public virtual int CrossedSelect(bool bAppend, int nElmNo)
        {
            if ((this.activeControl == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CrossedSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.activeControl.CrossedSelect(bAppend, nElmNo);
            return retVal;
        }
    }
}
#pragma warning restore 1591
