using System.Linq;
using System.Resources;
using System.Globalization;
using System.Collections;
using Dallanix;

namespace Core.Extensions
{
    public static class ResourceExtensions
    {
        /// <summary>
        /// Reads the resource set for the culture named by the lower-cased enum name, falling back
        /// to parent cultures. A key with no entry gives null, which then fails at Trim.
        /// </summary>
        public static string TranslateResource(this ResourceManager ResourceManager, string Key, CultureType Language)
        {
            return ResourceManager
                        .GetResourceSet(new CultureInfo(Language.ToString().ToLower()), true, true)
                        .GetString(Key)
                        .Trim();
        }

        /// <summary>
        /// Reverse lookup that returns the key of the first entry whose text equals Value exactly.
        /// With no match, it gives null.
        /// </summary>
        public static string GetKey(this ResourceManager ResourceManager, string Value, CultureType Language)
        {
            return ResourceManager
                    .GetResourceSet(new CultureInfo(Language.ToString().ToLower()), true, true)
                    .Cast<DictionaryEntry>()
                    .Where(a => a.Value.ToString() == Value)
                    .FirstOrDefault()
                    .Key?.ToString()
                    .Trim();
        }
    }
}
