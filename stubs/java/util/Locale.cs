// Stand-in for java.util.Locale (Java class library).
namespace java.util
{
    public sealed class Locale : java.lang.Object
    {
        private readonly string language, country;

        public Locale(string language) : this(language, "") { }

        public Locale(string language, string country)
        {
            this.language = Objects.requireNonNull(language).ToLowerInvariant();
            this.country = Objects.requireNonNull(country).ToUpperInvariant();
        }

        public string getLanguage() => language;
        public string getCountry() => country;
        public override string toString() => country.Length == 0 ? language : language + "_" + country;
        public override bool equals(object o) => o is Locale l && l.language == language && l.country == country;
        public override int hashCode() => java.lang.String.instancehelper_hashCode(toString());
    }
}
