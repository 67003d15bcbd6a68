/*
 * Handles the custom minimize and close buttons. Mouse enter and leave swap each button between
 * its rollover image and its normal image. Minimize minimizes the main window, and close asks for
 * confirmation before closing it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSFormControlBox.xaml
    /// </summary>
    public partial class BSFormControlBox
    {
        public BSFormControlBox()
        {
            InitializeComponent();
        }

        private void imgMinimize_MouseEnter(object sender, MouseEventArgs e)
        {
            // Each hover change loads a new BitmapImage from an application resource URI.
            imgMinimize.Source = new BitmapImage(new Uri("/HG;component/Images/minimize_btn/button_Rollover.png", UriKind.RelativeOrAbsolute));
        }

        private void imgExit_MouseEnter(object sender, MouseEventArgs e)
        {
            imgExit.Source = new BitmapImage(new Uri("/HG;component/Images/close_btn/x_button_Rollover.png", UriKind.RelativeOrAbsolute));
        }

        private void imgExit_MouseLeave(object sender, MouseEventArgs e)
        {
            imgExit.Source = new BitmapImage(new Uri("/HG;component/Images/close_btn/x_button_Leaver.png", UriKind.RelativeOrAbsolute));
        }

        private void imgMinimize_MouseLeave(object sender, MouseEventArgs e)
        {
            imgMinimize.Source = new BitmapImage(new Uri("/HG;component/Images/minimize_btn/button_Leaver.png", UriKind.RelativeOrAbsolute));
        }

        private void imgMinimize_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Application.Current.MainWindow.WindowState = WindowState.Minimized;
        }

        private void imgExit_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The dialog is modal. The main window closes only when it returns true; a false or
            // null result leaves the program running.
            var dialog = new BSDialog(BsDialogType.ExitProgram);
            var result = dialog.ShowDialog();
            if (result != null && result.Value)
            {
                Application.Current.MainWindow.Close();
            }
        }
    }
}
