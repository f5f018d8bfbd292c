/*
 * Describes a license through abstract accessors and converts it to and from JSON with the shared
 * config mapper. FromJson applies LicenseHelper's replacements before reading into JsonLicense,
 * and ToJson reverts them after writing, so the two are inverses around the mapper. toString
 * prints a framed summary of contact, identifier, description and version.
 */
#pragma warning disable 1591

namespace com.draravan.jopt.framework.Licensing
{
	public abstract class LicenseInfo : global::java.lang.Object
	{
		public LicenseInfo()
		{
		}

		public abstract global::com.google.common.collect.ImmutableList Modules();

		public abstract string ProductName();

		public abstract string Version();

		public abstract string Identifier();

		public abstract string Description();

		public abstract string Contact();

		public abstract global::java.util.Optional Signature();

		public static JsonLicense FromJson(string content)
		{
			// Key-to-value replacement here undoes the value-to-key replacement that ToJson
			// applies, so text written by ToJson reads back correctly.
			var json = LicenseHelper.ApplyReplacements(content);
			var mapper = global::com.draravan.jopt.config.serialize.ConfigSerialization.objectMapper();
			return (JsonLicense) mapper.readValue(json, global::ikvm.@internal.ClassLiteral<JsonLicense>.Value);
		}

		public override string toString()
		{
			var builder = new global::java.lang.StringBuilder();
			builder.append("\n");
			builder.append("\n====================================================================================");
			builder.append(new global::java.lang.StringBuilder().append("\nLicense contact    : ").append(this.Contact()).toString());
			builder.append(new global::java.lang.StringBuilder().append("\nLicense indentifier: ").append(this.Identifier()).toString());
			builder.append(new global::java.lang.StringBuilder().append("\nLicense description: ").append(this.Description()).toString());
			builder.append(new global::java.lang.StringBuilder().append("\nLicense version    : ").append(this.Version()).toString());
			builder.append("\n====================================================================================");
			builder.append("\n");
			return builder.toString();
		}

		public virtual string ToJson()
		{
			var mapper = global::com.draravan.jopt.config.serialize.ConfigSerialization.objectMapper();
			// The mapper serializes the concrete subclass of this object.
			var json = mapper.writeValueAsString(this);
			return LicenseHelper.RevertReplacements(json);
		}
	}
}
