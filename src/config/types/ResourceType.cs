#pragma warning disable 109, 1591

namespace com.draravan.jopt.config.types
{
	// Polymorphic like NodeType: the subtype is read from the existing "typeName" property, so each
	// subtype's typeName() must return exactly the name registered here.
	[global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NAME"}, "include", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+As, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "EXISTING_PROPERTY"}, "property", "typeName"})]
	[global::com.fasterxml.jackson.annotation.JsonSubTypesAttribute(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes;", "value", new object[] {(byte)91, new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] {(byte)99, "Lcom/draravan/jopt/config/types/CapacityResource, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;"}, "name", "Capacity"}}})]
	public interface ResourceType
	{
		// The discriminator written under "typeName", for example "Capacity".
		global::System.String typeName();
	}
}
