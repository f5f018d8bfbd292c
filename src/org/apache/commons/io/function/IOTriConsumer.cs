/*
 * Declares a three-argument consumer whose accept may throw java.io.IOException, and
 * AndThenTriConsumer, which chains two of them. Its accept passes first, second and the three
 * values to gqq.aczt. A further andThen goes through the static zae, with this as the first
 * consumer. __Methods forwards noop for C# callers.
 */
using System.Runtime.CompilerServices;

namespace org.apache.commons.io.function
{
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;U:Ljava/lang/Object;V:Ljava/lang/Object;>Ljava/lang/Object;")]
	[IKVM.Attributes.SourceFile(null)]
	[java.lang.FunctionalInterface()]
	public partial interface IOTriConsumer
	{
		[IKVM.Attributes.HideFromJava()]
		public static class __Methods
		{
			public static global::org.apache.commons.io.function.IOTriConsumer noop()
			{
				return global::org.apache.commons.io.function.IOTriConsumer.noop();
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class AndThenTriConsumer : global::org.apache.commons.io.function.IOTriConsumer
		{
			/// <summary>
			/// first and second keep the order given to the constructor and are passed to aczt in
			/// that same order.
			/// </summary>
			private readonly global::org.apache.commons.io.function.IOTriConsumer first;
			
			private readonly global::org.apache.commons.io.function.IOTriConsumer second;
			
			internal AndThenTriConsumer(org.apache.commons.io.function.IOTriConsumer first, org.apache.commons.io.function.IOTriConsumer second)
			{
				this.first = first;
				this.second = second;
			}
			
			public void accept(object firstValue, object secondValue, object thirdValue)
			{
				global::org.apache.commons.io.function.IOTriConsumer.gqq.aczt(first, second, firstValue, secondValue, thirdValue);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOTriConsumer andThen(IOTriConsumer next)
			{
				return IOTriConsumer.zae(this, next);
			}
		}
		
		[IKVM.Attributes.Throws("java.io.IOException")]
		[IKVM.Attributes.Signature("(TT;TU;TV;)V")]
		void accept(object obj1, object obj2, object obj3);
		
		/// <summary>
		/// Per the Signature, the next consumer may accept supertypes of T, U and V, and the result
		/// keeps the original three types.
		/// </summary>
		[IKVM.Attributes.Signature("(Lorg/apache/commons/io/function/IOTriConsumer<-TT;-TU;-TV;>;)Lorg/apache/commons/io/function/IOTriConsumer<TT;TU;TV;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		org.apache.commons.io.function.IOTriConsumer andThen(org.apache.commons.io.function.IOTriConsumer iotc);
	}
}
