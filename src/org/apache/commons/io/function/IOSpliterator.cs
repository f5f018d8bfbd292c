/*
 * Declares an IOException-aware counterpart of java.util.Spliterator: traversal takes IOConsumer
 * callbacks and ordering uses IOComparator. unwrap and asSpliterator return a plain Spliterator of
 * the same element type. __Methods.adapt forwards to the interface's adapt, which takes an
 * existing java.util.Spliterator.
 */
namespace org.apache.commons.io.function
{
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	[IKVM.Attributes.SourceFile(null)]
	public partial interface IOSpliterator
	{
		[IKVM.Attributes.HideFromJava()]
		public static class __Methods
		{
			public static global::org.apache.commons.io.function.IOSpliterator adapt(global::java.util.Spliterator spliterator)
			{
				return global::org.apache.commons.io.function.IOSpliterator.adapt(spliterator);
			}
		}
		
		/// <summary>
		/// Per the Signature, the consumer may accept T or a supertype of T; the bool tells the
		/// caller whether the advance took place.
		/// </summary>
		[IKVM.Attributes.Signature("(Lorg/apache/commons/io/function/IOConsumer<-TT;>;)Z")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		bool tryAdvance(org.apache.commons.io.function.IOConsumer ioc);
		
		[IKVM.Attributes.Signature("()Ljava/util/Spliterator<TT;>;")]
		global::java.util.Spliterator unwrap();
		
		[IKVM.Attributes.Signature("()Ljava/util/Spliterator<TT;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		global::java.util.Spliterator asSpliterator();
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		int characteristics();
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		long estimateSize();
		
		[IKVM.Attributes.Signature("(Lorg/apache/commons/io/function/IOConsumer<-TT;>;)V")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		void forEachRemaining(org.apache.commons.io.function.IOConsumer ioc);
		
		[IKVM.Attributes.Signature("()Lorg/apache/commons/io/function/IOComparator<-TT;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		org.apache.commons.io.function.IOComparator getComparator();
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		long getExactSizeIfKnown();
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		bool hasCharacteristics(int i);
		
		/// <summary>
		/// Per the Signature, trySplit returns another IOSpliterator over T rather than a plain
		/// Spliterator.
		/// </summary>
		[IKVM.Attributes.Signature("()Lorg/apache/commons/io/function/IOSpliterator<TT;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		org.apache.commons.io.function.IOSpliterator trySplit();
	}
}
