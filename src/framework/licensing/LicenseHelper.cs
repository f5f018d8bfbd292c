/*
 * Turns text into and out of a seeded character shuffle wrapped in Base64, swaps fixed substring
 * pairs in license JSON, and derives a license key from license fields. Encode shuffles with a
 * fixed seed and then Base64-encodes; Decode reverses both steps. ApplyReplacements and
 * RevertReplacements pass each stored pair through Decode before using it. BuildLicenseKey hashes
 * identifier, version and contact, embeds that hash in the license JSON, and appends a product
 * built from the hash, the identifier and a salt. It hashes the result again and keeps a slice of
 * it behind the identifier.
 */
#pragma warning disable 1591

namespace com.draravan.jopt.framework.Licensing
{
	public sealed class LicenseHelper : global::java.lang.Object
	{
		/// <summary>
		/// Encode and Decode share this seed, so changing it makes every string already encoded
		/// with the old seed decode to scrambled text.
		/// </summary>
		private const long ShuffleSeed = 56461687461L;

		private const long KeySalt = 128093L;

		/// <summary>
		/// Both sides of each pair are kept in Encode form. ApplyReplacements turns each key into
		/// its value, and RevertReplacements turns each value back into its key.
		/// </summary>
		private static readonly global::java.util.Map Replacements;

		static LicenseHelper()
		{
			Replacements = global::com.google.common.collect.ImmutableMap.of(
				(object) "b2lzZW5Wcg==", (object) "bGFkYWZHbg==",
				(object) "dGFlRA==", (object) "R3VvbWxs",
				(object) "bnRzZWxtZUU=", (object) "cm9ncm5BYQ==",
				(object) "UGFpcmxs", (object) "bG5HaW8=");
		}

		private LicenseHelper()
		{
		}

		public static string Encode(string str)
		{
			var shuffled = ShuffleText(str, ShuffleSeed);
			var bytes = global::java.lang.String.instancehelper_getBytes(shuffled);
			return global::java.util.Base64.getEncoder().encodeToString(bytes);
		}

		protected internal static string Decode(string str)
		{
			var bytes = global::java.util.Base64.getDecoder().decode(str);
			var text = UnshuffleText(global::java.lang.String.newhelper(bytes), ShuffleSeed);
			return text;
		}

		protected internal static global::java.util.Optional BuildLicenseKey(JsonLicense license)
		{
			// Clears the extra field first so its content cannot change the JSON that gets hashed
			// below.
			license = license.WithExtra(global::java.util.Optional.empty());
			// Contact is not checked, so an empty contact still produces a key.
			if (license.Modules().isEmpty() || global::java.lang.String.instancehelper_isEmpty(license.Identifier()) || global::java.lang.String.instancehelper_isEmpty(license.Version()))
			{
				return global::java.util.Optional.empty();
			}

			var keySource = new global::java.lang.StringBuilder().append(license.Identifier()).append(license.Version()).append(license.Contact()).toString();
			// Guava renders the SHA-256 digest as lowercase hex, so keyHash is 64 characters long.
			var keyHash = global::com.google.common.hash.Hashing.sha256().hashString(global::java.lang.CharSequence.Cast(keySource), global::java.nio.charset.StandardCharsets.UTF_8).toString();
			var licenseJson = license.WithKey(keyHash).ToJson();
			// ToBigInteger reads the UTF-8 bytes as one positive big-endian number. For example,
			// "A" becomes 65.
			var hashNumber = ToBigInteger(keyHash);
			var identifierNumber = ToBigInteger(license.Identifier());
			var saltNumber = ToBigInteger("128093");
			// Appends the decimal form of hash × (identifier + 128093) to the JSON that already
			// carries keyHash.
			var combined = new global::java.lang.StringBuilder().append(licenseJson).append((object) hashNumber.multiply(identifierNumber.add(saltNumber))).toString();
			var digest = global::com.google.common.hash.Hashing.sha256().hashString(global::java.lang.CharSequence.Cast(combined), global::java.nio.charset.StandardCharsets.UTF_8).toString();
			if (global::java.lang.String.instancehelper_isEmpty(digest))
			{
				return global::java.util.Optional.empty();
			}
			// The substring below needs at least 61 characters, and a SHA-256 hex digest has 64.
			if (global::java.lang.String.instancehelper_length(digest) <= 63)
			{
				return global::java.util.Optional.empty();
			}

			// Takes digest characters 11 through 60, which gives 50 characters.
			var keyPart = global::java.lang.String.instancehelper_substring(digest, 11, 61);
			// The identifier with its spaces removed becomes the key's prefix, so "My Org" gives
			// "MyOrg" followed by the 50 digest characters.
			var prefix = global::java.lang.String.instancehelper_replace(license.Identifier(), global::java.lang.CharSequence.Cast(" "), global::java.lang.CharSequence.Cast(""));
			var key = new global::java.lang.StringBuilder().append(prefix).append(keyPart).toString();
			return global::java.util.Optional.of((object) key);
		}

		protected internal static string ApplyReplacements(string str)
		{
			var result = str;
			var iterator = Replacements.entrySet().iterator();
			while (iterator.hasNext())
			{
				var entry = (global::java.util.Map.Entry) iterator.next();
				// replaceAll treats the decoded key as a regular expression and the decoded value
				// as a replacement pattern.
				result = global::java.lang.String.instancehelper_replaceAll(result, Decode((string) entry.getKey()), Decode((string) entry.getValue()));
			}
			return result;
		}

		protected internal static string RevertReplacements(string str)
		{
			var result = str;
			var iterator = Replacements.entrySet().iterator();
			while (iterator.hasNext())
			{
				var entry = (global::java.util.Map.Entry) iterator.next();
				result = global::java.lang.String.instancehelper_replaceAll(result, Decode((string) entry.getValue()), Decode((string) entry.getKey()));
			}
			return result;
		}

		protected internal static string ShuffleText(string str, long seed)
		{
			// Splitting on "" yields one element per char. The list from Arrays.asList is
			// fixed-size but supports set, which is what shuffle and swap need.
			var characters = global::java.util.Arrays.asList((object[]) global::java.lang.String.instancehelper_split(str, ""));
			global::java.util.Collections.shuffle(characters, new global::java.util.Random(seed));
			var stream = ((global::java.util.Collection) characters).stream();
			return (string) stream.collect(global::java.util.stream.Collectors.joining(global::java.lang.CharSequence.Cast("")));
		}

		/// <summary>
		/// Collections.shuffle on a random-access list swaps i-1 with nextInt(i) for i from size
		/// down to 2. This method draws the same numbers in the same order and then applies the
		/// swaps in reverse. For size 3, shuffle does swap(2,r3) and then swap(1,r2), and this
		/// method does swap(0,0), swap(1,r2) and swap(2,r3).
		/// </summary>
		private static void ReverseShuffle(global::java.util.List list, global::java.util.Random random)
		{
			var swaps = new int[list.size()];
			for (var index = swaps.Length; index >= 1; index--)
			{
				// The final draw is nextInt(1), which is always 0. It comes after the draws
				// shuffle made, so the earlier values still match.
				swaps[index - 1] = random.nextInt(index);
			}

			for (var index = 0; index < swaps.Length; index++)
			{
				global::java.util.Collections.swap(list, index, swaps[index]);
			}
		}

		protected internal static string UnshuffleText(string str, long seed)
		{
			var characters = global::java.util.Arrays.asList((object[]) global::java.lang.String.instancehelper_split(str, ""));
			ReverseShuffle(characters, new global::java.util.Random(seed));
			var stream = ((global::java.util.Collection) characters).stream();
			return (string) stream.collect(global::java.util.stream.Collectors.joining(global::java.lang.CharSequence.Cast("")));
		}

		private static global::java.math.BigInteger ToBigInteger(string text)
		{
			// Sign 1 keeps the number non-negative even when the first byte has its high bit set.
			return new global::java.math.BigInteger(1, global::java.lang.String.instancehelper_getBytes(text, Decode("VDhVLUY=")));
		}
	}
}
