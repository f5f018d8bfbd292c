/*
 * Declares a date predicate: isOn decides whether a LocalDateTime matches the definition, and
 * equals and hashCode are declared as part of the contract. Jackson reads and writes
 * implementations polymorphically: each JSON object carries a typeName property, and its value
 * selects one of nine registered subtypes. These are a catch-all definition plus single-point and
 * range variants of the day, day-month, day-month-year and weekday forms.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.nodeedge.time
{
    // Using NAME with PROPERTY makes Jackson write the logical subtype name into a property called
    // typeName and read it back when deserializing; a missing or unknown typeName cannot be mapped
    // to a subtype.
    [global::com.fasterxml.jackson.annotation.JsonTypeInfo(new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)'e', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NAME" }, "include", new object[] { (byte)'e', "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+As, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "PROPERTY" }, "property", "typeName" })]
    [global::com.fasterxml.jackson.annotation.JsonSubTypes(new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes;", "value", new object[] { (byte)'[',
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/nodeedge/time/AnyDef, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Any" },
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/nodeedge/time/DayDef+Day, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Day" },
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/nodeedge/time/DayDef+DayMonth, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "DayMonth" },
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/nodeedge/time/DayDef+DayMonthYear, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "DayMonthYear" },
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/nodeedge/time/DayDef+WeekDay, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "WeekDay" },
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/nodeedge/time/RangeDef+Day, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Range.Day" },
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/nodeedge/time/RangeDef+DayMonth, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Range.DayMonth" },
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/nodeedge/time/RangeDef+DayMonthYear, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Range.DayMonthYear" },
        new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)'c', "Lcom/draravan/jopt/member/unit/nodeedge/time/RangeDef+WeekDay, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Range.WeekDay" } } })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface DateDef
    {
        // isOn always receives a full LocalDateTime, so a definition concerned only with days
        // still gets the time of day and has to ignore it itself.
        bool isOn(global::java.time.LocalDateTime ldt);
        // Under the standard equals and hashCode contract, definitions that are equal must return
        // the same hash code, or set and map lookups will miss them.
        bool equals(object @object);
        int hashCode();
    }
}
