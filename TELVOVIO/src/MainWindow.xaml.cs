/*
 * Reads an IFC or ST-BRIDGE model chosen by the user, shows it in an embedded CAD control and
 * exports it as a CSV file, plus a drawing file for some system names given on the command line.
 * Control passes from openFile_Click, which fixes _fileFormat, to viewFile_Click, which loads the
 * model, fills the floor grid and stores _elements or _sections. It then passes to loadIfc_Click,
 * which writes floor types back into that model and produces the outputs. Check boxes and the
 * floor grid drive editCBView, editSpView and editStrView, which switch layers and element groups
 * on or off and redraw. The process exit code is 1 for bad arguments or a failed export, 2 for
 * cancel or no export, and 0 after a finished export.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using ZENSARA;
using GARDEMEX;
using JALTATOR;
using AxCADBuilderLib;
using Microsoft.Win32;
using System.Data;
using CADBuilderLib;
using Window = System.Windows.Window;

namespace TELVOVIO
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Values of _fileFormat. openFile_Click picks one from the format combo box, and
        /// viewFile_Click and loadIfc_Click branch on it. Both do nothing when it matches neither,
        /// as while it is still 0 before any file has been chosen.
        /// </summary>
        private const int FILEFORMAT_IFC = 1;
        private const int FILEFORMAT_STB = 2;

        /// <summary>
        /// Hosted CAD user control, created in Window_Loaded; handlers that can fire before that
        /// check it for null.
        /// </summary>
        private A001_010_CADBuilder _userCB;
        /// <summary>
        /// Created at field initialisation so the constructor can parse the arguments before
        /// Window_Loaded reads SysName and the folder paths.
        /// </summary>
        private CommandLine _cmdLine = new CommandLine();
        /// <summary>
        /// Model read by the IFC branch of viewFile_Click and consumed by loadIfc_Click; it is
        /// assigned even when the load reports failure.
        /// </summary>
        private ZENSARA.Elements _elements;
        private int _fileFormat;
        /// <summary>
        /// Model read by the ST-BRIDGE branch of viewFile_Click and consumed by loadIfc_Click for
        /// the floor write-back and the CSV output.
        /// </summary>
        private JALTATOR.Sections _sections;

        /// <summary>
        /// Name of the group highlighted by the last ViewSpData call, so the next call can restore
        /// it first; being static, it is shared by every MainWindow instance.
        /// </summary>
        private static string _viewGroup = "";
        /// <summary>
        /// Set at the end of Window_Loaded; until then fileFormat_SelectionChanged skips its label
        /// and combo-box updates while the format list is being filled.
        /// </summary>
        private bool _init;

        #region 部位データバインド
        /// <summary>
        /// One row of the part-detail grid filled by ViewSpData: a heading, the value, and the IFC
        /// type name and IFC ID it came from, either of which may be empty.
        /// </summary>
        private class bindSpView
        {
            public string Hd { get; set; }
            public string Val { get; set; }
            public string Ifc { get; set; }
            public string IfcId { get; set; }
        }

        #endregion

        #region フロアデータバインド
        /// <summary>
        /// One row of the floor grid. After viewFile_Click, FL is the floor level used for sorting
        /// and H is the distance up to the next floor (0 for the top one). Vis chooses whether the
        /// floor's layer is shown, Type holds an entry of Const.GENERAL.FLRNAME, and ID gives the
        /// layer number in editCBView.
        /// </summary>
        private class bindBuilding
        {
            public string Name { get; set; }
            public double H { get; set; }
            public double FL { get; set; }
            public bool Vis { get; set; }
            public string Type { get; set; }
            public short ID { get; set; }
        }

        #endregion

        #region メインフォーム

        /// <summary>
        /// The command line is parsed before anything else. On failure the window still opens, but
        /// Window_Loaded is removed from Loaded so no CAD control is built, and a new Loaded
        /// handler closes the window at once with exit code 1.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            bool ret = _cmdLine.GetCommandLine();
            if (!ret)
            {
                MessageBox.Show("コマンドライン引数が不正です。", "", MessageBoxButton.OK, MessageBoxImage.Error);
                Environment.ExitCode = 1;
                Loaded -= Window_Loaded;
                Loaded += (sender, e) => Close();
                return;
            }
            // Default exit code for a run that closes without a finished export; loadIfc_Click
            // sets 0 on success and 1 on an exception.
            Environment.ExitCode = 2;
        }

        /// <summary>
        /// ロード時
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //CB初期設定
            _userCB = new A001_010_CADBuilder();
            // The control is put into the host and given this window as Main before any of the
            // view methods can run against _userCB.
            wfCB.Child = _userCB;
            _userCB.Main = this;

            //入力フォーマット選択
            fileFormat.Items.Clear();
            // The format list depends on SysName: five names offer only IFC, FKSST4 only
            // ST-BRIDGE, and RCSS both with IFC first. Any other name leaves the list empty, and
            // ChangeOptbtnState then returns without touching the option boxes because
            // SelectedIndex is -1.
            if (_cmdLine.SysName.CompareTo("FNSS") == 0 ||
                _cmdLine.SysName.CompareTo("FKSRC80") == 0 ||
                _cmdLine.SysName.CompareTo("FKSRC90") == 0 ||
                _cmdLine.SysName.CompareTo("FKSFN70") == 0 ||
                _cmdLine.SysName.CompareTo("FKSFN80") == 0)
            {
                fileFormat.Items.Add("IFC");
                fileFormat.SelectedIndex = 0;
            }
            else if (_cmdLine.SysName.CompareTo("FKSST4") == 0)
            {
                fileFormat.Items.Add("ST-BRIDGE");
                fileFormat.SelectedIndex = 0;
            }
            else if (_cmdLine.SysName.CompareTo("RCSS") == 0)
            {
                fileFormat.Items.Add("IFC");
                fileFormat.Items.Add("ST-BRIDGE");
                fileFormat.SelectedIndex = 0;
            }
            // Chooses the option tab. FKSFN70 and FNSS open the FN tab, and any name containing
            // FKSST opens the ST tab and switches the labels and software combo to their ST-BRIDGE
            // form.
            if (_cmdLine.SysName.CompareTo("FKSFN70") == 0)
            {
                drawOptionFN.IsSelected = true;
            }
            else if (_cmdLine.SysName.CompareTo("FNSS") == 0)//old master
            {
                drawOptionFN.IsSelected = true;
                optionFnDataMode1.Content = Properties.Resources.A001_010_SHIAGEHYO;
                // FNSS gets a different label on the first data-mode option and is then renamed,
                // so every later SysName comparison in loadIfc_Click treats it exactly as FKSFN70.
                _cmdLine.SysName = "FKSFN70";
            }
            else if(_cmdLine.SysName.IndexOf("FKSST") >= 0)//stb
            {
                drawOptionST.IsSelected = true;
                fileFormat.SelectedIndex = 1;
                lblIfcVersion.Content = Properties.Resources.A001_010_STBVER;
                lblIfcOutSoft.Content = Properties.Resources.A001_010_STBSOFT;
                ifcOutSoft.Visibility = System.Windows.Visibility.Collapsed;
                stbOutSoft.Visibility = System.Windows.Visibility.Visible;


            }

            //データ出力モード
            ChangeOptbtnState();
            
            // From here on, format changes also update the version and software labels.
            _init = true;
        }

        /// <summary>
        /// データ３D配置
        /// </summary>
        private void draw3D_Click(object sender, RoutedEventArgs e)
        {
            // Opens a separate 3D window owned by this one and draws the CAD control's content
            // into it. The wait cursor is cleared on both the normal and the error path, and
            // errors only go to the console.
            A001_010_3D win3d = new A001_010_3D();
            try
            {
                win3d.Owner = this;
                win3d.Show();
                win3d.Cursor = System.Windows.Input.Cursors.Wait;
                win3d.Draw3D(_userCB.ifcCB);
                win3d.Cursor = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
                win3d.Cursor = null;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // The CAD control is detached from its host before closing; exit code 2 marks a
            // cancelled run.
            wfCB.Child = null;
            Environment.ExitCode = 2;
            Close();
        }

        /// <summary>
        /// ifcファイル選択
        /// </summary>
        private void openFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            string fName = "";
            string ifcName = "IFCファイル(*.ifc)|*.ifc";
            // _fileFormat is fixed here, when a file is picked, from the text of the selected
            // format. Changing the combo box afterwards does not change how viewFile_Click and
            // loadIfc_Click treat the chosen file.
            _fileFormat = FILEFORMAT_IFC;
            if (fileFormat.SelectedItem.ToString().IndexOf("ST-BRIDGE") >= 0)
            {
                ifcName = "ST-BRIDGEファイル(*.stb)|*.stb";
                _fileFormat = FILEFORMAT_STB;
            }
            try
            {
                ofd.FileName = "";
                ofd.InitialDirectory = "";
                ofd.Filter = ifcName;
                ofd.FilterIndex = 1;
                ofd.Title = "IFCファイルを選択してください";
                ofd.RestoreDirectory = true;

                // ShowDialog returns a nullable bool. Only a confirmed choice updates the path box
                // and enables viewing, so a cancelled dialog keeps the previous path and state.
                if ((bool)ofd.ShowDialog())
                {
                    fName = ofd.FileName;
                    selFilePath.Text = fName;
                    viewFile.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
            }
        }

        /// <summary>
        /// ifcファイルを読み込んで表示
        /// </summary>
        private void viewFile_Click(object sender, RoutedEventArgs e)
        {
            // Reads the chosen file into the CAD control, rebuilds the floor grid and re-applies
            // all visibility settings. loadIfc is enabled only when a branch runs to its end, so a
            // successful read must come before any export.
            try
            {
                string fName = selFilePath.Text;
                //ファイル区分
                if (_fileFormat == FILEFORMAT_IFC)
                {
                    AxCADBuilder axCB = _userCB.ifcCB;
                    _userCB.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    IfcFileIO ifcLoad = new IfcFileIO();
                    // Drawing is locked during the load and unlocked before the result is checked,
                    // so a failed load does not leave the control locked.
                    axCB.DrawLock = true;
                    bool ret = ifcLoad.LoadIfcData(axCB, this, fName, _cmdLine.IniFolderPath);
                    axCB.DrawLock = false;
                    _elements = ifcLoad.Elements;

                    if (ret == false)
                    {
                        MessageBox.Show("IFCファイル読込に失敗しました");
                        _userCB.Cursor = null;
                        return;
                    }

                    ifcOutSoft.Visibility = System.Windows.Visibility.Visible;
                    stbOutSoft.Visibility = System.Windows.Visibility.Collapsed;

                    //IFCユーザエリア読込
                    IfcUserAreaDataCB User_AreadataCB = new IfcUserAreaDataCB();
                    // The user area supplies the floor list, the exporting software code and the
                    // IFC version shown further down.
                    IfcUserArea ifcUserArea = new IfcUserArea();
                    ifcUserArea.GetUserAreaCB(axCB, User_AreadataCB);

                    dataViewBuilding.ItemsSource = null;
                    dataViewBuilding.DataContext = null;

                    ObservableCollection<bindBuilding> arrayBuilding = new ObservableCollection<bindBuilding>();

                    // Each floor becomes a row. Its height is rounded to 2 decimals and also used
                    // as FL, Type indexes FLRNAME with the file's type code, and only the first
                    // floor in file order starts visible.
                    for (short ii = 0; ii < User_AreadataCB.BuildingCount; ii++)
                    {
                        bindBuilding bin = new bindBuilding();
                        bin.Name = User_AreadataCB.BuildingNames[ii];
                        bin.H = Math.Round(User_AreadataCB.BuildingHights[ii],2);
                        bin.FL = bin.H;
                        bin.Type = Const.GENERAL.FLRNAME[User_AreadataCB.BuildingType[ii]];
                        bin.Vis = true;
                        if (0 < ii)
                        {
                            bin.Vis = false;
                        }
                        bin.ID = User_AreadataCB.BuildingID[ii];
                        arrayBuilding.Add(bin);
                    }
                    //FL順昇順にする
                    var order = arrayBuilding.OrderBy(p => p.FL);
                    // Rows are copied into a new collection in ascending FL order. The row that
                    // starts visible is the first in file order, which after sorting need not be
                    // the lowest floor.
                    ObservableCollection<bindBuilding> builds = new ObservableCollection<bindBuilding>();
                    foreach (var o in order)
                    {
                        builds.Add(o);
                    }
                    arrayBuilding.Clear();
                    arrayBuilding = builds;
                    double Ht = 0;
                    // H becomes the gap to the next floor up: for FL values 0, 3.5 and 7.0 the
                    // loop sets H to 3.5 and 3.5, and the top floor is then set to 0.
                    for (short ii = 0; ii < arrayBuilding.Count; ii++)
                    {
                        if (ii != 0)
                        {
                            arrayBuilding[ii - 1].H = arrayBuilding[ii].FL - Ht;
                        }
                        Ht = arrayBuilding[ii].FL;
                    }
                    //最上部は0
                    arrayBuilding[arrayBuilding.Count - 1].H = 0;

                    // The grid is bound only after all H values are final.
                    dataViewBuilding.ItemsSource = arrayBuilding;
                    //IFCソフト
                    if (User_AreadataCB.IfcSoft == 1)
                    {
                        // Software codes 1 to 3 select the item at the same index; any other code
                        // selects item 0.
                        ifcOutSoft.SelectedIndex = 1;
                    }
                    else if (User_AreadataCB.IfcSoft == 2)
                    {
                        ifcOutSoft.SelectedIndex = 2;

                    }
                    else if (User_AreadataCB.IfcSoft == 3)
                    {
                        ifcOutSoft.SelectedIndex = 3;
                    }
                    else
                    {
                        ifcOutSoft.SelectedIndex = 0;
                    }
                    //IFCバージョン
                    ifcVersion.Text = User_AreadataCB.IfcVer;

                    //表示制御
                    editCBView();

                    //配置リスト(再表示）
                    CheckBox[] chkVis = { selectSp1, selectSp2, selectSp3, selectSp4, selectSp5, selectSp6, selectSp7, selectSp8, selectSp9 };
                    // Setting each box to true and back keeps its state. A box that was unchecked
                    // raises Checked and then Unchecked, so its handlers run against the newly
                    // loaded elements; a box already checked raises neither.
                    var chk = false;
                    foreach (var b in chkVis)
                    {
                        chk = (bool)b.IsChecked;
                        b.IsChecked = true;
                        b.IsChecked = chk;
                    }
                    //ビュー制御
                    editStrView();

                    // Fits the view after the visibility rules are applied. The version box and
                    // software combo become editable only after a good IFC read.
                    axCB.ZoomFit();
                    MessageBox.Show("IFCファイル読込が完了しました");
                    ifcVersion.IsEnabled = true;
                    ifcOutSoft.IsEnabled = true;

                    loadIfc.IsEnabled = true;
                    _userCB.Cursor = null;
                }
                else if (_fileFormat == FILEFORMAT_STB)
                {

                    // The ST-BRIDGE branch clears both grids and the CAD drawing before loading,
                    // and sets no wait cursor.
                    AxCADBuilder axCB = _userCB.ifcCB;
                    //表示クリア
                    dataViewBuilding.ItemsSource = null;
                    dataSpView.ItemsSource = null;
                    _userCB.ifcCB.Clear();

                    stbFileIO stbLoad = new stbFileIO();
                    axCB.DrawLock = true;
                    Boolean ret = stbLoad.LoadStbData(axCB, this, fName, _cmdLine.IniFolderPath);
                    axCB.DrawLock = false;
                    // Stored before the result check, as in the IFC branch.
                    _sections = stbLoad.Sections;
                    if (ret == false)
                    {
                        MessageBox.Show(Properties.Resources.A001_010_STBDATAREADERR);
                        return;
                    }
                    dataViewBuilding.ItemsSource = null;
                    dataViewBuilding.DataContext = null;

                    ObservableCollection<bindBuilding> arrayBuilding = new ObservableCollection<bindBuilding>();

                    // FL comes straight from the story level here. The rounded story heights are
                    // all replaced afterwards, by the gap loop and by the 0 for the top story.
                    for (short ii = 0; ii < _sections.StoryDataAry.Count; ii++)
                    {
                        bindBuilding bin = new bindBuilding();
                        bin.Name = _sections.StoryDataAry[ii].storyName;
                        bin.H = Math.Round(_sections.StoryDataAry[ii].storyHeight, 2);
                        bin.FL = _sections.StoryDataAry[ii].storyFL;
                        bin.Type = Const.GENERAL.FLRNAME[_sections.StoryDataAry[ii].storyKind];
                        bin.Vis = true;
                        if (0 < ii)
                        {
                            bin.Vis = false;
                        }
                        // storyID is narrowed to short; editCBView adds 2 to it to find the
                        // floor's layer.
                        bin.ID = (short)_sections.StoryDataAry[ii].storyID;
                        arrayBuilding.Add(bin);
                    }
                    //FL順昇順にする
                    var order = arrayBuilding.OrderBy(p => p.FL);
                    ObservableCollection<bindBuilding> builds = new ObservableCollection<bindBuilding>();
                    foreach (var o in order)
                    {
                        builds.Add(o);
                    }
                    arrayBuilding.Clear();
                    arrayBuilding = builds;
                    double Ht = 0;
                    for (short ii = 0; ii < arrayBuilding.Count; ii++)
                    {
                        if (ii != 0)
                        {
                            arrayBuilding[ii - 1].H = arrayBuilding[ii].FL - Ht;
                        }
                        Ht = arrayBuilding[ii].FL;
                    }
                    //最上部は0
                    arrayBuilding[arrayBuilding.Count - 1].H = 0;

                    // Sorting and gap computation match the IFC branch, so both formats produce
                    // rows with the same meaning.
                    dataViewBuilding.ItemsSource = arrayBuilding;

                    //表示制御
                    editCBView();

                    //配置リスト(再表示）
                    CheckBox[] chkVis = { selectSp1, selectSp2, selectSp3, selectSp4, selectSp5, selectSp6, selectSp7, selectSp8, selectSp9 };
                    var chk = false;
                    foreach (var b in chkVis)
                    {
                        chk = (bool)b.IsChecked;
                        b.IsChecked = true;
                        b.IsChecked = chk;
                    }
                    //ビュー制御
                    editStrView();

                    axCB.ZoomFit();
                    MessageBox.Show(Properties.Resources.A001_010_STBDATAREADEND);
                    ifcVersion.Text = _sections.Version;
                    // The file's application name is searched for as a substring of each software
                    // item. If none matches, it is appended as a new item, so the combo always
                    // shows the file's application. An empty name matches item 0, since IndexOf of
                    // an empty string is 0.
                    int findSoft = -1;
                    for (int i = 0; i < stbOutSoft.Items.Count; i++)
                    {
                        if (stbOutSoft.Items[i].ToString().IndexOf(_sections.ApplicationName) >= 0)
                        {
                            findSoft = i;
                            break;
                        }
                    }
                    if(findSoft == -1)
                    {
                        stbOutSoft.Items.Add(_sections.ApplicationName);
                        findSoft = stbOutSoft.Items.Count - 1;                       
                    }
                    stbOutSoft.SelectedIndex = findSoft;

                    loadIfc.IsEnabled = true;
                }
                
            }
            catch (Exception ex)
            {
                // Errors go to the console only; resetting the cursor undoes the IFC branch's wait
                // cursor.
                Console.WriteLine(ex.Message.ToString());
                _userCB.Cursor = null;
            }
        }

        /// <summary>
        /// 配置指定
        /// </summary>
        private void selectSp1_Checked(object sender, RoutedEventArgs e)
        {
            // Finds the sender among the nine part boxes by Name and uses the tag type at the same
            // position, so selectSp1 gives 1 and selectSp9 gives 10. The two arrays must stay the
            // same length and order.
            CheckBox btnBase = (CheckBox)sender;
            short selType = 0;

            // Check events can arrive before Window_Loaded has created the CAD control.
            if (_userCB == null) return;
            CheckBox[] chkVis = { selectSp1, selectSp2, selectSp3, selectSp4, selectSp5, selectSp6, selectSp7, selectSp8, selectSp9 };
            short[] typeVis = { 1, 3, 4, 5, 6, 8, 14, 18, 10 };
            for (int i = 0; i < chkVis.Count(); i++)
            {
                if (btnBase.Name == chkVis[i].Name)
                {
                    selType = typeVis[i];
                    editSpView(selType, (bool)chkVis[i].IsChecked);
                    //パラペット、間仕切
                    if (selType == 5)
                    {
                        // Type 5 also switches types 12 and 13, the parapet and partition named in
                        // the comment above. Type 10 also switches 11, 16, 17 and 7, and calls 10
                        // a second time.
                        editSpView(12, (bool)chkVis[i].IsChecked);
                        editSpView(13, (bool)chkVis[i].IsChecked);
                    }
                    else if (selType == 10)
                    {
                        editSpView(11, (bool)chkVis[i].IsChecked);
                        editSpView(10, (bool)chkVis[i].IsChecked);
                        editSpView(16, (bool)chkVis[i].IsChecked);
                        editSpView(17, (bool)chkVis[i].IsChecked);
                        editSpView(7, (bool)chkVis[i].IsChecked);
                    }
                    // editSpView does not redraw, so one redraw follows all group changes.
                    _userCB.ifcCB.ReDraw();
                    break;
                }
            }

            // Re-applies editStrView, whose rule depends on whether each group's parts are now
            // visible; it runs even when no box matched.
            editStrView();

        }

        /// <summary>
        /// 描画制御
        /// </summary>
        private void selectBsView1_Checked(object sender, RoutedEventArgs e)
        {
            // editCBView re-reads every visibility control, so one call covers the grid-line box
            // and all floors.
            editCBView();
        }

        /// <summary>
        /// フロア表示可不可
        /// </summary>
        private void dataViewBuilding_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Only edits in the first displayed column trigger a layer refresh, and only when the
            // grid has rows.
            if (e.Column.DisplayIndex == 0 && 0 < dataViewBuilding.Items.Count)
            {
                editCBView();
            }
        }

        /// <summary>
        /// 図面表示制御
        /// </summary>
        private bool editCBView()
        {
            // Rebuilds layer visibility from scratch: layer 0 follows selectBsView1, and each
            // floor row sets layer 2 plus its ID. Returns false when the CAD control is missing or
            // a call throws.
            if (_userCB == null) return false;
            AxCADBuilder axCB = _userCB.ifcCB;
            try
            {
                //通芯
                if ((bool)selectBsView1.IsChecked)
                {
                    axCB.SetLayerNoInfo(0, "", true, true, false);
                }
                else
                {
                    axCB.SetLayerNoInfo(0, "", true, false, false);
                }
                // For a row with ID 3 the layer is 5. A visible row sets all three flags true and
                // a hidden row sets all three false, while layer 0 varies only its second flag.
                for (short ii = 0; ii < dataViewBuilding.Items.Count; ii++)
                {
                    short FLR_DEF = 2;
                    // Rows are read in grid order and cast directly, so every item must be a
                    // bindBuilding.
                    bindBuilding bin = (bindBuilding)dataViewBuilding.ItemContainerGenerator.Items[ii];
                    FLR_DEF += bin.ID;
                    if (bin.Vis)
                    {
                        axCB.SetLayerNoInfo(FLR_DEF, "", true, true, true);
                    }
                    else
                    {
                        axCB.SetLayerNoInfo(FLR_DEF, "", false, false, false);
                    }
                }
                axCB.ReDraw();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// 表示制御
        /// </summary>
        private bool editSpView(short type, bool setView)
        {
            // Sets the visibility of every group that contains an element with the given tag type.
            // Each tagged element's group name is looked up, and all members of that group get
            // setView, including members with other tags. Tagged elements without a group are left
            // alone. No redraw happens here, and false is returned if a CAD call throws, possibly
            // after some groups were already changed.
            string groupName = "";
            DrawElements elements = null;
            DrawElements elementsChild = null;
            DrawElement element = null;
            AxCADBuilder axCB = _userCB.ifcCB;

            try
            {
                //select
                elements = (DrawElements)axCB.TagsElements((int)type);
                //入力データ作成
                for (int ii = 0; ii < elements.Count; ii++)
                {
                    //要素取得
                    element = (DrawElement)elements[ii];
                    element.GetGroupData(ref groupName);

                    if (0 < groupName.Length)
                    {
                        elementsChild = (DrawElements)axCB.GroupElements(groupName);
                        for (int jj = 0; jj < elementsChild.Count; jj++)
                        {
                            element = (DrawElement)elementsChild[jj];
                            element.Visible = setView;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Highlights one part group and fills the part-detail grid with its data. The previously
        /// highlighted group is passed to DispElement with -1 as the last argument and the new
        /// group with 3, and _viewGroup records the new name for the next call. Returns false if
        /// anything throws; the grid then keeps its old rows or stays empty, depending on how far
        /// the method got.
        /// </summary>
        public bool ViewSpData(string spGroup)
        {
            DrawElements elements = null;
            DrawElement element = null;

            AxCADBuilder axCB = _userCB.ifcCB;
            try
            {
                //選択指定された意匠データを非表示にする
                if (0 < _viewGroup.Length)
                {
                    elements = (DrawElements)axCB.GroupElements(_viewGroup);
                    for (int ii = 0; ii < elements.Count; ii++)
                    {
                        //要素取得
                        element = (DrawElement)elements[ii];
                        axCB.DispElement(element.ElmNo, -1, -1, -1);
                    }
                }
                _viewGroup = spGroup;
                axCB.ClearSelect();

                //select
                elements = (DrawElements)axCB.GroupElements(spGroup);
                //入力データ作成
                for (int ii = 0; ii < elements.Count; ii++)
                {
                    //要素取得
                    element = (DrawElement)elements[ii];
                    axCB.DispElement(element.ElmNo, -1, -1, 3);
                }
                axCB.ReDraw();

                //データ抽出
                IfcUserArea ifcUserArea = new IfcUserArea();
                IfcSpData spData = new IfcSpData();
                ifcUserArea.GetSpartInf(axCB, spGroup, spData);

                // spData.Type indexes this table, so it must lie between 0 and 18.
                String[] spType = { "", "基礎", "布基礎", "柱", "梁", "壁", "床", "床開口", "部屋", "芯", "窓", "ドア", "パラペット", "間仕切", "階段", "礎版", "壁開口", "梁開口", "杭" };
                //部位データ表示
                String[] dataHd = { "ID", "部位", "名称", "始点(配置)X", "始点(配置)Y", "終点X", "終点Y", "厚み", "高さ1", "高さ2" };
                // dataHd, dataVal, dataIfcName and dataIfcID are parallel: entry i of each forms
                // row i, so all four must keep ten aligned entries. Points 0 and 1 of PutX and
                // PutY give the start and end coordinates, and all four coordinate rows share the
                // IfcXY source. The part-type row has no IFC source, and the ID and name rows have
                // no IFC ID.
                String[] dataVal = { spData.ID.Value, spType[spData.Type], spData.Name.Value,
                                                     spData.PutX[0].ToString(), spData.PutY[0].ToString(),spData.PutX[1].ToString(), spData.PutY[1].ToString(),
                                                     spData.Thick.Value,spData.Hight1.Value,
                                                     spData.Hight2.Value,};
                String[] dataIfcName = { spData.ID.IfcTypeName,"",spData.Name.IfcTypeName,
                                                   spData.IfcXY.IfcTypeName,
                                                   spData.IfcXY.IfcTypeName,
                                                   spData.IfcXY.IfcTypeName,
                                                   spData.IfcXY.IfcTypeName,
                                                    spData.Thick.IfcTypeName,
                                                    spData.Hight1.IfcTypeName,
                                                    spData.Hight2.IfcTypeName};
                String[] dataIfcID = {"", "", "",
                                              spData.IfcXY.ID,
                                              spData.IfcXY.ID,
                                              spData.IfcXY.ID,
                                              spData.IfcXY.ID,
                                              spData.Thick.ID,
                                              spData.Hight1.ID,
                                              spData.Hight2.ID};

                //リスト表示に変更
                dataSpView.ItemsSource = null;

                ObservableCollection<bindSpView> spCollection = new ObservableCollection<bindSpView>();
                for (short ii = 0; ii < dataHd.Count(); ii++)
                {
                    spCollection.Add(new bindSpView { Hd = dataHd[ii], Val = dataVal[ii], Ifc = dataIfcName[ii], IfcId = dataIfcID[ii] });
                }
                // Extra properties are appended after the fixed rows, in the order spData supplies
                // them.
                if (spData.SpProperty != null)
                {
                    foreach (PropertyString propData in spData.SpProperty)
                    {
                        this.viewSpProperty(spCollection, propData.Value, propData.Name, propData.IfcTypeName, propData.ID);
                    }
                }

                dataSpView.ItemsSource = spCollection;

                return true;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
                return false;
            }
        }


        /// <summary>
        /// Adds a property row only when the value is non-null and the IFC ID is non-empty.
        /// </summary>
        private void viewSpProperty(ObservableCollection<bindSpView> data,
                                    string value, string name,string ifcName,string ifcID)
        {
            if (value != null && 0 < ifcID.Length)
            {
                data.Add(new bindSpView { Hd = name, Val = value, Ifc = ifcName, IfcId = ifcID });
            }

        }

        /// <summary>
        /// フロア一覧表示
        /// </summary>
        private void buildVisCk_Checked(object sender, RoutedEventArgs e)
        {
            // Re-applies all layers; the matching Unchecked handler below does nothing.
            editCBView();
        }
        private void buildVisCk_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// データ読込
        /// </summary>
        private void loadIfc_Click(object sender, RoutedEventArgs e)
        {
            // Exports the model read by viewFile_Click. Both branches copy the output options from
            // the check boxes, write each grid row's Type back into the matching floor and write
            // the CSV to CsvFullPath. They then write the drawing file when required, store the
            // base file name in an ini file and close with exit code 0. Any exception shows a
            // message and closes with exit code 1.
            try
            {
                //ファイル区分
                if (_fileFormat == FILEFORMAT_IFC)
                {
                    //プログラム判別
                    string q = "";
                    // RC system names get the RC confirmation text; all others, FKSFN70 included,
                    // get the FN text. Answering Cancel keeps the window open with exit code 2.
                    if (_cmdLine.SysName.CompareTo("FKSRC80") == 0 ||
                        _cmdLine.SysName.CompareTo("FKSRC90") == 0 ||
                        _cmdLine.SysName.CompareTo("RCSS") == 0)
                    {
                        q = Properties.Resources.A001_010_MSG_RCDATAIN;
                    }
                    else
                    {
                        q = Properties.Resources.A001_010_MSG_FNDATAIN;
                    }

                    //データ作成の確認
                    if (MessageBox.Show(q, Properties.Resources.A001_010_DATASAKUSEI,
                                        MessageBoxButton.OKCancel, MessageBoxImage.Question)
                        == MessageBoxResult.Cancel)
                    {
                        Environment.ExitCode = 2;
                        return;
                    }

                    _userCB.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    //ステータスバー
                    A001_010_Status win_status = new A001_010_Status();
                    win_status.Owner = this;
                    win_status.Show();
                    // Progress steps through 10, 20, 30 and onward. A true result from SetStatus
                    // makes the method return at once, leaving the window open.
                    win_status.SetStatus(Properties.Resources.A001_010_MSG_SEKISANDATASAKUSEI, 10);

                    string ifcName = selFilePath.Text;
                    string fileName = Path.GetFileName(ifcName);
                    // Drops the last four characters, which assumes a dot and a three-letter
                    // extension: plan.ifc gives plan.
                    fileName = fileName.Substring(0, fileName.Length - 4);
                    //CVSファイル名
                    string csvName = _cmdLine.CsvFullPath;
                    string iniFld = _cmdLine.IniFolderPath;

                    if (win_status.SetStatus("", 20)) return;

                    //***IFC情報読込「スペース、その他取得モード確認」***
                    OutputIfcDataSetting outSetting = new OutputIfcDataSetting();

                    // Each option box maps to 0 or 1, except the data mode, which is 1 when
                    // optionFnDataMode1 is checked and 2 otherwise.
                    if (optionFnDataMode1.IsChecked == true) outSetting.FnDataMode = 1;
                    else outSetting.FnDataMode = 2;

                    outSetting.OpeningReadMode = 0;
                    if ((bool)optionFnOpeningReadMode.IsChecked) outSetting.OpeningReadMode = 1;

                    outSetting.OtherReadMode = 0;
                    if ((bool)optionFnOtherReadMode.IsChecked) outSetting.OtherReadMode = 1;

                    outSetting.RelationMode = 0;
                    if ((bool)optionFnRelationMode.IsChecked) outSetting.RelationMode = 1;


                    //***基礎出力モード確認***
                    outSetting.BeamUnderFloorMode = 0;
                    if ((bool)optionRcBeamUnderFloorMode.IsChecked) outSetting.BeamUnderFloorMode = 1;

                    outSetting.SlabUnderFloorMode = 0;
                    if ((bool)optionRcSlabUnderFloorMode.IsChecked) outSetting.SlabUnderFloorMode = 1;

                    outSetting.FootingBeamUnderFloorMode = 0;
                    if ((bool)optionRcFootingBeamUnderFloorMode.IsChecked) outSetting.FootingBeamUnderFloorMode = 1;

                    outSetting.FootingSlabUnderFloorMode = 0;
                    if ((bool)optionRcFootingSlabUnderFloorMode.IsChecked) outSetting.FootingSlabUnderFloorMode = 1;

                    outSetting.FootingUnderFloorMode = 0;
                    if ((bool)optionRcFootingUnderFloorMode.IsChecked) outSetting.FootingUnderFloorMode = 1;


                    //フロア情報更新
                    int bldCnt = _elements.GetBuildingStoreyCount();//取得したIFCの設定
                    // For each floor in the model, every grid row with the same name sets
                    // FloorType to the position of its Type in FLRNAME. If names repeat, the last
                    // matching row wins, and a Type not found in the list leaves FloorType
                    // unchanged. The model is changed in place before the CSV is written from it.
                    BuildingStorey floor = null;
                    int idx = 0;
                    for (int ii = 0; ii < bldCnt; ii++)
                    {
                        floor = _elements.GetBuildingStorey(ii);
                        for (short jj = 0; jj < dataViewBuilding.Items.Count; jj++)
                        {
                            bindBuilding bin = (bindBuilding)dataViewBuilding.ItemContainerGenerator.Items[jj];
                            if (bin.Name.CompareTo(floor.Name) == 0)
                            {
                                idx = 0;
                                foreach (string st in Const.GENERAL.FLRNAME)
                                {
                                    if (bin.Type.CompareTo(st) == 0)
                                    {
                                        floor.FloorType = idx;
                                        break;
                                    }
                                    idx++;
                                }
                            }
                        }

                    }
                    if (win_status.SetStatus("", 30)) return;

                    //***CSV出力***
                    List<String> errMsg = new List<string>();
                    // Messages gathered in errMsg here are passed to the drawing step and are not
                    // shown in this method.
                    _elements.OutputIfcDataCsvFile(csvName, outSetting, errMsg);

                    //***入力ファイル作成***
                    //RCの場合
                    string rcMsg = "";
                    if (_cmdLine.SysName.CompareTo("FKSRC80") == 0 ||
                        _cmdLine.SysName.CompareTo("FKSRC90") == 0 ||
                        _cmdLine.SysName.CompareTo("RCSS") == 0)
                    {

                        // .k8r is for FKSRC80, and .k9r for FKSRC90 and RCSS. The file is written
                        // only when an RC folder path is given, into a subfolder named after the
                        // file, so plan.ifc under RCSS becomes plan\plan.k9r inside that folder.
                        String fileExt = ".k8r";
                        if (_cmdLine.SysName.CompareTo("FKSRC90") == 0 ||
                            _cmdLine.SysName.CompareTo("RCSS") == 0)
                        {
                            fileExt = ".k9r";
                        }
                        if (0 < _cmdLine.RcFolderPath.Length)
                        {
                            if (win_status.SetStatus(Properties.Resources.A001_010_MSG_HUSEZUSAKUSEI, 40)) return;

                            string outFname = fileName + fileExt;
                            string outFldname = _cmdLine.RcFolderPath + @"\" + fileName + @"\";
                            if (!Directory.Exists(outFldname))
                            {
                                Directory.CreateDirectory(outFldname);
                            }
                            string outPath = outFldname + outFname;

                            // Cancel is disabled from here on; the next status check is the last
                            // point where the export can stop, and the result at 80 is ignored.
                            win_status.cancel.IsEnabled = false;
                            if (win_status.SetStatus("", 60)) return;
                            DrawRC outDraw = new DrawRC();
                            outDraw.OutputRcDrawFile(csvName, outPath, _cmdLine.IniFolderPath, errMsg, _cmdLine.SysName, _fileFormat);

                            win_status.SetStatus("", 80);

                            rcMsg = Properties.Resources.A001_010_MSG_HUSEZUDATA;
                        }
                    }

                    //ファイル名をiniファイルに保存
                    string iniPath = iniFld + Const.INI.FNAM[4];
                    // The ini path is built by plain concatenation, so IniFolderPath must end with
                    // a separator; the file named by Const.INI.FNAM[4] receives COMMON/NAME.
                    IniFileHD.WritePrivateProfileString("COMMON", "NAME", fileName, iniPath);

                    win_status.SetStatus("", 90);
                    win_status.Close();
                    _userCB.Cursor = null;

                    // The RC text is added only when a drawing file was written.
                    MessageBox.Show(Properties.Resources.A001_010_MSG_SEKISANDATA + rcMsg + Properties.Resources.A001_010_MSG_DATASAKUSEIEND);
                    Environment.ExitCode = 0;
                    Close();
                }
                else if (_fileFormat == FILEFORMAT_STB)
                {
                    // The ST-BRIDGE export asks for no confirmation and sets no wait cursor.
                    A001_010_Status win_status = new A001_010_Status();
                    win_status.Owner = this;
                    win_status.Show();

                    win_status.SetStatus(Properties.Resources.A001_010_MSG_SEKISANDATASAKUSEI, 10);


                    //***読込フォームで選択した出力設定***
                    JALTATOR.stbLoadData.OutputStbDataSetting outSetting = new JALTATOR.stbLoadData.OutputStbDataSetting();

                    // Only the five ST option boxes feed this setting; ChangeOptbtnState disables
                    // the RC boxes whenever ST-BRIDGE is selected.
                    outSetting.BeamUnderFloorMode = 0;
                    if ((bool)optionSTBeamUnderFloorMode.IsChecked) outSetting.BeamUnderFloorMode = 1;

                    outSetting.FootingBeamUnderFloorMode = 0;
                    if ((bool)optionSTFootingBeamUnderFloorMode.IsChecked) outSetting.FootingBeamUnderFloorMode = 1;

                    outSetting.SlabUnderFloorMode = 0;
                    if ((bool)optionSTSlabUnderFloorMode.IsChecked) outSetting.SlabUnderFloorMode = 1;

                    outSetting.FootingSlabUnderFloorMode = 0;
                    if ((bool)optionSTFootingSlabUnderFloorMode.IsChecked) outSetting.FootingSlabUnderFloorMode = 1;

                    outSetting.FootingUnderFloorMode = 0;
                    if ((bool)optionSTFootingUnderFloorMode.IsChecked) outSetting.FootingUnderFloorMode = 1;



                    //フロア情報更新
                    int bldCnt = _sections.GetBuildingStoreyCount();//取得したSTBの設定
                    JALTATOR.stbLoadData.stbStoryData floor = null;
                    int idx = 0;
                    for (int ii = 0; ii < bldCnt; ii++)
                    {
                        // Same write-back as the IFC branch, but into storyKind of the ST-BRIDGE
                        // stories.
                        floor = _sections.GetBuildingStorey(ii);
                        for (short jj = 0; jj < dataViewBuilding.Items.Count; jj++)
                        {
                            bindBuilding bin = (bindBuilding)dataViewBuilding.ItemContainerGenerator.Items[jj];
                            if (bin.Name.CompareTo(floor.storyName) == 0)
                            {
                                idx = 0;
                                foreach (string st in Const.GENERAL.FLRNAME)
                                {
                                    if (bin.Type.CompareTo(st) == 0)
                                    {
                                        floor.storyKind = idx;
                                        break;
                                    }
                                    idx++;
                                }
                            }
                        }

                    }



                    //***CSV出力***
                    //CVSファイル名
                    string csvName = _cmdLine.CsvFullPath;
                    string iniFld = _cmdLine.IniFolderPath;

                    List<String> errMsg = new List<string>();
                    // Unlike the IFC branch, the system name is passed to the CSV writer.
                    _sections.OutputStbDataCsvFile(csvName, outSetting, errMsg, _cmdLine.SysName);
                    //***入力ファイル作成***
                    //RCの場合


                    //ファイル名を取得
                    string ifcName = selFilePath.Text;
                    string fileName = Path.GetFileName(ifcName);
                    fileName = fileName.Substring(0, fileName.Length - 4);

                    //RC区分
                    if (_cmdLine.SysName.CompareTo("FKSRC80") == 0 ||
                        _cmdLine.SysName.CompareTo("FKSRC90") == 0 ||
                        _cmdLine.SysName.CompareTo("FKSST4") == 0 ||
                        _cmdLine.SysName.CompareTo("RCSS") == 0)
                    {
                        // Here FKSST4 also counts as an RC system and, like FKSRC90 and RCSS, gets
                        // .k9r; only FKSRC80 gets .k8r. Folder and file naming follow the IFC
                        // branch.
                        String fileExt = ".k8r";
                        if (_cmdLine.SysName.CompareTo("FKSRC90") == 0 ||
                            _cmdLine.SysName.CompareTo("FKSST4") == 0 ||
                            _cmdLine.SysName.CompareTo("RCSS") == 0)
                        {
                            fileExt = ".k9r";
                        }
                        if (0 < _cmdLine.RcFolderPath.Length)
                        {
                            if (win_status.SetStatus(Properties.Resources.A001_010_MSG_HUSEZUSAKUSEI, 40)) return;

                            string outFname = fileName + fileExt;
                            string outFldname = _cmdLine.RcFolderPath + @"\" + fileName + @"\";
                            if (!Directory.Exists(outFldname))//作成先にフォルダが無ければ
                            {
                                Directory.CreateDirectory(outFldname);
                            }
                            string outPath = outFldname + outFname;

                            win_status.cancel.IsEnabled = false;
                            if (win_status.SetStatus("", 60)) return;
                            DrawRC outDraw = new DrawRC();
                            outDraw.OutputRcDrawFile(csvName, outPath, _cmdLine.IniFolderPath, errMsg, _cmdLine.SysName, _fileFormat);

                            win_status.SetStatus("", 80);
                        }
                    }

                    // The stored name is cut at its first dot, so a.b.stb, already trimmed to a.b,
                    // is saved as a; the IFC branch stores the trimmed name without this step.
                    string[] str = fileName.Split('.');
                    if (str != null)
                    {
                        fileName = str[0];
                    }

                    //ファイル名をiniファイルに保存
                    string iniPath = iniFld + Const.INI.FNAM[4];
                    IniFileHD.WritePrivateProfileString("COMMON", "NAME", fileName, iniPath);

                    MessageBox.Show(Properties.Resources.A001_010_STBDATAMAKEEND);
                    Environment.ExitCode = 0;
                    Close();

                }

            }
            catch (Exception ex)
            {
                // Any failure, including folder or file creation, ends the run with exit code 1
                // after a message.
                Console.WriteLine(ex.Message.ToString());
                _userCB.Cursor = null;

                MessageBox.Show(Properties.Resources.A001_010_MSG_SEKISANDATA);
                Environment.ExitCode = 1;
                Close();
            }
        }

        /// <summary>
        /// ファイル整形
        /// </summary>
        private void debugRc_Click(object sender, RoutedEventArgs e)
        {
            // Opened without an owner, so this window is not tied to the main one.
            DebugRC win_debug = new DebugRC();
            win_debug.Show();
        }


        /// <summary>
        /// 設定フォーム表示
        /// </summary>
        private void editIni_Click(object sender, RoutedEventArgs e)
        {
            // The settings window gets the ini folder and loads the file named by
            // Const.INI.FNAM[0], with 0 as the second argument. The button is disabled and handed
            // over as OpenButton, so it stays disabled unless that window enables it again.
            A001_010_Ini win_ini = new A001_010_Ini(_cmdLine.IniFolderPath); ;
            win_ini.LoadIni(Const.INI.FNAM[0], 0);
            win_ini.Owner = (Window)this;
            win_ini.OpenButton = editIni;
            editIni.IsEnabled = false;
            win_ini.Show();

        }



        /// <summary>
        /// ビュー表示制御
        /// </summary>
        private void selectStrView1_Checked(object sender, RoutedEventArgs e)
        {
            // Guard against the event arriving before Window_Loaded.
            if (_userCB == null) return;
            editStrView();
        }

        /// <summary>
        /// ビュー制御
        /// </summary>
        private void editStrView()
        {
            DrawElements elements = null;
            AxCADBuilder axCB = _userCB.ifcCB;
            try
            {
                // Shows or hides, according to selectStrView1, the elements that SetElementMask
                // selects with 11 and whose colID is not 0. An element in a group is left
                // unchanged when the first other member of its group is hidden. An element with no
                // group, or alone in its group, always follows the box. Errors go to the console
                // with no redraw.
                bool bVis = false;
                if ((bool)selectStrView1.IsChecked)
                {
                    bVis = true;
                }

                //意匠情報１を表示
                short qLayer = 11;
                short cDisp = 0;
                short cType = 0;
                short cEdit = 0;
                double dWidth = 0.0;
                short colID = 0;

                // The mask is cleared first so only the 11 selection applies.
                axCB.ClearElementMask();
                axCB.SetElementMask(1, 1, qLayer);
                elements = (DrawElements)axCB.MaskedElements();
                for (int ii = 0; ii < elements.Count; ii++)
                {
                    //属性取得
                    DrawElement element = (DrawElement)elements[ii];
                    element.GetAttr(ref cDisp, ref cType, ref cEdit, ref dWidth, ref colID);
                    if (colID != 0)
                    {
                        bool visSelect = true;
                        string groupName = "";
                        element.GetGroup(ref groupName);
                        if (0 < groupName.Length)
                        {
                            DrawElements elementsUl = (DrawElements)axCB.GroupElements(groupName);
                            for (int jj = 0; jj < elementsUl.Count; jj++)
                            {
                                DrawElement orElement = (DrawElement)elementsUl[jj];
                                // Only the first member other than the element itself is examined,
                                // and the loop stops there in both cases.
                                if (element.ElmNo != orElement.ElmNo)
                                {
                                    if (orElement.Visible) break;
                                    else
                                    {
                                        visSelect = false;
                                        break;
                                    }
                                }
                            }
                        }

                        // Visible is written only when it differs from the target.
                        if (visSelect && (bool)element.Visible != bVis)
                        {
                            element.Visible = bVis;
                        }
                    }
                }
                axCB.ReDraw();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
            }
        }
        #endregion

        #region ファイルフォーマット変更
        /// <summary>
        /// 入力ファイルフォーマット変更
        /// </summary>
        private void fileFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_init)
            {
                // Label and combo switching is skipped until Window_Loaded has finished, but
                // ChangeOptbtnState below runs on every change, including those during loading.
                if (fileFormat.Items[fileFormat.SelectedIndex].ToString().IndexOf("IFC") >= 0)
                {
                    lblIfcVersion.Content = Properties.Resources.A001_010_IFCVER;
                    lblIfcOutSoft.Content = Properties.Resources.A001_010_IFCSOFT;
                    ifcOutSoft.Visibility = System.Windows.Visibility.Visible;
                    stbOutSoft.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (fileFormat.Items[fileFormat.SelectedIndex].ToString().IndexOf("ST-BRIDGE") >= 0)//stb
                {
                    lblIfcVersion.Content = Properties.Resources.A001_010_STBVER;
                    lblIfcOutSoft.Content = Properties.Resources.A001_010_STBSOFT;
                    ifcOutSoft.Visibility = System.Windows.Visibility.Collapsed;
                    stbOutSoft.Visibility = System.Windows.Visibility.Visible;
                }
            }
            ChangeOptbtnState();

            
        }

        #endregion

        //************************
        // 出力データモードチェックボックス制御
        //************************
        private void ChangeOptbtnState()
        {
            // Returns when nothing is selected, as happens while the list is empty.
            if (fileFormat.SelectedIndex < 0) return;
            // Choosing ST-BRIDGE unchecks and disables the RC boxes, and unchecks but enables the
            // ST boxes, so switching format clears earlier ST choices. Each box is null-checked,
            // so a box whose field is still unassigned is skipped.
            if (fileFormat.Items[fileFormat.SelectedIndex].ToString().IndexOf("ST-BRIDGE") >= 0)
            {
                if (optionRcBeamUnderFloorMode != null)
                {
                    optionRcBeamUnderFloorMode.IsChecked = false;
                    optionRcBeamUnderFloorMode.IsEnabled = false;
                }
                if (optionRcFootingBeamUnderFloorMode != null)
                {
                    optionRcFootingBeamUnderFloorMode.IsChecked = false;
                    optionRcFootingBeamUnderFloorMode.IsEnabled = false;
                }
                if (optionRcSlabUnderFloorMode != null)
                {
                    optionRcSlabUnderFloorMode.IsChecked = false;
                    optionRcSlabUnderFloorMode.IsEnabled = false;
                }
                if (optionRcFootingSlabUnderFloorMode != null)
                {
                    optionRcFootingSlabUnderFloorMode.IsChecked = false;
                    optionRcFootingSlabUnderFloorMode.IsEnabled = false;
                }
                if (optionRcFootingUnderFloorMode != null)
                {
                    optionRcFootingUnderFloorMode.IsChecked = false;
                    optionRcFootingUnderFloorMode.IsEnabled = false;
                }
                if (optionSTBeamUnderFloorMode != null)
                {
                    optionSTBeamUnderFloorMode.IsChecked = false;
                    optionSTBeamUnderFloorMode.IsEnabled = true;
                }
                if (optionSTFootingBeamUnderFloorMode != null)
                {
                    optionSTFootingBeamUnderFloorMode.IsChecked = false;
                    optionSTFootingBeamUnderFloorMode.IsEnabled = true;
                }
                if (optionSTSlabUnderFloorMode != null)
                {
                    optionSTSlabUnderFloorMode.IsChecked = false;
                    optionSTSlabUnderFloorMode.IsEnabled = true;
                }
                if (optionSTFootingSlabUnderFloorMode != null)
                {
                    optionSTFootingSlabUnderFloorMode.IsChecked = false;
                    optionSTFootingSlabUnderFloorMode.IsEnabled = true;
                }
                if (optionSTFootingUnderFloorMode != null)
                {
                    optionSTFootingUnderFloorMode.IsChecked = false;
                    optionSTFootingUnderFloorMode.IsEnabled = true;
                }

            }
            else
            {
                // Any other format enables all ten boxes and keeps their checked state.
                if (optionRcBeamUnderFloorMode != null)
                {
                    optionRcBeamUnderFloorMode.IsEnabled = true;
                }
                if (optionRcFootingBeamUnderFloorMode != null)
                {
                    optionRcFootingBeamUnderFloorMode.IsEnabled = true;
                }
                if (optionRcSlabUnderFloorMode != null)
                {
                    optionRcSlabUnderFloorMode.IsEnabled = true;
                }
                if (optionRcFootingSlabUnderFloorMode != null)
                {
                    optionRcFootingSlabUnderFloorMode.IsEnabled = true;
                }
                if (optionRcFootingUnderFloorMode != null)
                {
                    optionRcFootingUnderFloorMode.IsEnabled = true;
                }
                if (optionSTBeamUnderFloorMode != null)
                {
                    optionSTBeamUnderFloorMode.IsEnabled = true;
                }
                if (optionSTFootingBeamUnderFloorMode != null)
                {
                    optionSTFootingBeamUnderFloorMode.IsEnabled = true;
                }
                if (optionSTSlabUnderFloorMode != null)
                {
                    optionSTSlabUnderFloorMode.IsEnabled = true;
                }
                if (optionSTFootingSlabUnderFloorMode != null)
                {
                    optionSTFootingSlabUnderFloorMode.IsEnabled = true;
                }
                if (optionSTFootingUnderFloorMode != null)
                {
                    optionSTFootingUnderFloorMode.IsEnabled = true;
                }

            }
        }
    }
}
