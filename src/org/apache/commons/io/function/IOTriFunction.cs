/*
 * Declares a three-argument function whose apply may throw java.io.IOException, and
 * AndThenTriFunction, which keeps such a function together with an IOFunction named after. Its
 * apply passes both functions plus the three arguments to gqs.aczw, and a further andThen goes
 * through the static zaf.
 */
using System.Runtime.CompilerServices;

namespace org.apache.commons.io.function
{
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;U:Ljava/lang/Object;V:Ljava/lang/Object;R:Ljava/lang/Object;>Ljava/lang/Object;")]
	[IKVM.Attributes.SourceFile(null)]
	[java.lang.FunctionalInterface()]
	public partial interface IOTriFunction
	{
		/// <summary>
		/// The Signature attribute types the arguments as T, U and V and the result as R; the raw
		/// object types in C# carry no checking.
		/// </summary>
		[IKVM.Attributes.Signature("(TT;TU;TV;)TR;")]
		[IKVM.Attributes.Throws("java.io.IOException")]
		object apply(object obj1, object obj2, object obj3);
		
		/// <summary>
		/// Per the Signature, the after function takes R or a supertype of R and returns W, giving
		/// a function from T, U and V to W.
		/// </summary>
		[IKVM.Attributes.Signature("<W:Ljava/lang/Object;>(Lorg/apache/commons/io/function/IOFunction<-TR;+TW;>;)Lorg/apache/commons/io/function/IOTriFunction<TT;TU;TV;TW;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		org.apache.commons.io.function.IOTriFunction andThen(org.apache.commons.io.function.IOFunction iof);
		
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class AndThenTriFunction : global::org.apache.commons.io.function.IOTriFunction
		{
			private readonly global::org.apache.commons.io.function.IOTriFunction function;
			
			private readonly global::org.apache.commons.io.function.IOFunction after;
			
			internal AndThenTriFunction(org.apache.commons.io.function.IOTriFunction function, org.apache.commons.io.function.IOFunction after)
			{
				this.function = function;
				this.after = after;
			}
			
			public object apply(object first, object second, object third)
			{
				return global::org.apache.commons.io.function.IOTriFunction.gqs.aczw(function, after, first, second, third);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOTriFunction andThen(IOFunction next)
			{
				return IOTriFunction.zaf(this, next);
			}
		}
	}
}
