/*
 * Turns a name and a birth date into numerology numbers and harmony ratings. The name methods look
 * up each uppercased character in Constants.Letters, then sum or count the matches and reduce the
 * total. The date methods join or add date parts and reduce them through
 * GetSpecialNumberFromNumber, which either goes down to one digit or stops at 11 and 22. Some
 * results feed later calls: the first two peak or fight numbers give the third, GetChakraAnalysis
 * feeds GetCarmicChakras, and GetPersonalYear feeds GetPersonalMonth, which feeds GetPersonalDay.
 * The class keeps no state, but the universal and personal methods read DateTime.Now.
 */
using Numerology.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Numerology.Constants
{
    /// <summary>
    /// Ordered from the largest positive difference to the most negative; GetDifference picks one
    /// of these.
    /// </summary>
    public enum HarmonyType { Freeze, Cold, Neutral, Warm, Hot }
    public static class StaticMethods
    {
        /// <summary>
        /// Returns a dictionary with the keys "Day", "Month" and "Year" when all three strings
        /// parse as integers, the day is 1–31, the month is 1–12, and the year is above 1000 and
        /// not after the current year. Every other case returns null, including null, non-numeric
        /// or overflowing text caught below.
        /// </summary>
        public static Dictionary<string,int> ReturnValidDateForBirthday(string day,string month,string year)
        {
            try
            {
                int Day = int.Parse(day);
                int Month = int.Parse(month);
                int Year = int.Parse(year);
                if (Day< 32 && Day>0 && Month< 13 && Month>0 && Year> 1000)
                {
                    if (Year <= DateTime.Now.Year)
                    {
                        return new Dictionary<string, int>()
                     {
                        {"Day",Day},
                        {"Month",Month},
                        {"Year",Year}
                     };
                    }

                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Uppercases with the current culture and returns the first character; an empty string
        /// makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public static char GetStartingLetter(string name)
        {
            name = name.ToUpper();
            return char.Parse(name.Substring(0,1));
        }
        public static Dictionary<EffectOfLetter,int> GetEffectsOfLetters(string name)
        {

            Dictionary<EffectOfLetter, int> charAmount = new Dictionary<EffectOfLetter, int>()
                                                         {{EffectOfLetter.Odd,0},{EffectOfLetter.Multiple,0},{EffectOfLetter.All,0}};
            name = name.ToUpper();
            foreach (char q in name)
            {
                if (Constants.Letters.Any(x => x.Letter == q.ToString()))
                {
                    LetterModel letter = Constants.Letters.First(x => x.Letter == q.ToString());
                    charAmount[letter.EffectOfLetter] += 1;
                }
            }
                return charAmount;
        }
        /// <summary>
        /// Sums the values of the vowel entries, then reduces the total. A total whose digits add
        /// up to exactly 11, such as 29 or 38, returns 11. Totals of 11, 19 and 22 are returned
        /// unchanged. Anything else is taken mod 9, with 0 mapped to 9, which equals the repeated
        /// digit sum: 14 gives 5 and 18 gives 9. A name with no vowels totals 0 and so returns 9.
        /// </summary>
        public static int GetSoulInstinctNumber(string name)
        {
            int number = 0;
            name = name.ToUpper();
            foreach (char q in name)
            {
                if (Constants.Letters.Any(x => x.Letter == q.ToString()))
                {
                    LetterModel letter = Constants.Letters.First(x => x.Letter == q.ToString());
                    if (letter.IsVovel)
                    {
                        number += letter.NumberOfLetter;
                    }
                }
            }
            // Runs before the switch, so a total of 29 returns 11 instead of 29 mod 9, which is 2.
            if (CheckBiggerThan9AndSumEquals11(number))
            {
                return 11;
            }
            switch (number)
            {
                case 11:
                case 19:
                case 22:
                    return number;
                default:
                    break;
            }
            number %= 9;
            if (number == 0)
            {
                return 9;
            }
            return number;
        }
        /// <summary>
        /// Uses the same reduction as GetSoulInstinctNumber, applied only to entries whose vowel
        /// flag is false.
        /// </summary>
        public static int GetPersonalityNumber(string name)
        {
            int number = 0;
            name = name.ToUpper();
            foreach (char q in name)
            {
                if (Constants.Letters.Any(x => x.Letter == q.ToString()))
                {
                    LetterModel letter = Constants.Letters.First(x => x.Letter == q.ToString());
                    if (!letter.IsVovel)
                    {
                        number += letter.NumberOfLetter;
                    }
                }
            }
            if (CheckBiggerThan9AndSumEquals11(number))
            {
                return 11;
            }
            switch (number)
            {
                case 11:
                case 19:
                case 22:
                    return number;
                default:
                    break;
            }
            number %= 9;
            if (number==0)
            {
                return 9;
            }
            return number;
        }
        /// <summary>
        /// Uses the same reduction over every matched letter; for example, "ALİ" totals 1 + 3 + 9 =
        /// 13 and returns 4.
        /// </summary>
        public static int GetFateNumber(string name)
        {
            int number = 0;
            name = name.ToUpper();
            foreach (char q in name)
            {
                if (Constants.Letters.Any(x => x.Letter == q.ToString()))
                {
                    LetterModel letter = Constants.Letters.First(x => x.Letter == q.ToString());
                    number += letter.NumberOfLetter;
                }
            }
            if (CheckBiggerThan9AndSumEquals11(number))
            {
                return 11;
            }
            switch (number)
            {
                case 11:
                case 19:
                case 22:
                    return number;
                default:
                    break;
            }
            number %= 9;
            if (number == 0)
            {
                return 9;
            }
            return number;
        }
        /// <summary>
        /// Counts the letters for each value. Keys 1–9 are created first so that every value in
        /// Constants.Letters has a slot and the increment below never misses a key; values that no
        /// letter has stay at 0.
        /// </summary>
        public static Dictionary<int,int> GetChakraAnalysis(string name)
        {
            Dictionary<int, int> chakraAnalysis = new Dictionary<int, int>();
            for (int i = 1; i < 10; i++)
            {
                chakraAnalysis.Add(i, 0);
            }
            name = name.ToUpper();
            foreach (char q in name)
            {
                if (Constants.Letters.Any(x => x.Letter == q.ToString()))
                {
                    LetterModel letter = Constants.Letters.First(x => x.Letter == q.ToString());
                    chakraAnalysis[letter.NumberOfLetter] += 1;
                }
            }
            return chakraAnalysis;
        }
        /// <summary>
        /// Lists every key whose count is 0, joined with " - " in the dictionary's enumeration
        /// order, then cuts off the trailing three-character separator. For example, zeros at 4 and
        /// 7 build "4 - 7 - " and return "4 - 7". When no count is 0 the string stays empty, and
        /// the fixed Turkish message is returned instead.
        /// </summary>
        public static string GetCarmicChakras(Dictionary<int,int> chakraAnalysis)
        {
            string karmicChakras = "";
            foreach (KeyValuePair<int, int> k in chakraAnalysis)
            {
                if (k.Value==0)
                {
                    karmicChakras += string.Format("{0} - ", k.Key);
                }
            }
            if (karmicChakras.Length>3)
            {
                return karmicChakras.Substring(0, karmicChakras.Length - 3);
            }
            return "Karmik Çakranız Bulunmamaktadır";
        }
        public static int GetNumOfDayOfBirth(DateTime birthDate)
        {
            return birthDate.Day;
        }
        /// <summary>
        /// Writes the day, month and year without zero padding, appends "9" for day 11, "99" for
        /// day 22 and "9" for month 11, then sums the digits of the string again and again until
        /// the value is 9 or less. Day 5, month 3, year 1990 gives "531990", then 27, then 9. Day
        /// 11, month 11, year 2000 gives "1111200099", then 24, then 6. The day is at least 1, so
        /// the result is always 1–9.
        /// </summary>
        public static int GetNumOfLifeGoal(DateTime birthDate)
        {
            double number = 0;
            string date;
            int day = birthDate.Day;
            int month = birthDate.Month;
            int year = birthDate.Year;
            date = day.ToString() + month.ToString() + year.ToString();
            if (day == 11)
            {
                date += 9;
            }
            if (day == 22)
            {
                date += "9" + 9;
            }
            if (month == 11)
            {
                date += 9;
            }
            number = double.Parse(date);
            while (number > 9)
            {
                number = 0;
                foreach (char q in date)
                {
                    number += double.Parse(q.ToString());
                }
                date = number.ToString();
            }
            return int.Parse(number.ToString());
            
        }
        /// <summary>
        /// Builds the same string as GetNumOfLifeGoal but keeps summing digits only while the value
        /// is above 12, so the final number can be 10, 11 or 12. masterNumber holds the value that
        /// the last pass summed. For example, "531990" sums to 27, then 27 sums to 9, giving
        /// "27/9", while day 1, month 1, year 2000 gives "112000" and 4, so "112000/4".
        /// </summary>
        public static string GetNumOfLifeRoad(DateTime birthDate)
        {
            double number = 0;
            double masterNumber = 0;
            string date;
            int day = birthDate.Day;
            int month = birthDate.Month;
            int year = birthDate.Year;
            date = day.ToString() + month.ToString() + year.ToString();
            if (day == 11)
            {
                date += 9;
            }
            if (day == 22)
            {
                date += "9" + 9;
            }
            if (month == 11)
            {
                date += 9;
            }
            number = double.Parse(date);
            while (number > 12)
            {
                number = 0;
                foreach (char q in date)
                {
                    number += double.Parse(q.ToString());
                }
                masterNumber = double.Parse(date);
                date = number.ToString();
            }
            return masterNumber.ToString() + "/" + number.ToString();
        }
        /// <summary>
        /// LifeGoalAndSoul and LifeGoalAndFate subtract the second number from the life goal;
        /// SoulAndFate subtracts the soul number from the fate number, in the order of its meaning
        /// table, HarmonyOfFateAndSoul.
        /// </summary>
        public static HarmonyType HarmonyOfLifeGoalAndSoul(int numOfLifeGoal,int numOfSoul)
        {

            return GetDifference(numOfLifeGoal,numOfSoul);
        }
        public static HarmonyType HarmonyOfLifeGoalAndFate(int numOfLifeGoal,int numOfFate)
        {
            return GetDifference(numOfLifeGoal,numOfFate);
        }
        public static HarmonyType HarmonyOfSoulAndFate(int numOfSoul, int numOfFate)
        {
            return GetDifference(numOfFate,numOfSoul);
        }
        /// <summary>
        /// Reduces month and day each to one digit, adds them, and reduces the sum while keeping 11
        /// and 22: month 5 and day 6 give 11, which stays 11.
        /// </summary>
        public static int GetFirstPeakNumber(DateTime birthDate)
        {
            return GetSpecialNumberFromNumber(GetSpecialNumberFromNumber(birthDate.Month, true) + GetSpecialNumberFromNumber(birthDate.Day, true));
        }
        public static int GetSecondPeakNumber(DateTime birthDate)
        {
            return GetSpecialNumberFromNumber(GetSpecialNumberFromNumber(birthDate.Day, true) + GetSpecialNumberFromNumber(birthDate.Year, true));
        }
        public static int GetThirdPeakNumber(int firstPeak, int secondPeak)
        {
            return GetSpecialNumberFromNumber(firstPeak + secondPeak);
        }
        public static int GetForthPeakNumber(DateTime birthDate)
        {
            return GetSpecialNumberFromNumber(GetSpecialNumberFromNumber(birthDate.Month, true) + GetSpecialNumberFromNumber(birthDate.Year, true));
        }
        /// <summary>
        /// Fight numbers are absolute differences of one-digit reductions, so each is in 0–8, and
        /// the third, taken from the first two, stays in 0–8 as well.
        /// </summary>
        public static int GetFirstFightNumber(DateTime birthDate)
        {
            return Math.Abs(GetSpecialNumberFromNumber(birthDate.Month, true) - GetSpecialNumberFromNumber(birthDate.Day, true));
        }
        public static int GetSecondFightNumber(DateTime birthDate)
        {
            return Math.Abs(GetSpecialNumberFromNumber(birthDate.Day, true) - GetSpecialNumberFromNumber(birthDate.Year, true));
        }
        public static int GetThirdFightNumber(int firstFight,int secondFight)
        {
            return Math.Abs(firstFight - secondFight);
        }
        public static int GetForthFightNumber(DateTime birthDate)
        {
            return Math.Abs(GetSpecialNumberFromNumber(birthDate.Month, true) - GetSpecialNumberFromNumber(birthDate.Year, true));
        }
        /// <summary>
        /// Reduces the day, month and year each to one digit, takes the fourth digit from their sum
        /// and the fifth from the first plus the fourth. Day 5, month 3, year 1990 (1990 becomes
        /// 19, then 10, then 1) gives 5, 3, 1, then 9, then 14 reduced to 5, so "5,3,1,9,5".
        /// </summary>
        public static string GetPinCodeFirstFiveNumber(DateTime birthDate)
        {
            int day = birthDate.Day;
            int month = birthDate.Month;
            int year = birthDate.Year;

            int firstDigit = GetSpecialNumberFromNumber(day, true);
            int secondDigit = GetSpecialNumberFromNumber(month, true);
            int thirdDigit = GetSpecialNumberFromNumber(year, true);
            int forthDigit = GetSpecialNumberFromNumber(firstDigit + secondDigit + thirdDigit, true);
            int fifthDigit = GetSpecialNumberFromNumber(firstDigit + forthDigit, true);
            return string.Format("{0},{1},{2},{3},{4}", firstDigit, secondDigit, thirdDigit, forthDigit, fifthDigit);
        }
        /// <summary>
        /// Indexes LifeCycles directly, so any value other than 1–9, 11 or 22 throws
        /// KeyNotFoundException; GetPeakFightCycle accepts only 1–9.
        /// </summary>
        public static string GetLifeCycle(int lifeGoal)
        {
            return Constants.LifeCycles[lifeGoal];
        }
        public static string GetPeakFightCycle(int lifeGoal)
        {
            return Constants.PeakFightCycles[lifeGoal];
        }
        /// <summary>
        /// The three period effects use the default mode, so 11 and 22 survive: month 11, day 29
        /// and year 2009 each give 11.
        /// </summary>
        public static int GetYouthPeriodEffects(DateTime birthDate)
        {
            return GetSpecialNumberFromNumber(birthDate.Month);
        }
        public static int GetAdultPeriodEffects(DateTime birthDate)
        {
            return GetSpecialNumberFromNumber(birthDate.Day);
        }
        public static int GetOldAgePeriodEffects(DateTime birthDate)
        {
            return GetSpecialNumberFromNumber(birthDate.Year);
        }
        public static int GetUniversalYear()
        {
            return GetSpecialNumberFromNumber(DateTime.Now.Year,true);
        }
        /// <summary>
        /// Sums the digits of the birth day, the birth month and the current year, then reduces to
        /// 1–9. Before this year's birthday the value drops by one, with 0 wrapping to 9; on the
        /// birthday itself it does not drop. For example, day 5, month 3 and current year 2000 give
        /// "532000", 10, then 1, or 9 while today is still before that day.
        /// </summary>
        public static int GetPersonalYear(DateTime birthDate)
        {
            int personalYearNumber = 0;
            string numString = birthDate.Day.ToString() + birthDate.Month.ToString() + DateTime.Now.Year.ToString();
            foreach (var item in numString)
            {
                personalYearNumber += int.Parse(item.ToString());
            }
            int pyn= GetSpecialNumberFromNumber(personalYearNumber,true);
            if (DateTime.Now.Month<birthDate.Month||(DateTime.Now.Month==birthDate.Month&&birthDate.Day>DateTime.Now.Day))
            {
                var unOfficialPersonalYearNumber = pyn - 1;
                if (unOfficialPersonalYearNumber==0)
                {
                    return 9;
                }
                else
                {
                    return unOfficialPersonalYearNumber;
                }
            }
            return pyn;
        }
        /// <summary>
        /// Adds the digits of the current month and of personalYear and reduces to 1–9: month 12
        /// with personal year 9 gives 1 + 2 + 9 = 12, then 3.
        /// </summary>
        public static int GetPersonalMonth(int personalYear)
        {
            int personalMonthNumber = 0;
            string numString = DateTime.Now.Month.ToString() + personalYear.ToString();
            foreach (var item in numString)
            {
                personalMonthNumber += int.Parse(item.ToString());
            }
            return GetSpecialNumberFromNumber(personalMonthNumber,true);
        }
        /// <summary>
        /// Follows the same pattern with personalMonth and today's day: 3 and day 28 give 3 + 2 + 8
        /// = 13, then 4.
        /// </summary>
        public static int GetPersonalDay(int personalMonth)
        {
            int personalDayNumber = 0;
            string numString = personalMonth.ToString() + DateTime.Now.Day.ToString();
            foreach (var item in numString)
            {
                personalDayNumber += int.Parse(item.ToString());
            }
            return GetSpecialNumberFromNumber(personalDayNumber,true);
        }
        #region Private Methods
        /// <summary>
        /// Maps num1 - num2 to a band: 6 or more is Freeze, 3–5 is Cold, -2 to 2 is Neutral, -5 to
        /// -3 is Warm and -9 to -6 is Hot. For example, 2 - 9 = -7 gives Hot, while anything below
        /// -9, such as 1 - 22 = -21, falls back to Neutral.
        /// </summary>
        private static HarmonyType GetDifference(int num1, int num2)
        {
            var dif = num1 - num2;
            if (dif >= 6)
            {
                return HarmonyType.Freeze;
            }
            else if (dif >= 3)
            {
                return HarmonyType.Cold;
            }
            else if (dif >= -2)
            {
                return HarmonyType.Neutral;
            }
            else if (dif >= -5)
            {
                return HarmonyType.Warm;
            }
            else if (dif >= -9)
            {
                return HarmonyType.Hot;
            }
            return HarmonyType.Neutral;
        }
        /// <summary>
        /// Compares a single pass of the digit sum with 11, so 29, 38 and 92 return true, while 11
        /// itself, whose digits sum to 2, returns false.
        /// </summary>
        private static bool CheckBiggerThan9AndSumEquals11(int number)
        {
            var sum = 0;
            string numString = number.ToString();
            foreach (var item in numString)
            {
                sum += int.Parse(item.ToString());
            }
            if (sum==11)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Does one pass only, so 99 gives 18, not 9. A negative input would pass '-' to int.Parse
        /// and throw FormatException.
        /// </summary>
        private static int SumOfNumbersInNumber(int number)
        {
            var sumOfNumbers = 0;
            string stringOfNumber = number.ToString();
            foreach (var item in stringOfNumber)
            {
                sumOfNumbers += int.Parse(item.ToString());
            }
            return sumOfNumbers;
        }
        /// <summary>
        /// With onlyNine set, the digit sum repeats until the value is 9 or less, so 1993 gives 22,
        /// then 4. Otherwise the loop also stops at 11 or 22, so 1993 stays 22 and 29 becomes 11.
        /// Values of 9 or less, including 0, are returned as given.
        /// </summary>
        private static int GetSpecialNumberFromNumber(int number,bool onlyNine=false)
        {
            if (onlyNine)
            {
                if (number > 9)
                {
                    do
                    {
                        number = SumOfNumbersInNumber(number);
                    } while (number>9);

                    return number;
                }
                return number;
            }
            if (number>9&&number!=11&&number!=22)
            {
                do
                {
                    number = SumOfNumbersInNumber(number);
                } while (number>9&& number!=11 && number!=22);

                return number;
            }
            return number;
        }
        /// <summary>
        /// Returns the name of every group that equals the largest count, in Odd, Multiple, All
        /// order, so a tie gives several entries: 2, 0, 2 gives Odd and All. The list is never
        /// empty.
        /// </summary>
        public static List<string> FindTheBiggestOfEffectsOfLetters(int oddOne,int multipleOne,int allOne)
        {
            var list = new List<string>();
            var num = Math.Max(Math.Max(oddOne, multipleOne), allOne);
            if(num==oddOne)
            {
                list.Add("Odd");
            }
            if (num==multipleOne)
            {
                list.Add("Multiple");
            }
            if (num==allOne)
            {
                list.Add("All");
            }
            return list;
        }
        #endregion
    }
}
