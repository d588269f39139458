/*
 * Tests for the StaticMethods numerology calculations. Each test feeds a name, a birth date or
 * ready numbers and compares the result with hand-worked numbers. The birthday tests are pinned to
 * fixed dates. The personal year, month and day tests depend on today's date, so they recompute
 * the expected value from DateTime.Today with two local helpers instead of fixing it. Harmony,
 * chakra and letter-effect tests check thresholds, counts and ties. The last tests cover which
 * day, month and year strings are accepted as a birthday.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Numerology.Constants;
using Numerology.Model;
using Xunit;

namespace Numerology.Tests
{
    public class StaticMethodsTests
    {
        /// <summary>
        /// Maps any positive number to 1..9, with multiples of 9 giving 9: 27 gives 26 % 9 + 1 = 9,
        /// and 14 gives 13 % 9 + 1 = 5. It is only called with positive sums, since 0 would give 0.
        /// </summary>
        static int DigitRoot(int number)
        {
            return (number - 1) % 9 + 1;
        }

        /// <summary>
        /// Adds the character codes minus '0', so the input must hold only the ASCII digits 0-9;
        /// the callers pass ToString output of positive ints.
        /// </summary>
        static int SumOfDigits(string digits)
        {
            int sum = 0;
            foreach (char digit in digits)
            {
                sum += digit - '0';
            }
            return sum;
        }

        [Theory]
        [InlineData("IIEO", 11)]   // vowels 9+9+5+6 = 29, whose digits add to 11
        [InlineData("EO", 11)]     // 5+6 = 11
        [InlineData("IEE", 19)]    // 9+5+5 = 19 stays
        [InlineData("IIAU", 22)]   // 9+9+1+3 = 22 stays
        [InlineData("III", 9)]     // 27 mod 9 = 0 gives 9
        [InlineData("EİBT", 5)]    // 5+9 = 14 mod 9; B and T are consonants
        [InlineData("BCD", 9)]     // no vowels: 0 gives 9
        public void SoulInstinctNumberReducesTheVowels(string name, int expected)
        {
            // Unlike the local DigitRoot, the method under test reports a vowel sum of 0 as 9, as
            // the BCD row requires.
            Assert.Equal(expected, StaticMethods.GetSoulInstinctNumber(name));
        }

        [Fact]
        public void PersonalityNumberCountsOnlyConsonantsAndKeepsMasterNumbers()
        {
            // R9 + R9 + D4 = 22; the vowels A and E are left out.
            Assert.Equal(22, StaticMethods.GetPersonalityNumber("RARED"));
        }

        [Fact]
        public void FateNumberCountsEveryKnownLetterAndSkipsTheRest()
        {
            // A1 + R9 + I9 = 19; the space, the digit and the dot count for nothing.
            Assert.Equal(19, StaticMethods.GetFateNumber("A R-1.I"));
            // Z8 + Z8 + Z8 = 24, reduced to 6.
            Assert.Equal(6, StaticMethods.GetFateNumber("ZZZ"));
        }

        [Theory]
        [InlineData(5, 3, 1990, 9)]    // 531990 -> 27 -> 9
        [InlineData(11, 3, 1990, 6)]   // 1131990 with a 9 appended
        [InlineData(22, 3, 1990, 8)]   // 2231990 with 99 appended
        [InlineData(5, 11, 1990, 8)]   // 5111990 with a 9 appended
        public void LifeGoalIsTheDigitSumOfTheDateDownToOneDigit(int day, int month, int year, int expected)
        {
            // The rows cover a master-number day, both 11 and 22, and a master-number month, each
            // changing the expected result.
            Assert.Equal(expected, StaticMethods.GetNumOfLifeGoal(new DateTime(year, month, day)));
        }

        [Fact]
        public void EachLifeCycleStartsTheYearAfterTheOneBeforeEnds()
        {
            foreach (int lifeGoal in Constants.Constants.LifeCycles.Keys)
            {
                // "0-A yaş, B-C yaş, D+ yaş": B is A + 1 and D is C + 1.
                int[] ages = Regex.Matches(StaticMethods.GetLifeCycle(lifeGoal), @"\d+").Select(m => int.Parse(m.Value)).ToArray();
                Assert.Equal(ages[1] + 1, ages[2]);
                Assert.Equal(ages[3] + 1, ages[4]);
            }
        }

        [Fact]
        public void PeaksAndFightsComeFromTheReducedDayMonthAndYear()
        {
            // The expected values below fit these parts: 3 + 5 = 8, 5 + 1 = 6, 8 + 6 = 14 reduced
            // to 5, and 3 + 1 = 4. The fights fit the differences 5 - 3 = 2, 5 - 1 = 4, 4 - 2 = 2
            // and 3 - 1 = 2.
            var birthDate = new DateTime(1990, 3, 5);   // day 5, month 3, year 1990 -> 1

            int firstPeak = StaticMethods.GetFirstPeakNumber(birthDate);
            int secondPeak = StaticMethods.GetSecondPeakNumber(birthDate);
            Assert.Equal(8, firstPeak);
            Assert.Equal(6, secondPeak);
            Assert.Equal(5, StaticMethods.GetThirdPeakNumber(firstPeak, secondPeak));
            Assert.Equal(4, StaticMethods.GetForthPeakNumber(birthDate));

            int firstFight = StaticMethods.GetFirstFightNumber(birthDate);
            int secondFight = StaticMethods.GetSecondFightNumber(birthDate);
            Assert.Equal(2, firstFight);
            Assert.Equal(4, secondFight);
            Assert.Equal(2, StaticMethods.GetThirdFightNumber(firstFight, secondFight));
            Assert.Equal(2, StaticMethods.GetForthFightNumber(birthDate));
        }

        [Fact]
        public void PeaksKeepElevenAndTwentyTwo()
        {
            // Month 2 + day 9 = 11 is kept, and 11 + 11 = 22 is kept.
            Assert.Equal(11, StaticMethods.GetFirstPeakNumber(new DateTime(1990, 2, 9)));
            Assert.Equal(22, StaticMethods.GetThirdPeakNumber(11, 11));
            // The parts are reduced to one digit first: month 11 -> 2, day 29 -> 2.
            Assert.Equal(4, StaticMethods.GetFirstPeakNumber(new DateTime(1990, 11, 29)));
        }

        [Fact]
        public void PinCodeHoldsDayMonthYearTheirSumAndDayPlusSum()
        {
            // Day 5, month 3, 1990 reduced to 1, their sum 5 + 3 + 1 = 9, and day plus sum 5 + 9 =
            // 14 reduced to 5.
            Assert.Equal("5,3,1,9,5", StaticMethods.GetPinCodeFirstFiveNumber(new DateTime(1990, 3, 5)));
            // 29 -> 2, 12 -> 3, 1985 -> 5, 2+3+5 = 10 -> 1, 2+1 = 3.
            Assert.Equal("2,3,5,1,3", StaticMethods.GetPinCodeFirstFiveNumber(new DateTime(1985, 12, 29)));
        }

        [Fact]
        public void PersonalYearCountsFromTheBirthdayOfThisYear()
        {
            DateTime today = DateTime.Today;
            int yearDigits = SumOfDigits(today.Year.ToString());

            // A birthday today has come: the year is the digit root of day, month and this year.
            var birthdayToday = new DateTime(1990, today.Month, today.Day);
            // Day and month are joined as text before the digits are added. Day 5 in month 3 gives
            // "53", so 5 + 3 = 8 plus this year's digit sum. The birth year 1990 plays no part.
            int thisYear = DigitRoot(SumOfDigits(today.Day.ToString() + today.Month) + yearDigits);
            Assert.Equal(thisYear, StaticMethods.GetPersonalYear(birthdayToday));

            // A birthday still to come this year gives the year before, 1 wrapping round to 9.
            DateTime tomorrow = today.AddDays(1);
            // On the last day of the year, tomorrow's birthday falls in the next year, so that
            // half of the test is skipped.
            if (tomorrow.Year == today.Year)
            {
                var birthdayTomorrow = new DateTime(1990, tomorrow.Month, tomorrow.Day);
                int before = DigitRoot(SumOfDigits(tomorrow.Day.ToString() + tomorrow.Month) + yearDigits) - 1;
                Assert.Equal(before == 0 ? 9 : before, StaticMethods.GetPersonalYear(birthdayTomorrow));
            }
        }

        [Fact]
        public void PersonalMonthAndDayAddTodaysMonthAndDay()
        {
            DateTime today = DateTime.Today;
            // As with the personal year, the expected value is rebuilt from today's month and day,
            // so it changes from run to run.
            Assert.Equal(DigitRoot(SumOfDigits(today.Month.ToString()) + 7), StaticMethods.GetPersonalMonth(7));
            Assert.Equal(DigitRoot(SumOfDigits(today.Day.ToString()) + 3), StaticMethods.GetPersonalDay(3));
        }

        /// <summary>
        /// The rows sit in pairs at each band's edges: difference 6 gives Freeze, 5 to 3 give Cold,
        /// 2 to -2 give Neutral, -3 to -5 give Warm, and -6 to -9 give Hot. Below -9 the result
        /// falls back to Neutral.
        /// </summary>
        [Theory]
        [InlineData(9, 3, HarmonyType.Freeze)]   // 6
        [InlineData(8, 3, HarmonyType.Cold)]     // 5
        [InlineData(6, 3, HarmonyType.Cold)]     // 3
        [InlineData(5, 3, HarmonyType.Neutral)]  // 2
        [InlineData(1, 3, HarmonyType.Neutral)]  // -2
        [InlineData(1, 4, HarmonyType.Warm)]     // -3
        [InlineData(1, 6, HarmonyType.Warm)]     // -5
        [InlineData(1, 7, HarmonyType.Hot)]      // -6
        [InlineData(2, 11, HarmonyType.Hot)]     // -9
        [InlineData(1, 11, HarmonyType.Neutral)] // -10, past the table
        public void HarmonyFollowsTheDifferenceThresholds(int lifeGoal, int soul, HarmonyType expected)
        {
            Assert.Equal(expected, StaticMethods.HarmonyOfLifeGoalAndSoul(lifeGoal, soul));
        }

        [Fact]
        public void HarmonyOfSoulAndFateTakesItsSecondArgumentFirst()
        {
            // The soul number 1 is passed first and the fate number 9 second: 9 - 1 = 8.
            Assert.Equal(HarmonyType.Freeze, StaticMethods.HarmonyOfSoulAndFate(1, 9));
        }

        [Fact]
        public void ChakraAnalysisCountsLettersPerNumberAndNamesTheMissingOnes()
        {
            Dictionary<int, int> chakras = StaticMethods.GetChakraAnalysis("Ayşe Demir");

            // A1 Y7 Ş1 E5, D4 E5 M4 I9 R9; the space counts for nothing.
            var expected = new Dictionary<int, int> { { 1, 2 }, { 2, 0 }, { 3, 0 }, { 4, 2 }, { 5, 2 }, { 6, 0 }, { 7, 1 }, { 8, 0 }, { 9, 2 } };
            Assert.Equal(expected, chakras);
            // The numbers with a count of 0 are listed in ascending order and joined with " - ".
            Assert.Equal("2 - 3 - 6 - 8", StaticMethods.GetCarmicChakras(chakras));
        }

        [Fact]
        public void NoKarmicChakraWhenEveryNumberIsPresent()
        {
            // These nine letters are taken to cover every number from 1 to 9, so no count is zero
            // and the fixed no-karmic-chakra message comes back.
            Dictionary<int, int> chakras = StaticMethods.GetChakraAnalysis("abcdefghi");

            Assert.Equal("Karmik Çakranız Bulunmamaktadır", StaticMethods.GetCarmicChakras(chakras));
        }

        [Fact]
        public void EffectsOfLettersCountEachGroup()
        {
            Dictionary<EffectOfLetter, int> effects = StaticMethods.GetEffectsOfLetters("Ayşe Demir");

            // Odd: A Ş; Multiple: Y E D E M; All: I R.
            Assert.Equal(2, effects[EffectOfLetter.Odd]);
            Assert.Equal(5, effects[EffectOfLetter.Multiple]);
            Assert.Equal(2, effects[EffectOfLetter.All]);
        }

        /// <summary>
        /// Every group tied for the largest count is returned, in the order Odd, Multiple, All. All
        /// zeros therefore returns all three.
        /// </summary>
        [Theory]
        [InlineData(4, 4, 1, new[] { "Odd", "Multiple" })]
        [InlineData(1, 2, 3, new[] { "All" })]
        [InlineData(0, 0, 0, new[] { "Odd", "Multiple", "All" })]
        public void BiggestEffectListsEveryGroupThatTies(int odd, int multiple, int all, string[] expected)
        {
            Assert.Equal(expected, StaticMethods.FindTheBiggestOfEffectsOfLetters(odd, multiple, all));
        }

        [Fact]
        public void ValidDateForBirthdayGivesDayMonthAndYear()
        {
            var expected = new Dictionary<string, int> { { "Day", 31 }, { "Month", 12 }, { "Year", 1990 } };
            // Valid input comes back as a dictionary keyed Day, Month and Year, holding the parsed
            // ints.
            Assert.Equal(expected, StaticMethods.ReturnValidDateForBirthday("31", "12", "1990"));
        }

        /// <summary>
        /// The rows cover a day that is not a number, a day of 0 or 32, a month of 0 or 13, and a
        /// year too far back. Each must give null rather than throw.
        /// </summary>
        [Theory]
        [InlineData("beş", "3", "1990")]
        [InlineData("0", "3", "1990")]
        [InlineData("32", "3", "1990")]
        [InlineData("5", "0", "1990")]
        [InlineData("5", "13", "1990")]
        [InlineData("5", "3", "1000")]
        public void InvalidDateForBirthdayGivesNull(string day, string month, string year)
        {
            Assert.Null(StaticMethods.ReturnValidDateForBirthday(day, month, year));
        }

        [Fact]
        public void BirthdayInANextYearIsInvalid()
        {
            // The year is computed at run time, so the case always stays one year ahead of the
            // clock.
            string nextYear = (DateTime.Now.Year + 1).ToString();
            Assert.Null(StaticMethods.ReturnValidDateForBirthday("5", "3", nextYear));
        }
    }
}
