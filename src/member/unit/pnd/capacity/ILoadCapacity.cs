/*
 * Declares a load capacity that tracks a current load, an individual maximum and an optional
 * pickup time, can be merged with another capacity, and is visited along a route. A visit takes a
 * load, a resource depot, a double, a route and a long, and returns a
 * VisitLoadCapacityExchangeHelper. The Jackson and Swagger annotations register the same two
 * concrete implementations, and the typeName property selects between them.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.pnd.capacity
{
    // Unlike DateDef, which uses PROPERTY, EXISTING_PROPERTY makes Jackson read typeName to pick
    // the subtype without writing it; the implementation must write a typeName property itself
    // whose value equals its registered name, or its JSON cannot be read back.
    [global::com.fasterxml.jackson.annotation.JsonTypeInfo(new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)'e', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NAME" }, "include", new object[] { (byte)'e', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+As, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "EXISTING_PROPERTY" }, "property", "typeName" })]
    [global::com.fasterxml.jackson.annotation.JsonSubTypes(new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes;", "value", new object[] { (byte)'[',
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/capacity/simple/SimpleLoadCapacity, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "SimpleLoadCapacity" },
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/capacity/degrading/DegradingLoadCapacity, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "DegradingLoadCapacity" } } })]
    [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)'@', "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The LoadCapacity type", "discriminatorProperty", "typeName", "discriminatorMapping", new object[] { (byte)'[',
        new object[] { (byte)'@', "Lio/swagger/v3/oas/annotations/media/DiscriminatorMapping;", "value", "SimpleLoadCapacity", "schema", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/capacity/simple/SimpleLoadCapacity, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } },
        new object[] { (byte)'@', "Lio/swagger/v3/oas/annotations/media/DiscriminatorMapping;", "value", "DegradingLoadCapacity", "schema", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/capacity/degrading/DegradingLoadCapacity, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } } },
        "oneOf", new object[] { (byte)'[',
        new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/capacity/simple/SimpleLoadCapacity, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" },
        new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/pnd/capacity/degrading/DegradingLoadCapacity, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } } })]
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.pnd.IPNDItem" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface ILoadCapacity : global::com.draravan.jopt.member.unit.pnd.IPNDItem
    {
        // The getter returns an Optional while the setter takes a plain long, so before any set
        // call the pickup time may be empty.
        global::java.util.Optional getLoadPickupTime();
        void setLoadPickupTime(long l);
        double getCurrentLoad();
        double getMaximalIndividualLoadCapacity();
        // Returns an Optional, so two capacities may not combine; callers must handle the empty
        // case rather than assume a merged result.
        global::java.util.Optional merge(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc);
        // The returned helper is the only result of a visit, so anything the visit computes
        // reaches the caller through that object.
        global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper visit(global::com.draravan.jopt.member.unit.pnd.load.ILoad il, global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird, double d, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, long l);
    }
}
