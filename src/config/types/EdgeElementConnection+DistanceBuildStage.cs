/*
 * First stage of the staged builder: distance must be supplied before any other attribute.
 */
namespace com.draravan.jopt.config.types
{
	public sealed partial class EdgeElementConnection
	{
		public interface DistanceBuildStage
		{
			/// <summary>
			/// Returns the builder as BuildFinal, so the optional attributes and build become
			/// available.
			/// </summary>
			[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$BuildFinal;")]
			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal distance(global::javax.measure.Quantity q);
		}
	}
}
