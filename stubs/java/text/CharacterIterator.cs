// Stand-in for java.text.CharacterIterator (Java class library).
namespace java.text
{
    public interface CharacterIterator : java.lang.Cloneable.__Interface
    {
        char first();
        char last();
        char current();
        char next();
        char previous();
        char setIndex(int position);
        int getBeginIndex();
        int getEndIndex();
        int getIndex();
    }
}
