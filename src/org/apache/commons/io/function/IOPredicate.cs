/*
 * Holds the concrete IOPredicate types, whose test may throw java.io.IOException. Leaf predicates
 * compare a value against null or a stored target. Wrapper predicates keep one or two inner
 * predicates and hand them, together with the value, to EqualityHelper. An adapter lets code that
 * expects a java.util.function.Predicate call an IOPredicate. All five IOPredicate classes forward
 * and, or, negate and asPredicate to the shared statics yyh, yyk, yyj and yyi, so the combining
 * code sits in one place. All fields are readonly and are set only in constructors.
 */
using System.Runtime.CompilerServices;

namespace org.apache.commons.io.function
{
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	[IKVM.Attributes.SourceFile(null)]
	[java.lang.FunctionalInterface()]
	public partial interface IOPredicate
	{
		/// <summary>
		/// Marked HideFromJava, this static class gives C# callers the interface's static
		/// factories; each method forwards unchanged to the IOPredicate static of the same name.
		/// </summary>
		[IKVM.Attributes.HideFromJava()]
		public static class __Methods
		{
			public static global::org.apache.commons.io.function.IOPredicate isEqual(object target)
			{
				return global::org.apache.commons.io.function.IOPredicate.isEqual(target);
			}
			
			public static global::org.apache.commons.io.function.IOPredicate alwaysTrue()
			{
				return global::org.apache.commons.io.function.IOPredicate.alwaysTrue();
			}
			
			public static global::org.apache.commons.io.function.IOPredicate alwaysFalse()
			{
				return global::org.apache.commons.io.function.IOPredicate.alwaysFalse();
			}
		}
		
		/// <summary>
		/// Stateless predicate whose test is true only for null, through Objects.isNull, so
		/// test(null) gives true and test(0) gives false; one instance can serve every caller.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class NullPredicate : global::org.apache.commons.io.function.IOPredicate
		{
			internal NullPredicate()
			{
			}
			
			public bool test(object value)
			{
				return java.util.Objects.isNull(value);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate and(IOPredicate other)
			{
				return IOPredicate.yyh(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate negate()
			{
				return IOPredicate.yyj(this);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate or(IOPredicate other)
			{
				return IOPredicate.yyk(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate asPredicate()
			{
				return IOPredicate.yyi(this);
			}
		}
		
		/// <summary>
		/// Matches values equal to a target fixed at construction. The target is the receiver of
		/// equals, so a java.lang.Integer 5 target rejects a java.lang.Long 5 value, because
		/// Integer.equals accepts only Integer.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class EqualToPredicate : global::org.apache.commons.io.function.IOPredicate
		{
			/// <summary>
			/// Stored once and read by every test call.
			/// </summary>
			private readonly object target;
			
			internal EqualToPredicate(object target)
			{
				this.target = target;
			}
			
			public bool test(object value)
			{
				return global::org.apache.commons.io.function.IOPredicate.EqualityHelper.AreEqual(target, value);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate and(IOPredicate other)
			{
				return IOPredicate.yyh(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate negate()
			{
				return IOPredicate.yyj(this);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate or(IOPredicate other)
			{
				return IOPredicate.yyk(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate asPredicate()
			{
				return IOPredicate.yyi(this);
			}
		}
		
		/// <summary>
		/// Keeps two inner predicates in the order given; test passes first, second and the value
		/// to EqualityHelper.acxd and returns its answer unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class AndPredicate : global::org.apache.commons.io.function.IOPredicate
		{
			private readonly global::org.apache.commons.io.function.IOPredicate first;
			
			private readonly global::org.apache.commons.io.function.IOPredicate second;
			
			internal AndPredicate(org.apache.commons.io.function.IOPredicate first, org.apache.commons.io.function.IOPredicate second)
			{
				this.first = first;
				this.second = second;
			}
			
			public bool test(object value)
			{
				return global::org.apache.commons.io.function.IOPredicate.EqualityHelper.acxd(first, second, value);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate and(IOPredicate other)
			{
				return IOPredicate.yyh(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate negate()
			{
				return IOPredicate.yyj(this);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate or(IOPredicate other)
			{
				return IOPredicate.yyk(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate asPredicate()
			{
				return IOPredicate.yyi(this);
			}
		}
		
		/// <summary>
		/// Wraps an IOPredicate so that code expecting java.util.function.Predicate can use it,
		/// with test going through EqualityHelper.acxe. Unlike the IOPredicate classes, its negate,
		/// and and or use Predicate's default implementations, so they combine with other
		/// java.util.function.Predicate values rather than with IOPredicates.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class JavaPredicateAdapter : global::java.util.function.Predicate
		{
			private readonly global::org.apache.commons.io.function.IOPredicate predicate;
			
			internal JavaPredicateAdapter(org.apache.commons.io.function.IOPredicate predicate)
			{
				this.predicate = predicate;
			}
			
			public bool test(object value)
			{
				return global::org.apache.commons.io.function.IOPredicate.EqualityHelper.acxe(predicate, value);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate and(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate or(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}
		
		/// <summary>
		/// Keeps a single inner predicate; test returns whatever EqualityHelper.acxg yields for
		/// that predicate and the value.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class NegatedPredicate : global::org.apache.commons.io.function.IOPredicate
		{
			private readonly global::org.apache.commons.io.function.IOPredicate predicate;
			
			internal NegatedPredicate(org.apache.commons.io.function.IOPredicate predicate)
			{
				this.predicate = predicate;
			}
			
			public bool test(object value)
			{
				return global::org.apache.commons.io.function.IOPredicate.EqualityHelper.acxg(predicate, value);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate and(IOPredicate other)
			{
				return IOPredicate.yyh(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate negate()
			{
				return IOPredicate.yyj(this);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate or(IOPredicate other)
			{
				return IOPredicate.yyk(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate asPredicate()
			{
				return IOPredicate.yyi(this);
			}
		}
		
		/// <summary>
		/// Mirrors the layout of AndPredicate, but test delegates to EqualityHelper.acxh; first and
		/// second keep the order passed to the constructor.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class OrPredicate : global::org.apache.commons.io.function.IOPredicate
		{
			private readonly global::org.apache.commons.io.function.IOPredicate first;
			
			private readonly global::org.apache.commons.io.function.IOPredicate second;
			
			internal OrPredicate(org.apache.commons.io.function.IOPredicate first, org.apache.commons.io.function.IOPredicate second)
			{
				this.first = first;
				this.second = second;
			}
			
			public bool test(object value)
			{
				return global::org.apache.commons.io.function.IOPredicate.EqualityHelper.acxh(first, second, value);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate and(IOPredicate other)
			{
				return IOPredicate.yyh(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate negate()
			{
				return IOPredicate.yyj(this);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public IOPredicate or(IOPredicate other)
			{
				return IOPredicate.yyk(this, other);
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate asPredicate()
			{
				return IOPredicate.yyi(this);
			}
		}
		
		/// <summary>
		/// The Throws attribute records that test may raise java.io.IOException, and the Signature
		/// attribute types obj as T.
		/// </summary>
		[IKVM.Attributes.Signature("(TT;)Z")]
		[IKVM.Attributes.Throws("java.io.IOException")]
		bool test(object obj);
		
		/// <summary>
		/// Per the Signature, the argument may test T or any supertype of T, and the result tests
		/// T.
		/// </summary>
		[IKVM.Attributes.Signature("(Lorg/apache/commons/io/function/IOPredicate<-TT;>;)Lorg/apache/commons/io/function/IOPredicate<TT;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		org.apache.commons.io.function.IOPredicate and(org.apache.commons.io.function.IOPredicate iop);
		
		/// <summary>
		/// Returns a Predicate of T; every IOPredicate class here builds it through yyi.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/function/Predicate<TT;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		java.util.function.Predicate asPredicate();
		
		[IKVM.Attributes.Signature("()Lorg/apache/commons/io/function/IOPredicate<TT;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		org.apache.commons.io.function.IOPredicate negate();
		
		[IKVM.Attributes.Signature("(Lorg/apache/commons/io/function/IOPredicate<-TT;>;)Lorg/apache/commons/io/function/IOPredicate<TT;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		org.apache.commons.io.function.IOPredicate or(org.apache.commons.io.function.IOPredicate iop);
		
		private static partial class EqualityHelper
		{
			/// <summary>
			/// NoInlining stops the JIT from inlining this helper, so it stays a separate frame in
			/// stack traces; the Throws attribute records java.io.IOException.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
			[IKVM.Attributes.Throws("java.io.IOException")]
			internal static bool AreEqual(object target, object value)
			{
				// instancehelper_equals calls equals on target with value, so the target type's
				// equals decides whether they match.
				return global::java.lang.Object.instancehelper_equals(target, value);
			}
		}
	}
}
