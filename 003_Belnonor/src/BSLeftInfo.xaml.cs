/*
 * Shows a side panel of session details: a localized user line, a signal type, an index number, a
 * frequency and a date-time label that an app-wide timer rewrites on each tick. A caller picks an
 * entry through Index9Changed or Index134Changed. The private lookup for that table writes the
 * shared type, index and frequency fields, and RefreshData then rebuilds the labels from those
 * fields and a new BSLocale. Both tables write the same three fields, so the last lookup decides
 * what shows. The clock reads only the date-time tag that RefreshData caches. Label writes that
 * may come from another thread go through SetTextLable, which hands them to the control's
 * dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSLeftInfo.xaml
    /// </summary>
    public partial class BSLeftInfo : UserControl
    {
        #region Variable
        /// <summary>
        /// Localized date-time tag that Tick puts in front of the clock text. It stays empty until
        /// RefreshData first runs, so a tick before that would show only two spaces and the time.
        /// </summary>
        string _strDateTime = string.Empty;
        /// <summary>
        /// Frequency text from the last lookup. It is a range such as "554 ~ 988 Hz" from the
        /// nine-entry table, a single value such as "440 Hz" from the 134-entry table, or "00000
        /// Hz" after an index that table does not list. It is empty before any lookup, so the
        /// frequency label then shows only its tag.
        /// </summary>
        string _strFrequency = string.Empty;
        /// <summary>
        /// Selected entry as an int, where 0 means no selection and RefreshData shows it as "000".
        /// The lookups store either the positive case value or 0, so it holds whatever the latest
        /// lookup produced.
        /// </summary>
        int _strIndexNumber = 0;
        /// <summary>
        /// Signal type letter: "E" after a hit in the nine-entry table, "A" after a hit in the
        /// 134-entry table, and empty after a miss in either.
        /// </summary>
        string _strType = string.Empty;
        #endregion Variable

        public BSLeftInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this once, from the UI thread. RefreshData runs first so the first tick already has
        /// the date-time tag. Each call adds another Tick handler; unloading the panel, as logout
        /// does, removes it.
        /// </summary>
        public void Initialize()
        {
            // This call also fills the user, signal, index and frequency labels, which no tick
            // ever updates.
            RefreshData();

            // The timer is app-wide and outlives this panel. Its event holds a delegate to this
            // instance, so without the removal below, the panel would stay reachable and keep
            // rewriting its label after it leaves the visual tree.
            App.HgTimer.Tick += Tick;
            // The removal uses the Tick method group on this same instance. That delegate compares
            // equal to the one added above, so -= finds and detaches it even though a new delegate
            // object is built.
            Unloaded += delegate { App.HgTimer.Tick -= Tick; };
        }

        /// <summary>
        /// Handles a selection from the nine-entry table, whose hits set type "E" and a frequency
        /// range.
        /// </summary>
        public void Index9Changed(int parameter)
        {
            // The lookup must run before RefreshData, because RefreshData only reads the fields.
            // In the other order, the labels would keep showing the previous selection until some
            // later refresh.
            SetInfo9Index(parameter);

            RefreshData();
        }

        /// <summary>
        /// Handles a selection from the 134-entry table, whose hits set type "A" and one frequency.
        /// A value outside 1 to 134 resets type, index and frequency to their empty defaults.
        /// </summary>
        public void Index134Changed(int parameter)
        {
            SetInfo134Index(parameter);

            RefreshData();
        }

        /// <summary>
        /// Handler on the shared timer. It rewrites only the date-time label and leaves the other
        /// labels as RefreshData last set them.
        /// </summary>
        private void Tick(object sender, EventArgs e)
        {
            // DateTime.Now is local time. In the format, "hh" is a 12-hour hour and "tt" is the
            // culture's AM/PM designator, so 14:07:09 shows as "02:07:09 PM" under an English
            // culture. The two spaces separate the time from the tag.
            DateTime t = DateTime.Now;
            string strDateTime = string.Format("{0}  {1}", _strDateTime, t.ToString("dd-MM-yy hh:mm:ss tt"));

            // Goes through SetTextLable instead of setting Content directly, so the update works
            // on whichever thread the timer raises Tick.
            SetTextLable(this.lbDateTime, strDateTime);
        }

        /// <summary>
        /// Rebuilds the user, signal, index and frequency labels from the current fields and caches
        /// the date-time tag for Tick. Call it after a lookup or a language change.
        /// </summary>
        public void RefreshData()
        {
            // A new locale is built on every call and none is kept between calls, so a change to
            // App.BsLanguageId shows after the next refresh.
            BSLocale locale = new BSLocale(App.BsLanguageId);

            // Cached so that Tick, which runs far more often than this method, can reuse the tag
            // without building a locale on each tick.
            _strDateTime = locale.BsDateTimeTagText();

            // Content is set directly here, not through SetTextLable, so this method must run on
            // the UI thread, because WPF rejects control access from other threads. The tag and
            // both name parts are joined by single spaces, so an empty name part leaves a double
            // space.
            this.lbUser.Content = string.Format("{0} {1} {2}",
                                                locale.BsUsrTagText(),
                                                App.UserInfo.FirstName,
                                                App.UserInfo.LastName);

            // No separator is placed between tag and value, so any spacing has to come from the
            // tag text itself. With no selection, the value is empty and only the tag shows.
            this.lbSignal.Content = string.Format("{0}{1}",
                                                 locale.BsSignalTypeTagText(),
                                                 _strType);

            // A positive index prints without padding, so 7 shows as "7" while 0 shows as "000".
            this.lbIndex.Content = string.Format("{0}{1}",
                                                 locale.BsIndexNumTagText(),
                                                 _strIndexNumber > 0 ? _strIndexNumber.ToString() : "000");

            // Shows a range or a single value, depending on which table's lookup ran last.
            this.lbFrequency.Content = string.Format("{0}{1}",
                                                     locale.BsFreqCentralTagText(),
                                                     _strFrequency);
        }

        //Thread Set Text
        public void SetTextLable(Label lb, string lbText)
        {
            // CheckAccess is true only on the thread that owns this control's dispatcher.
            if (!(this.CheckAccess()))
            {
                // BeginInvoke queues this same method on the UI thread and returns at once, so the
                // label changes later. On that thread CheckAccess passes and the else branch does
                // the write. Background priority runs it after input and rendering work, so a busy
                // UI may briefly show an older time.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<Label, string>(SetTextLable), lb, lbText);
            }
            else
            {
                lb.Content = lbText;
            }
        }

        /// <summary>
        /// Maps a selection from the nine-entry table to a type, index and frequency range. It only
        /// writes fields, so the labels change only when RefreshData follows, as Index9Changed
        /// does.
        /// </summary>
        private void SetInfo9Index(int indexSelect)
        {
            // Adjacent ranges overlap: entry 1 ends at 415 Hz while entry 2 starts at 359 Hz, and
            // entry 2 ends at 640 Hz while entry 3 starts at 554 Hz.
            switch (indexSelect)
            {
                case 1:
                    _strType = "E";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "233 ~ 415 Hz";
                    break;

                case 2:
                    _strType = "E";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "359 ~ 640 Hz";
                    break;

                // Entry 3 gives "554 ~ 988 Hz". Both bounds are single values in the 134-entry
                // table, at entries 28 and 48.
                case 3:
                    _strType = "E";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "554 ~ 988 Hz";
                    break;

                case 4:
                    _strType = "E";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "855 ~ 1523 Hz";
                    break;

                case 5:
                    _strType = "E";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1319 ~ 2349 Hz";
                    break;

                case 6:
                    _strType = "E";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2034 ~ 3623 Hz";
                    break;

                case 7:
                    _strType = "E";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3136 ~ 5588 Hz";
                    break;

                case 8:
                    _strType = "E";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "4836 ~ 8617 Hz";
                    break;

                // Last entry. Its upper bound of 12912 Hz is above the highest value in the
                // 134-entry table, 11840 Hz.
                case 9:
                    _strType = "E";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "7459 ~ 12912 Hz";
                    break;

                // Index 0, negative values and anything above 9 land here and clear the selection.
                // RefreshData then shows index "000" and frequency "00000 Hz".
                default:
                    _strType = string.Empty;
                    _strIndexNumber = 0;
                    _strFrequency = "00000 Hz";
                    break;
            }
        }

        /// <summary>
        /// Maps a selection from the 134-entry table to type "A", the index and one frequency.
        /// Values rise by roughly 3 percent per entry and double every 24 entries, as the marked
        /// cases below show. Like the nine-entry lookup, it changes no label by itself.
        /// </summary>
        private void SetInfo134Index(int indexSelect)
        {
            switch (indexSelect)
            {
                // Lowest value in the table, 254 Hz.
                case 1:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "254 Hz";
                    break;

                case 2:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "262 Hz";
                    break;

                case 3:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "269 Hz";
                    break;

                case 4:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "277 Hz";
                    break;

                case 5:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "285 Hz";
                    break;

                case 6:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "294 Hz";
                    break;

                case 7:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "302 Hz";
                    break;

                case 8:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "311 Hz";
                    break;

                case 9:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "320 Hz";
                    break;

                case 10:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "330 Hz";
                    break;

                case 11:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "339 Hz";
                    break;

                case 12:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "349 Hz";
                    break;

                case 13:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "359 Hz";
                    break;

                case 14:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "370 Hz";
                    break;

                case 15:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "381 Hz";
                    break;

                case 16:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "392 Hz";
                    break;

                case 17:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "403 Hz";
                    break;

                case 18:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "415 Hz";
                    break;

                case 19:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "427 Hz";
                    break;

                // Entry 20 is 440 Hz. Entries 44, 68, 92 and 116 hold 880, 1760, 3520 and 7040,
                // each 24 entries further on and double the one before.
                case 20:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "440 Hz";
                    break;

                // Worked step: 440 × 1.0293 ≈ 453, which is the value here. The same factor links
                // most neighbouring entries after rounding to whole hertz.
                case 21:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "453 Hz";
                    break;

                case 22:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "466 Hz";
                    break;

                case 23:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "480 Hz";
                    break;

                case 24:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "494 Hz";
                    break;

                case 25:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "508 Hz";
                    break;

                case 26:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "523 Hz";
                    break;

                case 27:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "538 Hz";
                    break;

                case 28:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "554 Hz";
                    break;

                case 29:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "570 Hz";
                    break;

                case 30:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "587 Hz";
                    break;

                case 31:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "604 Hz";
                    break;

                case 32:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "622 Hz";
                    break;

                case 33:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "640 Hz";
                    break;

                case 34:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "659 Hz";
                    break;

                case 35:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "678 Hz";
                    break;

                case 36:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "698 Hz";
                    break;

                case 37:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "719 Hz";
                    break;

                case 38:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "740 Hz";
                    break;

                case 39:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "762 Hz";
                    break;

                case 40:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "784 Hz";
                    break;

                case 41:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "807 Hz";
                    break;

                case 42:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "831 Hz";
                    break;

                case 43:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "855 Hz";
                    break;

                // Twice entry 20's 440 Hz.
                case 44:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "880 Hz";
                    break;

                case 45:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "906 Hz";
                    break;

                case 46:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "932 Hz";
                    break;

                case 47:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "960 Hz";
                    break;

                case 48:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "988 Hz";
                    break;

                case 49:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1017 Hz";
                    break;

                case 50:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1047 Hz";
                    break;

                case 51:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1078 Hz";
                    break;

                case 52:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1109 Hz";
                    break;

                case 53:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1142 Hz";
                    break;

                case 54:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1175 Hz";
                    break;

                case 55:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1209 Hz";
                    break;

                case 56:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1245 Hz";
                    break;

                case 57:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1281 Hz";
                    break;

                case 58:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1319 Hz";
                    break;

                case 59:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1357 Hz";
                    break;

                case 60:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1397 Hz";
                    break;

                case 61:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1438 Hz";
                    break;

                case 62:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1480 Hz";
                    break;

                case 63:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1523 Hz";
                    break;

                case 64:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1568 Hz";
                    break;

                case 65:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1614 Hz";
                    break;

                case 66:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1661 Hz";
                    break;

                case 67:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1710 Hz";
                    break;

                // Twice entry 44's 880 Hz.
                case 68:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1760 Hz";
                    break;

                case 69:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1812 Hz";
                    break;

                case 70:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1865 Hz";
                    break;

                case 71:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1920 Hz";
                    break;

                case 72:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "1976 Hz";
                    break;

                case 73:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2034 Hz";
                    break;

                case 74:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2093 Hz";
                    break;

                case 75:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2154 Hz";
                    break;

                case 76:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2217 Hz";
                    break;

                case 77:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2282 Hz";
                    break;

                case 78:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2349 Hz";
                    break;

                case 79:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2418 Hz";
                    break;

                case 80:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2489 Hz";
                    break;

                case 81:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2562 Hz";
                    break;

                case 82:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2637 Hz";
                    break;

                case 83:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2714 Hz";
                    break;

                case 84:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2794 Hz";
                    break;

                case 85:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2876 Hz";
                    break;

                case 86:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "2960 Hz";
                    break;

                case 87:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3047 Hz";
                    break;

                case 88:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3136 Hz";
                    break;

                case 89:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3228 Hz";
                    break;

                case 90:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3322 Hz";
                    break;

                case 91:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3420 Hz";
                    break;

                // Twice entry 68's 1760 Hz.
                case 92:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3520 Hz";
                    break;

                case 93:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3623 Hz";
                    break;

                case 94:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3729 Hz";
                    break;

                case 95:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3838 Hz";
                    break;

                case 96:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "3951 Hz";
                    break;

                case 97:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "4067 Hz";
                    break;

                case 98:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "4186 Hz";
                    break;

                case 99:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "4309 Hz";
                    break;

                case 100:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "4435 Hz";
                    break;

                case 101:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "4565 Hz";
                    break;

                case 102:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "4699 Hz";
                    break;

                // 4836 Hz is also the lower bound of entry 8 in the nine-entry table.
                case 103:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "4836 Hz";
                    break;

                case 104:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "4978 Hz";
                    break;

                case 105:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "5124 Hz";
                    break;

                case 106:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "5274 Hz";
                    break;

                case 107:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "5429 Hz";
                    break;

                case 108:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "5588 Hz";
                    break;

                case 109:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "5752 Hz";
                    break;

                case 110:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "5920 Hz";
                    break;

                case 111:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "6093 Hz";
                    break;

                case 112:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "6272 Hz";
                    break;

                case 113:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "6456 Hz";
                    break;

                case 114:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "6645 Hz";
                    break;

                case 115:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "6840 Hz";
                    break;

                // Twice entry 92's 3520 Hz.
                case 116:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "7040 Hz";
                    break;

                case 117:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "7246 Hz";
                    break;

                case 118:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "7459 Hz";
                    break;

                case 119:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "7677 Hz";
                    break;

                case 120:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "7902 Hz";
                    break;

                case 121:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "8134 Hz";
                    break;

                case 122:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "8372 Hz";
                    break;

                // 8617 Hz is also the upper bound of entry 8 in the nine-entry table.
                case 123:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "8617 Hz";
                    break;

                case 124:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "8870 Hz";
                    break;

                case 125:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "9130 Hz";
                    break;

                case 126:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "9397 Hz";
                    break;

                case 127:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "9672 Hz";
                    break;

                case 128:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "9956 Hz";
                    break;

                case 129:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "10248 Hz";
                    break;

                case 130:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "10548 Hz";
                    break;

                case 131:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "10857 Hz";
                    break;

                case 132:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "11175 Hz";
                    break;

                case 133:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "11503 Hz";
                    break;

                // Highest entry, 11840 Hz. Any index above 134 falls through to the default below.
                case 134:
                    _strType = "A";
                    _strIndexNumber = indexSelect;
                    _strFrequency = "11840 Hz";
                    break;

                // Same reset as the nine-entry table: type empty, index 0 and frequency "00000
                // Hz". An unknown index therefore clears an earlier "A" or "E" selection rather
                // than keeping it.
                default:
                    _strType = string.Empty;
                    _strIndexNumber = 0;
                    _strFrequency = "00000 Hz";
                    break;
            }
        }
    }
}
