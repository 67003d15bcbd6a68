using System.Windows;
using System.Windows.Input;

namespace Belnonor
{
    /// <summary>
    /// Tells the user that the system volume was set for this session; the check button closes it.
    /// </summary>
    public partial class BSVolumeNotification
    {
        public BSVolumeNotification()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;

            imgCheck.EnterImage = "/HG;component/Images/check_button_on.png";
            imgCheck.LeaveImage = "/HG;component/Images/check_button.png";
            textMessage.Text = new BSLocale(App.BsLanguageId).BsVolumeSetMsg();
        }

        private void ImgCheckMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DialogResult = true;
        }
    }
}
