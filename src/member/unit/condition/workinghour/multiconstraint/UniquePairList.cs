/*
 * Keeps a list of name/value pairs that never takes a second pair whose name equals an existing
 * pair's name and whose value the supplied comparer matches against that pair's value. TryAdd is
 * the only guarded entry point. It streams the stored pairs through two predicate objects, one
 * selecting pairs by name and one asking the comparer about their values. The pair is appended
 * only when no stored pair passes both predicates. GetPairs hands out the same list object the
 * class stores.
 */
namespace com.draravan.jopt.member.unit.condition.workinghour.multiconstraint
{

	/// <summary>
	/// The type parameter T in the signature is the value type of each pair, and the comparer works
	/// on T.
	/// </summary>
	[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	public class UniquePairList : global::java.lang.Object
	{
		/// <summary>
		/// Holds pairs in insertion order, with the name as key and the T value as value.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;TT;>;>;")]
		private global::java.util.List pairs;

		/// <summary>
		/// Called with the stored value first and the candidate value second. Whatever it calls a
		/// match decides which additions are rejected.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/function/BiPredicate<TT;TT;>;")]
		private global::java.util.function.BiPredicate valueComparer;

		/// <summary>
		/// Used only through ValueMatchPredicate, for pairs that have already passed the name
		/// filter.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
		private bool HasMatchingValue(object value, global::org.apache.commons.lang3.tuple.Pair pair)
		{
			return valueComparer.test(((global::java.util.Map.Entry)pair).getValue(), value);
		}

		/// <summary>
		/// Example with an equality comparer and ("A",1) stored: ("A",1) returns false, while
		/// ("A",2) and ("B",1) return true and are appended.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;TT;)Z")]
		public virtual bool TryAdd(string str, object obj)
		{
			// The name filter runs first, so the comparer is only asked about pairs with the same
			// name. On an empty list, or when no name matches, anyMatch yields false, so d is 0.
			int d = ((global::java.util.Collection)pairs).stream().filter((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.UniquePairList.NameMatchPredicate(str)).anyMatch((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.UniquePairList.ValueMatchPredicate(this, obj)) ? 1 : 0;
			if (d != 0)
			{
				return false;
			}
			// Appended at the end, so later pairs follow earlier ones in the list GetPairs
			// returns.
			pairs.@add((object)global::org.apache.commons.lang3.tuple.Pair.of(str, obj));
			return true;
		}

		/// <summary>
		/// Compares names with Java String equality, so the match is case-sensitive and exact.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool HasName(string name, global::org.apache.commons.lang3.tuple.Pair pair)
		{
			return global::java.lang.String.instancehelper_equals((string)((global::java.util.Map.Entry)pair).getKey(), (object)name);
		}

		/// <summary>
		/// The ArrayList starts with capacity 10. This is not a limit on size, because the list
		/// grows as needed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/BiPredicate<TT;TT;>;)V")]
		public UniquePairList(global::java.util.function.BiPredicate bp) : base()
		{
			((global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.UniquePairList) this).pairs = new global::java.util.ArrayList(10);
			((global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.UniquePairList) this).valueComparer = bp;
		}

		/// <summary>
		/// Returns the stored list itself, not a copy. Elements added through it skip TryAdd's
		/// duplicate check.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;TT;>;>;")]
		public virtual global::java.util.List GetPairs()
		{
			return pairs;
		}

		/// <summary>
		/// Unpacks the pair and goes through the same check as the two-argument overload. If
		/// accepted, a new Pair built from its key and value is stored rather than p.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;TT;>;)Z")]
		public virtual bool TryAdd(global::org.apache.commons.lang3.tuple.Pair p)
		{
			return this.TryAdd((string)((global::java.util.Map.Entry)p).getKey(), ((global::java.util.Map.Entry)p).getValue());
		}

		/// <summary>
		/// Captures the candidate name so the stream filter can test each stored pair against it.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NameMatchPredicate : global::java.util.function.Predicate
		{
			private readonly string name;

			internal NameMatchPredicate(string name)
			{
				this.name = name;
			}

			public bool test(object pair)
			{
				return global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.UniquePairList.HasName(name, (global::org.apache.commons.lang3.tuple.Pair)pair);
			}

			/// <summary>
			/// The and, negate and or members forward to the Predicate interface defaults, so these
			/// objects combine like any other Predicate.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and((global::java.util.function.Predicate) this, (global::java.util.function.Predicate) other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate) this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or((global::java.util.function.Predicate) this, (global::java.util.function.Predicate) other);
			}
		}

		/// <summary>
		/// Captures the owning list and the candidate value, because the comparer belongs to the
		/// owner instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ValueMatchPredicate : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.UniquePairList owner;

			private readonly object value;

			internal ValueMatchPredicate(global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.UniquePairList owner, object value)
			{
				this.owner = owner;
				this.value = value;
			}

			/// <summary>
			/// The cast expects every streamed element to be a Pair, which holds as long as the
			/// list is filled through TryAdd.
			/// </summary>
			public bool test(object pair)
			{
				return owner.HasMatchingValue(value, (global::org.apache.commons.lang3.tuple.Pair)pair);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and((global::java.util.function.Predicate) this, (global::java.util.function.Predicate) other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate) this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or((global::java.util.function.Predicate) this, (global::java.util.function.Predicate) other);
			}
		}
	}
}
