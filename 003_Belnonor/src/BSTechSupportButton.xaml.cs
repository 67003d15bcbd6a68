using System;
using System.Windows.Input;
using System.Windows.Threading;

namespace Belnonor
{
    /// <summary>
    /// The technical-support button of the main screen: a click opens the support window. Its text
    /// follows the program's language.
    /// </summary>
    public partial class BSTechSupportButton
    {
        public BSTechSupportButton()
        {
            InitializeComponent();
            SetLanguage();
            App.LanguageChanged += SetLanguage;
        }

        /// <summary>
        /// LanguageChanged may be raised off the UI thread, so the update is queued there.
        /// </summary>
        private void SetLanguage()
        {
            if (!CheckAccess())
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(SetLanguage));
                return;
            }

            txtTechSupport.Text = new BSLocale(App.BsLanguageId).BsTechSupportTechSupport();
        }

        private void TechSupportMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            new BSSuportetecnico().ShowDialog();
        }
    }
}
