/*
 * Bindable record of one result text with its key, category and title. Each setter stores its
 * value and raises PropertyChanged under the property's name.
 */
using System.ComponentModel;

namespace Numerology.Model
{
    public class ResultContentModel : INotifyPropertyChanged
    {
        private string _fbKey;
        public string FBKey
        {
            get { return _fbKey; }
            set
            {
                _fbKey = value;
                RaisePropertyChanged("FBKey");
            }
        }
        private string _category;
        public string Category
        {
            get { return _category; }
            set
            {
                _category = value;
                RaisePropertyChanged("Category");
            }
        }
        private string _title; 
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged("Title");
            }
        }
        private string _resultContent; 
        /// <summary>
        /// The field is named _resultContent, but the property and the event string use Result,
        /// which is the name bindings must use.
        /// </summary>
        public string Result
        {
            get { return _resultContent; }
            set
            {
                _resultContent = value;
                RaisePropertyChanged("Result");
            }
        }
        /// <summary>
        /// Lets callers create an empty instance, with all four strings null, and assign the
        /// properties afterwards.
        /// </summary>
        public ResultContentModel() { }
        /// <summary>
        /// Assigns through the setters, so each raises PropertyChanged. No handler can be attached
        /// yet, so nothing observes these four events.
        /// </summary>
        public ResultContentModel(string key, string cat, string title, string result)
        {
            FBKey = key;
            Category = cat;
            Title = title;
            Result = result;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
