using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Management;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSDDayGenerate.xaml
    /// </summary>
    public partial class BSDDayGenerate : UserControl
    {

        public BSDDayGenerate()
        {
            InitializeComponent();
        }

        #region Set DDay
        /// <summary>
        /// Draws the ones digit into imgDDay3 for values 1 to 999, with tens and hundreds to its
        /// left; the digit images a shorter value leaves unused are cleared. Zero or a negative
        /// value changes no image. From 1000 up, only the first three digits are shown, so 1234
        /// shows 1, 2, 3.
        /// </summary>
        public void SetDDay(int dday)
        {
            string srcImagePath;

            if (dday > 0 && dday <= 9)
            {
                //[imgDDay3] set source
                srcImagePath = string.Format("/HG;component/Images/D-Day-Small/D_small_00{0}.png", dday);
                imgDDay1.Source = imgDDay2.Source = null;
                // This is a pack URI into the HG assembly, so each digit image must be compiled
                // into that assembly as a resource.
                imgDDay3.Source = new BitmapImage(new Uri(srcImagePath, UriKind.RelativeOrAbsolute));
            }
            else if (dday >= 10 && dday < 100)
            {
                string srcImagePath1;
                string srcImagePath2;

                // Each digit character fills the 00{0} slot, so 47 gives D_small_004.png for
                // imgDDay2 and D_small_007.png for imgDDay3.
                srcImagePath1 = string.Format("/HG;component/Images/D-Day-Small/D_small_00{0}.png", dday.ToString().Substring(0, 1));
                srcImagePath2 = string.Format("/HG;component/Images/D-Day-Small/D_small_00{0}.png", dday.ToString().Substring(1, 1));

                //[imgDDay2] set source
                imgDDay1.Source = null;
                imgDDay2.Source = new BitmapImage(new Uri(srcImagePath1, UriKind.RelativeOrAbsolute));

                //[imgDDay3] set source
                imgDDay3.Source = new BitmapImage(new Uri(srcImagePath2, UriKind.RelativeOrAbsolute));
            }
            else if (dday >= 100)
            {
                string srcImagePath1;
                string srcImagePath2;
                string srcImagePath3;

                srcImagePath1 = string.Format("/HG;component/Images/D-Day-Small/D_small_00{0}.png", dday.ToString().Substring(0, 1));
                srcImagePath2 = string.Format("/HG;component/Images/D-Day-Small/D_small_00{0}.png", dday.ToString().Substring(1, 1));
                srcImagePath3 = string.Format("/HG;component/Images/D-Day-Small/D_small_00{0}.png", dday.ToString().Substring(2, 1));

                //[imgDDay1] set source
                imgDDay1.Source = new BitmapImage(new Uri(srcImagePath1, UriKind.RelativeOrAbsolute));

                //[imgDDay2] set source
                imgDDay2.Source = new BitmapImage(new Uri(srcImagePath2, UriKind.RelativeOrAbsolute));

                //[imgDDay3] set source
                imgDDay3.Source = new BitmapImage(new Uri(srcImagePath3, UriKind.RelativeOrAbsolute));
            }
        }

        /// <summary>
        /// The same flag goes to all three images, including any that SetDDay did not set.
        /// </summary>
        public void SetVisibilityDDay(bool isVisibility)
        {
            imgDDay1.SetImageVisibility(isVisibility);

            imgDDay2.SetImageVisibility(isVisibility);

            imgDDay3.SetImageVisibility(isVisibility);
        }
        #endregion
    }
}
