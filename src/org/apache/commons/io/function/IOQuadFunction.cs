/*
 * Defines a four-argument function whose apply may throw java.io.IOException, plus
 * AndThenQuadFunction, which pairs such a function with an IOFunction that runs after it. Its
 * apply hands both functions and all four arguments, in order, to gpj.acxp. Chaining again through
 * andThen goes through the static yyl, with this as the first function.
 */
using System.Runtime.CompilerServices;

namespace org.apache.commons.io.function
{
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;U:Ljava/lang/Object;V:Ljava/lang/Object;W:Ljava/lang/Object;R:Ljava/lang/Object;>Ljava/lang/Object;")]
	[IKVM.Attributes.SourceFile(null)]
	[java.lang.FunctionalInterface()]
	public partial interface IOQuadFunction
	{
		[IKVM.Attributes.Signature("(TT;TU;TV;TW;)TR;")]
		[IKVM.Attributes.Throws("java.io.IOException")]
		object apply(object obj1, object obj2, object obj3, object obj4);
		
		/// <summary>
		/// Per the Signature, the after function takes R or a supertype of R and yields X, so the
		/// chained function returns X for the same four inputs.
		/// </summary>
		[IKVM.Attributes.Signature("<X:Ljava/lang/Object;>(Lorg/apache/commons/io/function/IOFunction<-TR;+TX;>;)Lorg/apache/commons/io/function/IOQuadFunction<TT;TU;TV;TW;TX;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		org.apache.commons.io.function.IOQuadFunction andThen(org.apache.commons.io.function.IOFunction iof);
		
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class AndThenQuadFunction : global::org.apache.commons.io.function.IOQuadFunction
		{
			private readonly global::org.apache.commons.io.function.IOQuadFunction function;
			
			private readonly global::org.apache.commons.io.function.IOFunction after;
			
			internal AndThenQuadFunction(org.apache.commons.io.function.IOQuadFunction function, org.apache.commons.io.function.IOFunction after)
			{
				this.function = function;
				this.after = after;
			}
			
			public object apply(object first, object second, object third, object fourth)
			{
				return global::org.apache.commons.io.function.IOQuadFunction.gpj.acxp(function, after, first, second, third, fourth);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOQuadFunction andThen(IOFunction next)
			{
				return IOQuadFunction.yyl(this, next);
			}
		}
	}
}
