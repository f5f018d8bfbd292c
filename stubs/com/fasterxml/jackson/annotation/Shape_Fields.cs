// Stand-in for the constants of com.fasterxml.jackson.annotation.JsonFormat.Shape under the name Shape_Fields that callers use.
namespace com.fasterxml.jackson.annotation
{
    public static class Shape_Fields
    {
        public const JsonFormat.Shape.__Enum STRING = JsonFormat.Shape.__Enum.STRING;
    }
}
