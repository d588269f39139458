/*
 * Unit tests for three formatting helpers: a string extension that splits text into sentence
 * paragraphs, a converter that negates a bool, and a converter that repeats X once per unit.
 */
using System.Globalization;
using Numerology.Constants;
using Numerology.ValueConverter;
using Xunit;

namespace Numerology.Tests
{
    public class FormattingTests
    {
        [Theory]
        [InlineData("A. B?", "A.\n\nB.")]
        [InlineData("  Tek cümle  ", "Tek cümle.")]
        [InlineData("Bir.. İki.", "Bir.\n\nİki.")]
        public void ToLinedStringPutsEachSentenceInItsOwnParagraph(string text, string expected)
        {
            // Per the rows, the result trims outer spaces, ends every sentence with a full stop (a
            // question mark or doubled dot becomes one dot), and puts a blank line between
            // sentences.
            Assert.Equal(expected, text.ToLinedString());
        }

        [Fact]
        public void BoolConverterNegates()
        {
            var converter = new BoolConverter();
            Assert.Equal(false, converter.Convert(true, typeof(bool), null, CultureInfo.InvariantCulture));
            // Both directions are checked, so a converter that always returned one fixed value
            // would fail.
            Assert.Equal(true, converter.Convert(false, typeof(bool), null, CultureInfo.InvariantCulture));
        }

        [Theory]
        [InlineData(3, "XXX")]
        [InlineData(0, "")]
        public void ChakraValueConverterWritesOneXPerUnit(int value, string expected)
        {
            // A value of zero must give an empty string, not null.
            Assert.Equal(expected, new ChakraValueConverter().Convert(value, typeof(string), null, CultureInfo.InvariantCulture));
        }
    }
}
