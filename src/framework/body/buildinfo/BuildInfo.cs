/*
 * Reads the build properties bundled as a classpath resource, drops every entry whose key is on
 * the shared exclusion list, renames each kept key with a fixed prefix, and renders the set as a
 * text report. The constructor loads once and stores the result, and GetBuildInfoReport later
 * passes that stored set to FormatReport. Filtering, renaming and formatting run as Java streams.
 * Their lambdas are the nested adapter classes, each forwarding to one private static method. If
 * the resource cannot be read, a fallback version entry takes the place of its content.
 */
namespace com.draravan.jopt.framework.body.buildinfo {
    using global::java.util;
    
    
    public class BuildInfo : object {
        /// <summary>
        /// Resolved by Class.getResourceAsStream. The leading slash makes the path absolute on the
        /// classpath instead of relative to this class's package.
        /// </summary>
        public const string BuildInfoResourcePath = "/buildinfo/joptcorebuildinfo.properties";
        
        private global::java.util.Properties properties;

        /// <summary>
        /// Used only when reading the resource fails. It is stored under VersionKey before
        /// prefixing, so it appears as jopt.core.git.commit.id.describe-short.
        /// </summary>
        private const string DefaultVersion = "v4.2.1";

        private const string VersionKey = "git.commit.id.describe-short";
        
        private const string KeyPrefix = "jopt.core.";

        private const string ReportHeader = "JOpt.Core Build Info:\n";

        /// <summary>
        /// Shared by all instances and filled once by the static constructor. IsUnlisted and
        /// IsNotExcluded both test it against the key's string form.
        /// </summary>
        private static global::java.util.List excludedKeys;

        public static void EnsureInitialized() {
        }
        
        public virtual global::java.util.Properties GetProperties() {
            return properties;
        }
        
        /// <summary>
        /// Returns a new Properties holding the kept entries under prefixed keys, with values
        /// unchanged. For example, with prefix jopt.core. an entry git.branch = main comes out as
        /// jopt.core.git.branch = main, while git.commit.user.email is dropped because it is
        /// listed.
        /// </summary>
        public static global::java.util.Properties LoadProperties(string prefix, string resourcePath) {
            // getResourceAsStream returns null when no such resource exists. Properties.load then
            // throws, and the NullReferenceException branch below handles that case.
            global::java.io.InputStream stream = global::ikvm.@internal.ClassLiteral<BuildInfo>.Value.getResourceAsStream(resourcePath);
            global::java.util.Properties loaded = new global::java.util.Properties();

            try {
                loaded.load(stream);
            } catch (global::java.io.IOException) {
                // In either failure the version key gets the fallback, so the report still shows a
                // version.
                loaded.put(VersionKey, DefaultVersion);
            } catch (global::System.NullReferenceException) {
                loaded.put(VersionKey, DefaultVersion);
            }
            
            global::java.util.Properties result = new global::java.util.Properties();
            // The exclusion check sees the raw key, before the prefix is added. The terminal
            // forEach fills result as a side effect.
            loaded.entrySet().stream().filter(new UnlistedKeyPredicate()).forEach(new PrefixedEntryConsumer(result, prefix));
            return result;
        }
        
        private static string FormatEntry(global::java.util.Map.Entry entry) {
            // Each line starts with a newline, so key a with value b yields a newline followed by
            // a = b.
            string line = new global::java.lang.StringBuilder().append("\n").append(global::java.lang.Object.instancehelper_toString(entry.getKey())).append(" = ").append(global::java.lang.Object.instancehelper_toString(entry.getValue())).toString();
            return line;
        }
        
        /// <summary>
        /// The parameter hides the field of the same name, so the passed set is the one reported.
        /// The formatted lines are collected into a List and appended through the list's toString,
        /// giving header, newline, then [ newline a = 1, newline b = 2]. Entry order follows
        /// Properties iteration and is not sorted.
        /// </summary>
        public virtual string FormatReport(global::java.util.Properties properties, string header) {
            string report = new global::java.lang.StringBuilder().append(header).append("\n").toString();
            report = new global::java.lang.StringBuilder().append(report).append(global::java.lang.Object.instancehelper_toString(properties.entrySet().stream().filter(new NotExcludedPredicate()).map(new EntryFormatFunction()).collect(global::java.util.stream.Collectors.toList()))).toString();
            return report;
        }
        
        /// <summary>
        /// Because every key gets the same prefix, distinct source keys stay distinct in the
        /// target.
        /// </summary>
        private static void PutPrefixed(global::java.util.Properties target, string prefix, global::java.util.Map.Entry entry) {
            target.put(new global::java.lang.StringBuilder().append(prefix).append(global::java.lang.Object.instancehelper_toString(entry.getKey())).toString(), entry.getValue());
        }
        
        /// <summary>
        /// Same test as IsUnlisted, but applied by the report stream rather than during loading.
        /// </summary>
        private static bool IsNotExcluded(global::java.util.Map.Entry entry) {
            return !excludedKeys.contains(global::java.lang.Object.instancehelper_toString(entry.getKey()));
        }
        
        private static bool IsUnlisted(global::java.util.Map.Entry entry) {
            return !excludedKeys.contains(global::java.lang.Object.instancehelper_toString(entry.getKey()));
        }
        
        /// <summary>
        /// Loading happens here, so each new instance reads the resource again.
        /// </summary>
        public BuildInfo() {
            properties = LoadProperties(KeyPrefix, BuildInfoResourcePath);
        }
        
        public virtual string GetBuildInfoReport() {
            return this.FormatReport(this.GetProperties(), ReportHeader);
        }
        
        /// <summary>
        /// Runs before the type is first used, so excludedKeys is filled before any constructor
        /// calls LoadProperties.
        /// </summary>
        static BuildInfo() {
            excludedKeys = new ExcludedKeysList();
        }
        
        /// <summary>
        /// Predicate adapter for the loading stream. Its and, negate and or methods delegate to the
        /// interface's default implementations.
        /// </summary>
        private sealed class UnlistedKeyPredicate : global::java.util.function.Predicate {
            
            internal UnlistedKeyPredicate() {
            }
            
            public bool test(object value) {
                return BuildInfo.IsUnlisted((global::java.util.Map.Entry)value);
            }
            
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Carries the target set and the prefix from LoadProperties into the stream's forEach.
        /// </summary>
        private sealed class PrefixedEntryConsumer : global::java.util.function.Consumer {
            
            private readonly global::java.util.Properties target;
            
            private readonly string prefix;
            
            internal PrefixedEntryConsumer(global::java.util.Properties target, string prefix) {
                this.target = target;
                this.prefix = prefix;
            }
            
            public void accept(object value) {
                BuildInfo.PutPrefixed(this.target, this.prefix, (global::java.util.Map.Entry)value);
            }
            
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other) {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Predicate adapter for the report stream.
        /// </summary>
        private sealed class NotExcludedPredicate : global::java.util.function.Predicate {
            
            internal NotExcludedPredicate() {
            }
            
            public bool test(object value) {
                return BuildInfo.IsNotExcluded((global::java.util.Map.Entry)value);
            }
            
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Maps each entry to its report line for the collected list.
        /// </summary>
        private sealed class EntryFormatFunction : global::java.util.function.Function {
            
            internal EntryFormatFunction() {
            }
            
            public object apply(object value) {
                return BuildInfo.FormatEntry((global::java.util.Map.Entry)value);
            }
            
            public global::java.util.function.Function compose(global::java.util.function.Function other) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public global::java.util.function.Function andThen(global::java.util.function.Function other) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
    }
}
