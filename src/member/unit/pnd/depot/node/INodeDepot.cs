/*
 * Declares the contract for a node depot. A node depot holds ILoad items that can be looked up by
 * a string, added singly or as a raw java.util.List, removed, and copied in several ways. Flags
 * for flexible and timed loads sit beside the item list and have their own setters. When reading
 * JSON, Jackson picks the implementing class from the existing typeName property, and
 * SimpleNodeDepot is the only registered name. The Swagger schema uses the same discriminator.
 */
using System;

namespace com.draravan.jopt.member.unit.pnd.depot.node
{
	// A JSON object must carry a typeName value that matches a registered name, here
	// SimpleNodeDepot. With EXISTING_PROPERTY, Jackson reads that property instead of writing a
	// type field of its own, so the value has to come from the object's own data.
	[com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] {
		(byte)'@', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;",
		"use", new object[] { (byte)'e', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NAME" },
		"include", new object[] { (byte)'e', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+As, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "EXISTING_PROPERTY" },
		"property", "typeName" })]
	[com.fasterxml.jackson.annotation.JsonSubTypesAttribute(new object[] {
		(byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
		"value", new object[] { (byte)'[',
			new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/depot/node/simple/SimpleNodeDepot, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "SimpleNodeDepot" }
		} })]
	[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
		(byte)'@', "Lio/swagger/v3/oas/annotations/media/Schema;",
		"description", "The NodeDepot type",
		"discriminatorProperty", "typeName",
		"discriminatorMapping", new object[] { (byte)'[',
			new object[] { (byte)'@', "Lio/swagger/v3/oas/annotations/media/DiscriminatorMapping;", "value", "SimpleNodeDepot", "schema", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/depot/node/simple/SimpleNodeDepot, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } }
		},
		"oneOf", new object[] { (byte)'[',
			new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/depot/node/simple/SimpleNodeDepot, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }
		} })]
	public interface INodeDepot
	{
		java.util.List getItems();

		bool hasFlexLoad();

		System.String getDepotId();

		// The setter for this flag is named setHasTimedLoads, in the plural, while this getter is
		// singular.
		System.Boolean hasTimedLoad();

		void invokeSearchArray(System.String[] strarr);

		System.String typeName();

		bool add(com.draravan.jopt.member.unit.pnd.load.ILoad il);

		void add(java.util.List l);

		bool remove(com.draravan.jopt.member.unit.pnd.load.ILoad il);

		// Lookup results come back as a java.util.Optional, so callers must unwrap the result and
		// handle the empty case.
		java.util.Optional get(System.String str);

		// createWith, createEmptyCopy and partialCopy each return an INodeDepot. replaceWithCopy
		// takes a string and returns an Optional, so it may yield nothing.
		com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot createWith(java.util.List l);

		com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot createEmptyCopy();

		java.util.Optional replaceWithCopy(System.String str);

		com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot partialCopy();

		void setItems(java.util.List l);

		void setHasFlexLoad(System.Boolean b);

		void setHasTimedLoads(System.Boolean b);
	}
}
