/*
 * Shows INI property files as fourteen data grids, one per section in Const.INI.SEC, and writes
 * the edited values back. LoadIni reads each section's keys through the Win32 profile API, splits
 * each value on '■' into a row of columns, and caches the rows in _tmpItemSouce under the file's
 * index. Changing the ifcOutSoft selection rebinds the grids to a cached file, or loads the file
 * on its first visit. saveTmpIniData stores the grid sources back into the cache before the
 * dropdown opens and before saving, so updateIni_Click writes every cached file, not just the one
 * shown. A Ctrl+V handler pastes tab- and newline-separated clipboard text starting at the current
 * cell.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using Forms = System.Windows.Forms;
using TELVOVIO.Properties;

namespace TELVOVIO
{
    public partial class A001_010_Ini : Window
    {
        /// <summary>
        /// Window_Closing sets this button's IsEnabled without a null check, so it must be assigned
        /// before the window closes.
        /// </summary>
        private Button _openButton;
        public Button OpenButton
        {
            get { return _openButton; }
            set { _openButton = value; }
        }

        /// <summary>
        /// File names are appended straight onto this path, so it has to end in a folder separator.
        /// </summary>
        private string _iniFolderPath = "";
        /// <summary>
        /// Indexed first by file index (the ifcOutSoft selection, matching Const.INI.FNAM), then by
        /// section index in grid order. A null slot means that file has not been loaded yet.
        /// </summary>
        private ObservableCollection<bindIni>[][] _tmpItemSouce = new ObservableCollection<bindIni>[4][];

        public A001_010_Ini(string iniFolderPath)
        {

            InitializeComponent();
            _iniFolderPath = iniFolderPath;
        }
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Fills all fourteen grids from one file and caches them under iniIdx. Any exception is
        /// written to the console and makes it return false. Setting ifcOutSoft.SelectedIndex at
        /// the end can raise SelectionChanged; because the cache slot is already filled by then,
        /// that handler only rebinds the grids instead of loading the file again.
        /// </summary>
        public bool LoadIni(string iniFileName, int iniIdx)
        {
            string sPath = "";
            // The list of key names for a section must fit in these 4096 bytes; a longer list
            // comes back cut short by the API.
            byte[] buff = new byte[4096];//入力用バッファ
            uint retCode = 0; //戻りバイト数
            string retStr = ""; //戻り値格納変数
            string[] allName = null;  //key全行格納変数
            StringBuilder retStr1 = new StringBuilder(4096); //戻り値格納変数

            try
            {
                // This order must match Const.INI.SEC, because sCount indexes both arrays.
                DataGrid[] iniData = new DataGrid[] { iniFooting, iniAFooting, iniColumn, iniBeam, iniSlab,
                                                        iniWall, iniStep, iniPara, iniKui, iniSpace,
                                                        iniSpInfo, iniSpSpec, iniSplit, iniOpen};

                // One collection per grid. The whole array becomes this file's cache entry.
                ObservableCollection<bindIni>[] bindIni = new ObservableCollection<bindIni>[iniData.Count()];

                short sCount = 0;
                foreach (var s1 in Const.INI.SEC)
                {
                    //グリッドクリア
                    iniData[sCount].ItemsSource = null;
                    // Unbinds the grid before it is given a new collection.
                    iniData[sCount].DataContext = null;

                    ObservableCollection<bindIni> wbi = new ObservableCollection<bindIni>();

                    sPath = _iniFolderPath + iniFileName;
                    
                    // A null key name asks for every key in the section, each ending in a null
                    // character. The ANSI entry point fills bytes, so Encoding.Default below
                    // decodes them in the same code page.
                    retCode = IniFileHD.GetPrivateProfileStringByByteArray(s1, null, " ", buff, (uint)buff.Length, sPath);

                    // When nothing comes back, the section gets an empty collection and its grid
                    // is empty.
                    if (retCode > 0)
                    {
                        // retCode leaves out the list's final null, and the -1 drops the last
                        // key's terminator so Split yields no trailing empty name. For example,
                        // keys "a" and "bc" give "a\0bc\0\0" with retCode 5; the first 4 bytes
                        // split into ["a","bc"].
                        retStr = Encoding.Default.GetString(buff, 0, (int)retCode - 1);
                        allName = retStr.Split( new Char[]{'\0'} );

                        foreach (var s2 in allName)
                        {
                            sPath = _iniFolderPath + iniFileName;

                            // A missing key reads as the default " ". The value is limited to the
                            // builder's 4096-character capacity.
                            IniFileHD.GetPrivateProfileString(s1, s2, " ", retStr1, (uint)retStr1.Capacity, sPath);
                            string retStr2 = retStr1.ToString();

                            string[] retStr3 = null;

                            // For example, "A■B■C" becomes Val[0]="A", Val[1]="B", Val[2]="C", and
                            // the rest of the slots stay null. More than eleven pieces would
                            // overflow Val and throw, and LoadIni then returns false.
                            retStr3 = retStr2.Split(new Char[] { '■' });

                            bindIni bi = new bindIni();
                            short valCount = 0;

                            bi.Key = s2;
                            bi.Val = new string[11];

                            foreach (var s3 in retStr3)
                            {
                                bi.Val[valCount] = s3;
                                valCount++;
                            }

                            wbi.Add(bi);
                        }
                    }

                    bindIni[sCount] = wbi;
                    // The grid and the cache share this same collection instance, so cell edits
                    // change the cached rows directly.
                    iniData[sCount].ItemsSource = wbi;
                    sCount++;
                }

                _tmpItemSouce[iniIdx] = bindIni;
                ifcOutSoft.SelectedIndex = iniIdx;

                return true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Puts each grid's current ItemsSource back into cache slot iniIdx, in grid order. If that
        /// slot is null, indexing it throws, and the method logs the error and returns false.
        /// </summary>
        private bool saveTmpIniData(int iniIdx)
        {
            try
            {
                DataGrid[] iniData = new DataGrid[] { iniFooting, iniAFooting, iniColumn, iniBeam, iniSlab,
                                                        iniWall, iniStep, iniPara, iniKui, iniSpace,
                                                        iniSpInfo, iniSpSpec, iniSplit, iniOpen};

                int iniDataCount = 0;

                foreach (var d in iniData)
                {
                    _tmpItemSouce[iniIdx][iniDataCount] = (ObservableCollection<bindIni>)d.ItemsSource;
                    iniDataCount++;
                }

                return true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// After the user confirms, joins the fields of every cached file back into '■'-separated
        /// values and writes them key by key. Files that were never loaded are skipped.
        /// </summary>
        private void updateIni_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (System.Windows.MessageBox.Show(Properties.Resources.A001_010_MSG_SETEIFILEKOSHIN, Properties.Resources.A001_010_SETEIFILEKOSHIN, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                {
                    return;
                }

                // Takes focus away from any grid cell being edited before the grids are copied
                // into the cache.
                updateIni.Focus();
                saveTmpIniData(ifcOutSoft.SelectedIndex);

                short bCount = 0;
                string fPath = null;
                // bCount is the file index that picks the file name in Const.INI.FNAM. It advances
                // even for null slots so that it stays aligned with the files.
                foreach (var b in _tmpItemSouce)
                {
                    if (b != null)
                    {
                        fPath = _iniFolderPath + Const.INI.FNAM[bCount];
                        int cCount  = 0;
                        foreach (var s1 in Const.INI.SEC)
                        {
                            // b[cCount] is the collection for section s1, since the grids and
                            // Const.INI.SEC share one order.
                            foreach (var b2 in b[cCount])
                            {
                                string sVal = "";
                                // Joins Val[0]..Val[9] with nine '■' separators, and null slots
                                // add nothing. For example, {"A","B",null,...} becomes
                                // "A■B■■■■■■■■". Val[10] is never written.
                                for (short valCount = 0; valCount < 10; valCount++)
                                {
                                    sVal += b2.Val[valCount];

                                    if (valCount < 9)
                                    {
                                        sVal += "■";
                                    }
                                }

                                // Writes each key on its own. Keys already in the file but absent
                                // from the grid are left untouched.
                                IniFileHD.WritePrivateProfileString(s1, b2.Key, sVal, fPath);
                            }
                            cCount++;
                        }
                    }

                    bCount++;
                }

                System.Windows.MessageBox.Show(Properties.Resources.A001_010_MSG_SETEIFILEKOSHINEND);
            }
            catch (Exception err)
            {
                // An exception stops the writes still to come; values already written stay in the
                // files.
                System.Windows.MessageBox.Show(Properties.Resources.A001_010_MSG_SETEIFILEKOSHINERR);
                System.Console.WriteLine(err.Message);
            }

            return;
        }

        /// <summary>
        /// Rebinds the grids to the cached collections for the newly selected file, or loads that
        /// file on its first selection.
        /// </summary>
        private void ifcOutSoft_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var iniType = ifcOutSoft.SelectedIndex;

            if (_tmpItemSouce[iniType] != null)
            {
                DataGrid[] iniData = new DataGrid[] { iniFooting, iniAFooting, iniColumn, iniBeam, iniSlab,
                                                        iniWall, iniStep, iniPara, iniKui, iniSpace,
                                                        iniSpInfo, iniSpSpec, iniSplit, iniOpen};

                int iniDataCount = 0;

                foreach (var d in iniData)
                {
                    //グリッドクリア
                    d.ItemsSource = null;
                    d.DataContext = null;

                    d.ItemsSource = _tmpItemSouce[iniType][iniDataCount];
                    iniDataCount++;
                }
            }
            else
            {
                string iniFileName = Const.INI.FNAM[iniType];
                LoadIni(iniFileName, iniType);
            }

            return;
        }

        /// <summary>
        /// Saves the grid sources into the cache while the current file's index is still selected,
        /// before the user picks another one.
        /// </summary>
        private void ifcOutSoft_DropDownOpened(object sender, EventArgs e)
        {
            int iniType = ifcOutSoft.SelectedIndex;

            saveTmpIniData(iniType);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _openButton.IsEnabled = true;
            return;
        }

        /// <summary>
        /// The sender's Tag, "1" to "14", picks the data grid and its cached row count. Pasting
        /// only works for files already in the cache. With an unknown tag the fresh DataGrid has no
        /// current column, so the handler returns.
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            Grid g1 = (Grid)sender;
            var iniType = ifcOutSoft.SelectedIndex;
            var dataGrid = new DataGrid();
            int maxCol = 0;
            int maxRow = 0;

            if (_tmpItemSouce[iniType] != null) 
            {
                switch (g1.Tag.ToString())
                {
                    case "1":
                        dataGrid = iniFooting;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][0].Count<bindIni>();
                        break;
                    case "2":
                        dataGrid = iniAFooting;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][1].Count<bindIni>();
                        break;
                    case "3":
                        dataGrid = iniColumn;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][2].Count<bindIni>();
                        break;
                    case "4":
                        dataGrid = iniBeam;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][3].Count<bindIni>();
                        break;
                    case "5":
                        dataGrid = iniSlab;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][4].Count<bindIni>();
                        break;
                    case "6":
                        dataGrid = iniWall;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][5].Count<bindIni>();
                        break;
                    case "7":
                        dataGrid = iniStep;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][6].Count<bindIni>();
                        break;
                    case "8":
                        dataGrid = iniPara;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][7].Count<bindIni>();
                        break;
                    case "9":
                        dataGrid = iniKui;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][8].Count<bindIni>();
                        break;
                    case "10":
                        dataGrid = iniSpace;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][9].Count<bindIni>();
                        break;
                    case "11":
                        dataGrid = iniSpInfo;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][10].Count<bindIni>();
                        break;
                    case "12":
                        dataGrid = iniSpSpec;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][11].Count<bindIni>();
                        break;
                    case "13":
                        dataGrid = iniSplit;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][12].Count<bindIni>();
                        break;
                    case "14":
                        dataGrid = iniOpen;
                        maxCol = dataGrid.Columns.Count<DataGridColumn>();
                        maxRow = _tmpItemSouce[iniType][13].Count<bindIni>();
                        break;
                    default:
                        break;
                }

                // Without a current cell there is no place to start pasting.
                DataGridCellInfo di = dataGrid.CurrentCell;
                if (di.Column == null)
                {
                    return;
                }
                ObservableCollection<bindIni> bindTbl = new ObservableCollection<bindIni>();
                bindTbl = (ObservableCollection<bindIni>)dataGrid.ItemsSource;

                // DisplayIndex counts the key column as column 0. So a paste is refused there, and
                // grid column c writes Val[c-1].
                var colIndex = di.Column.DisplayIndex;
                var rowIndex = dataGrid.Items.IndexOf(dataGrid.CurrentItem);

                //ショートカットがCTRL + V の場合
                if ((e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    if (e.Key == Key.V)
                    {
                        if (colIndex == 0)
                        {
                            return;
                        }

                        // Converts CRLF and lone CR into LF so that each line splits the same way.
                        string str = Clipboard.GetText();
                        str = str.Replace("\r\n", "\n");
                        str = str.Replace("\r", "\n");

                        string[] lineArray = str.Split('\n'); // 行
                        int iLine;
                        bool errFlg = true;

                        for (iLine = 0; iLine <= lineArray.GetLength(0) - 1; iLine++)
                        {
                            // Skips the empty last element that appears when the copied text ends
                            // with a line break, but only once a non-empty line has been seen. For
                            // example, "a\tb\n" splits into ["a\tb",""] and the "" is skipped.
                            if (iLine >= lineArray.GetLength(0) - 1 && "".Equals(lineArray[iLine]) && !errFlg)
                            {
                                break;
                            }

                            if (!"".Equals(lineArray[iLine]))
                            {
                                errFlg = false;
                            }

                            string[] clpArray = lineArray[iLine].Split('\t'); // セル

                            int icell = 0;
                            int iCol = 0;
                            for (icell = 0; icell <= clpArray.GetLength(0) - 1; icell++)
                            {
                                // Cells that fall past the last row or column are dropped. iCol
                                // only advances when a cell is written, so once one cell in a line
                                // is out of range, the cells after it are too. For example,
                                // starting at row 2, column 3, "x\ty\nz" sets row 2 Val[2]="x" and
                                // Val[3]="y", then row 3 Val[2]="z".
                                if (colIndex + iCol >= 0 && colIndex + iCol < maxCol && rowIndex + iLine >= 0 && rowIndex + iLine < maxRow)
                                {
                                    string insertClp = "";

                                    for (var cCount = 0; cCount <= clpArray[icell].Length - 1; cCount++)
                                    {
                                        insertClp += clpArray[icell].Substring(cCount, 1);
                                    }
                                    bindTbl[rowIndex + iLine].Val[colIndex - 1 + iCol] = insertClp;
                                    iCol++;
                                }
                            }
                        }
                        // bindIni raises no change notifications, and the edits go into its Val
                        // array, so the grid has to be refreshed by hand to show them.
                        dataGrid.Items.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// One grid row: Key is the INI key and Val holds the '■'-separated fields. LoadIni gives
        /// it eleven slots; only the first ten are saved.
        /// </summary>
        private class bindIni
        {
            public string Key { get; set; }
            public string[] Val { get; set; }

            public bindIni()
            {

            }

        }
    }
}
