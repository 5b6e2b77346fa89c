/*
 * The members of the CADBuilder stand-in that no job of this program relies on: properties keep what
 * is set, methods do nothing and return their type's default.
 */
namespace CADBuilderLib
{
    public partial class CADBuilderClass
    {
        public string DimToleStr1 { get; set; }
        public string DimToleStr2 { get; set; }
        public string DimBeforeStr { get; set; }
        public string DimAfterStr { get; set; }
        public short DimDecimal { get; set; }
        public short DimRndType { get; set; }
        public int DimTextDist { get; set; }
        public short DimTextSepType { get; set; }
        public bool DimZeroSup { get; set; }
        public bool DimRadiusMark { get; set; }
        public bool DimDiameterMark { get; set; }
        public bool DimFilletMark { get; set; }
        public short DimAngleMode { get; set; }
        public short DimArrowColor { get; set; }
        public short DimArrowLnType { get; set; }
        public short DimArrowLnWidth { get; set; }
        public short DimArrowType { get; set; }
        public int DimArrowSize { get; set; }
        public short DimSlineColor { get; set; }
        public short DimSlineLnType { get; set; }
        public short DimSlineLnWidth { get; set; }
        public int DimSlineDist { get; set; }
        public int DimSlineOver { get; set; }
        public int DimTextWidth { get; set; }
        public bool DrawLock { get; set; }
        public string ColorPallets { get; set; }
        public short DrawAreaColor { get; set; }
        public string PrintLineWidths { get; set; }
        public short CursorType { get; set; }
        public short GridSize { get; set; }
        public bool AutoSnap { get; set; }
        public short SelectMode { get; set; }
        public short PointSize { get; set; }
        public short SelectType { get; set; }
        public short RubberWidth { get; set; }
        public int UndoCount { get; set; }
        public short CursorFree { get; set; }
        public double DimAngle { get; set; }
        public bool PrintWidthAutoScale { get; set; }
        public string LineWidthSizes { get; set; }
        public bool PartColorMode { get; set; }
        public bool FlickerFree { get; set; }
        public short GrabPointSize { get; set; }
        public bool DimSlineS { get; set; }
        public bool DimSlineE { get; set; }
        public short MarkZOrder { get; set; }
        public double TextPitch2 { get; set; }
        public double TextLinePitch2 { get; set; }
        public double TextHeight2 { get; set; }
        public double TextWidth2 { get; set; }
        public double TextArrowSize2 { get; set; }
        public double TextFrameSize2 { get; set; }
        public double DimTextHeight2 { get; set; }
        public double DimTextWidth2 { get; set; }
        public double DimTextPitch2 { get; set; }
        public double DimTextDist2 { get; set; }
        public double DimArrowSize2 { get; set; }
        public double DimSlineDist2 { get; set; }
        public double DimSlineOver2 { get; set; }
        public double LineScale { get; set; }
        public bool ExportLineDecomp { get; set; }
        public bool PrintLineWidthModeColor { get; set; }
        public short TextBackMode { get; set; }
        public int BitmapStretchMode { get; set; }
        public short PolySelectMode { get; set; }
        public double DXFTextFactor { get; set; }
        public double DXFTextHalfPitch { get; set; }
        public bool MarkTempDispMode { get; set; }
        public short DragDispMode { get; set; }
        public short DXFImportPlane { get; set; }
        public short SelectMode2 { get; set; }
        public short GrabPaintMode { get; set; }
        public int AddMarkEllipsArc(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR1, double dR2, double dAng, double dSa, double dEa) { return default(int); }
        public bool GetVersion(ref short nMajorVer, ref short nMajorRev, ref short nMinorRev, ref short nBiud) { return default(bool); }
        public bool ClearLineTypeFig(short nLineType, short nSegNo) { return default(bool); }
        public bool AddLineTypeFigLine(short nLineType, short nSegNo, short nX1, short nY1, short nX2, short nY2) { return default(bool); }
        public bool AddLineTypeFigCircle(short nLineType, short nSegNo, short nX, short nY, short nR) { return default(bool); }
        public bool AddLineTypeFigArc(short nLineType, short nSegNo, short nX, short nY, short nR, short nSa, short nEa) { return default(bool); }
        public bool SetGridAngle(double dAngleX, double dAngleY) { return default(bool); }
        public bool GetFileVersion(string cFileName, ref short nVer, ref short nRev, ref short nMRev) { return default(bool); }
        public bool GetPartFileVersion(string cFileName, ref short nVer, ref short nRev, ref short nMRev) { return default(bool); }
        public bool GetGridAngle(ref double dAngleX, ref double dAngleY) { return default(bool); }
        public bool SetDragRotateMode(bool bRotate, double dBaseX, double dBaseY) { return default(bool); }
        public bool PrintOutEx(int hDC, double dBaseX, double dBaseY, double dScale, string cDocName) { return default(bool); }
        public bool ClipboardCopy(int count, object nElmNo, double dBaseX, double dBaseY) { return default(bool); }
        public bool ClipboardPast(double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, bool bCurLayer, bool bGroup) { return default(bool); }
        public bool IsClipboardAvailable() { return default(bool); }
        public bool ClipboardEmpty() { return default(bool); }
        public bool CopyBitmap(double dX1, double dY1, double dX2, double dY2, short nWidth, short nHeight) { return default(bool); }
        public int AddHatchPartPoly(double dBaseX, double dBaseY, short nCount, object dPosX, object dPosY, string cPartName, double dScale, double dPitchX, double dPitchY) { return default(int); }
        public int AddHatchPartElm(double dBaseX, double dBaseY, short nCount, object nElmNo, string cPartName, double dScale, double dPitchX, double dPitchY) { return default(int); }
        public bool EditStart() { return default(bool); }
        public bool IsEdited() { return default(bool); }
        public bool EdgePoint(bool bMove, double dX, double dY, ref double dNewX, ref double dNewY) { return default(bool); }
        public int GetDXFLayer(bool bAll, string cFileName, ref object dXFLayerNames) { return default(int); }
        public bool GetJWCLayer(string cFileName, short nSize, ref object nStatus) { return default(bool); }
        public bool GetJWCPenAttr(string cFileName, short nSize, ref object nPenColor, ref object nPenWidth) { return default(bool); }
        public bool SetJWCPenAttr(object nPenColor, object nPenWidth) { return default(bool); }
        public bool CrossPoint(bool bMove, double dX, double dY, ref double dNewX, ref double dNewY) { return default(bool); }
        public bool DispElementEx(int nElmNo, bool bColorNumber, short nColor, int rGBColor, short nType, short nWidth) { return default(bool); }
        public int PolySelect(bool append, int nCount, object dX, object dY) { return default(int); }
        public bool SetDXFExportLineWidth(object nWidths) { return default(bool); }
        public int GetZOrder(int nElmNo) { return default(int); }
        public int GetJWCLayerName(bool bAll, string cFileName, ref object jWCLayerNames) { return default(int); }
        public short get_LineTypeFigColor(short nLineType) { return default(short); }
        public void set_LineTypeFigColor(short nLineType, short param0) {}
        public bool SetJWCImportColor(short nSize, object vnColorNumbers) { return default(bool); }
        public bool SetJWCImportLineType(short nSize, object vnLTypeNumbers) { return default(bool); }
        public bool SetJWCExportColor(object vnColorNumbers) { return default(bool); }
        public bool SetJWCExportLineType(object vnLTypeNumbers) { return default(bool); }
        public bool SetZOrder(int nElmNo1, int nElmNo2, int nFlag) { return default(bool); }
        public bool HatchDecomp(int nElmNo, bool bOutLine, bool bStroke, double dLimit, short nDirect) { return default(bool); }
        public bool GetRubberArcMPos(ref double dX, ref double dY) { return default(bool); }
        public int GetUpdatedElmNo(int nSize, ref object nGroup, ref object nElmNo) { return default(int); }
        public bool CreateEnhMetaFile(int nCount, object nElmNo, string cFileName) { return default(bool); }
        public bool CreateMetaFile(int nCount, object nElmNo, string cFileName) { return default(bool); }
        public int AddMetaFile(bool bExpand, double dX1, double dY1, double dX2, double dY2, string cFileName) { return default(int); }
        public int AddPartEx(string cPartName, double dX, double dY, short nPos, double dAngle, double dXScale, double dYScale, bool bRevs) { return default(int); }
        public bool SetDragEx(int nCount, object nElmNo, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRevs) { return default(bool); }
        public bool SetPartDragEx(string cPartName, short nBaseNo, double dAngle, double dXScale, double dYScale, bool bRevs) { return default(bool); }
        public bool EditCopyEx(int nCount, object nElmNo, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRev, double dPastX, double dPastY) { return default(bool); }
        public bool EditMoveEx(int nCount, object nElmNo, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRev, double dPastX, double dPastY) { return default(bool); }
        public bool EditAreaCopyEx(int nCount, object nElmNo, double dX1, double dY1, double dX2, double dY2, double dBaseX, double dBaseY, double dAngle, double dXScale, double dYScale, bool bRev, double dPastX, double dPastY) { return default(bool); }
        public short SetGrabPoint(short nFlag, int nCount, object nElmNo) { return default(short); }
        public bool ResetGrabPoint(short nHandle) { return default(bool); }
        public short SetGrabPointArea(short nFlag, object dX, object dY) { return default(short); }
        public bool GetGrabPoint(short nHandle, ref short nFlag, ref short nPcnt, short nSize, ref object dX, ref object dY) { return default(bool); }
        public int AddMarkLine(short nFlag, short nColor, short nType, short nWidth, double dX1, double dY1, double dX2, double dY2) { return default(int); }
        public int AddMarkArc(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR, double dSa, double dEa) { return default(int); }
        public int AddMarkText(short nFlag, short nColor, double dX, double dY, double dHeight, double dWidth, double dAngle, short nPos, string cFontName, string cText) { return default(int); }
        public int AddMarkPaint(short nFlag, uint paintColor, short nCount, object dX, object dY) { return default(int); }
        public void MarkClear() {}
        public int AddMarkCircle(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR) { return default(int); }
        public bool SetGrabRotateMode(short nHandle, bool bRotate) { return default(bool); }
        public bool PartDecompEx(int nElmNo, int bLayer) { return default(bool); }
        public bool MarkRemove(int nNo) { return default(bool); }
        public bool IsDeleted(int nElmNo) { return default(bool); }
        public int AttrDirectChange(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo) { return default(int); }
        public int AreaSelect(bool append, double dX1, double dY1, double dX2, double dY2) { return default(int); }
        public bool CompDecomp(int nElmNo) { return default(bool); }
        public bool IsCanUndo() { return default(bool); }
        public bool IsCanRedo() { return default(bool); }
        public bool ClearRedo() { return default(bool); }
        public bool SetCursorAngle(double dAngle1, double dAngle2) { return default(bool); }
        public short get_LineWidthSize(short nWidthNumber) { return default(short); }
        public void set_LineWidthSize(short nWidthNumber, short param0) {}
        public bool IsGrabSelect() { return default(bool); }
        public bool FixGrabPointPos(double dX, double dY) { return default(bool); }
        public bool GetCurPos(ref double dX, ref double dY) { return default(bool); }
        public int AddMarkEllips(short nFlag, short nColor, short nType, short nWidth, double dX, double dY, double dR1, double dR2, double dAng) { return default(int); }
        public bool GetGridArea(ref double dX1, ref double dY1, ref double dX2, ref double dY2, ref double dPitchX, ref double dPitchY, ref short nStepX, ref short nStepY) { return default(bool); }
        public bool SetGridMode(bool bDisp, bool bSnap) { return default(bool); }
        public bool GetGridMode(ref bool bDisp, ref bool bSnap) { return default(bool); }
        public bool SaveDXFFile(string cFileName) { return default(bool); }
        public bool SetAngleMode(bool bSnap) { return default(bool); }
        public bool GetAngleMode(ref bool bSnap) { return default(bool); }
        public bool SetAngleInfo(double dBaseX, double dBaseY, double dBaseAngle, double dStepAngle) { return default(bool); }
        public bool GetAngleInfo(ref double dBaseX, ref double dBaseY, ref double dBaseAngle, ref double dStepAngle) { return default(bool); }
        public int AddEllipsArc(double dCx, double dCy, double dX1, double dY1, double dX2, double dY2, double dSa, double dEa) { return default(int); }
        public int AddLenDim(short nDimType, short nDefCount, object vdDefX, object vdDefY, short nDspCount, object vdDspX, object vdDspY, string cStr) { return default(int); }
        public int AddRadDim(short nDimType, double dCx, double dCy, double dR, short nDefCount, object vdDefX, object vdDefY, short nDspCount, object vdDspX, object vdDspY, string cStr) { return default(int); }
        public int AddAngDim(double dSx, double dSy, double dCx, double dCy, double dEx, double dEy, short nDefCount, object vdDefX, object vdDefY, short nDspCount, object vdDspX, object vdDspY, string cStr) { return default(int); }
        public int AddFilDim(double dSx, double dSy, double dEx, double dEy, short nDefCount, object vdDefX, object vdDefY, string cStr) { return default(int); }
        public bool ResetDrag() { return default(bool); }
        public bool LoadPartFile(string cPartFileName) { return default(bool); }
        public bool SavePartFile(string cPartName, string cFileName) { return default(bool); }
        public int AddPart(string cPartName, double dX, double dY, short nPos, double dAngle, double dScale, bool bRevs) { return default(int); }
        public bool SetDrag(int nCount, object vnElmNo, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRevs) { return default(bool); }
        public bool SetPartDrag(string cPartName, short nBaseNo, double dAngle, double dScale, bool bRevs) { return default(bool); }
        public bool ClearSelect() { return default(bool); }
        public int AddBitmap(double dX1, double dY1, double dX2, double dY2, string cFileName) { return default(int); }
        public int AddHatchPoly(double dBaseX, double dBaseY, short nCount, object vdPosX, object vdPosY) { return default(int); }
        public int AddHatchElm(double dBaseX, double dBaseY, short nCount, object vnElmNo) { return default(int); }
        public bool RemoveSelect(int nElmNo) { return default(bool); }
        public int AddGradientPoly(short nCount, object dPosX, object dPosY, short nPaintType, short nColorCount, uint gradientColor1, uint gradientColor2, uint gradientColor3) { return default(int); }
        public int AddGradientElm(short nCount, object nElmNo, short nPaintType, short nColorCount, uint gradientColor1, uint gradientColor2, uint gradientColor3) { return default(int); }
        public bool SetSimulation(int count, object vnElmNo) { return default(bool); }
        public bool UpdateSimulation(double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY) { return default(bool); }
        public bool ResetSimulation() { return default(bool); }
        public bool SetBackColorMode(short nPaintType, short nColorCount, uint gradientColor1, uint gradientColor2, uint gradientColor3) { return default(bool); }
        public bool SetSimulationClipRgn(bool append, short count, object vdPosX, object vdPosY) { return default(bool); }
        public bool CreateImageFile(double dX1, double dY1, double dX2, double dY2, int nWidth, int nHeight, string cFileName) { return default(bool); }
        public bool ZOrderEx(int nElmNo, short nOrder) { return default(bool); }
        public bool GetLayerStatus(short nVisibleSize, ref object vnVisible, short nSelectSize, ref object vnSelect) { return default(bool); }
        public bool SetLayerStatus(short nVisibleSize, object vnVisible, short nSelectSize, object vnSelect) { return default(bool); }
        public bool ClipboardPastEx(double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, bool bCurLayer, bool bGroup, bool bAddGroup, bool bAddPart) { return default(bool); }
        public bool GetDispElementInfo(int nElmNo, ref bool bColorNumber, ref short nColor, ref int rGBColor, ref short nType, ref short nWidth) { return default(bool); }
        public bool GetAreaSizePolyEx(short nCount, object dPosX, object dPosY, object nArc, ref double dAreaSize, ref double dAreaLength) { return default(bool); }
        public bool SaveSXFFileEx(string cFileName, int nSize, int nOrient, int nX, int nY, double dScale) { return default(bool); }
        public bool LineTypeDecomp(int nElmNo, short nNewLineType) { return default(bool); }
        public int AddImage(double dX1, double dY1, double dX2, double dY2, string cFileName) { return default(int); }
        public int AddBitmap2(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3, string cFileName) { return default(int); }
        public int AddImage2(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3, string cFileName) { return default(int); }
        public bool ClipboardFileCopy(string cFileName, int count, object nElmNo, double dBaseX, double dBaseY) { return default(bool); }
        public bool ClipboardFilePast(string cFileName, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, bool bCurLayer, bool bGroup, bool bAddGroup, bool bAddPart) { return default(bool); }
        public bool SavePDFFile(double dBaseX, double dBaseY, double dScale, int nSizeX, int nSizeY, string cFileName) { return default(bool); }
        public int AttrChange2(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo) { return default(int); }
        public int AttrDirectChange2(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo) { return default(int); }
        public void AboutBox() {}
        public int AddPaintElm(short nCount, object nElmNo, uint paintColor) { return default(int); }
        public int get_ColorPallet(short nColorNumber) { return default(int); }
        public void set_ColorPallet(short nColorNumber, int param0) {}
        public short get_PrintLineWidth(short nColorNumber) { return default(short); }
        public void set_PrintLineWidth(short nColorNumber, short param0) {}
        public bool AddSelect(int nElmNo) { return default(bool); }
        public bool PartDecomp(int nElmNo) { return default(bool); }
        public bool ReloadPartFile(string cPartFileName) { return default(bool); }
        public bool GetTangentPoint(bool bVirtual, int nElmNo, double dPosX, double dPosY, short nMaxSize, ref short nCount, ref object dX, ref object dY) { return default(bool); }
        public bool GetTangentLine(bool bVirtual, int nElmNo1, int nElmNo2, short nMaxSize, ref short nCount, ref object dX1, ref object dY1, ref object dX2, ref object dY2) { return default(bool); }
        public bool SetGridDivCnt(short nDivX, short nDivY) { return default(bool); }
        public bool GetGridDivCnt(ref short nDivX, ref short nDivY) { return default(bool); }
        public bool PrintPreview(int hDC, bool bFirst, bool bPrint, short nBColor, double dBaseX, double dBaseY, double dWidth, double dHeight, int nBaseX, int nBaseY, int nWidth, int nHeight) { return default(bool); }
        public bool LoadHPGLFile(string cFileName) { return default(bool); }
        public bool SetHPGLImportColor(object nColorNumbers) { return default(bool); }
        public bool SetHPGLImportFactor(double dFactor) { return default(bool); }
        public int AddArc3(double dCx, double dCy, double dSx, double dSy, double dEx, double dEy) { return default(int); }
        public bool DispElement(int nElmNo, short nColor, short nType, short nWidth) { return default(bool); }
        public bool LoadSXFFile(string cFileName) { return default(bool); }
        public bool SaveSXFFile(string cFileName) { return default(bool); }
        public int MaskedSelect(bool bAppend, double dX1, double dY1, double dX2, double dY2) { return default(int); }
        public bool SetJWCImportLayer(short nCount, object nLayerNo) { return default(bool); }
        public bool SetJWCExportLayer(object nLayerNo) { return default(bool); }
        public int AddSpline(int nCount, object dX, object dY) { return default(int); }
        public bool EditAreaCopy(int nCount, object nElmNo, double dX1, double dY1, double dX2, double dY2, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY) { return default(bool); }
        public object GroupElement(string cGroupName) { return default(object); }
        public int EditPaintPoly(int nElmNo, short nCount, object dPosX, object dPosY) { return default(int); }
        public int EditPaintElm(int nEdtElmNo, short nCount, object nElmNo) { return default(int); }
        public bool GetGravPointPoly(short nCount, object dPosX, object dPosY, ref double dGPosX, ref double dGPosY) { return default(bool); }
        public bool GetGravPointElm(short nCount, object nElmNo, ref double dGPosX, ref double dGPosY) { return default(bool); }
        public bool OffsetCopy(short nCount, object nElmNo, double dOffset) { return default(bool); }
        public bool PointInElm(double dX, double dY, short nCount, object nElmNo) { return default(bool); }
        public bool TextDecomp(int nElmNo) { return default(bool); }
        public bool SnapPoint(bool bMove, double dX, double dY, ref double dNewX, ref double dNewY) { return default(bool); }
        public void Compress() {}
        public int CrossedSelect(bool bAppend, int nElmNo) { return default(int); }
        public bool GetHatchInfo(ref string cPatternFileName, ref string cPatternName, ref double dAngle, ref double dScale) { return default(bool); }
        public bool SetHatchInfo(string cPatternFileName, string cPatternName, double dAngle, double dScale) { return default(bool); }
        public int EditHatchPoly(int nElmNo, short nCount, object vdPosX, object vdPosY) { return default(int); }
        public bool LoadFile(string cFileName) { return default(bool); }
        public bool GetAngPos(double dX, double dY, double dAngle, double dLength, ref double dPosX, ref double dPosY) { return default(bool); }
        public bool SetCADImportColor(object vnColorNumbers) { return default(bool); }
        public bool SetCADImportLineType(object vnLTypeNumbers) { return default(bool); }
        public bool SetCADExportColor(object vnColorNumbers) { return default(bool); }
        public bool SetCADExportLineType(object vnLTypeNumbers) { return default(bool); }
        public bool SetDXFImportColor(object vnColorNumbers) { return default(bool); }
        public bool SetDXFImportLineType(object dXFLineNames, object vnLTypeNumbers) { return default(bool); }
        public bool SetDXFImportFont(object dXFFontNames, object ksFontNames) { return default(bool); }
        public bool SetDXFImportLayer(object dXFLayerNames, object ksLayerNames) { return default(bool); }
        public bool SetDXFExportColor(object vnColorNumbers) { return default(bool); }
        public bool SetDXFExportLineType(object lineNames) { return default(bool); }
        public bool SetDXFExportFont(object ksFontNames, object dXFFontNames) { return default(bool); }
        public bool SetDXFExportLayer(object ksLayerNames, object dXFLayerNames) { return default(bool); }
        public bool SetAreaDrag(double dX1, double dY1, double dX2, double dY2, double dBaseX, double dBaseY, double dAngle) { return default(bool); }
        public bool GetLineTypeDef(short nLineType, ref short nCount, ref object vPitch, ref string cLineName) { return default(bool); }
        public bool SetLineTypeDef(short nLineType, short nCount, object nPitch, string cLineName) { return default(bool); }
        public bool SetElmAttr(int nElmNo) { return default(bool); }
        public int EditHatchElm(int nEdtElmNo, short nCount, object nElmNo) { return default(int); }
        public bool GetAreaSizeElm(short nCount, object nElmNo, ref double dAreaSize, ref double dAreaLength) { return default(bool); }
        public bool GetTangentArc(bool bVirtual, int nElmNo1, int nElmNo2, double dR, short nMaxSize, ref short nCount, ref object dX, ref object dY, ref object dSa, ref object dEa) { return default(bool); }
        public bool SaveJWCFile(string cFileName) { return default(bool); }
        public int AddCircle2(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3) { return default(int); }
        public int AttrChange(int nElmNo, short nColor, short nType, short nWidth, short nLayerNo) { return default(int); }
        public bool CopyMeta(int nCount, object nElmNo) { return default(bool); }
        public bool ZOrder(int nElmNo, short nOrder) { return default(bool); }
        public int AddPaintPoly(short nCount, object dPosX, object dPosY, uint paintColor) { return default(int); }
        public object SelectElements() { return default(object); }
        public void ReDraw() {}
        public int AddBezier(int nCount, object vdX, object vdY) { return default(int); }
        public bool LoadDXFFile(string cFileName) { return default(bool); }
        public bool LoadCADFile(string cFileName) { return default(bool); }
        public bool BeginCmd() { return default(bool); }
        public bool SetDrawArea(double dX1, double dY1, double dX2, double dY2, double dScale) { return default(bool); }
        public bool GetDrawArea(ref double dX1, ref double dY1, ref double dX2, ref double dY2, ref double dScale) { return default(bool); }
        public bool SetViewArea(double dX1, double dY1, double dX2, double dY2) { return default(bool); }
        public bool GetViewArea(ref double dX1, ref double dY1, ref double dX2, ref double dY2) { return default(bool); }
        public bool SetRubber(short nType) { return default(bool); }
        public bool SetFixedPoint(short nNum, double dX, double dY) { return default(bool); }
        public bool ResetRubber() { return default(bool); }
        public int AddEllips(double dCx, double dCy, double dX1, double dY1, double dX2, double dY2) { return default(int); }
        public bool PrintOut(int hDC, double dBaseX, double dBaseY, double dScale) { return default(bool); }
        public int ZoomFit() { return default(int); }
        public int AddDistributeString(double dX1, double dY1, double dX2, double dY2, string cStr) { return default(int); }
        public int Select(bool append, double dX1, double dY1, double dX2, double dY2) { return default(int); }
        public bool Delete(int count, object vnElmNo) { return default(bool); }
        public bool DefPart(int nElmCount, object vnElmNo, int nBaseCount, object vdBaseX, object vdBaseY, string cPartName) { return default(bool); }
        public bool Undo() { return default(bool); }
        public bool Redo() { return default(bool); }
        public bool EditCopy(int nCount, object vnElmNo, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY) { return default(bool); }
        public bool EditMove(int nCount, object vnElmNo, double dBaseX, double dBaseY, double dAngle, double dScale, bool bRev, double dPastX, double dPastY) { return default(bool); }
        public bool SaveCADFile(string cFileName) { return default(bool); }
        public bool LoadJWCFile(string cFileName) { return default(bool); }
        public bool SetGridArea(double dX1, double dY1, double dX2, double dY2, double dPitchX, double dPitchY, short nStepX, short nStepY) { return default(bool); }
    }
}
