/*
 * Builds a debug window in code: the button asks for a CSV file, DrawRC writes the .k9r drawing
 * beside it, and the list shows the collected messages followed by the output path.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GARDEMEX;
using Microsoft.Win32;

namespace TELVOVIO
{
    /// <summary>
    /// デバッグ（ファイル整形）: makes the RC drawing file (.k9r) from a CSV file chosen here, beside
    /// it, and lists the messages and the file made.
    /// </summary>
    public class DebugRC : Window
    {
        public DebugRC()
        {
            Title = "デバッグ";
            Width = 600;
            Height = 400;
            ListBox messages = new ListBox();
            Button open = new Button { Content = "CSVファイル..." };
            open.Click += (sender, e) =>
            {
                OpenFileDialog ofd = new OpenFileDialog { Filter = "CSVファイル(*.csv)|*.csv" };
                // ShowDialog returns a nullable bool, so a cancelled or closed dialog (false or
                // null) stops here.
                if (ofd.ShowDialog() != true) return;
                List<string> errMsg = new List<string>();
                string outPath = Path.ChangeExtension(ofd.FileName, ".k9r");
                new DrawRC().OutputRcDrawFile(ofd.FileName, outPath, Path.GetDirectoryName(ofd.FileName) + "\\", errMsg, "FKSRC90", 1);
                messages.ItemsSource = errMsg.Concat(new[] { outPath }).ToList();
            };
            // The button is docked to the top; the list, added last, fills the remaining space.
            DockPanel.SetDock(open, Dock.Top);
            DockPanel panel = new DockPanel();
            panel.Children.Add(open);
            panel.Children.Add(messages);
            Content = panel;
        }
    }
}
