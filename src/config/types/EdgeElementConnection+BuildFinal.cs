/*
 * Defines the second build stage of the staged builder for EdgeElementConnection, which a caller
 * reaches only after distance has been supplied. Every method returns the same stage, so the
 * optional attributes can be chained in any order before build. Each optional attribute is offered
 * once with a plain value and once wrapped in an Optional.
 */
namespace com.draravan.jopt.config.types
{
	public sealed partial class EdgeElementConnection
	{
		/// <summary>
		/// The Builder implements this interface explicitly, so each call is forwarded to the
		/// builder's strict setters. Setting the same attribute twice throws IllegalStateException.
		/// </summary>
		public interface BuildFinal
		{
			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal time(global::java.time.Duration d);

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$BuildFinal;")]
			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal time(global::java.util.Optional o);

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal fromPosition(global::com.draravan.jopt.config.types.Position p);

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$BuildFinal;")]
			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal fromPosition(global::java.util.Optional o);

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal toPosition(global::com.draravan.jopt.config.types.Position p);

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$BuildFinal;")]
			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal toPosition(global::java.util.Optional o);

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal connectionByTime(global::com.draravan.jopt.config.types.ConnectionByTime cbt);

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionByTime;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$BuildFinal;")]
			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal connectionByTime(global::java.util.Optional o);

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal typeName(string str);

			/// <summary>
			/// The staged path can only reach this point after distance was given, so the
			/// required-attribute check in the builder passes on this route.
			/// </summary>
			global::com.draravan.jopt.config.types.EdgeElementConnection build();
		}
	}
}
