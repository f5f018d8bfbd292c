/*
 * Models a skill type with a non-negative level and a flag that says whether the level is a
 * minimum or a maximum, plus static helpers that compare one required entry against a list of held
 * entries. getPenalizableAvgLevelDelta keeps the list entries whose type string equals the
 * required one and averages a per-entry penalty chosen by the cost model. hasViolation filters the
 * same way and checks each match against the required bound. The streams run through small private
 * nested predicate and mapper objects; each captures the required entry and calls back into a
 * private static helper. Instances are serialized by a runtime helper working over their fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

namespace com.draravan.jopt.member.unit.condition.typewithexpertise
{
	[global::IKVM.Attributes.SourceFileAttribute("TypeWithExpertise.java")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"java.io.Serializable"
	})]
	[Serializable]
	public class TypeWithExpertise : global::java.lang.Object, global::System.Runtime.Serialization.ISerializable, global::java.io.Serializable.__Interface
	{
		// Stream version identifier checked when a serialized instance is read back.
		private const long serialVersionUID = -6467962403322099264L;

		private string type;

		private double level;

		// True makes level a lower bound (held levels below it violate); false makes it an upper
		// bound (held levels above it violate).
		private bool isMinLevel;

		public virtual double getLevel()
		{
			return this.level;
		}

		public virtual string getType()
		{
			return this.type;
		}

		public virtual bool isMin()
		{
			return this.isMinLevel;
		}

		// The fields get defaults first, and a negative level throws IllegalStateException before
		// any argument is stored; a level of zero is accepted.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeWithExpertise(string str, double d, bool b)
		{
			this.type = "";
			this.level = 0.0;
			this.isMinLevel = true;
			bool flag = (double)d < 0.0;
			if (flag)
			{
				string s = "Level need to be positive or zero.";
				throw new global::java.lang.IllegalStateException(s);
			}
			this.type = str;
			this.level = (double)d;
			this.isMinLevel = (b != false);
		}

		// Returns the mean penalty over the entries of l that share twe's type. With
		// NoPenalizeModel the result is 0 and the list is never read; with no same-type entries
		// the result is d, the fallback delta. Example: PenalizeLowDeltaModel, d = 5, matching
		// levels 3 and 6 give deltas 2 and 0 (clamped), so the average is 1.0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertiseConstraint$SkillWithExpertiseCostModel;D)D")]
		public static double getPenalizableAvgLevelDelta(global::java.util.List l, TypeWithExpertise twe, TypeWithExpertiseConstraint.SkillWithExpertiseCostModel twecswecm, double d)
		{
			bool flag = twecswecm.equals(TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.NoPenalizeModel);
			if (flag)
			{
				return 0.0;
			}
			global::java.util.List list = (global::java.util.List)((global::java.util.Collection)l).stream().filter(new TypeWithExpertise.SameTypeFilter(twe)).collect(global::java.util.stream.Collectors.toList());
			bool flag2 = ((global::java.util.Collection)list).isEmpty();
			if (flag2)
			{
				// Nobody holds this type, so the full fallback delta is charged.
				return d;
			}
			// The filtered list is non-empty here, so average() always has a value and getAsDouble
			// does not throw.
			return ((global::java.util.Collection)list).stream().mapToDouble(new TypeWithExpertise.CostDeltaMapper(twecswecm, d, twe)).average().getAsDouble();
		}

		// Returns true when no entry of l has twe's type, or when any same-type entry breaks twe's
		// bound as judged by isLevelViolated. It returns false only when at least one entry shares
		// the type and none of those violates.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;)Z")]
		public static bool hasViolation(global::java.util.List l, TypeWithExpertise twe)
		{
			global::java.util.List list = (global::java.util.List)((global::java.util.Collection)l).stream().filter(new TypeWithExpertise.ViolationTypeFilter(twe)).collect(global::java.util.stream.Collectors.toList());
			return ((global::java.util.Collection)list).isEmpty() || ((global::java.util.Collection)list).stream().anyMatch(new TypeWithExpertise.BetterLevelMatcher(twe));
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool isSameType(TypeWithExpertise a, TypeWithExpertise b)
		{
			return b.getType().Equals(a.getType());
		}

		// Penalty for one held entry d against the required entry c. PenalizeLowDeltaModel takes b
		// (the fallback delta) minus d's level; PenalizeHighDeltaModel takes d's level minus c's
		// level; any other model leaves 0. Negative results are clamped to 0: with the high model
		// and c at 4, d at 7 gives 3 while d at 2 gives -2, which is returned as 0.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getLevelDelta(TypeWithExpertiseConstraint.SkillWithExpertiseCostModel a, double b, TypeWithExpertise c, TypeWithExpertise d)
		{
			double num = 0.0;
			bool flag = a.equals(TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.PenalizeLowDeltaModel);
			if (flag)
			{
				num = b - d.getLevel();
			}
			bool flag2 = a.equals(TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.PenalizeHighDeltaModel);
			if (flag2)
			{
				num = d.getLevel() - c.getLevel();
			}
			bool flag3 = num < 0.0;
			if (flag3)
			{
				num = 0.0;
			}
			return num;
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool isSameViolationType(TypeWithExpertise a, TypeWithExpertise b)
		{
			return b.getType().Equals(a.getType());
		}

		// a is the required entry and b the held one. For a minimum, b violates when its level is
		// below a's; for a maximum, when its level is above. Equal levels never violate. Example:
		// minimum 3 with held 2 gives true; maximum 3 with held 4 gives true.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool isLevelViolated(TypeWithExpertise a, TypeWithExpertise b)
		{
			bool flag = !a.isMin();
			return !flag ? ((double)b.getLevel() < a.getLevel()) : ((double)b.getLevel() > a.getLevel());
		}

		// A runtime helper writes this object's fields into info; the explicit ISerializable
		// implementation below forwards here, so a subclass override takes effect.
		[global::IKVM.Attributes.HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		// Deserialization constructor: fields are restored from info by the matching read helper,
		// without passing through the public constructor.
		[global::IKVM.Attributes.HideFromJava]
		protected TypeWithExpertise(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}

		// Lets an instance be passed where the java.io.Serializable interface type is expected.
		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator global::java.io.Serializable(TypeWithExpertise obj)
		{
			return global::java.io.Serializable.Cast(obj);
		}

		// Stream predicate for getPenalizableAvgLevelDelta that keeps entries whose type equals
		// the captured entry's type. The and, negate and or members forward to the interface's
		// default combinators.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SameTypeFilter : global::java.util.function.Predicate
		{
			private readonly TypeWithExpertise expertise;

			internal SameTypeFilter(TypeWithExpertise a)
			{
				this.expertise = a;
			}

			public bool test(object a)
			{
				return TypeWithExpertise.isSameType(this.expertise, (TypeWithExpertise)a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate a)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate a)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, a);
			}
		}

		// Captures the cost model, the fallback delta and the required entry, so each stream
		// element can be mapped to a penalty through getLevelDelta.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CostDeltaMapper : global::java.util.function.ToDoubleFunction
		{
			private readonly TypeWithExpertiseConstraint.SkillWithExpertiseCostModel costModel;

			private readonly double defaultDelta;

			private readonly TypeWithExpertise expertise;

			internal CostDeltaMapper(TypeWithExpertiseConstraint.SkillWithExpertiseCostModel a, double b, TypeWithExpertise c)
			{
				this.costModel = a;
				this.defaultDelta = b;
				this.expertise = c;
			}

			public double applyAsDouble(object a)
			{
				return TypeWithExpertise.getLevelDelta(this.costModel, this.defaultDelta, this.expertise, (TypeWithExpertise)a);
			}
		}

		// Type filter for hasViolation; it makes the same string comparison as SameTypeFilter,
		// through isSameViolationType.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ViolationTypeFilter : global::java.util.function.Predicate
		{
			private readonly TypeWithExpertise expertise;

			internal ViolationTypeFilter(TypeWithExpertise a)
			{
				this.expertise = a;
			}

			public bool test(object a)
			{
				return TypeWithExpertise.isSameViolationType(this.expertise, (TypeWithExpertise)a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate a)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate a)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, a);
			}
		}

		// anyMatch predicate for hasViolation; it is true for a held entry whose level breaks the
		// captured entry's minimum or maximum.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class BetterLevelMatcher : global::java.util.function.Predicate
		{
			private readonly TypeWithExpertise expertise;

			internal BetterLevelMatcher(TypeWithExpertise a)
			{
				this.expertise = a;
			}

			public bool test(object a)
			{
				return TypeWithExpertise.isLevelViolated(this.expertise, (TypeWithExpertise)a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate a)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate a)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, a);
			}
		}
	}
}
