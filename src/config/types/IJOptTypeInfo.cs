/*
 * The constant appears twice, on the interface and in __Fields, which is hidden from Java; keep
 * both copies equal.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.config.types
{
	public interface IJOptTypeInfo
	{
		public const global::System.String TYPE_PROPERTY_NAME = "typeName";
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const global::System.String TYPE_PROPERTY_NAME = "typeName";
		}
	}
}
