/*
 * Holds one person's full analysis as a single sqlite-net table row that a UI can also bind to.
 * sqlite-net maps every public property to a column, and the database fills in AnalysisID. Every
 * other property wraps a private field. Its setter stores the value and then calls
 * RaisePropertyChanged with the property's own name, so a bound view refreshes just that field.
 * Nothing here computes, checks or links values. Other code fills them, and the object carries
 * them between storage and display. Counts and most numbers are int, while titles, explanations
 * and some number-like entries, such as NumOfLifeRoad and the harmony numbers, are strings.
 */
using SQLite;
using System;
using System.ComponentModel;
namespace Numerology.Model
{
    /// <summary>
    /// Implements INotifyPropertyChanged so UI bindings can watch single properties. The
    /// PropertyChanged event near the end of the class satisfies the interface, and the private
    /// RaisePropertyChanged helper is the only code that fires it.
    /// </summary>
    public class AnalysisModel : INotifyPropertyChanged
    {
        /// <summary>
        /// sqlite-net makes AnalysisID the primary key and lets SQLite assign it on insert, writing
        /// the new key back into this object. Before insert it holds the int default 0, and the
        /// first row of an empty table gets 1. Its plain auto-property raises no change event, so a
        /// view bound to it is not told when the key arrives.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int AnalysisID { get; set; }

        /// <summary>
        /// Backing field. sqlite-net stores only the public properties, never these private fields,
        /// so the column names come from the property names.
        /// </summary>
        private string _nameOfPerson;
        /// <summary>
        /// The setter assigns the field first and notifies second. A handler that reads
        /// NameOfPerson inside the event therefore already sees the new value.
        /// </summary>
        public string NameOfPerson
        {
            get { return _nameOfPerson; }
            set
            {
                _nameOfPerson = value;
                // This literal must match the property name exactly, because bindings match on
                // this text. If the property is renamed and the literal is not, views stop
                // refreshing. The event fires on every assignment, so assigning the same name
                // twice raises two events.
                RaisePropertyChanged("NameOfPerson");
            }
        }


        /// <summary>
        /// DateTime is a value type, so this is DateTime.MinValue until something sets it, and it
        /// is never null.
        /// </summary>
        private DateTime _birthDate;     
        public DateTime BirthDate
        {
            get { return _birthDate; }
            set
            {
                _birthDate = value;
                RaisePropertyChanged("BirthDate");
            }
        }
        
        /// <summary>
        /// Kept apart from BirthDate: setting either one never updates the other. Code that changes
        /// the date must set both if both are shown or stored.
        /// </summary>
        private string _stringBirthDate;
        public string StringBirthDate
        {
            get { return _stringBirthDate; }
            set
            {
                _stringBirthDate = value;
                RaisePropertyChanged("StringBirthDate");
            }
        }

        private string _firstLetterNumber;

        /// <summary>
        /// A string despite the Number in its name. Any arithmetic on it needs the caller to parse
        /// it, and it starts as null rather than 0.
        /// </summary>
        public string FirstLetterNumber
        {
            get { return _firstLetterNumber; }
            set   {
                  _firstLetterNumber = value;
                RaisePropertyChanged("FirstLetterNumber");
        }
        }


        private string _firstLetterExplanation;

        /// <summary>
        /// Set independently of FirstLetterNumber; neither setter touches the other, so the caller
        /// keeps the pair consistent.
        /// </summary>
        public string FirstLetterExplanation
        {
            get { return _firstLetterExplanation; }
            set
            {
                _firstLetterExplanation = value;
                RaisePropertyChanged("FirstLetterExplanation");
            }
        }

        private int _numOfOddOnes;
        /// <summary>
        /// These three counts are plain ints that start at 0. Nothing here relates them to each
        /// other or to NameOfPerson; each holds whatever was last assigned.
        /// </summary>
        public int NumOfOddOnes
        {
            get { return _numOfOddOnes; }
            set
            {
                _numOfOddOnes = value;
                RaisePropertyChanged("NumOfOddOnes");
            }
        }

        private int _numOfMultipleOnes;

        public int NumOfMultipleOnes
        {
            get { return _numOfMultipleOnes; }
            set
            {
                _numOfMultipleOnes = value;
                RaisePropertyChanged("NumOfMultipleOnes");
            }
        }

        private int _numOfAllOnes;

        public int NumOfAllOnes
        {
            get { return _numOfAllOnes; }
            set
            {
                _numOfAllOnes = value;
                RaisePropertyChanged("NumOfAllOnes");
            }
        }
        private string _lettersOddMultipleAllExplanation;
        /// <summary>
        /// A single explanation string covers all three counts above, rather than one string per
        /// count.
        /// </summary>
        public string LettersOddMultipleAllExplanation
        {
            get { return _lettersOddMultipleAllExplanation; }
            set
            {
                _lettersOddMultipleAllExplanation = value;
                RaisePropertyChanged("LettersOddMultipleAllExplanation");
            }
        }

        private int _numOfSoulInstinct;
        /// <summary>
        /// The number, title and explanation for this entry are three separate properties. Setting
        /// NumOfSoulInstinct does not set TitleOfSoulInstinct or SoulInstinctExplanation.
        /// </summary>
        public int NumOfSoulInstinct
        {
            get { return _numOfSoulInstinct; }
            set
            {
                _numOfSoulInstinct = value;
                RaisePropertyChanged("NumOfSoulInstinct");
            }
        }
        private string _titleOfSoulInstinct;
        public string TitleOfSoulInstinct
        {
            get { return _titleOfSoulInstinct; }
            set
            {
                _titleOfSoulInstinct = value;
                RaisePropertyChanged("TitleOfSoulInstinct");
            }
        }
        private string _soulInstinctExplanation;
        public string SoulInstinctExplanation
        {
            get { return _soulInstinctExplanation; }
            set
            {
                _soulInstinctExplanation = value;
                RaisePropertyChanged("SoulInstinctExplanation");
            }
        }
        private int _numOfPersonality;
        /// <summary>
        /// NumOfPersonality pairs with UnseenPersonalityExplanation, and the two names share no
        /// common stem. Search for both when changing this pair.
        /// </summary>
        public int NumOfPersonality
        {
            get { return _numOfPersonality; }
            set
            {
                _numOfPersonality = value;
                RaisePropertyChanged("NumOfPersonality");
            }
        }
        private string _unseenPersonalityExplanation;
        public string UnseenPersonalityExplanation
        {
            get { return _unseenPersonalityExplanation; }
            set
            {
                _unseenPersonalityExplanation = value;
                RaisePropertyChanged("UnseenPersonalityExplanation");
            }
        }

        private int _numOfFate;
        /// <summary>
        /// The int here and FateNumberExplanation below are stored and notified separately. A view
        /// showing both refreshes each only when its own property is set.
        /// </summary>
        public int NumOfFate
        {
            get { return _numOfFate; }
            set
            {
                _numOfFate = value;
                RaisePropertyChanged("NumOfFate");
            }
        }
        private string _fateNumberExplanation;
        public string FateNumberExplanation
        {
            get { return _fateNumberExplanation; }
            set
            {
                _fateNumberExplanation = value;
                RaisePropertyChanged("FateNumberExplanation");
            }
        }
        private string _chakraValues;
        /// <summary>
        /// A single string column; any structure inside the text is up to the code that writes and
        /// reads it.
        /// </summary>
        public string ChakraValues
        {
            get { return _chakraValues; }
            set
            {
                _chakraValues = value;
                RaisePropertyChanged("ChakraValues");
            }
        }
        private string _chakraAnalysis;
        public string ChakraAnalysis
        {
            get { return _chakraAnalysis; }
            set
            {
                _chakraAnalysis = value;
                RaisePropertyChanged("ChakraAnalysis");
            }
        }
        private string _carmicNumbers;
        /// <summary>
        /// Carmic is spelled this way in the property and in the event string. Through sqlite-net
        /// it is also the column name, so renaming it changes which column is read and written.
        /// </summary>
        public string CarmicNumbers
        {
            get { return _carmicNumbers; }
            set
            {
                _carmicNumbers = value;
                RaisePropertyChanged("CarmicNumbers");
            }
        }
        private string _carmicNumbersAllBalancingExp;
        public string CarmicNumbersAllBalancingExp
        {
            get { return _carmicNumbersAllBalancingExp; }
            set
            {
                _carmicNumbersAllBalancingExp = value;
                RaisePropertyChanged("CarmicNumbersAllBalancingExp");
            }
        }
        private string _auraTitle;
        /// <summary>
        /// The aura entry has only a title and an explanation, with no numeric property, unlike
        /// most entries here.
        /// </summary>
        public string AuraTitle
        {
            get { return _auraTitle; }
            set
            {
                _auraTitle = value;
                RaisePropertyChanged("AuraTitle");
            }
        }
        private string _auraExplanation;
        public string AuraExplanation
        {
            get { return _auraExplanation; }
            set
            {
                _auraExplanation = value;
                RaisePropertyChanged("AuraExplanation");
            }
        }
        private int _numOfLifeGoal;
        /// <summary>
        /// NumOfLifeGoal is an int, but its title and explanation are strings set on their own.
        /// </summary>
        public int NumOfLifeGoal
        {
            get { return _numOfLifeGoal; }
            set
            {
                _numOfLifeGoal = value;
                RaisePropertyChanged("NumOfLifeGoal");
            }
        }
        private string _lifeGoalTitle;
        public string LifeGoalTitle
        {
            get { return _lifeGoalTitle; }
            set
            {
                _lifeGoalTitle = value;
                RaisePropertyChanged("LifeGoalTitle");
            }
        }
        private string _lifeGoalExplanation;
        public string LifeGoalExplanation
        {
            get { return _lifeGoalExplanation; }
            set
            {
                _lifeGoalExplanation = value;
                RaisePropertyChanged("LifeGoalExplanation");
            }
        }
        private string _numOfLifeRoad;
        /// <summary>
        /// NumOfLifeRoad is a string, unlike the int Num properties around it. It therefore starts
        /// as null instead of 0, and a bound view shows the text exactly as assigned.
        /// </summary>
        public string NumOfLifeRoad
        {
            get { return _numOfLifeRoad; }
            set
            {
                _numOfLifeRoad = value;
                RaisePropertyChanged("NumOfLifeRoad");
            }
        }
        private string _lifeRoadExplanation;
        public string LifeRoadExplanation
        {
            get { return _lifeRoadExplanation; }
            set
            {
                _lifeRoadExplanation = value;
                RaisePropertyChanged("LifeRoadExplanation");
            }
        }
        private int _numOfDayOfBirth;
        /// <summary>
        /// An int kept apart from BirthDate. It is not derived from the date here and changes only
        /// when assigned.
        /// </summary>
        public int  NumOfDayOfBirth
        {
            get { return _numOfDayOfBirth; }
            set
            {
                _numOfDayOfBirth = value;
                RaisePropertyChanged("NumOfDayOfBirth");
            }
        }
        private string _birthdayExplanation;
        public string BirthdayExplanation
        {
            get { return _birthdayExplanation; }
            set
            {
                _birthdayExplanation = value;
                RaisePropertyChanged("BirthdayExplanation");
            }
        }
        private string _harmonyOfLifeGoalAndSoulNumbers;
        /// <summary>
        /// Each of the three harmony pairs stores its numbers as one string plus an explanation
        /// string. The numbers side is text, not int, so it can hold more than one value in
        /// whatever form the caller writes.
        /// </summary>
        public string HarmonyOfLifeGoalAndSoulNumbers
        {
            get { return _harmonyOfLifeGoalAndSoulNumbers; }
            set
            {
                _harmonyOfLifeGoalAndSoulNumbers = value;
                RaisePropertyChanged("HarmonyOfLifeGoalAndSoulNumbers");
            }
        }
        private string _harmonyOfLifeGoalAndSoulExplanation;
        public string HarmonyOfLifeGoalAndSoulExplanation
        {
            get { return _harmonyOfLifeGoalAndSoulExplanation; }
            set
            {
                _harmonyOfLifeGoalAndSoulExplanation = value;
                RaisePropertyChanged("HarmonyOfLifeGoalAndSoulExplanation");
            }
        }
        private string _harmonyOfLifeGoalAndFateNumbers;
        public string HarmonyOfLifeGoalAndFateNumbers
        {
            get { return _harmonyOfLifeGoalAndFateNumbers; }
            set
            {
                _harmonyOfLifeGoalAndFateNumbers = value;
                RaisePropertyChanged("HarmonyOfLifeGoalAndFateNumbers");
            }
        }
        private string _harmonyOfLifeGoalAndFateExplanation;

        public string HarmonyOfLifeGoalAndFateExplanation
        {
            get { return _harmonyOfLifeGoalAndFateExplanation; }
            set
            {
                _harmonyOfLifeGoalAndFateExplanation = value;
                RaisePropertyChanged("HarmonyOfLifeGoalAndFateExplanation");
            }
        }
        private string _harmonyOfSoulAndFateNumbers;
        public string HarmonyOfSoulAndFateNumbers
        {
            get { return _harmonyOfSoulAndFateNumbers; }
            set
            {
                _harmonyOfSoulAndFateNumbers = value;
                RaisePropertyChanged("HarmonyOfSoulAndFateNumbers");
            }
        }
        private string _harmonyOfSoulAndFateExplanation;
        public string HarmonyOfSoulAndFateExplanation
        {
            get { return _harmonyOfSoulAndFateExplanation; }
            set
            {
                _harmonyOfSoulAndFateExplanation = value;
                RaisePropertyChanged("HarmonyOfSoulAndFateExplanation");
            }
        }
        private string _peakFightCycles;
        /// <summary>
        /// A single string sitting beside the four peak and four fight entries. It is not built
        /// from them here and is not updated when they change.
        /// </summary>
        public string PeakFightCycles
        {
            get { return _peakFightCycles; }
            set
            {
                _peakFightCycles = value;
                RaisePropertyChanged("PeakFightCycles");
            }
        }
        private int _firstPeakNumber;
        /// <summary>
        /// Each of the four peaks, and each of the four fights below, has an int number, a title
        /// and an explanation. All twelve peak and fight properties are set independently.
        /// </summary>
        public int FirstPeakNumber
        {
            get { return _firstPeakNumber; }
            set
            {
                _firstPeakNumber = value;
                RaisePropertyChanged("FirstPeakNumber");
            }
        }
        private string _firstPeakTitle;
        public string FirstPeakTitle
        {
            get { return _firstPeakTitle; }
            set
            {
                _firstPeakTitle = value;
                RaisePropertyChanged("FirstPeakTitle");
            }
        }
        private string _firstPeakNumberExplanation;
        public string FirstPeakNumberExplanation
        {
            get { return _firstPeakNumberExplanation; }
            set
            {
                _firstPeakNumberExplanation = value;
                RaisePropertyChanged("FirstPeakNumberExplanation");
            }
        }
        private int _secondPeakNumber;

        public int SecondPeakNumber
        {
            get { return _secondPeakNumber; }
            set
            {
                _secondPeakNumber = value;
                RaisePropertyChanged("SecondPeakNumber");
            }
        }
        private string _secondPeakTitle;

        public string SecondPeakTitle
        {
            get { return _secondPeakTitle; }
            set
            {
                _secondPeakTitle = value;
                RaisePropertyChanged("SecondPeakTitle");
            }
        }
        private string _secondPeakNumberExplanation;

        public string SecondPeakNumberExplanation
        {
            get { return _secondPeakNumberExplanation; }
            set
            {
                _secondPeakNumberExplanation = value;
                RaisePropertyChanged("SecondPeakNumberExplanation");
            }
        }
        private int _thirdPeakNumber;
        public int ThirdPeakNumber
        {
            get { return _thirdPeakNumber; }
            set
            {
                _thirdPeakNumber = value;
                RaisePropertyChanged("ThirdPeakNumber");
            }
        }
        private string _thirdPeakTitle;
        public string ThirdPeakTitle
        {
            get { return _thirdPeakTitle; }
            set
            {
                _thirdPeakTitle = value;
                RaisePropertyChanged("ThirdPeakTitle");
            }
        }
        private string _thirdPeakNumberExplanation;
        public string ThirdPeakNumberExplanation
        {
            get { return _thirdPeakNumberExplanation; }
            set
            {
                _thirdPeakNumberExplanation = value;
                RaisePropertyChanged("ThirdPeakNumberExplanation");
            }
        }
        private int _forthPeakNumber;
        /// <summary>
        /// Forth is spelled this way in the property names, the event strings and, through
        /// sqlite-net, the column names. Keep that spelling in bindings and queries, or they will
        /// not match.
        /// </summary>
        public int ForthPeakNumber
        {
            get { return _forthPeakNumber; }
            set
            {
                _forthPeakNumber = value;
                RaisePropertyChanged("ForthPeakNumber");
            }
        }
        private string _forthPeakTitle;
        public string ForthPeakTitle
        {
            get { return _forthPeakTitle; }
            set
            {
                _forthPeakTitle = value;
                RaisePropertyChanged("ForthPeakTitle");
            }
        }
        private string _forthPeakNumberExplanation;
        public string ForthPeakNumberExplanation
        {
            get { return _forthPeakNumberExplanation; }
            set
            {
                _forthPeakNumberExplanation = value;
                RaisePropertyChanged("ForthPeakNumberExplanation");
            }
        }
        private int _firstFightNumber;
        /// <summary>
        /// The fight entries mirror the peak entries: an int number, then a title and an
        /// explanation, each stored and notified on its own.
        /// </summary>
        public int FirstFightNumber
        {
            get { return _firstFightNumber; }
            set
            {
                _firstFightNumber = value;
                RaisePropertyChanged("FirstFightNumber");
            }
        }
        private string _firstFightTitle;
        public string FirstFightTitle
        {
            get { return _firstFightTitle; }
            set
            {
                _firstFightTitle = value;
                RaisePropertyChanged("FirstFightTitle");
            }
        }
        private string _firstFightNumberExplanation;
        public string FirstFightNumberExplanation
        {
            get { return _firstFightNumberExplanation; }
            set
            {
                _firstFightNumberExplanation = value;
                RaisePropertyChanged("FirstFightNumberExplanation");
            }
        }
        private int _secondFightNumber;
        public int SecondFightNumber
        {
            get { return _secondFightNumber; }
            set
            {
                _secondFightNumber = value;
                RaisePropertyChanged("SecondFightNumber");
            }
        }
        private string _secondFightTitle;
        public string SecondFightTitle
        {
            get { return _secondFightTitle; }
            set
            {
                _secondFightTitle = value;
                RaisePropertyChanged("SecondFightTitle");
            }
        }
        private string _secondFightNumberExplanation;
        public string SecondFightNumberExplanation
        {
            get { return _secondFightNumberExplanation; }
            set
            {
                _secondFightNumberExplanation = value;
                RaisePropertyChanged("SecondFightNumberExplanation");
            }
        }
        private int _thirdFightNumber;
        public int ThirdFightNumber
        {
            get { return _thirdFightNumber; }
            set
            {
                _thirdFightNumber = value;
                RaisePropertyChanged("ThirdFightNumber");
            }
        }
        private string _thirdFightTitle;
        public string ThirdFightTitle
        {
            get { return _thirdFightTitle; }
            set
            {
                _thirdFightTitle = value;
                RaisePropertyChanged("ThirdFightTitle");
            }
        }
        private string _thirdFightNumberExplanation;
        public string ThirdFightNumberExplanation
        {
            get { return _thirdFightNumberExplanation; }
            set
            {
                _thirdFightNumberExplanation = value;
                RaisePropertyChanged("ThirdFightNumberExplanation");
            }
        }
        private int _forthFightNumber;
        public int ForthFightNumber
        {
            get { return _forthFightNumber; }
            set
            {
                _forthFightNumber = value;
                RaisePropertyChanged("ForthFightNumber");
            }
        }
        private string _forthFightTitle;
        public string ForthFightTitle
        {
            get { return _forthFightTitle; }
            set
            {
                _forthFightTitle = value;
                RaisePropertyChanged("ForthFightTitle");
            }
        }
        private string _forthFightNumberExplanation;
        public string ForthFightNumberExplanation
        {
            get { return _forthFightNumberExplanation; }
            set
            {
                _forthFightNumberExplanation = value;
                RaisePropertyChanged("ForthFightNumberExplanation");
            }
        }
        private string _lifeCycle;
        /// <summary>
        /// A single string beside the youth, adult and old-age entries below. It is not combined
        /// from them here.
        /// </summary>
        public string LifeCycle
        {
            get { return _lifeCycle; }
            set
            {
                _lifeCycle = value;
                RaisePropertyChanged("LifeCycle");
            }
        }
        private int _youthPeriodEffect;
        /// <summary>
        /// Each of the three periods has an int effect, a title and an explanation. The title
        /// properties use Cycle in their names while the others use Period, so bindings must use
        /// each name as written.
        /// </summary>
        public int YouthPeriodEffect
        {
            get { return _youthPeriodEffect; }
            set
            {
                _youthPeriodEffect = value;
                RaisePropertyChanged("YouthPeriodEffect");
            }
        }
        private string _youthCycleTitle;
        public string YouthCycleTitle
        {
            get { return _youthCycleTitle; }
            set
            {
                _youthCycleTitle = value;
                RaisePropertyChanged("YouthCycleTitle");
            }
        }
        private string _youthPeriodEffectExplanation;
        public string YouthPeriodEffectExplanation
        {
            get { return _youthPeriodEffectExplanation; }
            set
            {
                _youthPeriodEffectExplanation = value;
                RaisePropertyChanged("YouthPeriodEffectExplanation");
            }
        }
        private int _adultPeriodEffect;
        public int AdultPeriodEffect
        {
            get { return _adultPeriodEffect; }
            set
            {
                _adultPeriodEffect = value;
                RaisePropertyChanged("AdultPeriodEffect");
            }
        }
        private string _adultCycleTitle;
        public string AdultCycleTitle
        {
            get { return _adultCycleTitle; }
            set
            {
                _adultCycleTitle = value;
                RaisePropertyChanged("AdultCycleTitle");
            }
        }
        private string _adultPeriodEffectExplanation;
        public string AdultPeriodEffectExplanation
        {
            get { return _adultPeriodEffectExplanation; }
            set
            {
                _adultPeriodEffectExplanation = value;
                RaisePropertyChanged("AdultPeriodEffectExplanation");
            }
        }
        private int _oldAgePeriodEffect;
        public int OldAgePeriodEffect
        {
            get { return _oldAgePeriodEffect; }
            set
            {
                _oldAgePeriodEffect = value;
                RaisePropertyChanged("OldAgePeriodEffect");
            }
        }
        private string _oldCycleTitle;
        /// <summary>
        /// The name is OldCycleTitle, not OldAgeCycleTitle as the neighbouring names would suggest,
        /// and the event string uses the same spelling.
        /// </summary>
        public string OldCycleTitle
        {
            get { return _oldCycleTitle; }
            set
            {
                _oldCycleTitle = value;
                RaisePropertyChanged("OldCycleTitle");
            }
        }
        private string _oldAgePeriodEffectExplanation;
        public string OldAgePeriodEffectExplanation
        {
            get { return _oldAgePeriodEffectExplanation; }
            set
            {
                _oldAgePeriodEffectExplanation = value;
                RaisePropertyChanged("OldAgePeriodEffectExplanation");
            }
        }
        private string _pinCodeFirstFiveNumber;
        /// <summary>
        /// One string, followed by five separate explanation properties. Nothing here checks its
        /// length or content, or ties any character of it to a particular explanation.
        /// </summary>
        public string PinCodeFirstFiveNumber
        {
            get { return _pinCodeFirstFiveNumber; }
            set
            {
                _pinCodeFirstFiveNumber = value;
                RaisePropertyChanged("PinCodeFirstFiveNumber");
            }
        }
        private string _firstPinNumberExplanation;
        public string FirstPinNumberExplanation
        {
            get { return _firstPinNumberExplanation; }
            set
            {
                _firstPinNumberExplanation = value;
                RaisePropertyChanged("FirstPinNumberExplanation");
            }
        }
        private string _secondPinNumberExplanation;
        public string SecondPinNumberExplanation
        {
            get { return _secondPinNumberExplanation; }
            set
            {
                _secondPinNumberExplanation = value;
                RaisePropertyChanged("SecondPinNumberExplanation");
            }
        }
        private string _thirdPinNumberExplanation;
        public string ThirdPinNumberExplanation
        {
            get { return _thirdPinNumberExplanation; }
            set
            {
                _thirdPinNumberExplanation = value;
                RaisePropertyChanged("ThirdPinNumberExplanation");
            }
        }

        private string _forthPinNumberExplanation;
        public string ForthPinNumberExplanation
        {
            get { return _forthPinNumberExplanation; }
            set
            {
                _forthPinNumberExplanation = value;
                RaisePropertyChanged("ForthPinNumberExplanation");
            }
        }

        private string _fifthPinNumberExplanation;
        /// <summary>
        /// The last data property. Only the event and its helper follow, so a new column is added
        /// by repeating the field, property and RaisePropertyChanged pattern above this point.
        /// </summary>
        public string FifthPinNumberExplanation
        {
            get { return _fifthPinNumberExplanation; }
            set
            {
                _fifthPinNumberExplanation = value;
                RaisePropertyChanged("FifthPinNumberExplanation");
            }
        }


        /// <summary>
        /// A field-like event. It is null until the first handler subscribes, which is why
        /// RaisePropertyChanged tests it before invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Private helper shared by every notifying setter. It passes this object as sender and the
        /// given name inside PropertyChangedEventArgs, and runs all handlers synchronously before
        /// the setter returns.
        /// </summary>
        private void RaisePropertyChanged(string property)
        {
            // Skips the call when nothing is subscribed, for example while a freshly created
            // object is being filled. Invoking a null delegate would throw NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
