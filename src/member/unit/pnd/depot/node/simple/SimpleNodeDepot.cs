/*
 * Concrete node depot that adds no load handling of its own. It supplies the empty copy and the
 * JSON type name, and gets its text form from DepotReportHelper.
 */
using com.draravan.jopt.member.unit.pnd.util;
using com.fasterxml.jackson.annotation;
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.pnd.depot.node.simple
{
    [JsonIgnoreProperties(ignoreUnknown = true)]
    [JsonTypeName("SimpleNodeDepot")]
    [SourceFile(null)]
    public class SimpleNodeDepot : AbstractNodeDepot
    {
        /// <summary>
        /// The same string is the JsonTypeName and the value of typeName, so written objects carry
        /// it and Jackson can choose this class when reading.
        /// </summary>
        public const string TYPE_NAME = "SimpleNodeDepot";

        /// <summary>
        /// Jackson builds instances from the depotId property alone.
        /// </summary>
        [JsonCreator]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimpleNodeDepot([JsonProperty("depotId")] string str)
            : base(str)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override INodeDepot createEmptyCopy()
        {
            // Keeps the depot id but none of the loads or flags.
            return new SimpleNodeDepot(this.getDepotId());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return DepotReportHelper.DescribeNodeDepot(this);
        }

        [DynamicAnnotation(new object[]
        {
            (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;",
            "description", "The typeName of the object",
            "name", "typeName",
            "required", true,
            "defaultValue", "SimpleNodeDepot",
            "example", "SimpleNodeDepot"
        })]
        [JsonProperty("typeName")]
        public override string typeName()
        {
            // Serialized as the typeName property, so it appears in the written JSON.
            return TYPE_NAME;
        }
    }
}
