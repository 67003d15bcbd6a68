/*
 * Lets the user move the main window by dragging this title bar with the left mouse button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSFormTitleBar.xaml
    /// </summary>
    public partial class BSFormTitleBar
    {
        public BSFormTitleBar()
        {
            InitializeComponent();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // DragMove needs the left button to be held down, which holds inside this handler; the
            // call returns once the button is released.
            Application.Current.MainWindow.DragMove();
        }
    }
}
