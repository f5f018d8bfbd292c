// Stand-in for java.nio.charset.UnsupportedCharsetException (Java class library).
namespace java.nio.charset
{
    [System.Serializable]
    public class UnsupportedCharsetException : java.lang.IllegalArgumentException
    {
        /// <summary>
        /// Java's getCharsetName getter is absent here.
        /// </summary>
        private readonly string charsetName;
        public UnsupportedCharsetException(string charsetName) : base(charsetName) { this.charsetName = charsetName; }
    }
}
