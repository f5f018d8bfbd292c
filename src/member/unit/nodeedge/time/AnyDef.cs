/*
 * A date definition that matches a date-time when at least one of its contained definitions
 * matches it. Instances come only from of, which wraps the given definitions as a fixed-size list
 * backed by the argument array. isOn streams the list with a predicate that captures the date-time
 * and stops at the first match. An empty AnyDef matches nothing, since anyMatch on an empty stream
 * is false. Equality compares the lists element by element in order, so of(a, b) and of(b, a) are
 * unequal.
 */
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.time;
using java.util;
using java.util.function;

namespace com.draravan.jopt.member.unit.nodeedge.time
{
	public class AnyDef : Object, DateDef
	{

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/time/DateDef;>;")]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
		private List timeDefs;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/time/DateDef;>;)V")]
		private AnyDef(List timeDefs)
		{
			this.timeDefs = timeDefs;
		}


		/// <summary>
		/// Shared by DateMatchPredicate so that each list element is tested against the captured
		/// date-time.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool isDefOn(LocalDateTime ldt, DateDef dateDef)
		{
			return dateDef.isOn(ldt);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AnyDef of(params DateDef[] ddarr)
		{
			return new AnyDef(Arrays.asList(ddarr));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isOn(LocalDateTime ldt)
		{
			return timeDefs.stream().anyMatch(new DateMatchPredicate(ldt));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			AnyDef anyDef = this;
			var result = true;

			if ((object)this == obj)
			{
				return result;
			}
			// Requires the exact runtime type, so a subclass instance never equals an AnyDef.
			if (obj == null || (anyDef.GetType() != obj.GetType()))
			{
				return false;
			}

			var anyDef2 = (AnyDef)obj;
			return Objects.equals(timeDefs, anyDef2.timeDefs);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return Objects.hash(timeDefs);
		}

		/// <summary>
		/// Holds the date-time for one isOn call and applies it to each definition in the stream.
		/// </summary>
		private sealed class DateMatchPredicate : Predicate
		{
			private readonly LocalDateTime dateTime;

			internal DateMatchPredicate(LocalDateTime ldt)
			{
				dateTime = ldt;
			}

			public bool test(object obj)
			{
				return AnyDef.isDefOn(dateTime, (DateDef)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
