/*
 * Holds the app's fixed lookup data and one string helper. Constants.Letters maps each Latin and
 * Turkish uppercase letter to a value from 1 to 9, a flag that is true only for A, E, I, İ, O, Ö,
 * U and Ü, and an EffectOfLetter group; StaticMethods scans it for every name-based number.
 * LifeCycles and PeakFightCycles map a life goal number to ready-made age-range text, and the two
 * chakra lists split the values 1–8 between them. The remaining members are name strings and icon
 * glyphs. ExtentionMethods.ToLinedString reflows text so that each sentence becomes its own
 * paragraph.
 */
using Numerology.Model;
using System.Collections.Generic;

namespace Numerology.Constants
{
    public static class Constants
    {
        #region Db Name
        public const string DB_NAME = "NumerologDB";
        #endregion
        public const int TIME_INTERVAL = 15000;
        #region Dictionaries
        public static readonly Dictionary<char, int> LettersDict = new Dictionary<char, int>()
        {
                    { 'A', 1 }, { 'B', 2 }, { 'C', 3 }, { 'Ç',3 }, { 'D', 4 }, { 'E', 5 }, { 'F', 6 }, {'G',7}, {'Ğ',7 }, {'H',8}, {'I',9}, {'İ',9},{'J',1},
                    {'K',2}, {'L',3}, {'M',4},{'N',5},{'O',6},{'Ö',6},{'P',7},{'Q',8},{'R',9},{'S',1},{'Ş',1},{'T',2},{'U',3},{'Ü',3},{'V',4},{'W',5},{'X',6},{'Y',7},{'Z',8}
        };
        public static readonly List<LetterModel> Letters = new List<LetterModel>()
        {
            new LetterModel("A",1,true,EffectOfLetter.Odd),
            new LetterModel("B",2,false,EffectOfLetter.Odd),
            new LetterModel("C",3,false,EffectOfLetter.Odd),
            new LetterModel("Ç",3,false,EffectOfLetter.Odd),
            new LetterModel("D",4,false,EffectOfLetter.Multiple),
            new LetterModel("E",5,true,EffectOfLetter.Multiple),
            new LetterModel("F",6,false,EffectOfLetter.Multiple),
            new LetterModel("G",7,false,EffectOfLetter.Multiple),
            new LetterModel("Ğ",7,false,EffectOfLetter.Multiple),
            new LetterModel("H",8,false,EffectOfLetter.All),
            new LetterModel("I",9,true,EffectOfLetter.All),
            new LetterModel("İ",9,true,EffectOfLetter.All),
            new LetterModel("J",1,false,EffectOfLetter.Odd),
            new LetterModel("K",2,false,EffectOfLetter.All),
            new LetterModel("L",3,false,EffectOfLetter.Odd),
            new LetterModel("M",4,false,EffectOfLetter.Multiple),
            new LetterModel("N",5,false,EffectOfLetter.Multiple),
            new LetterModel("O",6,true,EffectOfLetter.Multiple),
            new LetterModel("Ö",6,true,EffectOfLetter.Multiple),
            new LetterModel("P",7,false,EffectOfLetter.Multiple),
            new LetterModel("Q",8,false,EffectOfLetter.All),
            new LetterModel("R",9,false,EffectOfLetter.All),
            new LetterModel("S",1,false,EffectOfLetter.Odd),
            new LetterModel("Ş",1,false,EffectOfLetter.Odd),
            new LetterModel("T",2,false,EffectOfLetter.Odd),
            new LetterModel("U",3,true,EffectOfLetter.Odd),
            new LetterModel("Ü",3,true,EffectOfLetter.Odd),
            new LetterModel("V",4,false,EffectOfLetter.All),
            new LetterModel("W",5,false,EffectOfLetter.Multiple),
            new LetterModel("X",6,false,EffectOfLetter.Multiple),
            new LetterModel("Y",7,false,EffectOfLetter.Multiple),
            new LetterModel("Z",8,false,EffectOfLetter.All),
        };
        /// <summary>
        /// Values 2, 4 and 6 are here and 1, 3, 5, 7 and 8 are in JobLifeChakras, so together they
        /// cover 1–8 with no overlap, and 9 is in neither list.
        /// </summary>
        public static readonly List<int> FamilyChakras = new List<int> { 2, 4, 6 };
        public static readonly List<int> JobLifeChakras = new List<int> { 1, 3, 5, 7, 8 };
        /// <summary>
        /// Keys are the life goal numbers 1–9 plus 11 and 22, and each value is display text giving
        /// three consecutive age ranges. GetLifeCycle reads this with the indexer, so any other key
        /// throws KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<int, string> LifeCycles = new Dictionary<int, string>()
        {
            {1,"Gençlik Dönemi: 0-26 yaş, Erişkinlik Dönemi: 27-53 yaş, Bilgelik Dönemi: 54+ yaş"},
            {2,"Gençlik Dönemi: 0-25 yaş, Erişkinlik Dönemi: 26-52 yaş, Bilgelik Dönemi: 53+ yaş"},
            {3,"Gençlik Dönemi: 0-33 yaş, Erişkinlik Dönemi: 34-60 yaş, Bilgelik Dönemi: 61+ yaş"},
            {4,"Gençlik Dönemi: 0-32 yaş, Erişkinlik Dönemi: 33-59 yaş, Bilgelik Dönemi: 60+ yaş"},
            {5,"Gençlik Dönemi: 0-31 yaş, Erişkinlik Dönemi: 32-58 yaş, Bilgelik Dönemi: 59+ yaş"},
            {6,"Gençlik Dönemi: 0-30 yaş, Erişkinlik Dönemi: 31-57 yaş, Bilgelik Dönemi: 58+ yaş"},
            {7,"Gençlik Dönemi: 0-29 yaş, Erişkinlik Dönemi: 30-56 yaş, Bilgelik Dönemi: 57+ yaş"},
            {8,"Gençlik Dönemi: 0-28 yaş, Erişkinlik Dönemi: 29-55 yaş, Bilgelik Dönemi: 56+ yaş"},
            {9,"Gençlik Dönemi: 0-27 yaş,Erişkinlik Dönemi: 28-54 yaş, Bilgelik Dönemi: 55+ yaş"},
            {11,"Gençlik Dönemi: 0-25 yaş, Erişkinlik Dönemi: 26-52 yaş, Bilgelik Dönemi: 53+ yaş"},
            {22,"Gençlik Dönemi: 0-32 yaş, Erişkinlik Dönemi: 33-59 yaş, Bilgelik Dönemi: 60+ yaş"}
        };
        /// <summary>
        /// Covers keys 1–9 only, and each entry gives four consecutive age ranges in which the
        /// second and third each span nine years. GetNumOfLifeGoal reduces to 1–9, so every result
        /// it returns has an entry here.
        /// </summary>
        public static readonly Dictionary<int, string> PeakFightCycles = new Dictionary<int, string>()
        {
            {1,"1.Zirve/Mücadele Dönemi: 0-35 yaş, 2.Zirve/Mücadele Dönemi: 36-44 yaş, 3.Zirve/Mücadele Dönemi: 45-53 yaş, 4.Zirve/Mücadele Dönemi: 54+ yaş"},
            {2,"1.Zirve/Mücadele Dönemi: 0-34 yaş, 2.Zirve/Mücadele Dönemi: 35-43 yaş, 3.Zirve/Mücadele Dönemi: 44-52 yaş, 4.Zirve/Mücadele Dönemi: 53+ yaş"},
            {3,"1.Zirve/Mücadele Dönemi: 0-33 yaş, 2.Zirve/Mücadele Dönemi: 34-42 yaş, 3.Zirve/Mücadele Dönemi: 43-51 yaş, 4.Zirve/Mücadele Dönemi: 52+ yaş"},
            {4,"1.Zirve/Mücadele Dönemi: 0-32 yaş, 2.Zirve/Mücadele Dönemi: 33-41 yaş, 3.Zirve/Mücadele Dönemi: 42-50 yaş, 4.Zirve/Mücadele Dönemi: 51+ yaş"},
            {5,"1.Zirve/Mücadele Dönemi: 0-31 yaş, 2.Zirve/Mücadele Dönemi: 32-40 yaş, 3.Zirve/Mücadele Dönemi: 41-49 yaş, 4.Zirve/Mücadele Dönemi: 50+ yaş"},
            {6,"1.Zirve/Mücadele Dönemi: 0-30 yaş, 2.Zirve/Mücadele Dönemi: 31-39 yaş, 3.Zirve/Mücadele Dönemi: 40-48 yaş, 4.Zirve/Mücadele Dönemi: 49+ yaş"},
            {7,"1.Zirve/Mücadele Dönemi: 0-29 yaş, 2.Zirve/Mücadele Dönemi: 30-38 yaş, 3.Zirve/Mücadele Dönemi: 39-47 yaş, 4.Zirve/Mücadele Dönemi: 48+ yaş"},
            {8,"1.Zirve/Mücadele Dönemi: 0-28 yaş, 2.Zirve/Mücadele Dönemi: 29-37 yaş, 3.Zirve/Mücadele Dönemi: 38-46 yaş, 4.Zirve/Mücadele Dönemi: 47+ yaş"},
            {9,"1.Zirve/Mücadele Dönemi: 0-27 yaş, 2.Zirve/Mücadele Dönemi: 28-36 yaş, 3.Zirve/Mücadele Dönemi: 37-45 yaş, 4.Zirve/Mücadele Dönemi: 46+ yaş"}
        };
        #endregion
        #region MeanStrings
        /// <summary>
        /// One string per kind of reading. Unlike the members above, these are ordinary static
        /// fields rather than const or readonly, so any code can reassign them at run time.
        /// </summary>
        public static string LettersMeans = "Letter Means";
        public static string OddMultipleAllLettersMeans = "OddMultipleAllLetters Means";
        public static string SoulInstinctsMeans = "SoulInstincts Means";
        public static string UnseenPersonalityMeans = "UnseenPersonality Means";
        public static string FateNumberMeans = "FateNumber Means";
        public static string BirthDayMeans = "BirthDay Mean";
        public static string ChakraBalancing = "ChakraBalancing";
        public static string HarmonyOfLifeGoalAndSoulMeans = "HarmonyOfLifeGoalAndSoul Mean";
        public static string HarmonyOfLifeGoalAndFateMeans = "HarmonyOfLifeGoalAndFate Mean";
        public static string HarmonyOfFateAndSoulMeans = "HarmonyOfFateAndSoul Mean";
        public static string LifeGoalNumberMean = "LifeGoalNumber Mean";
        public static string AuraColorMean = "AuraColorMean";
        public static string LifeRoadNumberMean = "LifeRoadNumber Mean";
        public static string PeakNumberMean = "PeakNumber Mean";
        public static string FightNumberMean = "FightNumber Mean";
        public static string PeriodNumberMean = "PeriodNumber Mean";
        public static string PinCodeFirstNumberMean = "PinCodeFirstNumber Mean";
        public static string PinCodeSecondNumberMean = "PinCodeSecondNumber Mean";
        public static string PinCodeThirdNumberMean = "PinCodeThirdNumber Mean";
        public static string PinCodeForthNumberMean = "PinCodeForthNumber Mean";
        public static string PinCodeFifthNumberMean = "PinCodeFifthNumber Mean";
        public static string PersonalDayMean = "PersonalDayMean";
        public static string PersonalMonthMean = "PersonalMonthMean";
        public static string PersonalYearMean = "PersonalYearMean";
        public static string UniversalYearMean = "UniversalYearMean";

        #endregion
        #region MaterialIcons
        /// <summary>
        /// Icon glyphs written as UTF-16 escapes. Every value except Star is a surrogate pair, so
        /// each of those glyphs has a string Length of 2.
        /// </summary>
        public const string Heart = "\uDB80\uDED1";
        public const string Star = "\uF005";
        public const string Check = "\uDB80\uDD2C";
        public const string ChevronDown = "\uDB80\uDD40";
        public const string ChevronUp = "\uDB80\uDD43";
        public const string ChevronRight = "\uDB80\uDD42";
        public const string ChevronLeft = "\uDB80\uDD41";
        public const string NoteText = "\uDB80\uDF9E";
        public const string CircleEditOutline = "\uDB82\uDCD5";
        public const string SquareEditOutline = "\uDB82\uDD0C";
        public const string PencilOutline = "\uDB83\uDCB6";
        public const string ArrowLeft = "\uDB80\uDC4D";
        public const string BellOutline = "\uDB80\uDC9C";
        public const string BellRingOutline = "\uDB80\uDC9F";
        public const string CheckboxMarkedCircleOutline = "\uDB80\uDD34";
        public const string CloseCircleOutline = "\uDB80\uDD5A";
        public const string Timeline = "\uDB82\uDFD1";
        public const string TimelineOutline = "\uDB82\uDFD2";
        public const string TimelineTextOutline = "\uDB82\uDFD4";
        public const string TimelineText = "\uDB82\uDFD3";
        public const string LockCheck = "\uDB84\uDF9A";
        public const string Lock = "\uDB80\uDF3E";
        public const string LockOutline = "\uDB80\uDF41";
        public const string AccountBoxOutline = "\uDB80\uDC07";
        public const string AccountCircle = "\uDB80\uDC09";
        public const string AccountOutline = "\uDB80\uDC13";
        public const string Face = "\uDB81\uDE43";
        public const string AccountSearchOutline = "\uDB82\uDD35";
        public const string Help = "\uDB80\uDED6";
        public const string ReorderHorizontal = "\uDB81\uDE88";
        public const string ReorderVertical = "\uDB81\uDE89";
        public const string Menu = "\uDB80\uDF5C";
        public const string MenuOpen = "\uDB82\uDFAB";
        public const string Information = "\uDB80\uDEFC";
        public const string Logout = "\uDB80\uDF43";
        public const string Plus = "\uDB81\uDC15";
        public const string HeartBroken = "\uDB80\uDED4";
        public const string Magnify = "\uDB80\uDF49";
        public const string HelpRhombus = "\uDB82\uDFA5";
        public const string HelpRhombusOutline = "\uDB82\uDFA6";
        public const string PlusCircle = "\uDB81\uDC17";
        public const string PlusBox = "\uDB81\uDC16";
        #endregion
    }

    public static class ExtentionMethods
    {
        /// <summary>
        /// Splits on '.' and '?', trims each piece, ends it with a period and a blank line, then
        /// trims the trailing newlines off the whole result. For example, "Hi. How are you? "
        /// becomes "Hi.\n\nHow are you.", so a '?' turns into '.', and a decimal point splits too,
        /// so "3.5" becomes "3.\n\n5.". Empty pieces are dropped but whitespace-only ones are kept,
        /// so ". ." yields a lone ".". An empty string returns an empty string, and null throws
        /// NullReferenceException at Trim.
        /// </summary>
        public static string ToLinedString(this string str)
        {
            string line = "";
            foreach (var word in str.Trim().Split(new char[] { '.', '?' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                line += word.Trim() + ".\n\n";
            }
            return line.Trim();
        }
    }
}
