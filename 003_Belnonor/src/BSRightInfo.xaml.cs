/*
 * Drives a side panel with three separate displays: a two-slot digit readout set from an integer,
 * a localized tag label, and an index and frequency label pair filled from one of two hard-coded
 * lookup tables. Callers pick a table by calling Index9Changed or Index134Changed. Both tables
 * write the same lbIndex and lbFrequecy labels, so whichever call came last decides what is shown.
 * No state is kept beyond what the labels and images already display, and each branch overwrites
 * only the controls it touches.
 */
using System.Windows;
using System.Windows.Controls;

namespace Belnonor
{
    /// <summary>
    /// Lógica interna para BSRightInfo.xaml
    /// </summary>
    public partial class BSRightInfo : UserControl
    {
        public BSRightInfo()
        {
            // InitializeComponent must run before any setter, since every setter writes to the
            // named labels and images it creates.
            InitializeComponent();
        }


        /// <summary>
        /// Shows value as two digit images, or as one wide placeholder image once value reaches 85.
        /// Digits are taken by text position, so the middle branch relies on value having exactly
        /// two characters. Values below 0 match no branch and leave the readout as it was.
        /// </summary>
        public void SetValueSlider(int value)
        {
            if (value >= 85)
            {
                // The placeholder is wider than a digit (67 against 28) and fills the space of
                // both slots, so the second digit image is collapsed.
                imgNum1.Width = 67;
                imgNum1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/HG;component/Images/dbr/NA.png", System.UriKind.RelativeOrAbsolute));
                imgNum2.Visibility = Visibility.Collapsed;
            }
            else if (value >= 10 && value < 85)
            {
                // Width and visibility are reset here because an earlier call at 85 or above may
                // have widened the first image and collapsed the second. Example: 47 splits into
                // "4" and "7" and loads 004.png and 007.png.
                imgNum1.Width = 28;
                imgNum2.Visibility = Visibility.Visible;
                string num1 = value.ToString().Substring(0, 1);
                string num2 = value.ToString().Substring(1, 1);
                imgNum1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(string.Format("/HG;component/Images/dbr/00{0}.png", num1), System.UriKind.RelativeOrAbsolute));
                imgNum2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(string.Format("/HG;component/Images/dbr/00{0}.png", num2), System.UriKind.RelativeOrAbsolute));
            }
            else if (value < 10 && value >= 0)
            {
                // Single-digit values get a leading zero image so the readout always shows two
                // slots. Example: 5 loads 000.png and then 005.png, and 0 loads 000.png twice.
                imgNum1.Width = 28;
                imgNum2.Visibility = Visibility.Visible;
                imgNum1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/HG;component/Images/dbr/000.png", System.UriKind.RelativeOrAbsolute));
                imgNum2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(string.Format("/HG;component/Images/dbr/00{0}.png", value), System.UriKind.RelativeOrAbsolute));
            }
        
        }
       
        #region idioma Método


        /// <summary>
        /// Reads the current language id from App on each call, so it has to be called again after
        /// that id changes. Only the index-number tag label is localized; the index and frequency
        /// labels hold plain digits that need no translation.
        /// </summary>
        public void SetLanguage()
        {
            BSLocale loc = new BSLocale(App.BsLanguageId);
             lbIndexNunber.Content = loc.BsIndexNumTagText();
         
        }

        #endregion

     
        #region index 9 e 134 Métodos


        /// <summary>
        /// Public entry for the 9-entry table. It replaces whatever the 134-entry table last wrote,
        /// because both share the same two labels.
        /// </summary>
        public void Index9Changed(int parameter)
        {
            SetInfo9Index(parameter);
        }

        /// <summary>
        /// Public entry for the 134-entry table, the finer counterpart of Index9Changed.
        /// </summary>
        public void Index134Changed(int parameter)
        {
            SetInfo134Index(parameter);
        }

        //Mehod to change the display of frequency and Index
        private void SetInfo9Index(int indexSelect)
        {
            // Each case writes the index as three zero-padded digits and a frequency span of two
            // five-digit values joined by " ~ ". For cases 2 to 8 both ends of the span are
            // entries of the 134-entry table below, each span covers 21 of those entries, and each
            // span starts 15 entries after the one before, so neighbouring spans overlap.
            switch (indexSelect)
            {
                // The upper end, 00415, is entry 18 of the 134-entry table. The lower end, 00233,
                // lies below that table's first entry, 00254.
                case 1:
                    lbIndex.Content = "001";
                    lbFrequecy.Content = "00233 ~ 00415";
                    break;

                // Covers entries 13 to 33 (00359 to 00640) of the 134-entry table, so it overlaps
                // span 1 from 00359 to 00415.
                case 2:
                    lbIndex.Content = "002";
                    lbFrequecy.Content = "00359 ~ 00640";
                    break;

                // Covers entries 28 to 48 (00554 to 00988), starting 15 entries after span 2.
                case 3:
                    lbIndex.Content = "003";
                    lbFrequecy.Content = "00554 ~ 00988";
                    break;

                // Covers entries 43 to 63 (00855 to 01523).
                case 4:
                    lbIndex.Content = "004";
                    lbFrequecy.Content = "00855 ~ 01523";
                    break;

                // Covers entries 58 to 78 (01319 to 02349).
                case 5:
                    lbIndex.Content = "005";
                    lbFrequecy.Content = "01319 ~ 02349";
                    break;

                // Covers entries 73 to 93 (02034 to 03623).
                case 6:
                    lbIndex.Content = "006";
                    lbFrequecy.Content = "02034 ~ 03623";
                    break;

                // Covers entries 88 to 108 (03136 to 05588).
                case 7:
                    lbIndex.Content = "007";
                    lbFrequecy.Content = "03136 ~ 05588";
                    break;

                // Covers entries 103 to 123 (04836 to 08617).
                case 8:
                    lbIndex.Content = "008";
                    lbFrequecy.Content = "04836 ~ 08617";
                    break;

                // Starts at entry 118 (07459) but ends at 12912, which is above the last entry of
                // the 134-entry table, 11840 at case 134.
                case 9:
                    lbIndex.Content = "009";
                    lbFrequecy.Content = "07459 ~ 12912";
                    break;

                // Any other input, including 0 and negatives, shows zeroed labels. In this case
                // the frequency label holds a single value rather than a span.
                default:
                    lbIndex.Content = "000";
                    lbFrequecy.Content = "00000";
                    break;
            }

        }

        //Mehod to change the display of frequency and Index
        private void SetInfo134Index(int indexSelect)
        {
            // Maps 1 to 134 one to one onto a three-digit index label and a single five-digit
            // frequency. The values rise steadily, each about 3% above the one before, for example
            // 00254 at case 1 and 00262 at case 2.
            switch (indexSelect)
            {
                // Lowest entry in the table. Span 1 of the 9-entry table starts below it.
                case 1:
                    lbIndex.Content = "001";
                    lbFrequecy.Content = "00254";
                    break;

                case 2:
                    lbIndex.Content = "002";
                    lbFrequecy.Content = "00262";
                    break;

                case 3:
                    lbIndex.Content = "003";
                    lbFrequecy.Content = "00269";
                    break;

                case 4:
                    lbIndex.Content = "004";
                    lbFrequecy.Content = "00277";
                    break;

                case 5:
                    lbIndex.Content = "005";
                    lbFrequecy.Content = "00285";
                    break;

                case 6:
                    lbIndex.Content = "006";
                    lbFrequecy.Content = "00294";
                    break;

                case 7:
                    lbIndex.Content = "007";
                    lbFrequecy.Content = "00302";
                    break;

                case 8:
                    lbIndex.Content = "008";
                    lbFrequecy.Content = "00311";
                    break;

                case 9:
                    lbIndex.Content = "009";
                    lbFrequecy.Content = "00320";
                    break;

                case 10:
                    lbIndex.Content = "010";
                    lbFrequecy.Content = "00330";
                    break;

                case 11:
                    lbIndex.Content = "011";
                    lbFrequecy.Content = "00339";
                    break;

                case 12:
                    lbIndex.Content = "012";
                    lbFrequecy.Content = "00349";
                    break;

                // 00359 here is where span 2 of the 9-entry table begins.
                case 13:
                    lbIndex.Content = "013";
                    lbFrequecy.Content = "00359";
                    break;

                case 14:
                    lbIndex.Content = "014";
                    lbFrequecy.Content = "00370";
                    break;

                case 15:
                    lbIndex.Content = "015";
                    lbFrequecy.Content = "00381";
                    break;

                case 16:
                    lbIndex.Content = "016";
                    lbFrequecy.Content = "00392";
                    break;

                case 17:
                    lbIndex.Content = "017";
                    lbFrequecy.Content = "00403";
                    break;

                // 00415 closes span 1 of the 9-entry table.
                case 18:
                    lbIndex.Content = "018";
                    lbFrequecy.Content = "00415";
                    break;

                case 19:
                    lbIndex.Content = "019";
                    lbFrequecy.Content = "00427";
                    break;

                case 20:
                    lbIndex.Content = "020";
                    lbFrequecy.Content = "00440";
                    break;

                case 21:
                    lbIndex.Content = "021";
                    lbFrequecy.Content = "00453";
                    break;

                case 22:
                    lbIndex.Content = "022";
                    lbFrequecy.Content = "00466";
                    break;

                case 23:
                    lbIndex.Content = "023";
                    lbFrequecy.Content = "00480";
                    break;

                case 24:
                    lbIndex.Content = "024";
                    lbFrequecy.Content = "00494";
                    break;

                // 00508 is exactly twice case 1's 00254. The same doubling, to within one, recurs
                // every 24 cases: at 49, 73, 97 and 121.
                case 25:
                    lbIndex.Content = "025";
                    lbFrequecy.Content = "00508";
                    break;

                case 26:
                    lbIndex.Content = "026";
                    lbFrequecy.Content = "00523";
                    break;

                case 27:
                    lbIndex.Content = "027";
                    lbFrequecy.Content = "00538";
                    break;

                // 00554 starts span 3 of the 9-entry table.
                case 28:
                    lbIndex.Content = "028";
                    lbFrequecy.Content = "00554";
                    break;

                case 29:
                    lbIndex.Content = "029";
                    lbFrequecy.Content = "00570";
                    break;

                case 30:
                    lbIndex.Content = "030";
                    lbFrequecy.Content = "00587";
                    break;

                case 31:
                    lbIndex.Content = "031";
                    lbFrequecy.Content = "00604";
                    break;

                case 32:
                    lbIndex.Content = "032";
                    lbFrequecy.Content = "00622";
                    break;

                case 33:
                    lbIndex.Content = "033";
                    lbFrequecy.Content = "00640";
                    break;

                case 34:
                    lbIndex.Content = "034";
                    lbFrequecy.Content = "00659";
                    break;

                case 35:
                    lbIndex.Content = "035";
                    lbFrequecy.Content = "00678";
                    break;

                case 36:
                    lbIndex.Content = "036";
                    lbFrequecy.Content = "00698";
                    break;

                case 37:
                    lbIndex.Content = "037";
                    lbFrequecy.Content = "00719";
                    break;

                case 38:
                    lbIndex.Content = "038";
                    lbFrequecy.Content = "00740";
                    break;

                case 39:
                    lbIndex.Content = "039";
                    lbFrequecy.Content = "00762";
                    break;

                case 40:
                    lbIndex.Content = "040";
                    lbFrequecy.Content = "00784";
                    break;

                case 41:
                    lbIndex.Content = "041";
                    lbFrequecy.Content = "00807";
                    break;

                case 42:
                    lbIndex.Content = "042";
                    lbFrequecy.Content = "00831";
                    break;

                case 43:
                    lbIndex.Content = "043";
                    lbFrequecy.Content = "00855";
                    break;

                case 44:
                    lbIndex.Content = "044";
                    lbFrequecy.Content = "00880";
                    break;

                case 45:
                    lbIndex.Content = "045";
                    lbFrequecy.Content = "00906";
                    break;

                case 46:
                    lbIndex.Content = "046";
                    lbFrequecy.Content = "00932";
                    break;

                case 47:
                    lbIndex.Content = "047";
                    lbFrequecy.Content = "00960";
                    break;

                case 48:
                    lbIndex.Content = "048";
                    lbFrequecy.Content = "00988";
                    break;

                // 01017 is twice case 25's 00508, give or take one.
                case 49:
                    lbIndex.Content = "049";
                    lbFrequecy.Content = "01017";
                    break;

                case 50:
                    lbIndex.Content = "050";
                    lbFrequecy.Content = "01047";
                    break;

                case 51:
                    lbIndex.Content = "051";
                    lbFrequecy.Content = "01078";
                    break;

                case 52:
                    lbIndex.Content = "052";
                    lbFrequecy.Content = "01109";
                    break;

                case 53:
                    lbIndex.Content = "053";
                    lbFrequecy.Content = "01142";
                    break;

                case 54:
                    lbIndex.Content = "054";
                    lbFrequecy.Content = "01175";
                    break;

                case 55:
                    lbIndex.Content = "055";
                    lbFrequecy.Content = "01209";
                    break;

                case 56:
                    lbIndex.Content = "056";
                    lbFrequecy.Content = "01245";
                    break;

                case 57:
                    lbIndex.Content = "057";
                    lbFrequecy.Content = "01281";
                    break;

                case 58:
                    lbIndex.Content = "058";
                    lbFrequecy.Content = "01319";
                    break;

                case 59:
                    lbIndex.Content = "059";
                    lbFrequecy.Content = "01357";
                    break;

                case 60:
                    lbIndex.Content = "060";
                    lbFrequecy.Content = "01397";
                    break;

                case 61:
                    lbIndex.Content = "061";
                    lbFrequecy.Content = "01438";
                    break;

                case 62:
                    lbIndex.Content = "062";
                    lbFrequecy.Content = "01480";
                    break;

                case 63:
                    lbIndex.Content = "063";
                    lbFrequecy.Content = "01523";
                    break;

                case 64:
                    lbIndex.Content = "064";
                    lbFrequecy.Content = "01568";
                    break;

                case 65:
                    lbIndex.Content = "065";
                    lbFrequecy.Content = "01614";
                    break;

                case 66:
                    lbIndex.Content = "066";
                    lbFrequecy.Content = "01661";
                    break;

                case 67:
                    lbIndex.Content = "067";
                    lbFrequecy.Content = "01710";
                    break;

                case 68:
                    lbIndex.Content = "068";
                    lbFrequecy.Content = "01760";
                    break;

                case 69:
                    lbIndex.Content = "069";
                    lbFrequecy.Content = "01812";
                    break;

                case 70:
                    lbIndex.Content = "070";
                    lbFrequecy.Content = "01865";
                    break;

                case 71:
                    lbIndex.Content = "071";
                    lbFrequecy.Content = "01920";
                    break;

                case 72:
                    lbIndex.Content = "072";
                    lbFrequecy.Content = "01976";
                    break;

                // 02034 is exactly twice case 49's 01017, and it also starts span 6 of the 9-entry
                // table.
                case 73:
                    lbIndex.Content = "073";
                    lbFrequecy.Content = "02034";
                    break;

                case 74:
                    lbIndex.Content = "074";
                    lbFrequecy.Content = "02093";
                    break;

                case 75:
                    lbIndex.Content = "075";
                    lbFrequecy.Content = "02154";
                    break;

                case 76:
                    lbIndex.Content = "076";
                    lbFrequecy.Content = "02217";
                    break;

                case 77:
                    lbIndex.Content = "077";
                    lbFrequecy.Content = "02282";
                    break;

                case 78:
                    lbIndex.Content = "078";
                    lbFrequecy.Content = "02349";
                    break;

                case 79:
                    lbIndex.Content = "079";
                    lbFrequecy.Content = "02418";
                    break;

                case 80:
                    lbIndex.Content = "080";
                    lbFrequecy.Content = "02489";
                    break;

                case 81:
                    lbIndex.Content = "081";
                    lbFrequecy.Content = "02562";
                    break;

                case 82:
                    lbIndex.Content = "082";
                    lbFrequecy.Content = "02637";
                    break;

                case 83:
                    lbIndex.Content = "083";
                    lbFrequecy.Content = "02714";
                    break;

                case 84:
                    lbIndex.Content = "084";
                    lbFrequecy.Content = "02794";
                    break;

                case 85:
                    lbIndex.Content = "085";
                    lbFrequecy.Content = "02876";
                    break;

                case 86:
                    lbIndex.Content = "086";
                    lbFrequecy.Content = "02960";
                    break;

                case 87:
                    lbIndex.Content = "087";
                    lbFrequecy.Content = "03047";
                    break;

                case 88:
                    lbIndex.Content = "088";
                    lbFrequecy.Content = "03136";
                    break;

                case 89:
                    lbIndex.Content = "089";
                    lbFrequecy.Content = "03228";
                    break;

                case 90:
                    lbIndex.Content = "090";
                    lbFrequecy.Content = "03322";
                    break;

                case 91:
                    lbIndex.Content = "091";
                    lbFrequecy.Content = "03420";
                    break;

                case 92:
                    lbIndex.Content = "092";
                    lbFrequecy.Content = "03520";
                    break;

                case 93:
                    lbIndex.Content = "093";
                    lbFrequecy.Content = "03623";
                    break;

                case 94:
                    lbIndex.Content = "094";
                    lbFrequecy.Content = "03729";
                    break;

                case 95:
                    lbIndex.Content = "095";
                    lbFrequecy.Content = "03838";
                    break;

                case 96:
                    lbIndex.Content = "096";
                    lbFrequecy.Content = "03951";
                    break;

                // 04067 is twice case 73's 02034, give or take one.
                case 97:
                    lbIndex.Content = "097";
                    lbFrequecy.Content = "04067";
                    break;

                case 98:
                    lbIndex.Content = "098";
                    lbFrequecy.Content = "04186";
                    break;

                case 99:
                    lbIndex.Content = "099";
                    lbFrequecy.Content = "04309";
                    break;

                // From this case on, the index label fills all three digits with no padding.
                case 100:
                    lbIndex.Content = "100";
                    lbFrequecy.Content = "04435";
                    break;

                case 101:
                    lbIndex.Content = "101";
                    lbFrequecy.Content = "04565";
                    break;

                case 102:
                    lbIndex.Content = "102";
                    lbFrequecy.Content = "04699";
                    break;

                case 103:
                    lbIndex.Content = "103";
                    lbFrequecy.Content = "04836";
                    break;

                case 104:
                    lbIndex.Content = "104";
                    lbFrequecy.Content = "04978";
                    break;

                case 105:
                    lbIndex.Content = "105";
                    lbFrequecy.Content = "05124";
                    break;

                case 106:
                    lbIndex.Content = "106";
                    lbFrequecy.Content = "05274";
                    break;

                case 107:
                    lbIndex.Content = "107";
                    lbFrequecy.Content = "05429";
                    break;

                case 108:
                    lbIndex.Content = "108";
                    lbFrequecy.Content = "05588";
                    break;

                case 109:
                    lbIndex.Content = "109";
                    lbFrequecy.Content = "05752";
                    break;

                case 110:
                    lbIndex.Content = "110";
                    lbFrequecy.Content = "05920";
                    break;

                case 111:
                    lbIndex.Content = "111";
                    lbFrequecy.Content = "06093";
                    break;

                case 112:
                    lbIndex.Content = "112";
                    lbFrequecy.Content = "06272";
                    break;

                case 113:
                    lbIndex.Content = "113";
                    lbFrequecy.Content = "06456";
                    break;

                case 114:
                    lbIndex.Content = "114";
                    lbFrequecy.Content = "06645";
                    break;

                case 115:
                    lbIndex.Content = "115";
                    lbFrequecy.Content = "06840";
                    break;

                case 116:
                    lbIndex.Content = "116";
                    lbFrequecy.Content = "07040";
                    break;

                case 117:
                    lbIndex.Content = "117";
                    lbFrequecy.Content = "07246";
                    break;

                // 07459 starts span 9 of the 9-entry table, whose end lies beyond this table.
                case 118:
                    lbIndex.Content = "118";
                    lbFrequecy.Content = "07459";
                    break;

                case 119:
                    lbIndex.Content = "119";
                    lbFrequecy.Content = "07677";
                    break;

                case 120:
                    lbIndex.Content = "120";
                    lbFrequecy.Content = "07902";
                    break;

                // 08134 is exactly twice case 97's 04067, the last doubling step in the table.
                case 121:
                    lbIndex.Content = "121";
                    lbFrequecy.Content = "08134";
                    break;

                case 122:
                    lbIndex.Content = "122";
                    lbFrequecy.Content = "08372";
                    break;

                // 08617 closes span 8 of the 9-entry table.
                case 123:
                    lbIndex.Content = "123";
                    lbFrequecy.Content = "08617";
                    break;

                case 124:
                    lbIndex.Content = "124";
                    lbFrequecy.Content = "08870";
                    break;

                case 125:
                    lbIndex.Content = "125";
                    lbFrequecy.Content = "09130";
                    break;

                case 126:
                    lbIndex.Content = "126";
                    lbFrequecy.Content = "09397";
                    break;

                case 127:
                    lbIndex.Content = "127";
                    lbFrequecy.Content = "09672";
                    break;

                case 128:
                    lbIndex.Content = "128";
                    lbFrequecy.Content = "09956";
                    break;

                // From this case on, the frequency fills all five digits without a leading zero.
                case 129:
                    lbIndex.Content = "129";
                    lbFrequecy.Content = "10248";
                    break;

                case 130:
                    lbIndex.Content = "130";
                    lbFrequecy.Content = "10548";
                    break;

                case 131:
                    lbIndex.Content = "131";
                    lbFrequecy.Content = "10857";
                    break;

                case 132:
                    lbIndex.Content = "132";
                    lbFrequecy.Content = "11175";
                    break;

                case 133:
                    lbIndex.Content = "133";
                    lbFrequecy.Content = "11503";
                    break;

                // Last entry; any input above 134 falls through to the default.
                case 134:
                    lbIndex.Content = "134";
                    lbFrequecy.Content = "11840";
                    break;


                // Inputs of 0, negatives and anything above 134 show zeroed labels, the same
                // fallback as the 9-entry table.
                default:
                    lbIndex.Content = "000";
                    lbFrequecy.Content = "00000";
                    break;

            }
        }


        #endregion
    }
}
