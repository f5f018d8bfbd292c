// Stand-in for java.text.StringCharacterIterator (Java class library).
namespace java.text
{
    public sealed class StringCharacterIterator : java.lang.Object, CharacterIterator
    {
        public const char DONE = '\uFFFF';
        private readonly string text;
        private readonly int begin, end;
        private int pos;

        public StringCharacterIterator(string text) : this(text, 0) { }
        public StringCharacterIterator(string text, int pos) : this(text, 0, text?.Length ?? 0, pos) { }
        public StringCharacterIterator(string text, int begin, int end, int pos)
        {
            this.text = text ?? throw new java.lang.NullPointerException();
            if (begin < 0 || begin > end || end > text.Length) throw new java.lang.IllegalArgumentException("Invalid substring range");
            if (pos < begin || pos > end) throw new java.lang.IllegalArgumentException("Invalid position");
            this.begin = begin;
            this.end = end;
            this.pos = pos;
        }

        public char first() { pos = begin; return current(); }
        public char last() { pos = end > begin ? end - 1 : end; return current(); }
        public char current() => pos >= begin && pos < end ? text[pos] : DONE;
        public char next()
        {
            if (pos < end - 1) return text[++pos];
            pos = end;
            return DONE;
        }
        public char previous()
        {
            if (pos > begin) return text[--pos];
            return DONE;
        }
        public char setIndex(int p)
        {
            if (p < begin || p > end) throw new java.lang.IllegalArgumentException("Invalid index");
            pos = p;
            return current();
        }
        public int getBeginIndex() => begin;
        public int getEndIndex() => end;
        public int getIndex() => pos;
        public object clone() => MemberwiseClone();
    }
}
