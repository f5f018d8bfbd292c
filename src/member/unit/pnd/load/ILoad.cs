/*
 * Declares the load contract used by depots and capacities. A load is an IPNDItem with a value, a
 * priority, and flags for request, flexible, timed and fuzzy visits. merge and visited both
 * produce follow-on loads: merge wraps its result in an Optional, while visited returns one
 * directly from a capacity, a Double and a long. getAdjustedLoadValue rates the load against a
 * given ILoadCapacity instead of on its own. When reading JSON, Jackson picks the concrete class
 * from the existing typeName property, choosing among six names registered across the simple,
 * unload, flexload and timed packages.
 */
using System;

namespace com.draravan.jopt.member.unit.pnd.load
{
	// To add a load class, register its name in JsonSubTypes so that JSON can be read into it. The
	// Swagger discriminator mapping and oneOf list are separate lists and must be edited on their
	// own. They name five classes, leaving out TimedLoad, which appears only in JsonSubTypes.
	[com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] {
		(byte)'@', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;",
		"use", new object[] { (byte)'e', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NAME" },
		"include", new object[] { (byte)'e', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+As, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "EXISTING_PROPERTY" },
		"property", "typeName" })]
	[com.fasterxml.jackson.annotation.JsonSubTypesAttribute(new object[] {
		(byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
		"value", new object[] { (byte)'[',
			new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/simple/SimpleLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "SimpleLoad" },
			new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/unload/UnloadAllLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "UnloadAllLoad" },
			new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/flexload/MixedFlexLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "MixedFlexLoad" },
			new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/flexload/SupplyFlexLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "SupplyFlexLoad" },
			new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/flexload/RequestFlexLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "RequestFlexLoad" },
			new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/timed/TimedLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "TimedLoad" }
		} })]
	[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
		(byte)'@', "Lio/swagger/v3/oas/annotations/media/Schema;",
		"description", "The Load type that can contain different loads",
		"discriminatorProperty", "typeName",
		"discriminatorMapping", new object[] { (byte)'[',
			new object[] { (byte)'@', "Lio/swagger/v3/oas/annotations/media/DiscriminatorMapping;", "value", "SimpleLoad", "schema", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/simple/SimpleLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } },
			new object[] { (byte)'@', "Lio/swagger/v3/oas/annotations/media/DiscriminatorMapping;", "value", "UnloadAllLoad", "schema", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/unload/UnloadAllLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } },
			new object[] { (byte)'@', "Lio/swagger/v3/oas/annotations/media/DiscriminatorMapping;", "value", "MixedFlexLoad", "schema", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/flexload/MixedFlexLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } },
			new object[] { (byte)'@', "Lio/swagger/v3/oas/annotations/media/DiscriminatorMapping;", "value", "SupplyFlexLoad", "schema", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/flexload/SupplyFlexLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } },
			new object[] { (byte)'@', "Lio/swagger/v3/oas/annotations/media/DiscriminatorMapping;", "value", "RequestFlexLoad", "schema", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/flexload/RequestFlexLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } }
		},
		"oneOf", new object[] { (byte)'[',
			new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/simple/SimpleLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" },
			new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/unload/UnloadAllLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" },
			new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/flexload/MixedFlexLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" },
			new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/flexload/SupplyFlexLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" },
			new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/load/flexload/RequestFlexLoad, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }
		} })]
	public interface ILoad : com.draravan.jopt.member.unit.pnd.IPNDItem
	{
		// merge returns an Optional, so two loads may not combine. Callers must handle the empty
		// result instead of assuming a merged load.
		java.util.Optional merge(com.draravan.jopt.member.unit.pnd.load.ILoad il);

		System.Boolean isRequest();

		// visited takes the capacity being visited, a Double and a long, and returns an ILoad.
		// Callers should use the returned load, because the signature does not say whether this
		// instance changes.
		com.draravan.jopt.member.unit.pnd.load.ILoad visited(com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc, System.Double d, System.Int64 l);

		// getLoadValue needs no capacity. getAdjustedLoadValue needs an ILoadCapacity, so its
		// result can differ from one capacity to another.
		System.Double getLoadValue();

		System.Double getAdjustedLoadValue(com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc);

		System.Boolean isFuzzyVisit();

		// The priority is an Int32. This interface states no range or ordering for it.
		System.Int32 getPriority();

		// JsonIgnore keeps isFlexible and isTimed out of the JSON, so these flags are not written.
		// On reading, the concrete class comes from typeName instead.
		[com.fasterxml.jackson.annotation.JsonIgnoreAttribute(new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
		System.Boolean isFlexible();

		[com.fasterxml.jackson.annotation.JsonIgnoreAttribute(new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
		System.Boolean isTimed();

		// copy returns an ILoad. Whether the copy shares state with the original is left to the
		// implementing class.
		com.draravan.jopt.member.unit.pnd.load.ILoad copy();

		// setLoad sets a Double value together with a Boolean switch in one call.
		void setLoad(System.Double d, System.Boolean b);
	}
}
