/*
 * Pins down the string extensions of Core.Extensions by example: slugs, case, shortening, digit
 * and whitespace removal, phone formats, name joining, int parsing, URL and tag cleanup, and
 * generated IDs. The ID test loads the dev configuration first.
 */
using System;
using Core.Extensions;
using Xunit;

namespace Core.Tests
{
    public class TextTests
    {
        [Fact]
        public void UniqueNamesAreLowerCaseHyphenatedAscii()
        {
            // A run of spaces or punctuation becomes one hyphen, and trailing punctuation is
            // dropped.
            Assert.Equal("hello-world-co", "Hello  World & Co!".ToUniqueName());
            Assert.Equal("åsa-øl", " Åsa Øl ".ToUniqueName());
            // Unlike ToUniqueName, this form folds letters to ASCII, with Æ becoming "ae".
            Assert.Equal("asa-ol-aerofile-cafe", "Åsa Øl Ærøfile Café".ToUniqueNameOldschool());
            Assert.Equal("a-b", "a -- b".ToUniqueNameOldschool());
            Assert.Equal("", "".ToUniqueName());
        }

        [Fact]
        public void CaseAndShortening()
        {
            Assert.Equal("Hello World", "hello world".ToTitleCase());
            Assert.Equal("Abc", "abc".UppercaseFirst());
            // Past the limit, four characters are kept plus "..."; the forced form uses its flag
            // to choose between "." and "...".
            Assert.Equal("abcd...", "abcdef".ShortenTo(4));
            Assert.Equal("abc", "abc".ShortenTo(4));
            Assert.Equal("abcd.", "abcdef".ShortenToForced(4, false));
            Assert.Equal("abcd...", "abcdef".ShortenToForced(4, true));
            Assert.Equal("", "".ShortenToForced(1, true));
            // Assert.Throws needs the exact type, so this requires a plain Exception.
            Assert.Throws<Exception>(() => "abcdef".ShortenToForced(2, true));
        }

        [Fact]
        public void DigitsAndWhitespace()
        {
            Assert.Equal("ab", "a1b2".RemoveDigits());
            // The digits are parsed as a long, so the leading zero of "081234567" is lost; with no
            // digits, parsing throws.
            Assert.Equal(81234567L, "08-123 4567".RemoveNonDigits());
            Assert.Throws<FormatException>(() => "none".RemoveNonDigits());
            // Only spaces are removed; the tab stays.
            Assert.Equal("a\tb", " a  \tb ".RemoveWhitespace());
        }

        [Fact]
        public void PhoneNumbersWithAndWithoutPrefix()
        {
            Assert.Equal("0812345678", "081 234 5678".FormatPhoneNumberFunctional());
            // A prefix replaces the leading 0. The display form groups digits 4-3-3, or adds " (0)
            // " and groups them 3-3-3 when a prefix is given. A 7-digit number is left as it is.
            Assert.Equal("+66812345678", "081 234 5678".FormatPhoneNumberFunctional("+66"));
            Assert.Equal("0812 345 678", "0812345678".FormatPhoneNumberDisplay());
            Assert.Equal("+66 (0) 812 345 678", "081 234 5678".FormatPhoneNumberDisplay("+66"));
            Assert.Equal("1234567", "1234567".FormatPhoneNumberDisplay());
        }

        [Fact]
        public void ExtendedNamesAndIntArrays()
        {
            // The extension is trimmed and joined with ", ", and a blank one adds nothing.
            Assert.Equal("Shop, Branch 2", "Shop".AddExtendedName(" Branch 2 "));
            Assert.Equal("Shop", "Shop".AddExtendedName("   "));
            Assert.Equal(new[] { 1, 2, 3 }, "1,2,3".ToIntArray());
            Assert.Equal(new[] { 4, 5 }, "4;5".ToIntArray(';'));
            // Empty input gives null, and an empty item between separators fails to parse.
            Assert.Null("".ToIntArray());
            Assert.Throws<FormatException>(() => "1,,2".ToIntArray());
        }

        [Fact]
        public void UrisTagsContainsAndTail()
        {
            Assert.Equal("http://example.com/path", "example.com/path/".GetUriIncludingProtocol());
            Assert.Equal("example.com/a?b=1", "https://example.com/a?b=1".GetDomainAndPath());
            Assert.Null("".GetDomainAndPath());
            // Tags are removed along with their attributes, including self-closing tags, while
            // entities stay encoded.
            Assert.Equal("Hi &amp; there", "<b>Hi</b> &amp; <a href='x' class=\"y\">there</a><br/>".RemoveHtmlTags());
            Assert.True("Hello".Contains("hELLO", StringComparison.OrdinalIgnoreCase));
            Assert.False("Hello".Contains("hELLO", StringComparison.Ordinal));
            Assert.Equal("ef", "abcdef".GetLast(2));
            Assert.Equal("abcdef", "abcdef".GetLast(6));
        }

        [Fact]
        public void ObneVioIdsCarryTheAppIdAndDate()
        {
            ConfigurationTests.LoadDev();
            var today = DateTime.Now.ToString("yyyyMMdd");
            // The receiver is ignored; the ID is APP01, then today's date, then six digits.
            Assert.Matches("^APP01" + today + "[0-9]{6}$", "ignored".ObneVioRQUID());
            Assert.Equal("AB1", "ab1".ObneVioREFID());
            // REFID upper-cases the value, or makes four hex digits when it is empty; REFCODE
            // keeps the value, or makes six digits for null.
            Assert.Matches("^[0-9A-F]{4}$", "".ObneVioREFID());
            Assert.Equal("x", "x".ObneVioREFCODE());
            Assert.Matches("^[0-9]{6}$", ((string)null).ObneVioREFCODE());
        }
    }
}
