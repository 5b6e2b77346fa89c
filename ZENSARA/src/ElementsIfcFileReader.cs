/*
 * Parses an IFC text file byte by byte into typed record objects and builds a table that maps each
 * record id to its position, then fills the building model from those records. readIfcFile reads
 * the header until the DATA; statement and takes the schema from FILE_SCHEMA through
 * getIfcFileSchema. It then splits each data record into its id, type name and attribute bytes,
 * and getIfcData turns each record into an object of the matching class. Position 0 of the record
 * list holds a NULL record, and every id that has no record maps to it. The project, application
 * and person readers run first, because the property name table is built from the application
 * type. The later steps enrich the record list, build and refine _building, and read the grids
 * into _gridAry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace ZENSARA
{
  public partial class Elements
  {
    //********************************************************************************
    // IFCファイルを読み込む
    //********************************************************************************
    private void readIfcFile(string ifcFullPath, string iniFolderPath)
    {
      // Times the whole read. The elapsed time is printed only when the read ends without an
      // exception, because the stop and the print come after the catch, and the catch rethrows.
      System.Diagnostics.Stopwatch performanceStopwatch = new System.Diagnostics.Stopwatch();
      performanceStopwatch.Reset();
      performanceStopwatch.Start();

      // Any exception is written to the console and rethrown unchanged, so the caller still sees
      // the failure and no model fields after the failing step are set.
      try
      {
        // IFC詳細情報配列
        ArrayList ifcDataAry = new ArrayList();

        // IFCファイルをByte配列に格納する
        byte[] buffer = System.IO.File.ReadAllBytes(ifcFullPath);

        // IFCインデックス配列
        int[] ifcIndexAry = null;

        // IFC_IDインデックス配列
        List<int> ifcIndexListGlobalId = new List<int>();

        // NULL情報
        IfcBaseData ifcDataNull = new IfcBaseData();
        // The NULL record takes position 0 with id 0. From here on, ifcIndexListGlobalId runs
        // parallel to ifcDataAry: its entry k holds the id of record k, and the index table is
        // built from that pairing.
        ifcDataNull.GlobalId = 0;
        ifcDataNull.Type = Convert.ToInt32(IfcType.NULL);
        ifcDataAry.Add(ifcDataNull);
        ifcIndexListGlobalId.Add(0);

        // 変換作業領域
        List<byte> typeAry = new List<byte>();
        // typeAry gathers the id digits of a data record, and in the header it gathers a whole
        // statement. wkAry gathers the type name. dataAry gathers the attribute bytes from the
        // opening '(' to the closing ')'.
        List<byte> wkAry = new List<byte>();
        List<byte> dataAry = new List<byte>();

        // データ作業領域
        bool isData = false;

        // テキスト読み込み確定開始位置
        int textStart = -1;

        // 読み込みタイプ作業領域
        // 0=Ifc_ID、1=TYPE名、2=データ
        int typeMode = 0;

        // ファイル読み込み
        for (int i = 0; i < buffer.Length; i++)
        {
          // 改行文字以外
          if (!(buffer[i] == 13 || buffer[i] == 10))
          {
            // データ領域
            if (isData)
            {
              // データ区切りでない場合
              switch (typeMode)
              {
                // Mode 0 reads the record id. '#' and spaces are dropped, so for "#12 =
                // IFCWALL(...)" typeAry holds "12" when '=' switches to mode 1.
                case 0:
                  //＝があった場合、タイプへ
                  if (buffer[i] == Convert.ToByte('='))
                  {
                    typeMode = 1;
                    continue;
                  }

                  // #或いは空白の場合
                  if (buffer[i] == Convert.ToByte(' ') || buffer[i] == Convert.ToByte('#'))
                  {
                    continue;
                  }

                  typeAry.Add(buffer[i]);
                  break;

                // Mode 1 gathers the type name and skips spaces. The '(' that ends it is stored as
                // the first attribute byte, so constructors receive the full bracketed list.
                case 1:
                  // (があった場合、データへ
                  if (buffer[i] == Convert.ToByte('('))
                  {
                    typeMode = 2;
                    dataAry.Add(buffer[i]);
                    continue;
                  }

                  // 空白の場合
                  if (buffer[i] == Convert.ToByte(' '))
                  {
                    continue;
                  }

                  wkAry.Add(buffer[i]);
                  break;

                // Mode 2 gathers attributes up to the ';' that ends the record. While textStart is
                // above -1 the scan is inside a quoted string: every byte, including ';' and '(',
                // is copied. Only a quote that Function.IsIfcTextEnd accepts as the end of the
                // string leaves text mode. This is why a ';' inside a name does not cut the
                // record.
                default:
                  if (textStart > -1)
                  {
                    // データの場合
                    dataAry.Add(buffer[i]);

                    // シングルクォートが見つかった場合
                    if (buffer[i] == Convert.ToByte('\''))
                    {
                      // IFCテキスト終了文字が見つかった場合
                      if (Function.IsIfcTextEnd(buffer, textStart, i))
                      {
                        textStart = -1;
                      }
                    }
                    continue;
                  }

                  // ;があった場合、データを抽出
                  if (buffer[i] == Convert.ToByte(';'))
                  {
                    // The id bytes are decoded with code page 932 (Shift_JIS). A record whose id
                    // text isn't numeric is dropped, but the work areas below are still cleared.
                    string wkid = System.Text.Encoding.GetEncoding(932).GetString(typeAry.ToArray());
                    if (VBStrings.IsNumeric(wkid))
                    {
                      // ID、タイプ、属性からIFCデータを作成
                      int id = int.Parse(wkid);
                      // getIfcData returns null for a type name it doesn't handle or fails to
                      // build. That null is still added and its id still indexed; the later OfType
                      // queries skip nulls.
                      var wk = getIfcData(id, wkAry, dataAry);
                      ifcDataAry.Add(wk);

                      // ID＝インデックス
                      ifcIndexListGlobalId.Add(id);
                    }

                    // 作業領域を初期化
                    typeMode = 0;
                    // Resetting all three buffers and the mode here makes the next byte start a
                    // fresh record id.
                    typeAry.Clear();
                    wkAry.Clear();
                    dataAry.Clear();
                    continue;
                  }

                  // データを格納
                  dataAry.Add(buffer[i]);

                  // A quote outside text opens a string. The quote is stored first, then its
                  // position is kept, so that IsIfcTextEnd can judge later quotes against it.
                  if (buffer[i] == Convert.ToByte('\''))
                  {
                    textStart = i;
                  }
                  break;
              }

              // ファイルヘッダ部の場合
            }
            else
            {
              // ファイルヘッダー部の情報を格納
              typeAry.Add(buffer[i]);

              // Before DATA; every byte except CR and LF is gathered until ';', so each header
              // statement is compared as one string. Because line breaks are skipped, a statement
              // split over lines still joins up. "DATA;" must match exactly, with no other bytes
              // since the previous ';'.
              if (buffer[i] == Convert.ToByte(';'))
              {
                string wkType = System.Text.Encoding.GetEncoding(932).GetString(typeAry.ToArray());
                if (wkType == "DATA;")
                {
                  isData = true;
                }
                else if (wkType.IndexOf("FILE_SCHEMA") > -1)
                {
                  // The whole FILE_SCHEMA statement, parentheses included, goes to
                  // getIfcFileSchema.
                  _fileSchema = getIfcFileSchema(typeAry);
                }
                typeAry.Clear();
              }
            }
          }
        }

        // IFC_インデックス配列の最大値を取得
        int size = 0;
        // The table is sized by the largest id, not by the record count: ids 5 and 12 give a
        // 13-entry array.
        for (int i = 0; i < ifcIndexListGlobalId.Count; i++)
        {
          size = Math.Max(size, ifcIndexListGlobalId[i]);
        }

        // IfCインデックス配列の作成
        ifcIndexAry = new int[size + 1];
        // Entries that no record claims keep 0, which points at the NULL record. A lookup of a
        // missing id therefore yields that record instead of failing.
        for (int i = 0; i < size; i++)
        {
          // 初期値=０（０はNULL情報なので見つからなかったのは同じ意味なので両対応としている。）
          ifcIndexAry[i] = 0;
        }

        for (int i = 0; i < ifcIndexListGlobalId.Count; i++)
        {
          // Worked example: records #5 and #12 make ifcDataAry [NULL, #5, #12], so ifcIndexAry[5]
          // is 1 and ifcIndexAry[12] is 2. If an id occurs twice, the position of the later record
          // wins.
          ifcIndexAry[ifcIndexListGlobalId[i]] = i;
        }
        // Only ifcIndexAry is used from here on.
        ifcIndexListGlobalId.Clear();

        // プロジェクト情報を取得
        _project = getIfcProjectData(ifcDataAry);

        // アプリケーション情報を取得
        _application = getIfcApplicationData(ifcDataAry);

        // 人情報を取得
        _person = getIfcPersonData(ifcDataAry);

        // 属性名変換データを作成
        var propertyIni = new PropertyIni(_application.Type, iniFolderPath);

        // IFC_プロパティ名称を格納
        ifcDataAry = setIfcPropertyInfo(ifcDataAry, ifcIndexAry);

        // スタイル情報を格納
        setIfcStylePropertyInfo(ifcDataAry, ifcIndexAry);

        // 材料情報を取得
        ifcDataAry = setIfcMaterialInfo(ifcDataAry, ifcIndexAry);

        // 建物データを取得
        _building = getIfcBuildingData(ifcDataAry, ifcIndexAry, propertyIni);

        // オブジェクトデータ取得
        _building = getIfcBuiData(_building, ifcDataAry, ifcIndexAry, propertyIni);

        // 階データ（基礎レベル、地上階）を追加
        _building = addBuildingStoreyFootingFloor(_building, ifcDataAry, ifcIndexAry);

        // 柱の基礎レベル～地上階までの柱データを分割
        _building = splitColumnFloorHeight(_building, ifcDataAry, ifcIndexAry);

        // 柱の基礎レベル～地上階までの柱データに対して構造コードを付与
        _building = setColumnBuiCode(_building, ifcDataAry, ifcIndexAry);

        // IfCスペース境界を抽出するためのIFCスペース境界を取得
        var ifcRelSpaceBoundarys = from ifcData in ifcDataAry.OfType<IfcRelSpaceBoundary>()
                                   select ifcData;

        // 建物のスペース境界を取得 
        if (ifcRelSpaceBoundarys.Count() > 0
      && _readIfcDataSetting.UserRelationData == 1)
        {
          // Space boundaries are built from IfcRelSpaceBoundary relations only when the file has
          // at least one such record and the UserRelationData setting is 1. Otherwise they are
          // derived from coordinates. spaceBoundaryExist records which path ran.
          _building = setIfcSpaceBoundaryData(_building, ifcDataAry, ifcIndexAry);
          spaceBoundaryExist = true;
        }
        else
        {
          _building = setIfcSpaceBoundaryDataByCordinates(_building, ifcDataAry, ifcIndexAry);
          spaceBoundaryExist = false;
        }

        // スペースの天井高を設定
        _building = setSpaceCeilingHeight(_building, ifcDataAry, ifcIndexAry);

        // グリッド情報の取得
        var ifcGrids = from ifcData in ifcDataAry.OfType<IfcGrid>()
                       select ifcData;
        // The grid array is sized to the number of IfcGrid records, and wkCount fills it in the
        // order the query returns them.
        _gridAry = new Grid[ifcGrids.Count()];
        int wkCount = 0;
        foreach (IfcGrid ifcGrid in ifcGrids)
        {
          // Each grid is rebuilt from its record id through the index table.
          _gridAry[wkCount] = getIfcGridData(ifcGrid.GlobalId, ifcDataAry, ifcIndexAry);
          wkCount++;
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
        throw;
      }

      performanceStopwatch.Stop();
      Console.WriteLine("use indexer:\t" + performanceStopwatch.Elapsed.ToString());

    }

    //********************************************************************************
    // IFCデータを取得する。
    //********************************************************************************
    private object getIfcData(int id, List<byte> typeAry, List<byte> dataAry)
    {
      // Maps the decoded type name to the class that parses that record. Each constructor receives
      // the id and the raw attribute bytes, brackets included. A name that matches no case leaves
      // the result null.
      object rt_object = null;

      try
      {
        // Names are compared exactly and with case, so a type name must match the upper-case text
        // in the case labels byte for byte.
        string type = System.Text.Encoding.GetEncoding(932).GetString(typeAry.ToArray());

        // タイプ値別に処理を分岐
        switch (type)
        {
          case "IFCPROJECT":
            rt_object = new IfcProject(id, dataAry);
            break;
          case "IFCAPPLICATION":
            rt_object = new IfcApplication(id, dataAry);
            break;
          case "IFCPERSON":
            rt_object = new IfcPerson(id, dataAry);
            break;
          case "IFCSITE":
            rt_object = new IfcSite(id, dataAry);
            break;
          case "IFCRELAGGREGATES":
            rt_object = new IfcRelAggregates(id, dataAry);
            break;
          case "IFCBUILDING":
            rt_object = new IfcBuilding(id, dataAry);
            break;
          case "IFCBUILDINGSTOREY":
            rt_object = new IfcBuildingStorey(id, dataAry);
            break;
          case "IFCRELCONTAINEDINSPATIALSTRUCTURE":
            rt_object = new IfcRelContainedInSpatialStructure(id, dataAry);
            break;
          case "IFCRELSPACEBOUNDARY":
            rt_object = new IfcRelSpaceBoundary(id, dataAry);
            break;
          case "IFCCONNECTIONSURFACEGEOMETRY":
            rt_object = new IfcConnectionSurfaceGeometry(id, dataAry);
            break;
          case "IFCSURFACEOFLINEAREXTRUSION":
            rt_object = new IfcSurfaceOfLinearExtrusion(id, dataAry);
            break;
          case "IFCCURVEBOUNDEDPLANE":
            rt_object = new IfcCurveBoundedPlane(id, dataAry);
            break;
          case "IFCRELFILLSELEMENT":
            rt_object = new IfcRelFillsElement(id, dataAry);
            break;
          case "IFCRELVOIDSELEMENT":
            rt_object = new IfcRelVoidsElement(id, dataAry);
            break;
          case "IFCGRID":
            rt_object = new IfcGrid(id, dataAry);
            break;
          case "IFCGRIDAXIS":
            rt_object = new IfcGridAxis(id, dataAry);
            break;
          case "IFCSPACE":
            rt_object = new IfcSpace(id, dataAry);
            break;
          case "IFCFOOTING":
            rt_object = new IfcFooting(id, dataAry);
            break;
          case "IFCCOLUMN":
            rt_object = new IfcColumn(id, dataAry);
            break;
          case "IFCBEAM":
            rt_object = new IfcBeam(id, dataAry);
            break;
          case "IFCBEAMTYPE":
            rt_object = new IfcBeamType(id, dataAry);
            break;
          case "IFCWALLSTANDARDCASE":
            rt_object = new IfcWallStandardCase(id, dataAry);
            break;
          // IFCWALL records are parsed by the same class as IFCWALLSTANDARDCASE, so later steps
          // see both as IfcWallStandardCase.
          case "IFCWALL":
            rt_object = new IfcWallStandardCase(id, dataAry);
            break;
          case "IFCSLAB":
            rt_object = new IfcSlab(id, dataAry);
            break;
          case "IFCSLABTYPE":
            rt_object = new IfcSlabType(id, dataAry);
            break;
          case "IFCSTAIR":
            rt_object = new IfcStair(id, dataAry);
            break;
          case "IFCSTAIRFLIGHT":
            rt_object = new IfcStairFlight(id, dataAry);
            break;
          case "IFCOPENINGELEMENT":
            rt_object = new IfcOpeningElement(id, dataAry);
            break;
          case "IFCDOOR":
            rt_object = new IfcDoor(id, dataAry);
            break;
          case "IFCWINDOW":
            rt_object = new IfcWindow(id, dataAry);
            break;
          case "IFCCOVERING":
            rt_object = new IfcCovering(id, dataAry);
            break;
          case "IFCCURTAINWALL":
            rt_object = new IfcCurtainWall(id, dataAry);
            break;
          case "IFCBUILDINGELEMENTPROXY":
            rt_object = new IfcBuildingElementProxy(id, dataAry);
            break;
          case "IFCFLOWTERMINAL":
            rt_object = new IfcFlowTerminal(id, dataAry);
            break;
          case "IFCFURNITURETYPE":
            rt_object = new IfcFurnitureType(id, dataAry);
            break;
          case "IFCPRODUCTDEFINITIONSHAPE":
            rt_object = new IfcProductDefinitionShape(id, dataAry);
            break;
          case "IFCSHAPEREPRESENTATION":
            rt_object = new IfcShapeRepresentation(id, dataAry);
            break;
          case "IFCEXTRUDEDAREASOLID":
            rt_object = new IfcExtrudedAreaSolid(id, dataAry);
            break;
          case "IFCISHAPEPROFILEDEF":
            rt_object = new IfcIShapeProfileDef(id, dataAry);
            break;
          case "IFCBOUNDINGBOX":
            rt_object = new IfcBoundingBox(id, dataAry);
            break;
          case "IFCARBITRARYCLOSEDPROFILEDEF":
            rt_object = new IfcArbitraryClosedProfileDef(id, dataAry);
            break;
          case "IFCARBITRARYPROFILEDEFWITHVOIDS":
            rt_object = new IfcArbitraryProfileDefWithVoids(id, dataAry);
            break;
          case "IFCARBITRARYOPENPROFILEDEF":
            rt_object = new IfcArbitraryOpenProfileDef(id, dataAry);
            break;
          case "IFCPOLYLINE":
            rt_object = new IfcPolyline(id, dataAry);
            break;
          case "IFCPOLYLOOP":
            rt_object = new IfcPolyLoop(id, dataAry);
            break;
          case "IFCCOMPOSITECURVE":
            rt_object = new IfcCompositeCurve(id, dataAry);
            break;
          case "IFCCOMPOSITECURVESEGMENT":
            rt_object = new IfcCompositeCurveSegment(id, dataAry);
            break;
          case "IFCFACETEDBREP":
            rt_object = new IfcFacetedBrep(id, dataAry);
            break;
          case "IFCCLOSEDSHELL":
            rt_object = new IfcClosedShell(id, dataAry);
            break;
          case "IFCFACEBASEDSURFACEMODEL":
            rt_object = new IfcFaceBasedSurfaceModel(id, dataAry);
            break;
          case "IFCCONNECTEDFACESET":
            rt_object = new IfcConnectedFaceSet(id, dataAry);
            break;
          case "IFCFACE":
            rt_object = new IfcFace(id, dataAry);
            break;
          case "IFCFACEOUTERBOUND":
            rt_object = new IfcFaceOuterBound(id, dataAry);
            break;
          case "IFCTRIMMEDCURVE":
            rt_object = new IfcTrimmedCurve(id, dataAry);
            break;
          case "IFCCIRCLE":
            rt_object = new IfcCircle(id, dataAry);
            break;
          case "IFCCIRCLEPROFILEDEF":
            rt_object = new IfcCircleProfileDef(id, dataAry);
            break;
          case "IFCBOOLEANCLIPPINGRESULT":
            rt_object = new IfcBooleanClippingResult(id, dataAry);
            break;
          case "IFCBOOLEANRESULT":
            rt_object = new IfcBooleanResult(id, dataAry);
            break;
          case "IFCMAPPEDITEM":
            rt_object = new IfcMappedItem(id, dataAry);
            break;
          case "IFCREPRESENTATIONMAP":
            rt_object = new IfcRepresentationMap(id, dataAry);
            break;
          case "IFCRECTANGLEPROFILEDEF":
            rt_object = new IfcRectangleProfileDef(id, dataAry);
            break;
          case "IFCLOCALPLACEMENT":
            rt_object = new IfcLocalPlacement(id, dataAry);
            break;
          case "IFCPLANE":
            rt_object = new IfcPlane(id, dataAry);
            break;
          case "IFCAXIS2PLACEMENT2D":
            rt_object = new IfcAxis2Placement2D(id, dataAry);
            break;
          case "IFCAXIS2PLACEMENT3D":
            rt_object = new IfcAxis2Placement3D(id, dataAry);
            break;
          case "IFCCARTESIANPOINT":
            rt_object = new IfcCartesianPoint(id, dataAry);
            break;
          case "IFCDIRECTION":
            rt_object = new IfcDirection(id, dataAry);
            break;
          case "IFCRELDEFINESBYPROPERTIES":
            rt_object = new IfcRelDefinesByProperties(id, dataAry);
            break;
          case "IFCRELDEFINESBYTYPE":
            rt_object = new IfcRelDefinesByType(id, dataAry);
            break;
          case "IFCWALLTYPE":
            rt_object = new IfcWallType(id, dataAry);
            break;
          case "IFCRELASSOCIATESMATERIAL":
            rt_object = new IfcRelAssociatesMaterial(id, dataAry);
            break;
          case "IFCPROPERTYSET":
            rt_object = new IfcPropertySet(id, dataAry);
            break;
          case "IFCCOMPLEXPROPERTY":
            rt_object = new IfcComplexProperty(id, dataAry);
            break;
          case "IFCPROPERTYSINGLEVALUE":
            rt_object = new IfcPropertySingleValue(id, dataAry);
            break;
          case "IFCMATERIALLAYERSETUSAGE":
            rt_object = new IfcMaterialLayerSetUsage(id, dataAry);
            break;
          case "IFCMATERIALLAYERSET":
            rt_object = new IfcMaterialLayerSet(id, dataAry);
            break;
          case "IFCMATERIALLAYER":
            rt_object = new IfcMaterialLayer(id, dataAry);
            break;
          case "IFCMATERIAL":
            rt_object = new IfcMaterial(id, dataAry);
            break;
          case "IFCDOORSTYLE":
            rt_object = new IfcDoorStyle(id, dataAry);
            break;
          case "IFCWINDOWSTYLE":
            rt_object = new IfcWindowStyle(id, dataAry);
            break;
          case "IFCPLATE":
            rt_object = new IfcPlate(id, dataAry);
            break;
          case "IFCMEMBER":
            rt_object = new IfcMember(id, dataAry);
            break;
          case "IFCCLASSIFICATIONREFERENCE":
            rt_object = new IfcClassificationReference(id, dataAry);
            break;
          case "IFCRELASSOCIATESCLASSIFICATION":
            rt_object = new IfcRelassocicatesClassification(id, dataAry);
            break;
          case "IFCCOLUMNTYPE":
            rt_object = new IfcColumnType(id, dataAry);
            break;
        }
      }
      catch (Exception ex)
      {
        // A constructor that throws is logged and null is returned, so one record that cannot be
        // parsed does not stop the read.
        Console.WriteLine(ex.Message);
      }

      return rt_object;
    }

    //********************************************************************************
    // IFCプロジェクトデータを取得する。
    //********************************************************************************
    private ProjectData getIfcProjectData(ArrayList ifcDataAry)
    {
      // With no IfcProject record, the empty ProjectData is returned.
      ProjectData projectData = new ProjectData();

      try
      {
        // Use LINQ to query the list.
        IEnumerable<IfcProject> ifcProjectAry = from ifcData in ifcDataAry.OfType<IfcProject>()
                                                select ifcData;

        // Each IfcProject record overwrites the fields, so with several records the last one in
        // file order wins.
        foreach (IfcProject ifcProject in ifcProjectAry)
        {
          // IDs take the STEP form, e.g. record 1 becomes "#1".
          projectData.ID = "#" + Convert.ToString(ifcProject.GlobalId);
          projectData.Name = ifcProject.Name;
          projectData.LongName = ifcProject.LongName;
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }

      return projectData;
    }

    //********************************************************************************
    // アプリケーション情報を取得する。
    //********************************************************************************
    private ApplicationData getIfcApplicationData(ArrayList ifcDataAry)
    {
      ApplicationData applicationData = new ApplicationData();

      try
      {
        // Use LINQ to query the list.
        IEnumerable<IfcApplication> ifcApplicationAry = from ifcData in ifcDataAry.OfType<IfcApplication>()
                                                        select ifcData;

        // As with the project, the last IfcApplication record wins.
        foreach (IfcApplication ifcApplication in ifcApplicationAry)
        {
          applicationData.ID = "#" + Convert.ToString(ifcApplication.GlobalId);
          applicationData.Name = ifcApplication.Name;
          applicationData.FullName = ifcApplication.FullName;
          applicationData.Version = ifcApplication.Version;
          // Type is 1, 2 or 3 for the first of the three substrings found in FullName, checked
          // without case in this order, and 4 otherwise. A name that holds both the first and
          // second substrings gets 1. A null FullName throws here; the exception is logged and the
          // object is returned as far as it was filled.
          if (0 <= applicationData.FullName.IndexOf("Revit", StringComparison.OrdinalIgnoreCase))
          {
            // Revit
            applicationData.Type = 1;
          }
          else if (0 <= applicationData.FullName.IndexOf("Archi", StringComparison.OrdinalIgnoreCase))
          {
            // Archi
            applicationData.Type = 2;
          }
          else if (0 <= applicationData.FullName.IndexOf("GLOOBE", StringComparison.OrdinalIgnoreCase))
          {
            // GLOOBE
            applicationData.Type = 3;
          }
          else
          {
            // その他
            applicationData.Type = 4;
          }
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }

      return applicationData;
    }

    //********************************************************************************
    // アプリケーション実行者情報を取得する。
    //********************************************************************************
    private PersonData getIfcPersonData(ArrayList ifcDataAry)
    {
      PersonData personData = new PersonData();

      try
      {
        // Use LINQ to query the list.
        IEnumerable<IfcPerson> ifcApplicationAry = from ifcData in ifcDataAry.OfType<IfcPerson>()
                                                   select ifcData;

        // The loop variable holds IfcPerson records. The last one wins, and the given name goes
        // into Name.
        foreach (IfcPerson ifcApplication in ifcApplicationAry)
        {
          personData.ID = "#" + Convert.ToString(ifcApplication.GlobalId);
          personData.Name = ifcApplication.GivenName;
          personData.FamilyName = ifcApplication.FamilyName;
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
      return personData;
    }

    //********************************************************************************
    // ファイルスキーマデータを取得する。
    //********************************************************************************
    private string getIfcFileSchema(List<byte> dataAry)
    {
      // Returns the quoted text that comes before the first comma outside brackets in the
      // FILE_SCHEMA statement. The result is null when no such text exists, and "" only when an
      // exception was caught.
      string rt_string = "";

      try
      {
        string schema1 = null;

        // 括弧外のカンマで加算
        int nest = 0;

        // データ参照中を示す開始位置
        int textStart = -1;

        // 括弧内かどうか
        bool modeToggle = false;
        Byte wkByte;

        List<byte> wkAry = new List<byte>();
        for (int i = 1; i < dataAry.Count; i++)
        {
          // データが’’の場合
          if (textStart > -1)
          {
            // IFCテキスト終了文字の場合
            if (Function.IsIfcTextEnd(dataAry, textStart, i))
            {
              if (nest == 0)
              {
                // IFCテキストを変換
                schema1 = Function.ConvertIfcText(wkAry);
                wkAry.Clear();
              }
              textStart = -1;
            }
            else
            {
              if (nest == 0)
              {
                wkAry.Add(dataAry[i]);
              }
            }
          }
          else
          {
            wkByte = dataAry[i];
            switch (wkByte)
            {
              // The cases are '(', ')', the quote and ','. modeToggle is a flag, not a depth: '('
              // sets it and the first ')' clears it.
              case 40:
                modeToggle = true;
                break;
              case 41:
                if (modeToggle)
                {
                  modeToggle = false;
                }
                break;
              case 39:
                textStart = i;
                break;
              case 44:
                if (!modeToggle)
                {
                  // Only commas outside brackets advance nest, so text after such a comma is no
                  // longer collected.
                  nest++;
                }
                break;
            }
          }
        }

        rt_string = schema1;
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }

      return rt_string;
    }
  }
}
