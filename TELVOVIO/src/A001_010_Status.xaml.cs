/*
 * A progress window for a caller that runs on the UI thread. Each SetStatus call shows the message
 * and bar value, waits 100 ms and pumps pending messages, which lets the window repaint and its
 * cancel button be clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Threading;

namespace TELVOVIO
{
    public partial class A001_010_Status : Window
    {
        private bool _cancel;

        public A001_010_Status()
        {
            InitializeComponent();
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            _cancel = true;
        }

        /// <summary>
        /// An empty msg keeps the previous text. Returns true after cancel was clicked (and closes
        /// the window) or after any exception; the caller should stop when it gets true.
        /// </summary>
        public bool SetStatus(string msg, short val)
        {
            try
            {
                if (0 < msg.Length)
                {
                    this.msg.Text = msg;
                }

                bar.Value = val;

                Thread.Sleep(100);

                System.Windows.Forms.Application.DoEvents();

                if (_cancel)
                {
                    Close();
                }

                return _cancel;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                return true;
            }
        }

    }
}
