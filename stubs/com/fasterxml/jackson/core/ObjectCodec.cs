// Stand-in for com.fasterxml.jackson.core.ObjectCodec (Jackson core): what a parser hands its tree reading to.
namespace com.fasterxml.jackson.core
{
    public abstract class ObjectCodec : java.lang.Object
    {
        public abstract TreeNode readTree(JsonParser p);
    }
}
