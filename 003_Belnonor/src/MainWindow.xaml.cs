/*
 * Hosts the main layout and rebuilds it from scratch on load and after every logout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void MainWindowLoaded(object sender, RoutedEventArgs e)
        {
            // Clamps a negative Top to 0 before the layout is built.
            Top = Top < 0 ? 0 : Top;
            LoadLayout();
        }

        private void Logout()
        {
            LoadLayout();
        }

        /// <summary>
        /// Each call creates a fresh MainLayout and replaces whatever LayoutRoot held, so nothing
        /// from the previous layout stays on screen.
        /// </summary>
        private void LoadLayout()
        {
            var ctrl = new MainLayout();
            ctrl.Logout += Logout;
            LayoutRoot.Children.Clear();
            LayoutRoot.Children.Add(ctrl);
        }
    }
}
