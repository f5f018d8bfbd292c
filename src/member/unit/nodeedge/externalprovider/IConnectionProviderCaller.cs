/*
 * Exposes an int code and a string message that an implementation reports about a connection
 * provider call.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.nodeedge.externalprovider
{
    [global::IKVM.Attributes.SourceFile(null)]
    public interface IConnectionProviderCaller
    {
        int getCallerCode();
        string getCallerMessage();
    }
}
