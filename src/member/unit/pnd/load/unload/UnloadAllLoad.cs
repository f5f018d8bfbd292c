/*
 * Describes a load that takes off whatever the capacity currently holds: its adjusted value is
 * read from the capacity's current load. merge, visited and copy each build a new UnloadAllLoad
 * from this load's id, value and flags and carry over the search index, so the original is not
 * modified. The TYPE_NAME constant is also what the typeName JSON property returns.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.util;
using com.fasterxml.jackson.annotation;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;

namespace com.draravan.jopt.member.unit.pnd.load.unload
{
	[SourceFile((string) null)]
	[JsonTypeName(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "UnloadAllLoad" })]
	public class UnloadAllLoad : LoadBase
	{
		public const string TYPE_NAME = "UnloadAllLoad";

		// Jackson creator that maps the JSON properties loadId, loadValue, priority, isRequest and
		// isFuzzyVisit onto the parameters in that order.
		[JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnloadAllLoad([JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadId" })] string str, [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadValue" })] int i1, [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "priority" })] int i2, [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isRequest" })] bool b1, [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isFuzzyVisit" })] bool b2) : base(str, i1, 1, true, false)
		{
		}

		// Id-only form that sets the load value to 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnloadAllLoad([JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadId" })] string str)
			: base(str, 0, 1, true, false)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
		public override Optional merge(ILoad il)
		{
			// Adds the two load values and truncates toward zero, so 2.5 and 1.7 give 4; the
			// returned Optional always holds a value.
			UnloadAllLoad unloadAllLoad = new UnloadAllLoad(getId(), ByteCodeHelper.d2i(getLoadValue() + il.getLoadValue()), getPriority(), isRequest(), isFuzzyVisit());
			// The search index is copied separately because the constructor does not take it.
			unloadAllLoad.setSearchIndex(getSearchIndex());
			return Optional.of((object)unloadAllLoad);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ILoad visited(ILoadCapacity ilc, double d, long l)
		{
			// Returns a new instance with the same id, value and flags; the capacity, d and l
			// arguments do not enter the result.
			UnloadAllLoad unloadAllLoad = new UnloadAllLoad(getId(), ByteCodeHelper.d2i((double)getLoadValue()), getPriority(), isRequest(), isFuzzyVisit());
			unloadAllLoad.setSearchIndex(getSearchIndex());
			return unloadAllLoad;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double getAdjustedLoadValue(ILoadCapacity ilc)
		{
			// The adjusted value is the whole current load; for example, a capacity holding 7
			// gives 7.
			return ilc.getCurrentLoad();
		}

		[DynamicAnnotation(new object[]
		{
			(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;",
			"description", "The typeName of the object",
			"name", "typeName", "required", true,
			"defaultValue", "UnloadAllLoad", "example", "UnloadAllLoad"
		})]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
		public override string typeName()
		{
			return TYPE_NAME;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return DepotReportHelper.DescribeLoad((ILoad)this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ILoad copy()
		{
			// Builds a separate instance with the load value truncated to an int and the same
			// search index, as visited does.
			UnloadAllLoad unloadAllLoad = new UnloadAllLoad(getId(), ByteCodeHelper.d2i(getLoadValue()), getPriority(), isRequest(), isFuzzyVisit());
			unloadAllLoad.setSearchIndex(getSearchIndex());
			return unloadAllLoad;
		}
	}
}
