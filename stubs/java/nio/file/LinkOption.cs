// Stand-in for java.nio.file.LinkOption (Java class library).
namespace java.nio.file
{
    public sealed class LinkOption : java.lang.Enum, OpenOption
    {
        public static readonly LinkOption NOFOLLOW_LINKS = new LinkOption("NOFOLLOW_LINKS", 0);
        private LinkOption(string name, int ordinal) : base(name, ordinal) { }
        public static LinkOption[] values() => new[] { NOFOLLOW_LINKS };
    }
}
