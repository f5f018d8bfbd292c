/*
 * Holds the fixed set of property keys that BuildInfo drops when loading build properties and
 * skips when formatting its report.
 */
namespace com.draravan.jopt.framework.body.buildinfo {
    
    [global::System.Serializable]
    internal sealed class ExcludedKeysList : global::java.util.ArrayList {
        
        private const long serialVersionUID = 3990794761937862755L;
        
        public static void EnsureInitialized() {
        }
        
        /// <summary>
        /// Keys are matched by ArrayList.contains, which uses exact, case-sensitive string equality
        /// against keys without the jopt.core. prefix. One key is added twice, which does not
        /// change what contains returns.
        /// </summary>
        internal ExcludedKeysList() {
            base.add("git.commit.user.email");
            base.add("git.build.user.email");
            base.add("draravan.nexus.maven.obfuscated.releases");
            base.add("draravan.nexus.maven.releases");
            base.add("draravan.ftp.javadoc.endpoint");
            base.add("draravan.nexus.maven.endpoint");
            base.add("draravan.ftp.javadoc.endpoint");
            base.add("argLine");
            base.add("draravan.nexus.maven.snapshots");
            base.add("git.commit.message.short");
            base.add("draravan.nexus.maven.obfuscated.endpoint");
            base.add("draravan.nexus.maven.obfuscated.snapshots");
            base.add("git.commit.message.full");
            base.add("git.build.user.name");
            base.add("draravan.ssh.javadoc.endpoint");
            base.add("git.remote.origin.url");
            base.add("draravan.nexus.maven.public");
            base.add("draravan.nexus.maven.obfuscated");
        }
    }
}
