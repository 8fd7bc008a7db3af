/*
 * Static extension helpers that load XML, parse integers leniently, map enum values to their
 * description text and back, upper-case without culture rules, serialize to JSON without following
 * reference loops, and replace whole words outside quotes. FromEnumDescription finds its match by
 * calling ToDescription on each member.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using elbelia.common.Enums;
using Newtonsoft.Json;

namespace elbelia.common
{
    public static class HmExtensions
    {
        /// <summary>
        /// Loads the XML through a stream, so that a BOM and the encoding declaration are honoured.
        /// </summary>
        public static void LoadBytearray(this XmlDocument document, byte[] xml)
        {
            using (var stream = new MemoryStream(xml))
            {
                document.Load(stream);
            }
        }

        public static int ToNumber(this string value)
        {
            int number;
            // Null, empty, non-numeric or out-of-range text gives 0, the same as a real zero. For
            // example, "12" gives 12 and "1.5" gives 0.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        public static string ToDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            // A value with no named member, such as an undefined number, has no field, so its
            // ToString text is returned.
            var attribute = field == null ? null : field.GetCustomAttribute<EnumDescriptionAttribute>();
            return attribute != null ? attribute.Description : value.ToString();
        }

        public static T FromEnumDescription<T>(this string description) where T : struct
        {
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                if (((Enum)(object)value).ToDescription() == description)
                    return value;
            }
            // When no description matches, the text is parsed as a member name, ignoring case;
            // text that matches neither throws.
            return (T)Enum.Parse(typeof(T), description, true);
        }

        public static int GetIntValue(this Enum value)
        {
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public static string ToUpperNOTurkish(this string value)
        {
            return value == null ? null : value.ToUpperInvariant();
        }

        public static string ToJSONString(this object value, int formatting = 0)
        {
            // The int is cast straight to Formatting: 0 gives compact output and 1 gives indented
            // output.
            return JsonConvert.SerializeObject(value, (Newtonsoft.Json.Formatting)formatting,
                new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
        }

        /// <summary>
        /// Replaces whole words only, case-insensitively, and none inside quotes (a filter's values);
        /// a null string stays null.
        /// </summary>
        public static string ReplaceWCI(this string value, string oldWord, string newWord)
        {
            // Quoted runs are matched first and returned unchanged, so a word inside them is never
            // replaced. For example, replacing "a" with "b" turns "a = 'a'" into "b = 'a'".
            return value == null ? null : Regex.Replace(value, "\"[^\"]*\"|'[^']*'|" + @"\b" + Regex.Escape(oldWord) + @"\b", m => m.Value[0] == '"' || m.Value[0] == '\'' ? m.Value : newWord, RegexOptions.IgnoreCase);
        }
    }
}
