/*
 * Shows a building model in 3D: the window hosts a WinForms 3D control, Draw3D fills it from a CAD
 * drawing, and edit3DView filters what is shown. Draw3D adds the background lines and texts of
 * layer 0 as floor 999 and type 9. It then builds the sorted building list for the grid and passes
 * each element matching mask type 5 on each building's layer to addSpartPlaneData. That method
 * turns one polyline into vertical side quads plus a top and a bottom face, using checkClockwise
 * to fix the winding and getNormalVect for the normals. Plan coordinates (x, y, z) reach the view
 * as (x, z, -y), and the checkboxes and grid rows later set type and floor masks over the planes
 * already added.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AxCADBuilderLib;
using CADBuilderLib;
using System.Collections.ObjectModel;
using System.Linq;

namespace TELVOVIO
{
    /// <summary>
    /// interaction logic for A001_010_3D.xaml
    /// </summary>
    public partial class A001_010_3D : Window
    {
        /// <summary>
        /// Created in Window_Loaded, so it is null until the window has loaded; every drawing and
        /// masking call goes through its view3D.
        /// </summary>
        A001_010_3Dctrl _3dCtrl;
        public A001_010_3D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The control is created here rather than in the constructor, so Draw3D and edit3DView
        /// only work after Loaded has run.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Winforms部品を埋め込む
            _3dCtrl = new A001_010_3Dctrl();
            wf3D.Child = _3dCtrl;
        }

        //閉じるメソッド
        private void close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        //表示切替用メソッド
        private void selectSp1_Checked(object sender, RoutedEventArgs e)
        {
            //表示更新
            if (_3dCtrl != null)
            {
                // The null check covers Checked being raised before Loaded has created the
                // control, which can happen for boxes checked in the markup.
                edit3DView();
            }
        }

        //表示切り替えメソッド
        private bool edit3DView()
        {
            //必要な変数の宣言
            short n = 0;
            // Holds the type codes to show; 20 slots cover the largest case of seven boxes, the
            // two extra codes for type 5, the four for type 10 and the closing 9, which is 14
            // entries.
            short[] mask_elmType = new short[20];
            // Object-typed reference handed to the view's mask calls; it is pointed at
            // mask_elmType before each call.
            object mask_Elm = new short[20];
            //使用チェックボックスを格納
            CheckBox[] selects = { selectSp1, selectSp2, selectSp3, selectSp4, selectSp5, selectSp6, selectSp7 };
            //マスクするタイプを格納
            short[] types = { 1, 3, 4, 5, 6, 8, 10 };
            //チェックされている要素を判別
            for (int i = 0; i < selects.Count(); i++)
            {
                // Each checked box adds the type at the same index of the parallel types array, so
                // the two arrays must keep the same order and length.
                if (selects[i].IsChecked == true)
                {
                    //マスクに使う配列にタイプを代入
                    mask_elmType[n] = types[i];
                    n++;
                    //落ちはばタイプのみ落ちを含むタイプを複数追加
                    if (types[i] == 5)
                    {
                        mask_elmType[n] = 12;
                        n++;
                        mask_elmType[n] = 13;
                        n++;
                    }
                    else if (types[i] == 10)
                    {
                        // Type 10 also brings types 11, 7 and 17 into the same mask.
                        mask_elmType[n] = 11;
                        n++;
                        mask_elmType[n] = 10;
                        n++;
                        mask_elmType[n] = 7;
                        n++;
                        mask_elmType[n] = 17;
                        n++;
                    }
                }
            }
            //最後に立面図を追加
            mask_elmType[n] = 9;
            n++;
            // Type 9 is the type Draw3D gives background lines and texts, so appending it keeps
            // them visible whatever boxes are checked; n is the count of valid entries passed to
            // SetTypeMask.
            mask_Elm = mask_elmType;
            //3Dビューのタイプマスク
            _3dCtrl.view3D.SetTypeMask(n, mask_Elm);

            //3Dフロアマスク
            mask_Elm = new short[dataViewBuilding.Items.Count + 1];
            // Sized one larger than the row count so the closing 999 still fits when every row is
            // visible.
            mask_elmType = new short[dataViewBuilding.Items.Count + 1];
            n = 0;
            //チェックされている離国を
            for (short i = 0; i < dataViewBuilding.Items.Count; i++)
            {
                // The generator's items are the bindBuilding objects Draw3D sets as ItemsSource,
                // so the cast expects Draw3D to have filled the grid.
                bindBuilding row = (bindBuilding)dataViewBuilding.ItemContainerGenerator.Items[i];
                // Only rows whose Vis flag is true add their building ID, which is the floor
                // number addSpartPlaneData gives that building's planes.
                if (row.Vis == true)
                {
                    //マスクを格納する配列に代入
                    mask_elmType[n] = row.ID;
                    n++;
                }
            }
            //最後に立面図を追加
            mask_elmType[n] = 999;
            // Floor 999 holds the background lines and texts, so they stay shown even with every
            // building hidden.
            n++;

            //3Dビューのフロアマスク
            _3dCtrl.view3D.ClearFloorMask();
            mask_Elm = mask_elmType;
            // The old floor mask is cleared before the visible IDs are set; ReDraw below applies
            // both the type and the floor mask.
            _3dCtrl.view3D.SetFloorMask(n, mask_Elm);

            //表示を更新
            _3dCtrl.view3D.ReDraw();

            return true;
        }

        //3Dデータを作成するメソッド
        public bool Draw3D(AxCADBuilder cb)
        {
            //必要な変数の宣言
            short cnt = 0;
            string groupName = "";
            // Reused as coordinate buffers: for background lines lStartX receives the first and
            // third values of GetLineData and lEndX the second and fourth; for texts both are
            // replaced by the arrays returned through xData and UcsOrgn.
            double[] lStartX = new double[100];
            double[] lEndX = new double[100];
            double[] lZ = new double[100];
            // Not used as a color here: it carries the three-value vector passed to AddTextString.
            double[] color = new double[4];
            object xData, UcsOrgn;
            xData = new double[11];
            UcsOrgn = new double[11];
            int indexId = 0;
            DrawElement pEl;
            DrawElements pEls;
            short[] mask_Elm;
            int elCnt, i, j;
            IfcUserAreaDataCB ifcUserAreaDataCB;
            IfcUserArea ifcUserArea;

            // Any failure, such as a null _3dCtrl, a bad cast or an empty building list, is caught
            // below, written to the console and reported as false.
            try
            {
                //背景線
                //
                //背景線を取得
                pEls = (DrawElements)cb.LayerElements(0);
                //フィルターを初期化
                cb.ClearElementMask();
                //図形タイプを定義
                mask_Elm = new short[] {2};
                //フィルターを設定
                cb.SetElementMask(1, 1, mask_Elm);
                //フィルターで絞り込んだ情報を取得
                pEls = (DrawElements)pEls.MaskedElements();
                //件数を取得
                elCnt = pEls.Count;
                //GLに渡す色の取得
                indexId = cb.get_ColorPallet(8);
                //背景線の走査を開始
                for (i = 0; i < elCnt; i++)
                {
                    //要素を取得
                    pEl = (DrawElement)pEls.get__Item(i);
                    //要素から線の座標を取得
                    pEl.GetLineData(ref lStartX[0], ref lEndX[0], ref lStartX[1], ref lEndX[1]);
                    //Z軸の値を格納
                    lZ[0] = 0;
                    // Each background line is drawn at height 0 as (first value, 0, -second
                    // value), the same (x, z, -y) mapping the planes use, on floor 999 with type 9
                    // so edit3DView's masks always keep it.
                    lZ[1] = 0;
                    //線を描画
                    _3dCtrl.view3D.AddLine((uint)indexId, 999, 9, 0, lStartX[0], 0, -lEndX[0], lStartX[1], 0, -lEndX[1]);
                }

                //テキストの一覧を取得
                pEls = (DrawElements)cb.LayerElements(0);
                //フィルターを初期化
                cb.ClearElementMask();
                //フィルターを文字列タイプのみ
                mask_Elm[0] = 11;
                //フィルターを設定
                cb.SetElementMask(1, 1, mask_Elm);
                //フィルターで絞り込んだ情報を取得
                pEls = (DrawElements)pEls.MaskedElements();
                //件数を取得
                elCnt = pEls.Count;
                //テキストの走査開始
                for (j = 0; j < elCnt; j++)
                {
                    //座標を取得
                    pEl = (DrawElement)pEls.get__Item(j);
                    // The element mask was switched to 11 above; groupName here receives the
                    // string that AddTextString later draws at the anchor point.
                    pEl.GetTextStringData(ref cnt, 10, ref xData, ref UcsOrgn, ref groupName);
                    //座標から必要値を抜き取る
                    lStartX = (double[])xData;
                    // From here lStartX and lEndX refer to the returned arrays rather than the
                    // 100-slot buffers; the text anchor is (lStartX[0], 0, -lEndX[0]).
                    lEndX = (double[])UcsOrgn;
                    //回転のためのベクトルを指定
                    color[0] = -1;
                    color[1] = 1;
                    color[2] = 0;
                    //テキストを描画
                    _3dCtrl.view3D.AddTextString((uint)indexId, 999, 9, 0, 40, 40, lStartX[0], 0, -lEndX[0], ref color[0], groupName);
                }

                //ここから壁
                ifcUserAreaDataCB = new IfcUserAreaDataCB();
                ifcUserArea = new IfcUserArea();
                // Fills ifcUserAreaDataCB with parallel building arrays (names, heights, IDs) and
                // BuildingCount read from cb; the loops below index them together.
                ifcUserArea.GetUserAreaCB(cb, ifcUserAreaDataCB);
                //現在のバインディングを解除
                dataViewBuilding.ItemsSource = null;
                // The grid is detached while the new list is built and attached again once it is
                // sorted and its heights are set.
                dataViewBuilding.DataContext = null;
                //Tessカスタム用クラスを作成
                ObservableCollection<bindBuilding> lits = new ObservableCollection<bindBuilding>();
                //走査開始
                for (short l = 0; l < ifcUserAreaDataCB.BuildingCount; l++)
                {
                    bindBuilding bind = new bindBuilding();
                    bind.Name = ifcUserAreaDataCB.BuildingNames[l];
                    // FL starts as the building's height value rounded to two decimals and is the
                    // sort key; H is overwritten in the loop below.
                    bind.H = Math.Round(ifcUserAreaDataCB.BuildingHights[l], 2);
                    bind.FL = bind.H;
                    bind.Vis = true;
                    bind.ID = ifcUserAreaDataCB.BuildingID[l];
                    lits.Add(bind);
                }

                //クラスを昇順に変換
                var items = lits.OrderBy(p => p.FL);
                //クラスを初期化
                ObservableCollection<bindBuilding> litsTmp = new ObservableCollection<bindBuilding>();
                //走査を開始
                foreach (var item in items)
                {
                    //クラスに格納
                    litsTmp.Add(item);

                }
                //最初のクラスを削除
                lits.Clear();
                // lits now holds the rows in ascending FL order; clearing the old collection
                // leaves the row objects themselves in litsTmp.
                lits = litsTmp;
                //斜高を初期化
                double hgpc = 0;

                //高さをセットするための処理
                for (short s = 0; s < lits.Count; s++)
                {
                    // Each row's H becomes the gap to the next row's FL, with hgpc carrying the
                    // previous FL; FLs 0, 3000 and 6000 give H values 3000, 3000 and then 0 for
                    // the last row.
                    if (s != 0)
                    {
                        lits[s - 1].H = lits[s].FL - hgpc;
                    }
                    // With no buildings, the following assignment to the last row uses index -1,
                    // throws, and Draw3D returns false from the catch.
                    hgpc = lits[s].FL;
                }
                //最後の階層は0を入れて処理を終了
                lits[lits.Count - 1].H = 0;
                //最終的な処理を適用
                dataViewBuilding.ItemsSource = lits;

                double hgp = 0;
                short tmp = 0;
                //テスセレーションを作成
                for (short l = 0; l < ifcUserAreaDataCB.BuildingCount; l++)
                {
                    hgp += ifcUserAreaDataCB.BuildingHights[l];
                    tmp = 2;
                    // A building's layer is its ID plus 2, so ID 3 reads layer 5; layer 0 held the
                    // background read above.
                    tmp += ifcUserAreaDataCB.BuildingID[l];
                    //階のレイヤー要素を取得
                    pEls = (DrawElements)cb.LayerElements(tmp);
                    //フィルターを初期化
                    cb.ClearElementMask();
                    //描画タイプを指定
                    mask_Elm[0] = 5;
                    // The element mask is reset and limited to type 5 before MaskedElements
                    // filters the layer's list.
                    cb.SetElementMask(1, 1, mask_Elm);
                    //ポリラインをフィルタリング
                    pEls = (DrawElements)pEls.MaskedElements();
                    //件数を取得
                    elCnt = pEls.Count;
                    groupName = "";
                    //平面図の走査を開始
                    for (i = 0; i < elCnt; i++)
                    {
                        pEl = (DrawElement)pEls.get__Item(i);
                        //グループ名を取得
                        pEl.GetGroup(ref groupName);

                        // The last building in data order, not the sorted grid order, has no next
                        // height, so its top is its own height plus 1000; nextFlrH is only used
                        // for type 8.
                        if (ifcUserAreaDataCB.BuildingCount - 1 <= l)
                        {
                            addSpartPlaneData(cb, pEl.ElmNo, ifcUserAreaDataCB.BuildingID[l], ifcUserAreaDataCB.BuildingHights[l], ifcUserAreaDataCB.BuildingHights[l] + 1000);
                        }
                        else
                        {
                            addSpartPlaneData(cb, pEl.ElmNo, ifcUserAreaDataCB.BuildingID[l], ifcUserAreaDataCB.BuildingHights[l],
                            ifcUserAreaDataCB.BuildingHights[l + 1]);
                        }
                    }
                }
                //表示を更新
                _3dCtrl.view3D.ZoomFit();

                // Reached only when nothing above threw; a false result from addSpartPlaneData
                // neither stops the loop nor changes this return.
                return true;
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                return false;
            }
        }

        //壁を拡張するメソッド
        private bool addSpartPlaneData(AxCADBuilder cb, int elmPoly, short flrNo, double flrH, double nextFlrH)
        {
            //必要な変数の宣言
            string groupName = "";
            // Turns one plan polyline into faces: a vertical quad for each pair of consecutive
            // vertices between zLevel[0] and zLevel[1], then a top face and a reversed bottom face
            // over all vertices, each tagged with flrNo and the group's Type so edit3DView's masks
            // can hide them.
            IfcUserArea ifcUserArea = new IfcUserArea();
            IfcUserAreaDataSp buildingsSp = new IfcUserAreaDataSp();
            DrawElement pel;
            short n;
            object lStartX, lStartY;
            short li_Color;
            int indexId;
            double[] x, y;
            short i, h;
            double[] xx, yy, zz, nVect, dX, dY, dZ, nVectGl, zLevel;
            short o;
            short j, p, q;
            try
            {
                /////////////////////テスセレーションでは平面しか描出できない。
                /////////////////////垂直と水平との平面を求める必要がある。

                //ポリライン要素を取得
                pel = (DrawElement)cb.DrawElement(elmPoly);
                // グループ名を取得
                pel.GetGroup(ref groupName);
                // Reads the attributes of the element's group; their Type selects the color, the
                // height rule and the extra faces below.
                ifcUserArea.GetUserAreaSp(cb, groupName, buildingsSp);
                //頂点の数を設定
                n = 0;
                //頂点の座標を初期化
                lStartX = 0d;
                lStartY = 0d;

                //要素のタイプで色を判定
                li_Color = 0;
                // Types without a case keep color slot 0.
                switch (buildingsSp.Type)
                {
                    case 1://壁
                        li_Color = 11;
                        break;
                    case 3://床
                        li_Color = 9;
                        break;
                    case 4://天井
                        li_Color = 10;
                        break;
                    case 5://開口
                        li_Color = 4;
                        break;
                    case 10://開口塞
                        li_Color = 13;
                        break;
                    case 11://開口補
                        li_Color = 12;
                        break;
                    case 6://ドア
                        li_Color = 6;
                        break;
                    case 8://勾配天井
                        li_Color = 1;
                        break;
                    case 16:
                        li_Color = 16;
                        break;
                }
                //要素色を取得
                indexId = cb.get_ColorPallet(li_Color);
                // 配列数を取得
                pel.GetPolyData(ref n, 0, ref lStartX, ref lStartY);
                // 取得した数から配列数を定義
                lStartX = new double[n];

                lStartY = new double[n];
                // The first call, given capacity 0, is used to obtain the vertex count n; the
                // arrays are then sized to n and the second call fills them.
                pel.GetPolyData(ref n, n, ref lStartX, ref lStartY);

                // ポリラインの頂点情報
                x = new double[n];
                y = new double[n];
                x = (double[])lStartX;
                y = (double[])lStartY;
                //頂点の情報を代入する変数を初期化
                i = 0;
                h = 0;
                // At least five entries because each side quad is passed as five points with the
                // first repeated to close it; longer polylines need n entries for the top and
                // bottom faces.
                xx = new double[Math.Max((int)n, 5)];
                yy = new double[Math.Max((int)n, 5)];
                zz = new double[Math.Max((int)n, 5)];
                nVect = new double[4];
                dX = new double[Math.Max((int)n, 5)];
                dY = new double[Math.Max((int)n, 5)];
                dZ = new double[Math.Max((int)n, 5)];
                nVectGl = new double[4];
                // zLevel[0] is the bottom and zLevel[1] the top; before the faces are built,
                // checkClockwise reverses x and y in place when their winding is clockwise, which
                // keeps the side normals pointing outward.
                zLevel = new double[2];
                //時計回りか、反時計回りかをチェックする
                checkClockwise(ref n, ref x, ref y);
                //垂直面を描画し始める
                switch (buildingsSp.Type)
                {

                    case 1://壁
                    case 3://床
                    case 5://開口
                        zLevel[0] = flrH;
                        // Types 1, 3 and 5 rise Hight1 from the floor; a negative Hight1 hangs
                        // below it instead, so flrH 3000 with Hight1 -200 gives 2800 to 3000.
                        zLevel[1] = flrH + Double.Parse(buildingsSp.Hight1.Value);
                        if (Double.Parse(buildingsSp.Hight1.Value) < 0)
                        {
                            zLevel[0] = flrH + Double.Parse(buildingsSp.Hight1.Value);
                            zLevel[1] = flrH;
                        }
                        break;
                    case 8://勾配天井
                        zLevel[0] = flrH;
                        // Type 8 spans from this building's height to nextFlrH.
                        zLevel[1] = nextFlrH;
                        break;
                    default:
                        zLevel[0] = flrH + Double.Parse(buildingsSp.Hight1.Value);
                        zLevel[1] = flrH + Double.Parse(buildingsSp.Hight2.Value);


                        // Other types run from flrH+Hight1 to flrH+Hight2, swapped when Hight2 is
                        // lower, so 2700 and 2400 give 2400 to 2700 above flrH; a value that does
                        // not parse throws and the method returns false.
                        if (Double.Parse(buildingsSp.Hight2.Value) < Double.Parse(buildingsSp.Hight1.Value))
                        {//高さは反転しないと天井面が表示されない
                            zLevel[0] = flrH + Double.Parse(buildingsSp.Hight2.Value);
                            zLevel[1] = flrH + Double.Parse(buildingsSp.Hight1.Value);
                        }
                        break;
                }

                // One quad per vertex pair i, i+1 for i up to n-2, giving n-1 side faces.
                for (i = 0; i < n - 1; i++)
                {
                    // --- X, Y 、Z 座標を取り出す
                    //xの配列は反復できないのでまず前検索でズレを算出しておく
                    //配列終了を超える場合
                    o = (short)(i + 1);
                    if (((short)(n - 1) < o))
                    {//終了を超える場合
                        o = 0;

                    }
                    // The quad goes bottom i, bottom o, top o, top i, back to bottom i, so
                    // getNormalVect, which reads points 1, 2 and 0, sees a vertical side and the
                    // edge.
                    xx[0] = x[i];
                    yy[0] = y[i];
                    zz[0] = zLevel[0];

                    xx[1] = x[o];
                    yy[1] = y[o];
                    zz[1] = zLevel[0];

                    xx[2] = x[o];
                    yy[2] = y[o];
                    zz[2] = zLevel[1];
                    //終点同志を繋ぐ
                    xx[3] = xx[0];
                    yy[3] = yy[0];
                    zz[3] = zLevel[1];
                    xx[4] = xx[0];
                    yy[4] = yy[0];
                    zz[4] = zLevel[0];
                    //法線ベクトルを算出する
                    getNormalVect(xx, yy, zz, nVect);

                    // Points and normal are remapped from plan (x, y, z) to view (x, z, -y); the
                    // edge (0,0)-(1,0) between heights 0 and 3 gives normal (0,-1,0), which
                    // becomes (0,0,1) in the view.
                    for (j = 0; j < 5; j++)
                    {
                        dX[j] = xx[j];
                        dY[j] = zz[j];
                        dZ[j] = -yy[j];
                    }
                    nVectGl[0] = nVect[0];
                    nVectGl[1] = nVect[2];
                    // h stays 0 for every plane this method adds; the point count is 5 for side
                    // quads and n for top and bottom faces.
                    nVectGl[2] = -nVect[1];
                    // -->マスターに渡す
                    _3dCtrl.view3D.AddPlane((uint)indexId, flrNo, (short)buildingsSp.Type, h, 5, dX, dY, dZ, nVectGl, (uint)indexId, 30, 30, "");

                }
                //階段の場合のみさらに繰り返し描画する
                if (buildingsSp.Type == 8)
                {
                    // For type 8 each edge is added again, traced from vertex i back to i-1 for i
                    // from n-1 down to 1, so each side also gets a face with the opposite normal.
                    for (i = (short)(n - 1); i != 0; i--)
                    {
                        // --- X, Y 、Z 座標を取り出す
                        //xの配列は反復できないのでまず前検索でズレを算出しておく
                        //配列終了を超える場合
                        o = (short)(i - 1);
                        if (o < 0)
                        {//終了を超える場合
                            o = (short)(n - 1);

                        }
                        xx[0] = x[i];
                        yy[0] = y[i];
                        zz[0] = zLevel[0];

                        xx[1] = x[o];
                        yy[1] = y[o];
                        zz[1] = zLevel[0];

                        xx[2] = x[o];
                        yy[2] = y[o];
                        zz[2] = zLevel[1];
                        //終点同志を繋ぐ
                        xx[3] = xx[0];
                        yy[3] = yy[0];
                        zz[3] = zLevel[1];
                        xx[4] = xx[0];
                        yy[4] = yy[0];
                        zz[4] = zLevel[0];
                        //法線ベクトルを算出する
                        getNormalVect(xx, yy, zz, nVect);

                        for (j = 0; j < 5; j++)
                        {
                            dX[j] = xx[j];
                            dY[j] = zz[j];
                            dZ[j] = -yy[j];
                        }
                        nVectGl[0] = nVect[0];
                        nVectGl[1] = nVect[2];
                        nVectGl[2] = -nVect[1];
                        // -->マスターに渡す
                        _3dCtrl.view3D.AddPlane((uint)indexId, flrNo, (short)buildingsSp.Type, h, 5, dX, dY, dZ, nVectGl, (uint)indexId, 30, 30, "");

                    }
                }
                // 水平面の描画を開始する

                //配列数に添字を修正してX、Z座標を代入を代入し直す
                x.CopyTo(xx, 0);
                // The work arrays are reloaded with all n plan vertices over the quad points;
                // their length of at least n keeps CopyTo in range.
                y.CopyTo(yy, 0);
                //配列の高さを代入
                switch (buildingsSp.Type)
                {
                    // The flat face sits at zLevel[1], except for type 8, where it is placed at
                    // zLevel[0].
                    case 8://勾配天井
                        for (i = 0; i < n; i++)
                        {
                            zz[i] = zLevel[0];
                        }
                        break;
                    default:
                        for (i = 0; i < n; i++)
                        {
                            zz[i] = zLevel[1];
                        }
                        break;
                }
                //法線ベクトルを代入（上向き）
                nVect[0] = 0;
                nVect[1] = 0;
                // The top normal is fixed straight up, (0,0,1) in plan and (0,1,0) in the view,
                // rather than computed from the vertices.
                nVect[2] = 1;

                for (j = 0; j < n; j++)
                {
                    dX[j] = xx[j];
                    dY[j] = zz[j];
                    dZ[j] = -yy[j];
                }
                nVectGl[0] = nVect[0];
                nVectGl[1] = nVect[2];
                nVectGl[2] = -nVect[1];
                //マスターに渡す
                _3dCtrl.view3D.AddPlane((uint)indexId, flrNo, (short)buildingsSp.Type, h, n, dX, dY, dZ, nVectGl, (uint)indexId, 30, 30, "");

                //下地の描画を開始する
                //頂点数を反転して代入
                p = 0;
                // The bottom face uses the vertices in reverse order at zLevel[0], which flips the
                // computed normal; the square (0,0),(1,0),(1,1),(0,1) reversed gives (0,0,-1).
                for (q = (short)(n - 1); 0 <= q; q--)
                {
                    xx[p] = x[q];
                    yy[p] = y[q];
                    zz[p] = zLevel[0];
                    p++;
                }
                //法線ベクトルを算出する
                getNormalVect(xx, yy, zz, nVect);
                for (q = 0; q < n; q++)
                {
                    dX[q] = xx[q];
                    dY[q] = zz[q];
                    dZ[q] = -yy[q];
                }
                nVectGl[0] = nVect[0];
                nVectGl[1] = nVect[2];
                nVectGl[2] = -nVect[1];
                //マスターに渡す
                _3dCtrl.view3D.AddPlane((uint)indexId, flrNo, (short)buildingsSp.Type, h, n, dX, dY, dZ, nVectGl, (uint)indexId, 30, 30, "");

                // A failure for one element is only logged and returned as false; faces already
                // added for it stay in the view.
                return true;
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                return false;
            }
        }

        //時計回りか、反時計回りかをチェックする
        bool checkClockwise(ref short pCnt, ref double[] pX, ref double[] pY)
        {
            // Sums cross products of consecutive edge pairs and, when the rounded sum is positive,
            // reverses pX and pY in place; pCnt counts back up to its original value and the
            // result is always true.
            short i;
            double[] v1, v2;
            double ret;


            //外積判定
            //時計回りか、反時計回りか はじめに判断しておく
            i = 0;

            ret = 0;
            // Only triples starting below pCnt-3 are summed: 4 points give one triple, and 3 or
            // fewer leave the sum at 0 so nothing is reversed.
            while (i < pCnt - 3)
            {
                v1 = new double[2];
                v2 = new double[2];
                v1[0] = pX[i] - pX[i + 1];
                v1[1] = pY[i] - pY[i + 1];
                v2[0] = pX[i + 2] - pX[i + 1];
                v2[1] = pY[i + 2] - pY[i + 1];

                // For (0,0),(1,0),(1,1),(0,1) the one triple gives v1=(-1,0), v2=(0,1) and a sum
                // of -1, so the outline is kept; the same points in reverse order sum to +1 and
                // are reversed.
                ret = ret + v1[0] * v2[1] - v1[1] * v2[0];
                i = (short)(i + 1);
            }

            //時計回りなら配列をひっくり返す 
            if (Math.Round(ret) > 0)
            {
                short cntTmp = (short)(pCnt);
                double[] pX_tmp = new double[cntTmp];
                double[] pY_tmp = new double[cntTmp];
                // Clones are taken first so that reading from the end never sees values already
                // overwritten at the front.
                pX_tmp = (double[])pX.Clone();
                pY_tmp = (double[])pY.Clone();
                pCnt = 0;
                i = (short)(cntTmp - 1);
                while (0 <= i)
                {
                    pX[pCnt] = pX_tmp[i];
                    pY[pCnt] = pY_tmp[i];
                    pCnt = (short)(pCnt + 1);
                    i = (short)(i - 1);
                }

            }



            return true;
        }


        //平面のベクトルを算出するメソッド
        bool getNormalVect(double[] pX, double[] pY, double[] pZ, double[] nmlVect)
        {
            //必要な変数を宣言
            double[] x, y, z;
            // Computes the unit normal (P2-P1)×(P0-P1) from points 1, 2 and 0 and the plane
            // constant d = P1·n, writing them to nmlVect[0..3]; only the first three points are
            // read and nmlVect needs four slots.
            x = new double[4];
            y = new double[4];
            z = new double[4];

            try
            {

                x[0] = pX[1];
                y[0] = pY[1];
                z[0] = pZ[1];
                x[1] = pX[2];
                y[1] = pY[2];
                z[1] = pZ[2];
                x[2] = pX[0];
                y[2] = pY[0];
                z[2] = pZ[0];

                double lVal, lSaro1;
                double[] lNorml, A, B;


                lVal = 0;
                lSaro1 = 0;
                lNorml = new double[3];
                A = new double[3];
                B = new double[3];

                A[0] = x[1] - x[0];
                A[1] = y[1] - y[0];
                A[2] = z[1] - z[0];

                B[0] = x[2] - x[0];
                B[1] = y[2] - y[0];
                B[2] = z[2] - z[0];

                //Aベクトルと、Bベクトルの外積を算出>法線ベクトル
                lNorml[0] = A[1] * B[2] - A[2] * B[1];
                lNorml[1] = A[2] * B[0] - A[0] * B[2];
                lNorml[2] = A[0] * B[1] - A[1] * B[0];
                //
                //法線ベクトルを単位化
                lSaro1 = Math.Sqrt(Math.Pow(lNorml[0], 2) + Math.Pow(lNorml[1], 2) + Math.Pow(lNorml[2], 2));

                // A near-zero length, as with collinear points, leaves the cross product
                // unnormalized rather than dividing by it.
                if (lSaro1 > 0.00001)
                {
                    lNorml[0] = lNorml[0] / lSaro1;
                    lNorml[1] = lNorml[1] / lSaro1;
                    lNorml[2] = lNorml[2] / lSaro1;
                }


                //     xと、法線のベクトルから立地を平面の方程式を求める
                lVal = x[0] * lNorml[0] + y[0] * lNorml[1] + z[0] * lNorml[2];

                // 法線ベクトルと、定数をリターンへ
                nmlVect[0] = lNorml[0];
                nmlVect[1] = lNorml[1];
                nmlVect[2] = lNorml[2];
                // nmlVect[3] is the d of the plane equation n·p = d; the callers in this class use
                // only the first three entries.
                nmlVect[3] = lVal;

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        //表示の切り替えイベント
        private void buildVisCk_Unchecked(object sender, RoutedEventArgs e)
        {
            // Both unchecking and checking rebuild the type and floor masks from the current
            // checkboxes and row flags.
            edit3DView();
        }
        private void buildVisCk_Checked(object sender, RoutedEventArgs e)
        {
            edit3DView();
        }

        private void dataViewBuilding_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }

        //xaml内でのバインディング用クラス
        private class bindBuilding
        {
            public string Name { get; set; }
            /// <summary>
            /// Gap from this row's FL to the next row's FL after sorting, 0 for the last row.
            /// </summary>
            public double H { get; set; }
            /// <summary>
            /// Building height value rounded to two decimals; the rows are sorted by it.
            /// </summary>
            public double FL { get; set; }
            /// <summary>
            /// Read by edit3DView to decide whether this building's ID goes into the floor mask.
            /// </summary>
            public bool Vis { get; set; }
            /// <summary>
            /// Building ID from the CAD data; it is the floor number of the building's planes and,
            /// plus 2, its layer.
            /// </summary>
            public short ID { get; set; }
        }
    }
}
