// Stand-in for com.google.common.base.MoreObjects (Guava).
namespace com.google.common.@base
{
    public static class MoreObjects
    {
        public static ToStringHelper toStringHelper(string className) => new ToStringHelper(className);

        // Builds "ClassName{name=value, name=value}"; with omitNullValues() pairs whose value is null are left out.
        public sealed class ToStringHelper : java.lang.Object
        {
            private readonly string className;
            private readonly System.Collections.Generic.List<(string name, object value)> pairs = new();
            private bool omitNulls;

            internal ToStringHelper(string className) { this.className = className ?? throw new java.lang.NullPointerException(); }

            public ToStringHelper omitNullValues() { omitNulls = true; return this; }

            public ToStringHelper add(string name, object value)
            {
                pairs.Add((name ?? throw new java.lang.NullPointerException(), value));
                return this;
            }

            public override string toString()
            {
                var sb = new System.Text.StringBuilder(className).Append('{');
                string sep = "";
                foreach (var (name, value) in pairs)
                {
                    if (value == null && omitNulls) continue;
                    sb.Append(sep).Append(name).Append('=').Append(java.lang.String.valueOf(value));
                    sep = ", ";
                }
                return sb.Append('}').ToString();
            }
        }
    }
}
