// Stand-in of java.util.Locale (Mono.Android): a language (and optional country) code.
namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public Locale(string language) : this(language, "")
        {
        }

        public Locale(string language, string country)
        {
            Language = (language ?? "").ToLowerInvariant();
            Country = (country ?? "").ToUpperInvariant();
        }

        /// <summary>
        /// Starts as en_US here; on Android it follows the phone's language.
        /// </summary>
        public static Locale Default { get; set; } = new Locale("en", "US");

        public string Language { get; }

        public string Country { get; }

        public override string ToString()
        {
            return Country.Length == 0 ? Language : Language + "_" + Country;
        }
    }
}
