/*
 * A WPF user control whose constructor only builds its XAML-defined visual tree, with no further
 * code-behind logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSGraph.xaml
    /// </summary>
    public partial class BSGraph : UserControl
    {
        public BSGraph()
        {
            this.InitializeComponent();
        }
    }
}
