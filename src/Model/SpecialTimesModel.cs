/*
 * Bindable holder for personal day, month and year numbers with their explanation texts, plus a
 * universal year with its title and explanation. Every property except UniversalYear stores its
 * value and raises PropertyChanged under its own name. Nothing here computes the numbers or links
 * a number to its text.
 */
using System.ComponentModel;

namespace Numerology.Model
{
    public class SpecialTimesModel : INotifyPropertyChanged
    {
        /// <summary>
        /// UniversalYear is an auto-property that raises no event. A view bound to it keeps the
        /// value it first read even after later assignments, while its title and explanation do
        /// notify.
        /// </summary>
        public int UniversalYear { get; set; }

        private int _personalDay;

        public int PersonalDay
        {
            get { return _personalDay; }
            set
            {
                _personalDay = value;
                RaisePropertyChanged("PersonalDay");
            }
        }
        private int _personalMonth;
        
        public int PersonalMonth
        {
            get { return _personalMonth; }
            set
            {
                _personalMonth = value;
                RaisePropertyChanged("PersonalMonth");
            }
        }
        private int _personalYear;

        public int PersonalYear
        {
            get { return _personalYear; }
            set
            {
                _personalYear = value;
                RaisePropertyChanged("PersonalYear");
            }
        }

        private string _personalDayExp;

        /// <summary>
        /// Each Exp string is separate from its number, so setting PersonalDay does not refresh
        /// PersonalDayExp. The caller sets both.
        /// </summary>
        public string PersonalDayExp
        {
            get { return _personalDayExp; }
            set
            {
                _personalDayExp = value;
                RaisePropertyChanged("PersonalDayExp");
            }
        }

        private string _personalMonthExp;

        public string PersonalMonthExp
        {
            get { return _personalMonthExp; }
            set
            {
                _personalMonthExp = value;
                RaisePropertyChanged("PersonalMonthExp");
            }
        }

        private string _personalYearExp;

        public string PersonalYearExp
        {
            get { return _personalYearExp; }
            set
            {
                _personalYearExp = value;
                RaisePropertyChanged("PersonalYearExp");
            }
        }
        private string _universalYearTitle;

        public string UniversalYearTitle
        {
            get { return _universalYearTitle; }
            set
            {
                _universalYearTitle = value;
                RaisePropertyChanged("UniversalYearTitle");
            }
        }
        private string _universalYearExp;

        public string UniversalYearExp
        {
            get { return _universalYearExp; }
            set
            {
                _universalYearExp = value;
                RaisePropertyChanged("UniversalYearExp");
            }
        }
        /// <summary>
        /// Empty constructor: the ints start at 0 and the strings at null until set.
        /// </summary>
        public SpecialTimesModel() { }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checks for subscribers first, because the event is null when none exist. It then raises
        /// synchronously with this object as sender.
        /// </summary>
        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
