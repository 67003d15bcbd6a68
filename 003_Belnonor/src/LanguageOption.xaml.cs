using System.Windows.Controls;

namespace Belnonor
{
    /// <summary>
    /// The language choice of the main screen: Portuguese at index 0, Spanish at index 1.
    /// </summary>
    public partial class LanguageOption
    {
        private const string PortugueseName = "Português";
        private const string SpanishName = "Español";

        public LanguageOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list and selects App.BsLanguageId.
        /// </summary>
        public void ReadLocale()
        {
            Items.Clear();
            Items.Add(new ComboBoxItem { Content = PortugueseName, Tag = BSLanguageConst.PORTUGUESE_LANGUAGE_TAG });
            Items.Add(new ComboBoxItem { Content = SpanishName, Tag = BSLanguageConst.SPANISH_LANGUAGE_TAG });

            foreach (ComboBoxItem item in Items)
            {
                if (App.BsLanguageId.Equals(item.Tag))
                    SelectedItem = item;
            }
        }

        /// <summary>
        /// Picking the other language makes it the program's language, which saves the settings and
        /// raises App.LanguageChanged, and tells the server. The language already in force needs
        /// neither, as when MainLayout selects it after a change.
        /// </summary>
        private void LanguageSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = SelectedItem as ComboBoxItem;
            if (item == null)
                return;

            var tag = (string)item.Tag;
            if (tag == App.BsLanguageId)
                return;

            App.BsLanguageId = tag;
            App.Client.UpdateLanguage(tag);
        }
    }
}
