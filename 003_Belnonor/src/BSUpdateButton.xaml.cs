/*
 * Runs an update button whose image blinks on a shared application timer once BlinkUpdate is
 * called. On click it either launches an external updater with two directory arguments and closes
 * the main window, or shows a dialog saying no update is available.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using System;
using System.Windows;

namespace Belnonor
{
    /// <summary>
    /// Lógica interna para BSUpdateButton.xaml
    /// </summary>
    public partial class BSUpdateButton : UserControl
    {
        public BSUpdateButton()
        {
            InitializeComponent();

            bSImageUpdate.LeaveImage = "/HG;component/Images/update/update_none.png";
            bSImageUpdate.EnterImage = "/HG;component/Images/update/update_light.png";
        }

        /// <summary>
        /// Blink phase, toggled between 0 and 1 on each timer tick; 0 means the lit image is
        /// showing.
        /// </summary>
        int _check = 0;
        /// <summary>
        /// Open the notify button
        /// </summary>
        public void BlinkUpdate()
        {
            ShowUpdateBink(true);

            bSImageUpdate.SetImageBg("/HG;component/Images/update/update_light.png");
        }

        private void ShowUpdateBink(bool isBink)
        {
            if (isBink)
            {
                // Subscribes to App.UpdateNotifyTimer, so the blink rate follows that timer's
                // interval.
                App.UpdateNotifyTimer.Tick += SetBinkUpdateButton;
            }
            else
            {
                App.UpdateNotifyTimer.Tick -= SetBinkUpdateButton;
           
                bSImageUpdate.SetImageBg("/HG;component/Images/update/update_none.png");
            }
        }

        private void SetBinkUpdateButton(object sender, EventArgs e)
        {
            // Alternates on each tick: at 0 it dims and moves to 1, at 1 it lights and returns to
            // 0. Because BlinkUpdate shows the lit image first, the first tick dims it.
            if (_check == 0)
            {
                _check = 1;
                bSImageUpdate.SetImageBg("/HG;component/Images/update/update_none.png");
            }
            else if (_check == 1)
            {
                _check = 0;
                bSImageUpdate.SetImageBg("/HG;component/Images/update/update_light.png");
            }
            
        }


        private void bSImageUpdate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (App.UpdateAvaliable) 
            {
                BSDialog bsdlg = new BSDialog(BsDialogType.Update);
               bsdlg.ShowDialog();
			   
               // DialogResult is a nullable bool, so a null result counts as declined, the same as
               // false.
               if (bsdlg.DialogResult == true)
	           {
				   // Both paths are quoted so each stays a single argument even if it contains
				   // spaces: the first is a new temp directory with prefix bs-updater-, the second
				   // is the current working directory.
				   ProcessStartInfo info = new ProcessStartInfo("TalbeTia.exe", 
                                                     string.Format("\"{0}\" \"{1}\"",
                                                     App.CreateTempDirectory("bs-updater-"),
                                                     Environment.CurrentDirectory));
                                     
		           Process.Start(info);
                    // The main window closes only after the updater process has been started.
                    Application.Current.MainWindow.Close();
	           }
            }
            else 
            {
                 BSDialog bsdlg = new BSDialog(BsDialogType.NotUpdate);
                bsdlg.ShowDialog();
            }
        }
    }
}
