using System.Windows;
using System.Windows.Input;

namespace Belnonor
{
    /// <summary>
    /// The licence notice: the days left, or that the licence has expired. It closes with true only
    /// when the licence server answers that the licence is valid; the close image gives false.
    /// </summary>
    public partial class BSExpiration
    {
        public BSExpiration()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;

            imgClose.LeaveImage = "/HG;component/Images/transparent.png";
            imgClose.EnterImage = "/HG;component/Images/x_Expiration_Rollover.png";
        }

        /// <summary>
        /// Fills the notice from App.UserInfo; an expired licence counts as 0 days.
        /// </summary>
        public void Initialize()
        {
            var langId = App.BsLanguageId;
            var days = App.UserInfo.IsExpired ? 0 : App.UserInfo.DDay;

            txtHeading.Text = BSLicenseExpireText.LeNotificationTag(langId);
            txtDaysLeft.Text = BSLicenseExpireText.LeDaysLeftTag(langId, days);
            txtDaysLeftMsg.Text = BSLicenseExpireText.LeDaysLeftMsg(langId, days);
            btnTechSupport.Content = BSLicenseExpireText.LeTechSupportBtnTag(langId);
            btnRenew.Content = BSLicenseExpireText.LeRenewSubscriptionTag(langId);
        }

        private void ImgCloseMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
        }

        private void TechSupportClick(object sender, RoutedEventArgs e)
        {
            new BSSuportetecnico().ShowDialog();
        }

        /// <summary>
        /// Asks the licence server again. Its answer becomes App.UserInfo only when the licence is
        /// valid; otherwise the notice stays and says so.
        /// </summary>
        private void RenewClick(object sender, RoutedEventArgs e)
        {
            var bsLocale = new BSLocale(App.BsLanguageId);
            if (!BSUtils.IsInternetConnection())
            {
                txtMessage.Text = bsLocale.BsInternetConnTag();
                return;
            }

            var userInfo = App.Client.Synchonize();
            if (userInfo != null && !userInfo.IsExpired)
            {
                App.UserInfo = userInfo;
                DialogResult = true;
                return;
            }

            txtMessage.Text = bsLocale.BsLicExpiryMsg();
        }
    }
}
