/*
 * String helpers for display text, slugs, phone numbers, URLs and generated codes. ToUniqueName
 * and ToUniqueNameOldschool lowercase and trim the input, then run a fixed chain of private steps:
 * spaces to hyphens, disallowed characters stripped, hyphen runs collapsed. They throw if Validate
 * rejects the result. The old-school chain also folds å, ä, ö, æ and ø and strips accents before
 * removing symbols. Two of the code builders draw from one shared Random through the locked
 * NextSixDigits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;

using Core.Util;

namespace Core.Extensions
{
    public static class StringExtensions
    {
        // One generator for every call: generators made close together in time give the same digits.
        private static readonly Random random = new Random();

        public static string ToTitleCase(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            // TextInfo.ToTitleCase leaves all-capital words alone, so "hello WORLD" gives "Hello
            // WORLD".
            return CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(str);
        }

        public static string UppercaseFirst(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            // Only the first character is upper-cased, in the current culture: "abc" gives "Abc".
            return char.ToUpper(str[0]) + str.Substring(1);
        }

        public static string ShortenTo(this string str, int chars)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            if (str.Length <= chars)
            {
                return str;
            }

            // The ellipsis comes after the cut, so "abcdef" at 4 gives the 7-character "abcd...";
            // a negative chars makes Substring throw ArgumentOutOfRangeException.
            return str.Substring(0, chars) + "...";
        }

        public static string ShortenToForced(this string str, int chars, bool endWithThreePoints)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            // Checked after the empty test, so null or empty input comes back even when chars is
            // below 3.
            if (chars < 3)
            {
                throw new Exception("Invalid value for paramter chars. Minmum is 3");
            }

            if (str.Length <= chars)
            {
                return str;
            }

            if (endWithThreePoints)
            {
                return str.Substring(0, chars) + "...";
            }
            else
            {
                return str.Substring(0, chars) + ".";
            }
        }

        #region Uniquename
        public static string ToUniqueName(this string input)
        {
            string str = input.ToLower().Trim();
            // One pass only, so three spaces become two; ChangeSpaces turns those into "--", which
            // ReplaceDoubleHyphens then collapses.
            str = str.Replace("  ", " ");

            str = ChangeSpaces(str);
            // Trace: " Hello  World! " becomes "hello world!", then "hello-world!", then
            // "hello-world". Accents are not folded in this chain, so "café" loses the é and gives
            // "caf".
            str = RemoveSymbols(str);
            str = ReplaceDoubleHyphens(str);

            if (!Validate(str))
            {
                throw new Exception(string.Format("{0} didn't pass validation", str));
            }

            return str;
        }

        public static string ToUniqueNameOldschool(this string input)
        {
            string str = input.ToLower().Trim();
            str = str.Replace("  ", " ");

            str = ChangeSpaces(str);
            // Must run before RemoveAccents: æ and ø have no Unicode decomposition, so the ASCII
            // step would drop them and "smørbrød" would give "smrbrd" instead of "smorbrod".
            str = ChangeSpecialChars(str);
            str = RemoveAccents(str);
            str = RemoveSymbols(str);
            str = ReplaceDoubleHyphens(str);

            if (!Validate(str))
            {
                throw new Exception(string.Format("{0} didn't pass validation", str));
            }

            return str;
        }

        private static string ChangeSpecialChars(string name)
        {
            // äåö 
            name = name.Replace("å", "a");
            name = name.Replace("ä", "a");
            name = name.Replace("ö", "o");

            name = name.Replace("Å", "a");
            name = name.Replace("Ä", "a");
            name = name.Replace("Ö", "o");

            // æø
            name = name.Replace("æ", "ae");
            name = name.Replace("ø", "o");

            name = name.Replace("Æ", "ae");
            name = name.Replace("Ø", "o");

            return name;
        }

        private static string ReplaceDoubleHyphens(string name)
        {
            // String.Replace makes one left-to-right pass, so "a----b" first becomes "a--b"; the
            // loop repeats until no "--" remains, giving "a-b".
            while (name.IndexOf("--") >= 0)
            {
                name = name.Replace("--", "-");
            }

            return name;
        }

        private static string ChangeSpaces(string name)
        {
            return name.Replace(" ", "-");
        }

        private static string RemoveAccents(string input)
        {
            // FormKD splits é into e plus a combining accent, and compatibility forms such as
            // ligatures into plain letters.
            string nrmForm = input.Normalize(NormalizationForm.FormKD);
            // ASCII encoding whose fallbacks write nothing, so every non-ASCII code unit,
            // split-off accents included, is dropped: "café" gives "cafe".
            Encoding removal = Encoding.GetEncoding(
                                    Encoding.ASCII.CodePage,
                                    new EncoderReplacementFallback(""),
                                    new DecoderReplacementFallback(""));

            byte[] bytes = removal.GetBytes(nrmForm);

            return Encoding.ASCII.GetString(bytes);
        }

        private static string RemoveSymbols(string input)
        {
            // Collects each character outside the allowed set, then deletes it from the input. The
            // set matches the one in Validate. Capital ASCII letters are not in it, so input must
            // already be lowercase or "Ab" gives "b".
            List<char> charList = new List<char>();

            foreach (char chr in input.ToCharArray())
            {
                if (chr >= 'a' && chr <= 'z')
                {
                    continue;
                }
                else if (chr >= '0' && chr <= '9')
                {
                    continue;
                }
                else if (chr == '-')
                {
                    continue;
                }
                else if (chr == 'å')
                {
                    continue;
                }
                else if (chr == 'ä')
                {
                    continue;
                }
                else if (chr == 'ö')
                {
                    continue;
                }
                else if (chr == 'Å')
                {
                    continue;
                }
                else if (chr == 'Ä')
                {
                    continue;
                }
                else if (chr == 'Ö')
                {
                    continue;
                }
                else if (chr == 'æ')
                {
                    continue;
                }
                else if (chr == 'ø')
                {
                    continue;
                }
                else if (chr == 'Æ')
                {
                    continue;
                }
                else if (chr == 'Ø')
                {
                    continue;
                }
                else
                {
                    charList.Add(chr);
                }
            }

            foreach (char chr in charList)
            {
                input = input.Replace(chr.ToString(), "");
            }

            return input;
        }

        /// <summary>
        /// Accepts only a–z, 0–9, hyphen and the listed Nordic letters, and rejects any "--"; an
        /// empty string passes.
        /// </summary>
        private static bool Validate(string name)
        {
            foreach (char chr in name.ToCharArray())
            {
                if (chr >= 'a' && chr <= 'z')
                {
                    continue;
                }
                else if (chr >= '0' && chr <= '9')
                {
                    continue;
                }
                else if (chr == '-')
                {
                    continue;
                }
                else if (chr == 'å')
                {
                    continue;
                }
                else if (chr == 'ä')
                {
                    continue;
                }
                else if (chr == 'ö')
                {
                    continue;
                }
                else if (chr == 'Å')
                {
                    continue;
                }
                else if (chr == 'Ä')
                {
                    continue;
                }
                else if (chr == 'Ö')
                {
                    continue;
                }
                else if (chr == 'æ')
                {
                    continue;
                }
                else if (chr == 'ø')
                {
                    continue;
                }
                else if (chr == 'Æ')
                {
                    continue;
                }
                else if (chr == 'Ø')
                {
                    continue;
                }
                else
                {
                    return false;
                }
            }

            if (name.IndexOf("--") >= 0)
            {
                return false;
            }

            return true;
        }
        #endregion

        public static string RemoveDigits(this string key)
        {
            // Without RegexOptions.ECMAScript, \d also matches non-ASCII decimal digits; null
            // input throws ArgumentNullException.
            return Regex.Replace(key, @"\d", "");
        }

        public static long RemoveNonDigits(this string str)
        {
            // "+44 (0) 12-34" gives 4401234, so leading zeros vanish. No digits at all throws
            // FormatException, and a value above Int64.MaxValue throws OverflowException.
            return Convert.ToInt64(Regex.Replace(str, "[^0-9]", ""));
        }

        public static string RemoveWhitespace(this string str)
        {
            // Removes only the space character; tabs and line breaks stay.
            while (!string.IsNullOrEmpty(str) && str.IndexOf(" ") >= 0)
            {
                str = str.Replace(" ", string.Empty);
            }

            return str;
        }

        public static string FormatPhoneNumberFunctional(this string str, string prefix = "")
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            str = RemoveWhitespace(str);

            // With a prefix, a leading 0 is swapped for it: "012 345 6789" with "+44" gives
            // "+44123456789". With no prefix, only the spaces are removed.
            if (!string.IsNullOrEmpty(prefix) && str.Length > 0)
            {
                if (str[0] == '0')
                {
                    str = str.Substring(1);
                }

                str = prefix + str;
            }

            return str;
        }

        public static string FormatPhoneNumberDisplay(this string str, string prefix = "")
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            str = RemoveWhitespace(str);

            // Grouping runs before the prefix step and counts the leading 0: "0123456789" becomes
            // "0123 456 789", and with "+44" the result is "+44 (0) 123 456 789".
            if (str.Length >= 9)
            {
                str = str.Insert(4, " ");
                str = str.Insert(8, " ");
            }

            if (!string.IsNullOrEmpty(prefix) && str.Length > 0)
            {
                if (str[0] == '0')
                {
                    str = str.Substring(1);
                }

                str = prefix + @" (0) " + str;
            }

            return str;
        }

        public static string AddExtendedName(this string str, string extendedName)
        {
            if (string.IsNullOrEmpty(extendedName))
            {
                return str;
            }

            // Trimming first means a whitespace-only extension also leaves str unchanged;
            // otherwise "Alpha" with " Beta " gives "Alpha, Beta".
            extendedName = extendedName.Trim();

            if(string.IsNullOrEmpty(extendedName))
            {
                return str;
            }

            return String.Format("{0}, {1}", str, extendedName);
        }

        public static int[] ToIntArray(this string str, char delimiter = ',')
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            var stringArray = str.Split(delimiter);
            List<int> result = new List<int>();
            // Convert.ToInt32 accepts surrounding spaces, so "1, 2,3" gives [1, 2, 3], but an
            // empty piece as in "1,,2" throws FormatException.
            foreach (var n in stringArray)
            {
                result.Add(Convert.ToInt32(n));
            }

            return result.ToArray();
        }

        public static string GetUriIncludingProtocol(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            UriBuilder web = new UriBuilder(s);
            var uri = web.Uri.ToString();
            if (uri.Substring(uri.Length - 1) == @"/")
            {
                return uri.Substring(0, uri.Length - 1);
            }

            return uri;
        }

        public static string GetDomainAndPath(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            UriBuilder web = new UriBuilder(s);
            // Authority drops the scheme and any default port, and PathAndQuery drops any
            // fragment; a slash is removed only when it is the very last character.
            var uri = web.Uri.Authority + web.Uri.PathAndQuery;
            if (uri.Substring(uri.Length - 1) == @"/")
            {
                return uri.Substring(0, uri.Length - 1);
            }

            return uri;
        }

        public static string RemoveHtmlTags(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            // Matches opening, closing and self-closing tags with optional attributes, so
            // "<b>Hi</b>" gives "Hi". Singleline lets quoted values span lines. Comments are not
            // matched, since a word character must follow the "<".
            var re = new Regex(@"</?\w+((\s+\w+(\s*=\s*(?:"".*?""|'.*?'|[^'"">\s]+))?)+\s*|\s*)/?>", RegexOptions.Singleline);

            return re.Replace(str, "");
        }

        public static bool Contains(this string target, string value, StringComparison comparison)
        {
            // An empty value gives true because IndexOf returns 0 for it; a null target throws
            // NullReferenceException.
            return target.IndexOf(value, comparison) >= 0;
        }

        public static string GetLast(this string source, int tail_length)
        {
            // "abcdef" with 2 gives "ef"; a tail at least as long as the source returns the whole
            // source, and a negative length makes Substring throw.
            if (tail_length >= source.Length)
                return source;
            return source.Substring(source.Length - tail_length);
        }
        
        public static string ObneVioRQUID(this string str)
        {
            // Joins the AppID setting, eight digits of the local date from DateTime.Now and six
            // zero-padded random digits.
            return string.Format("{0}{1}{2}",
                ConfigurationManager.GetAppSetting("AppID"),
                DateTime.Now.ToString("yyyyMMdd"),
                NextSixDigits().ToString("000000"));
        }

        public static string ObneVioREFID(this string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                return str.ToUpper();
            }

            // With no input, returns four upper-case characters from 0–9 and A–F taken from a new
            // Guid.
            return System.Guid.NewGuid().ToString("N").Substring(0,4).ToUpper();
        }

        public static string ObneVioREFCODE(this string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                return str;
            }

            // Random digits are padded to six, so 42 becomes "000042".
            return NextSixDigits().ToString("000000");
        }

        private static int NextSixDigits()
        {
            // System.Random is not thread-safe, so calls on the shared instance are serialized;
            // the upper bound is exclusive, giving 0 to 999999.
            lock (random)
            {
                return random.Next(0, 1000000);
            }
        }
    }
}
