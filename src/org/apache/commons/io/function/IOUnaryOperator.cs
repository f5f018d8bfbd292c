/*
 * Defines an IOFunction whose input and output share one type T, along with two nested types.
 * IdentityOperator's apply returns its argument through IdentityHelper.Identity.
 * JavaUnaryOperatorAdapter presents an IOUnaryOperator as a java.util.function.UnaryOperator, with
 * apply going through IdentityHelper.aczz. IdentityOperator routes every andThen and compose
 * overload to IOFunction.yxz or yyb, asFunction to yya and asUnaryOperator to zag, so it holds no
 * composition logic of its own.
 */
using System.Runtime.CompilerServices;

namespace org.apache.commons.io.function
{
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lorg/apache/commons/io/function/IOFunction<TT;TT;>;")]
	[IKVM.Attributes.SourceFile(null)]
	[java.lang.FunctionalInterface()]
	[IKVM.Attributes.Implements(new string[]{ "org.apache.commons.io.function.IOFunction"})]
	public partial interface IOUnaryOperator : global::org.apache.commons.io.function.IOFunction
	{
		// __Methods.identity forwards to the interface's identity for C# callers.
		[IKVM.Attributes.HideFromJava()]
		public static class __Methods
		{
			public static global::org.apache.commons.io.function.IOUnaryOperator identity()
			{
				return global::org.apache.commons.io.function.IOUnaryOperator.identity();
			}
		}
		
		// Stateless, so apply(x) returns x itself, the same reference; for example apply(42)
		// yields 42.
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class IdentityOperator : global::org.apache.commons.io.function.IOUnaryOperator
		{
			internal IdentityOperator()
			{
			}
			
			public object apply(object value)
			{
				return global::org.apache.commons.io.function.IOUnaryOperator.IdentityHelper.Identity(value);
			}
			
			/// <summary>
			/// The four andThen overloads take a Consumer, an IOConsumer, a Function or an
			/// IOFunction, yet all of them call yxz with this first; the consumer forms return an
			/// IOConsumer and the function forms an IOFunction.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public IOConsumer andThen(java.util.function.Consumer consumer)
			{
				return IOFunction.yxz(this, consumer);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOConsumer andThen(IOConsumer consumer)
			{
				return IOFunction.yxz(this, consumer);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOFunction andThen(java.util.function.Function function)
			{
				return IOFunction.yxz(this, function);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOFunction andThen(IOFunction function)
			{
				return IOFunction.yxz(this, function);
			}
			
			/// <summary>
			/// The four compose overloads likewise all call yyb with this first; the supplier forms
			/// yield an IOSupplier instead of an IOFunction.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public IOFunction compose(java.util.function.Function function)
			{
				return IOFunction.yyb(this, function);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOFunction compose(IOFunction function)
			{
				return IOFunction.yyb(this, function);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOSupplier compose(IOSupplier supplier)
			{
				return IOFunction.yyb(this, supplier);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOSupplier compose(java.util.function.Supplier supplier)
			{
				return IOFunction.yyb(this, supplier);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function asFunction()
			{
				return IOFunction.yya(this);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.UnaryOperator asUnaryOperator()
			{
				return IOUnaryOperator.zag(this);
			}
		}
		
		// Uses Function's default compose and andThen, so those methods return
		// java.util.function.Function values rather than IO types.
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class JavaUnaryOperatorAdapter : global::java.util.function.UnaryOperator
		{
			private readonly global::org.apache.commons.io.function.IOUnaryOperator unaryOperator;
			
			internal JavaUnaryOperatorAdapter(org.apache.commons.io.function.IOUnaryOperator unaryOperator)
			{
				this.unaryOperator = unaryOperator;
			}
			
			public object apply(object value)
			{
				return global::org.apache.commons.io.function.IOUnaryOperator.IdentityHelper.aczz(unaryOperator, value);
			}
			
			[System.Runtime.CompilerServices.SpecialName()]
			public java.util.function.Function compose(java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}
			
			[System.Runtime.CompilerServices.SpecialName()]
			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}
		
		// The Signature attribute types the result as UnaryOperator of T; IdentityOperator builds
		// it through zag.
		[IKVM.Attributes.Signature("()Ljava/util/function/UnaryOperator<TT;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		global::java.util.function.UnaryOperator asUnaryOperator();
		
		private static partial class IdentityHelper
		{
			[IKVM.Attributes.Throws("java.io.IOException")]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
			internal static object Identity(object value)
			{
				return value;
			}
		}
	}
}
