/*
 * Stand-in for the COM interop of the CADBuilder ActiveX control (CADBuilderLib), which is not in the
 * repository: the dispatch interface that AxCADBuilder forwards to, one member for each of its forwarders,
 * and the event interface its multicaster implements.
 */
namespace CADBuilderLib
{
    public interface _DCADBuilder
    {
        string DimToleStr1 { get; set; }
        string DimToleStr2 { get; set; }
        string DimBeforeStr { get; set; }
        string DimAfterStr { get; set; }
        short DimDecimal { get; set; }
        short DimRndType { get; set; }
        int DimTextDist { get; set; }
        short DimTextSepType { get; set; }
        bool DimZeroSup { get; set; }
        bool DimRadiusMark { get; set; }
        bool DimDiameterMark { get; set; }
        bool DimFilletMark { get; set; }
        short DimAngleMode { get; set; }
        short DimArrowColor { get; set; }
        short DimArrowLnType { get; set; }
        short DimArrowLnWidth { get; set; }
        short DimArrowType { get; set; }
        int DimArrowSize { get; set; }
        short DimSlineColor { get; set; }
        short DimSlineLnType { get; set; }
        short DimSlineLnWidth { get; set; }
        int DimSlineDist { get; set; }
        int DimSlineOver { get; set; }
        int DimTextWidth { get; set; }
        bool DrawLock { get; set; }
        string ColorPallets { get; set; }
        short DrawAreaColor { get; set; }
        string PrintLineWidths { get; set; }
        short CursorType { get; set; }
        short GridSize { get; set; }
        bool AutoSnap { get; set; }
        short SelectMode { get; set; }
        short PointSize { get; set; }
        short SelectType { get; set; }
        short RubberWidth { get; set; }
        int UndoCount { get; set; }
        short CursorFree { get; set; }
        double DimAngle { get; set; }
        bool PrintWidthAutoScale { get; set; }
        string LineWidthSizes { get; set; }
        bool PartColorMode { get; set; }
        bool FlickerFree { get; set; }
        short GrabPointSize { get; set; }
        bool DimSlineS { get; set; }
        bool DimSlineE { get; set; }
        short MarkZOrder { get; set; }
        double TextPitch2 { get; set; }
        double TextLinePitch2 { get; set; }
        double TextHeight2 { get; set; }
        double TextWidth2 { get; set; }
        double TextArrowSize2 { get; set; }
        double TextFrameSize2 { get; set; }
        double DimTextHeight2 { get; set; }
        double DimTextWidth2 { get; set; }
        double DimTextPitch2 { get; set; }
        double DimTextDist2 { get; set; }
        double DimArrowSize2 { get; set; }
        double DimSlineDist2 { get; set; }
        double DimSlineOver2 { get; set; }
        double LineScale { get; set; }
        bool ExportLineDecomp { get; set; }
        bool PrintLineWidthModeColor { get; set; }
        short TextBackMode { get; set; }
        int BitmapStretchMode { get; set; }
        short PolySelectMode { get; set; }
        double DXFTextFactor { get; set; }
        double DXFTextHalfPitch { get; set; }
        bool MarkTempDispMode { get; set; }
        short DragDispMode { get; set; }
        short DXFImportPlane { get; set; }
        short SelectMode2 { get; set; }
        short GrabPaintMode { get; set; }
        short LineColor { get; set; }
        int AddMarkEllipsArc(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR1, double dR2, double dAng, double dSa, double dEa);
        bool GetVersion(ref short nMajorVer, ref short nMajorRev, ref short nMinorRev, ref short nBiud);
        bool ClearLineTypeFig(short nLineType, short nSegNo);
        bool AddLineTypeFigLine(short nLineType, short nSegNo, short nX1, short nY1, short nX2, short nY2);
        bool AddLineTypeFigCircle(short nLineType, short nSegNo, short nX, short nY, short nR);
        bool AddLineTypeFigArc(short nLineType, short nSegNo, short nX, short nY, short nR, short nSa, short nEa);
        bool SetGridAngle(double dAngleX, double dAngleY);
        DrawElements TagsElements(int nTag);
        bool GetFileVersion(string cFileName, ref short nVer, ref short nRev, ref short nMRev);
        bool GetPartFileVersion(string cFileName, ref short nVer, ref short nRev, ref short nMRev);
        bool GetGridAngle(ref double dAngleX, ref double dAngleY);
        bool SetDragRotateMode(bool bRotate, double dBaseX, double dBaseY);
        bool PrintOutEx(int hDC, double dBaseX, double dBaseY, double dScale, string cDocName);
        bool ClipboardCopy(int count, object nElmNo, double dBaseX, double dBaseY);
        bool ClipboardPast(double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, bool bCurLayer, bool bGroup);
        bool IsClipboardAvailable();
        bool ClipboardEmpty();
        bool CopyBitmap(double dX1, double dY1, double dX2, double dY2, short nWidth, short nHeight);
        int AddHatchPartPoly(double dBaseX, double dBaseY, short nCount, object dPosX, object dPosY, string cPartName, double dScale, double dPitchX, double dPitchY);
        int AddHatchPartElm(double dBaseX, double dBaseY, short nCount, object nElmNo, string cPartName, double dScale, double dPitchX, double dPitchY);
        bool EditStart();
        bool IsEdited();
        bool EdgePoint(bool bMove, double dX, double dY, ref double dNewX, ref double dNewY);
        int GetDXFLayer(bool bAll, string cFileName, ref object dXFLayerNames);
        bool GetJWCLayer(string cFileName, short nSize, ref object nStatus);
        bool GetJWCPenAttr(string cFileName, short nSize, ref object nPenColor, ref object nPenWidth);
        bool SetJWCPenAttr(object nPenColor, object nPenWidth);
        bool CrossPoint(bool bMove, double dX, double dY, ref double dNewX, ref double dNewY);
        bool DispElementEx(int nElmNo, bool bColorNumber, short nColor, int rGBColor, short nType, short nWidth);
        int PolySelect(bool append, int nCount, object dX, object dY);
        bool SetDXFExportLineWidth(object nWidths);
        int GetZOrder(int nElmNo);
        int GetJWCLayerName(bool bAll, string cFileName, ref object jWCLayerNames);
        bool GetBoolPolyLine(short nFlag, short nPnum1, object nPType1, object dPolyX1, object dPolyY1, short nPnum2, object nPType2, object dPolyX2, object dPolyY2, ref short nNPnum, short nSize, ref object nPoly, ref object nPType, ref object dNPolyX, ref object dNPolyY);
        short get_LineTypeFigColor(short nLineType);
        void set_LineTypeFigColor(short nLineType, short param0);
        bool SetJWCImportColor(short nSize, object vnColorNumbers);
        bool SetJWCImportLineType(short nSize, object vnLTypeNumbers);
        bool SetJWCExportColor(object vnColorNumbers);
        bool SetJWCExportLineType(object vnLTypeNumbers);
        bool SetZOrder(int nElmNo1, int nElmNo2, int nFlag);
        bool SetCurrentTag(int nTag);
        int GetCurrentTag();
        bool HatchDecomp(int nElmNo, bool bOutLine, bool bStroke, double dLimit, short nDirect);
        bool GetRubberArcMPos(ref double dX, ref double dY);
        int GetUpdatedElmNo(int nSize, ref object nGroup, ref object nElmNo);
        bool CreateEnhMetaFile(int nCount, object nElmNo, string cFileName);
        bool CreateMetaFile(int nCount, object nElmNo, string cFileName);
        int AddMetaFile(bool bExpand, double dX1, double dY1, double dX2, double dY2, string cFileName);
        int AddPartEx(string cPartName, double dX, double dY, short nPos, double dAngle, double dXScale, double dYScale, bool bRevs);
        bool SetDragEx(int nCount, object nElmNo, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRevs);
        bool SetPartDragEx(string cPartName, short nBaseNo, double dAngle, double dXScale, double dYScale, bool bRevs);
        bool EditCopyEx(int nCount, object nElmNo, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRev, double dPastX, double dPastY);
        bool EditMoveEx(int nCount, object nElmNo, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRev, double dPastX, double dPastY);
        bool EditAreaCopyEx(int nCount, object nElmNo, double dX1, double dY1, double dX2, double dY2, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRev, double dPastX, double dPastY);
        short SetGrabPoint(short nFlag, int nCount, object nElmNo);
        bool ResetGrabPoint(short nHandle);
        short SetGrabPointArea(short nFlag, object dX, object dY);
        bool GetGrabPoint(short nHandle, ref short nFlag, ref short nPcnt, short nSize, ref object dX, ref object dY);
        int AddMarkLine(short nFlag, short nColor, short nType, short nWidth, double dX1, double dY1, double dX2, double dY2);
        int AddMarkArc(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR, double dSa, double dEa);
        int AddMarkText(short nFlag, short nColor, double dX, double dY, double dHeight, double dWidth, double dAngle, short nPos, string cFontName, string cText);
        int AddMarkPaint(short nFlag, uint paintColor, short nCount, object dX, object dY);
        void MarkClear();
        int AddMarkCircle(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR);
        bool SetGrabRotateMode(short nHandle, bool bRotate);
        bool PartDecompEx(int nElmNo, int bLayer);
        bool MarkRemove(int nNo);
        bool IsDeleted(int nElmNo);
        int AttrDirectChange(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo);
        int AreaSelect(bool append, double dX1, double dY1, double dX2, double dY2);
        bool CompDecomp(int nElmNo);
        bool IsCanUndo();
        bool IsCanRedo();
        bool ClearRedo();
        bool SetCursorAngle(double dAngle1, double dAngle2);
        short get_LineWidthSize(short nWidthNumber);
        void set_LineWidthSize(short nWidthNumber, short param0);
        bool IsGrabSelect();
        bool FixGrabPointPos(double dX, double dY);
        bool GetCurPos(ref double dX, ref double dY);
        int AddMarkEllips(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR1, double dR2, double dAng);
        bool GetGridArea(ref double dX1, ref double dY1, ref double dX2, ref double dY2, ref double dPitchX, ref double dPitchY, ref short nStepX, ref short nStepY);
        bool SetGridMode(bool bDisp, bool bSnap);
        bool GetGridMode(ref bool bDisp, ref bool bSnap);
        bool SaveDXFFile(string cFileName);
        bool SetAngleMode(bool bSnap);
        bool GetAngleMode(ref bool bSnap);
        bool SetAngleInfo(double dBaseX, double dBaseY, double dBaseAngle, double dStepAngle);
        bool GetAngleInfo(ref double dBaseX, ref double dBaseY, ref double dBaseAngle, ref double dStepAngle);
        int AddEllipsArc(double dCx, double dCy, double dX1, double dY1, double dX2, double dY2, double dSa, double dEa);
        int AddLenDim(short nDimType, short nDefCount, object vdDefX, object vdDefY, short nDspCount, object vdDspX, object vdDspY, string cStr);
        int AddRadDim(short nDimType, double dCx, double dCy, double dR, short nDefCount, object vdDefX, object vdDefY, short nDspCount, object vdDspX, object vdDspY, string cStr);
        int AddAngDim(double dSx, double dSy, double dCx, double dCy, double dEx, double dEy, short nDefCount, object vdDefX, object vdDefY, short nDspCount, object vdDspX, object vdDspY, string cStr);
        int AddFilDim(double dSx, double dSy, double dEx, double dEy, short nDefCount, object vdDefX, object vdDefY, string cStr);
        bool ResetDrag();
        bool LoadPartFile(string cPartFileName);
        bool SavePartFile(string cPartName, string cFileName);
        int AddPart(string cPartName, double dX, double dY, short nPos, double dAngle, double dScale, bool bRevs);
        bool SetDrag(int nCount, object vnElmNo, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRevs);
        bool SetPartDrag(string cPartName, short nBaseNo, double dAngle, double dScale, bool bRevs);
        bool ClearSelect();
        int AddBitmap(double dX1, double dY1, double dX2, double dY2, string cFileName);
        short GetLayerCount();
        bool GetLayerNoInfo(short nLayerNo, ref string cLayerName, ref bool bActive, ref bool bVisible, ref bool bSelect);
        bool SetLayerNoInfo(short nLayerNo, string cLayerName, bool bActive, bool bVisible, bool bSelect);
        bool GetLayerNameInfo(string cLayerName, ref short nLayerNo, ref bool bActive, ref bool bVisible, ref bool bSelect);
        bool SetLayerNameInfo(string cLayerName, bool bActive, bool bVisible, bool bSelect);
        int AddHatchPoly(double dBaseX, double dBaseY, short nCount, object vdPosX, object vdPosY);
        int AddHatchElm(double dBaseX, double dBaseY, short nCount, object vnElmNo);
        bool RemoveSelect(int nElmNo);
        int GetGroupCount();
        bool GetGroup(int nIndex, ref string cName);
        bool SetCurrentGroup(string cName);
        bool GetCurrentGroup(ref string cName);
        int AddPolyEx(int nCount, object vdX, object vdY, object vnArc);
        int AddGradientPoly(short nCount, object dPosX, object dPosY, short nPaintType, short nColorCount, uint gradientColor1, uint gradientColor2, uint gradientColor3);
        int AddGradientElm(short nCount, object nElmNo, short nPaintType, short nColorCount, uint gradientColor1, uint gradientColor2, uint gradientColor3);
        bool SetSimulation(int count, object vnElmNo);
        bool UpdateSimulation(double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY);
        bool ResetSimulation();
        bool SetBackColorMode(short nPaintType, short nColorCount, uint gradientColor1, uint gradientColor2, uint gradientColor3);
        bool SetSimulationClipRgn(bool append, short count, object vdPosX, object vdPosY);
        bool CreateImageFile(double dX1, double dY1, double dX2, double dY2, int nWidth, int nHeight, string cFileName);
        bool ZOrderEx(int nElmNo, short nOrder);
        bool GetLayerStatus(short nVisibleSize, ref object vnVisible, short nSelectSize, ref object vnSelect);
        bool SetLayerStatus(short nVisibleSize, object vnVisible, short nSelectSize, object vnSelect);
        bool ClipboardPastEx(double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, bool bCurLayer, bool bGroup, bool bAddGroup, bool bAddPart);
        bool GetDispElementInfo(int nElmNo, ref bool bColorNumber, ref short nColor, ref int rGBColor, ref short nType, ref short nWidth);
        bool GetAreaSizePolyEx(short nCount, object dPosX, object dPosY, object nArc, ref double dAreaSize, ref double dAreaLength);
        bool SaveSXFFileEx(string cFileName, int nSize, int nOrient, int nX, int nY, double dScale);
        bool LineTypeDecomp(int nElmNo, short nNewLineType);
        int AddImage(double dX1, double dY1, double dX2, double dY2, string cFileName);
        int AddBitmap2(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3, string cFileName);
        int AddImage2(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3, string cFileName);
        bool ClipboardFileCopy(string cFileName, int count, object nElmNo, double dBaseX, double dBaseY);
        bool ClipboardFilePast(string cFileName, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, bool bCurLayer, bool bGroup, bool bAddGroup, bool bAddPart);
        bool SavePDFFile(double dBaseX, double dBaseY, double dScale, int nSizeX, int nSizeY, string cFileName);
        int AttrChange2(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo);
        int AttrDirectChange2(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo);
        bool SaveFileEx(string cFileName, short nVer);
        void AboutBox();
        int AddPaintElm(short nCount, object nElmNo, uint paintColor);
        bool PointInPoly(double dX, double dY, int nCount, object dPX, object dPY);
        int AddPoint(double dX, double dY);
        int get_ColorPallet(short nColorNumber);
        void set_ColorPallet(short nColorNumber, int param0);
        short get_PrintLineWidth(short nColorNumber);
        void set_PrintLineWidth(short nColorNumber, short param0);
        object GroupElements(string cGroupName);
        DrawElement DrawElement(int nElmNo);
        bool AddSelect(int nElmNo);
        bool PartDecomp(int nElmNo);
        bool ReloadPartFile(string cPartFileName);
        bool GetTangentPoint(bool bVirtual, int nElmNo, double dPosX, double dPosY, short nMaxSize, ref short nCount, ref object dX, ref object dY);
        bool GetTangentLine(bool bVirtual, int nElmNo1, int nElmNo2, short nMaxSize, ref short nCount, ref object dX1, ref object dY1, ref object dX2, ref object dY2);
        bool SetGridDivCnt(short nDivX, short nDivY);
        bool GetGridDivCnt(ref short nDivX, ref short nDivY);
        bool PrintPreview(int hDC, bool bFirst, bool bPrint, short nBColor, double dBaseX, double dBaseY, double dWidth, double dHeight, int nBaseX, int nBaseY, int nWidth, int nHeight);
        bool LoadHPGLFile(string cFileName);
        bool SetHPGLImportColor(object nColorNumbers);
        bool SetHPGLImportFactor(double dFactor);
        int AddArc3(double dCx, double dCy, double dSx, double dSy, double dEx, double dEy);
        DrawElements LayerElements(short nLayerNo);
        bool DispElement(int nElmNo, short nColor, short nType, short nWidth);
        bool LoadSXFFile(string cFileName);
        bool SaveSXFFile(string cFileName);
        bool ClearElementMask();
        bool SetElementMask(short nMaskType, short nCount, object nMaskData);
        DrawElements MaskedElements();
        short GetOnPointElm(int nElmNo, double dX, double dY, ref double dXP, ref double dYP);
        int MaskedSelect(bool bAppend, double dX1, double dY1, double dX2, double dY2);
        bool SetJWCImportLayer(short nCount, object nLayerNo);
        bool SetJWCExportLayer(object nLayerNo);
        int AddSpline(int nCount, object dX, object dY);
        bool EditAreaCopy(int nCount, object nElmNo, double dX1, double dY1, double dX2, double dY2, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY);
        object GroupElement(string cGroupName);
        int EditPaintPoly(int nElmNo, short nCount, object dPosX, object dPosY);
        int EditPaintElm(int nEdtElmNo, short nCount, object nElmNo);
        bool GetGravPointPoly(short nCount, object dPosX, object dPosY, ref double dGPosX, ref double dGPosY);
        bool GetGravPointElm(short nCount, object nElmNo, ref double dGPosX, ref double dGPosY);
        bool OffsetCopy(short nCount, object nElmNo, double dOffset);
        bool PointInElm(double dX, double dY, short nCount, object nElmNo);
        bool TextDecomp(int nElmNo);
        bool GetIntersectPoint2(short nType1, object dData1, short nType2, object dData2, ref short nCnt, short nSize, ref object dX, ref object dY, ref short nVCnt, short nVSize, ref object dVX, ref object dVY);
        bool SnapPoint(bool bMove, double dX, double dY, ref double dNewX, ref double dNewY);
        void Compress();
        int CrossedSelect(bool bAppend, int nElmNo);
        bool GetHatchInfo(ref string cPatternFileName, ref string cPatternName, ref double dAngle, ref double dScale);
        bool SetHatchInfo(string cPatternFileName, string cPatternName, double dAngle, double dScale);
        short GetOnPoint(double dX1, double dY1, double dX2, double dY2, double dX, double dY, ref double dXP, ref double dYP);
        int EditHatchPoly(int nElmNo, short nCount, object vdPosX, object vdPosY);
        bool SaveFile(string cFileName);
        bool LoadFile(string cFileName);
        double Get2PDist(double dX1, double dY1, double dX2, double dY2);
        double GetVectAngle(double dX, double dY);
        double Get2VectAngle(double dX1, double dY1, double dX2, double dY2);
        bool GetAngPos(double dX, double dY, double dAngle, double dLength, ref double dPosX, ref double dPosY);
        bool SetCADImportColor(object vnColorNumbers);
        bool SetCADImportLineType(object vnLTypeNumbers);
        bool SetCADExportColor(object vnColorNumbers);
        bool SetCADExportLineType(object vnLTypeNumbers);
        bool SetDXFImportColor(object vnColorNumbers);
        bool SetDXFImportLineType(object dXFLineNames, object vnLTypeNumbers);
        bool SetDXFImportFont(object dXFFontNames, object ksFontNames);
        bool SetDXFImportLayer(object dXFLayerNames, object ksLayerNames);
        bool SetDXFExportColor(object vnColorNumbers);
        bool SetDXFExportLineType(object lineNames);
        bool SetDXFExportFont(object ksFontNames, object dXFFontNames);
        bool SetDXFExportLayer(object ksLayerNames, object dXFLayerNames);
        bool SetAreaDrag(double dX1, double dY1, double dX2, double dY2, double dBaseX, double dBaseY, double dAngle);
        bool GetLineTypeDef(short nLineType, ref short nCount, ref object vPitch, ref string cLineName);
        bool SetLineTypeDef(short nLineType, short nCount, object nPitch, string cLineName);
        int AddArc2(double dX, double dY, double dR, double dSa, double dEa);
        bool PushAttr();
        bool PopAttr();
        bool SetElmAttr(int nElmNo);
        bool SetUserAreaInt(int nPos, short intData);
        short GetUserAreaInt(int nPos);
        bool SetUserAreaLong(int pos, int longData);
        int GetUserAreaLong(int nPos);
        bool SetUserAreaSingle(int nPos, float sglData);
        float GetUserAreaSingle(int nPos);
        bool SetUserAreaDouble(int nPos, double dblData);
        double GetUserAreaDouble(int nPos);
        bool SetUserAreaStr(int nPos, string strData);
        string GetUserAreaStr(int nPos);
        bool ClearUserArea();
        int GetUserAreaSize();
        int EditHatchElm(int nEdtElmNo, short nCount, object nElmNo);
        bool GetAreaSizePoly(short nCount, object dPosX, object dPosY, ref double dAreaSize, ref double dAreaLength);
        bool GetAreaSizeElm(short nCount, object nElmNo, ref double dAreaSize, ref double dAreaLength);
        bool GetTangentArc(bool bVirtual, int nElmNo1, int nElmNo2, double dR, short nMaxSize, ref short nCount, ref object dX, ref object dY, ref object dSa, ref object dEa);
        int SetGroup(int nElmNo, string cGroupName);
        bool SaveJWCFile(string cFileName);
        int AddCircle2(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3);
        int AttrChange(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo);
        bool CopyMeta(int nCount, object nElmNo);
        bool ZOrder(int nElmNo, short nOrder);
        int AddPaintPoly(short nCount, object dPosX, object dPosY, uint paintColor);
        object DrawElements();
        object SelectElements();
        void ReDraw();
        int AddLine(double dX1, double dY1, double dX2, double dY2);
        int AddCircle(double dCx, double dCy, double dR);
        int AddArc(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3);
        int AddBezier(int nCount, object vdX, object vdY);
        bool LoadDXFFile(string cFileName);
        bool LoadCADFile(string cFileName);
        bool BeginCmd();
        bool SetDrawArea(double dX1, double dY1, double dX2, double dY2, double dScale);
        bool GetDrawArea(ref double dX1, ref double dY1, ref double dX2, ref double dY2, ref double dScale);
        bool SetViewArea(double dX1, double dY1, double dX2, double dY2);
        bool GetViewArea(ref double dX1, ref double dY1, ref double dX2, ref double dY2);
        bool SetRubber(short nType);
        bool SetFixedPoint(short nNum, double dX, double dY);
        bool ResetRubber();
        int AddEllips(double dCx, double dCy, double dX1, double dY1, double dX2, double dY2);
        int AddString(int nCount, object vdX, object vdY, string cStr);
        bool PrintOut(int hDC, double dBaseX, double dBaseY, double dScale);
        int ZoomFit();
        int AddDistributeString(double dX1, double dY1, double dX2, double dY2, string cStr);
        int Select(bool append, double dX1, double dY1, double dX2, double dY2);
        bool GetIntersectPoint(int nElmNo1, int nElmNo2, ref short nCnt, short nSize, ref object vdX, ref object vdY, ref short nVCnt, short nVSize, ref object vdVX, ref object vdVY);
        bool Delete(int count, object vnElmNo);
        bool DefPart(int nElmCount, object vnElmNo, int nBaseCount, object vdBaseX, object vdBaseY, string cPartName);
        bool Undo();
        bool Redo();
        bool EditCopy(int nCount, object vnElmNo, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY);
        bool EditMove(int nCount, object vnElmNo, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY);
        bool Clear();
        bool SaveCADFile(string cFileName);
        bool LoadJWCFile(string cFileName);
        int AddPoly(int nCount, object vdX, object vdY);
        bool SetGridArea(double dX1, double dY1, double dX2, double dY2, double dPitchX, double dPitchY, short nStepX, short nStepY);
    }

    public interface _DCADBuilderEvents
    {
        void DblClick();
        void KeyDown(ref short nKeyCode, short nShift);
        void KeyPress(ref short nKeyAscii);
        void KeyUp(ref short nKeyCode, short nShift);
        void OnButtonDown(short nButton, double dX, double dY, short nKeyState);
        void OnButtonUp(short nButton, double dX, double dY, short nKeyState);
        void OnDXFLoadStatus(short nCode, string cEntityName);
        void OnErrorMemory();
        void OnGrabBeforeUpdate(short nHandle, ref short nCancel);
        void OnGrabSelected(short nHandle, double dX, double dY);
        void OnGrabUpdated(short nHandle, short nArcRev);
        void OnMouseMove(double dX, double dY, short nKeyState);
        void OnMouseWheel(short nDelta, short nButton, short nKeyState);
        void OnMouseWheelEx(short nDelta, short nButton, double dX, double dY, short nKeyState);
        void OnStatusUpdate(short nStatus, ref short nCancel);
    }
}
