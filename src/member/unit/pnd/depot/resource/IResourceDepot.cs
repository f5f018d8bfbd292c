/*
 * Declares the contract for a resource depot, which holds ILoadCapacity items and answers load
 * questions against them. visit takes a node depot, a route and a long, and returns an
 * ExchangeDepots, which ties the two depot kinds together. Items can be looked up by string key or
 * by search index, and invokeSearchArray and getSearchArraySize work with that search array. As
 * with node depots, Jackson picks the implementation from the existing typeName property, and
 * SimpleResourceDepot is its only registered name.
 */
using System;

namespace com.draravan.jopt.member.unit.pnd.depot.resource
{
	[com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] {
		(byte)'@', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;",
		"use", new object[] { (byte)'e', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NAME" },
		"include", new object[] { (byte)'e', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+As, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "EXISTING_PROPERTY" },
		"property", "typeName" })]
	[com.fasterxml.jackson.annotation.JsonSubTypesAttribute(new object[] {
		(byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
		"value", new object[] { (byte)'[',
			new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/depot/resource/simple/SimpleResourceDepot, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "SimpleResourceDepot" }
		} })]
	[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
		(byte)'@', "Lio/swagger/v3/oas/annotations/media/Schema;",
		"description", "The ResourceDepot type",
		"discriminatorProperty", "typeName",
		"discriminatorMapping", new object[] { (byte)'[',
			new object[] { (byte)'@', "Lio/swagger/v3/oas/annotations/media/DiscriminatorMapping;", "value", "SimpleResourceDepot", "schema", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/depot/resource/simple/SimpleResourceDepot, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } }
		},
		"oneOf", new object[] { (byte)'[',
			new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/depot/resource/simple/SimpleResourceDepot, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }
		} })]
	public interface IResourceDepot
	{
		com.draravan.jopt.member.unit.pnd.loadexchange.ExchangeDepots visit(com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, System.Int64 l);

		// calculateMatchLoad and inverseCalculateMatchLoad share one signature, a string and a
		// Double, so only their names tell them apart.
		System.Double calculateMatchLoad(System.String str, System.Double d);

		System.Double inverseCalculateMatchLoad(System.String str, System.Double d);

		// JsonIgnore keeps this total out of Jackson's JSON output and input, so it is not saved
		// or restored with the depot.
		[com.fasterxml.jackson.annotation.JsonIgnoreAttribute(new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
		double getCurrentTotalMatchedLoad();

		System.String getDepotId();

		java.util.List getItems();

		double getMaximalTotalCapacity();

		void invokeSearchArray(System.String[] strarr);

		System.String typeName();

		// add has three overloads: a single ILoadCapacity that returns a bool, a raw List with no
		// result, and a string key with a Double amount.
		bool add(com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc);

		void add(java.util.List l);

		bool remove(com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc);

		java.util.Optional get(System.String str);

		com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot createWith(java.util.List l);

		void add(System.String str, System.Double d);

		// getEmtpyAtEndOfRouteFactor and getPerKilometerCostFactor both take a string key and
		// return an Int32 factor.
		System.Int32 getEmtpyAtEndOfRouteFactor(System.String str);

		System.Int32 getPerKilometerCostFactor(System.String str);

		// Index lookup also returns an Optional, so an index with no capacity gives an empty
		// result that the caller must handle.
		java.util.Optional getLoadCapacityBySearchIndex(System.Int32 i);

		// This is also JsonIgnored, so the search array size is not written to or read from JSON.
		[com.fasterxml.jackson.annotation.JsonIgnoreAttribute(new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
		System.Int32 getSearchArraySize();

		// addAndUpdate takes an Int32 together with the raw List, unlike the plain add(List)
		// overload.
		void addAndUpdate(java.util.List l, System.Int32 i);

		// The map is a raw java.util.Map, and this signature does not fix its key or value types.
		void setCapacityUnitMap(java.util.Map m);
	}
}
