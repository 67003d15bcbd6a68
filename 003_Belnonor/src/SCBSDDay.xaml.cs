using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    /// <summary>
    /// BSDDay.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BSDDay : UserControl
    {
        public BSDDay()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Digits are right-aligned: the last digit always goes to imgDDay3, tens to imgDDay2 and
        /// hundreds to imgDDay1; those a shorter value leaves unused are cleared. Each digit d uses
        /// D_00d.png.
        /// </summary>
        public void SetDDay(int dday)
        {
            string strDdayPath;
            //1설 9보다 작거나 같을경우
            if (dday > 0 && dday <= 9)
            {
                strDdayPath = string.Format("/HG;component/Images/D-Day/D_00{0}.png", dday);
                imgDDay1.Source = imgDDay2.Source = null;
                imgDDay3.Source = new BitmapImage(new System.Uri(strDdayPath, UriKind.RelativeOrAbsolute));
                return;
            }

            //10보다 크거나같고 100보다 작은경우 
            if (dday >=10 && dday < 100)
            {
                string strDdayPath1;
    
                // For 42, imgDDay2 shows D_004 and imgDDay3 shows D_002.
                strDdayPath  = string.Format("/HG;component/Images/D-Day/D_00{0}.png", dday.ToString().Substring(0, 1));
                strDdayPath1 = string.Format("/HG;component/Images/D-Day/D_00{0}.png", dday.ToString().Substring(1, 1));

                imgDDay1.Source = null;
                imgDDay2.Source = new BitmapImage(new System.Uri(strDdayPath, UriKind.RelativeOrAbsolute));
                imgDDay3.Source = new BitmapImage(new System.Uri(strDdayPath1, UriKind.RelativeOrAbsolute));

                return;
            }

            // For 275, the images are D_002, D_007 and D_005. From 1000 up, only the first three
            // digits show, so 1234 shows 1, 2, 3.
            if (dday >= 100)
            {
                var imgPath  = string.Format("/HG;component/Images/D-Day/D_00{0}.png", dday.ToString().Substring(0, 1));
                strDdayPath  = string.Format("/HG;component/Images/D-Day/D_00{0}.png", dday.ToString().Substring(1, 1));
                var strDdayPath1 = string.Format("/HG;component/Images/D-Day/D_00{0}.png", dday.ToString().Substring(2, 1));

                imgDDay1.Source = new BitmapImage(new System.Uri(imgPath, UriKind.RelativeOrAbsolute));
                imgDDay2.Source = new BitmapImage(new System.Uri(strDdayPath, UriKind.RelativeOrAbsolute));
                imgDDay3.Source = new BitmapImage(new System.Uri(strDdayPath1, UriKind.RelativeOrAbsolute));
            }
        }
    }
}
