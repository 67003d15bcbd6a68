/*
 * A WPF image that reloads its picture from MyPath each time the mouse enters or leaves it. The
 * constructor stores the instance in MyImage and attaches both handlers, so MyPath must be set
 * before the first hover, since a null path makes the Uri constructor throw.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;


namespace Belnonor
{
    class AbstractImageEvent : Image
    {
        #region Class Variables
       
        private string _myPath;

        #endregion

        #region Class Properties

        public Image MyImage = null;

        public AbstractImageEvent()
        {
            MyImage = this;
            this.MyImage.MouseLeave += myImage_MouseLeave;
            this.MyImage.MouseEnter += myImage_MouseEnter;
        }

       public string MyPath
        {
            get { return _myPath; }
            set { _myPath = value; }
        }
        #endregion

        #region Event Implementations

        private void myImage_MouseEnter(object sender, MouseEventArgs e)
        {
            // Each event builds a fresh BitmapImage from the same path. RelativeOrAbsolute accepts
            // both relative and absolute paths.
            MyImage.Source = new BitmapImage(new System.Uri(_myPath,System.UriKind.RelativeOrAbsolute));
        }

        private void myImage_MouseLeave(object sender, MouseEventArgs e)
        {
            MyImage.Source = new BitmapImage(new System.Uri(_myPath, System.UriKind.RelativeOrAbsolute));
        }
        #endregion
    }
}
