/*
 * Adds a distance-based penalty to a route's cost when a connection runs between nodes that are
 * not in matching zones. invokeRestriction hands the route and evaluated node data to
 * AssessZoneCodeCrossing. When the penalty is switched on, that method takes the connection item
 * and reads the ZoneNumberQualification of the node at each end. IsZoneMatch decides whether the
 * two zones match: first by primary zone number, then by any overlap of primary plus extra codes.
 * A crossing is priced from the connection's metre distance, passed through the cost adjuster and
 * added to the route's cost and distance cost; the returned result carries nothing else.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;

using System.Runtime.CompilerServices;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel;

[Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction" })]
[SourceFile(null)]
public class ZoneCodeCrossingRestriction : Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
{
	// Assigned by invokeRestriction to the result it returns, so it holds the outcome of the most
	// recent call.
	internal IEntityRestrictionResult RestrictionResult;

	internal CostAdjuster CostAdjuster;

	private IPropertyProvider propertyProvider;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ZoneCodeCrossingRestriction(IPropertyProvider ipp)
	{
		CostAdjuster = new EntityCostAdjuster();
		SetPropertyProvider(ipp);
	}

	public virtual IPropertyProvider GetPropertyProvider()
	{
		return propertyProvider;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void SetPropertyProvider(IPropertyProvider ipp)
	{
		// A null provider is replaced by a DefaultPropertyProvider, so GetPropertyProvider never
		// returns null once the constructor has run.
		if (ipp == null)
		{
			propertyProvider = new DefaultPropertyProvider();
		}
		else
		{
			propertyProvider = ipp;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private IEntityRestrictionResult AssessZoneCodeCrossing(ILogicEntityRoute il, INode @in, EvaluatedNodeDataHolder e, bool b)
	{
		// With the penalty flag off, an empty result is returned and the route cost is left
		// untouched.
		if (!GetPropertyProvider().getPropertyProviderHelper().isPenlalizeZoneCodeCrossing())
		{
			return new EntityRestrictionResult();
		}
		// Without a connection item there is no distance to charge, so no cost is added.
		INodeConnectorItem nodeConnectorItem = e.getConnectionItem();
		if (nodeConnectorItem == null)
		{
			return new EntityRestrictionResult();
		}
		// Zones are compared only when both ends of the connection are INode instances; otherwise
		// num stays 0 and no penalty applies.
		INode node = null;
		INode node2 = null;
		IOptimizationElement fromOptimizationElement = nodeConnectorItem.getFromOptimizationElement();
		if (fromOptimizationElement is INode fromNode)
		{
			node = fromNode;
		}
		IOptimizationElement toOptimizationElement = nodeConnectorItem.getToOptimizationElement();
		if (toOptimizationElement is INode node3)
		{
			node2 = node3;
		}
		// num works as a crossing flag. It becomes 1 when exactly one end has a zone
		// qualification, or when both have one and IsZoneMatch fails. It stays 0 when neither end
		// has one.
		int num = 0;
		if (node != null && node2 != null)
		{
			Optional optional = GetZoneNumberQualification(node);
			Optional optional2 = GetZoneNumberQualification(node2);
			if (optional.isPresent() && !optional2.isPresent())
			{
				num = 1;
			}
			if (optional2.isPresent() && !optional.isPresent())
			{
				num = 1;
			}
			if (optional.isPresent() && optional2.isPresent())
			{
				ZoneNumberQualification qualification = (ZoneNumberQualification)optional.@get();
				ZoneNumberQualification qualification2 = (ZoneNumberQualification)optional2.@get();
				num = (IsZoneMatch(qualification, qualification2) ? 0 : 1);
			}
		}
		if (num != 0)
		{
			// Example: a 1000 m connection with both weights at 1 and a multiplier of 2 gives 2000
			// before adjustment.
			double val = (double)(nodeConnectorItem.getDistanceMeter() * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightTotalDistance() * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteDistance() * GetPropertyProvider().getPropertyProviderHelper().getPenlalizeZoneCodeCrossingMultiplier());
			val = GetCostAdjuster().getAdjustedCost(il, val, 2);
			// The penalty is added both to the total cost and to the distance component, so it is
			// reported as distance cost.
			il.getRouteCostAndViolationController().addCost(val);
			il.getRouteCostAndViolationController().setCostDistance(il.getRouteCostAndViolationController().getCostDistance() + val);
		}
		RestrictionResult = new EntityRestrictionResult();
		return RestrictionResult;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static bool IsSameZone(ZoneNumber @in1, ZoneNumber @in2)
	{
		// Two zones are the same when their numeric zone numbers are equal.
		return @in1.getZoneNumber() == @in2.getZoneNumber();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsZoneMatch(ZoneNumberQualification @in1, ZoneNumberQualification @in2)
	{
		// Each code is cast to ZoneNumber, so a qualification whose code is of another type throws
		// ClassCastException.
		ZoneNumber zoneNumber = (ZoneNumber)@in1.getCode();
		ZoneNumber zoneNumber2 = (ZoneNumber)@in2.getCode();
		if (zoneNumber.getZoneNumber() == zoneNumber2.getZoneNumber())
		{
			return true;
		}
		// Extra codes are consulted only when both sides have some; if either list is empty and
		// the primaries differ, the zones do not match.
		if (in1.getExtaCodes().isEmpty() || in2.getExtaCodes().isEmpty())
		{
			return false;
		}
		// The extra-code lists are copied before each primary zone is appended, so the
		// qualifications themselves are not changed. Example: primary 3 with extras [5] against
		// primary 5 with extras [7] gives [5,3] and [7,5]; the shared 5 makes them match.
		ArrayList arrayList = new ArrayList((Collection)in1.getExtaCodes());
		((List)arrayList).add((object)zoneNumber);
		ArrayList arrayList2 = new ArrayList((Collection)in2.getExtaCodes());
		((List)arrayList2).add((object)zoneNumber2);
		return ((Collection)arrayList).stream().anyMatch(new ZoneNumberListPredicate(arrayList2));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/zonenumber/ZoneNumberQualification;>;")]
	public virtual Optional GetZoneNumberQualification(INode @in)
	{
		// The qualification is looked up by its class key. A missing entry becomes an empty
		// Optional through ofNullable.
		if (@in.getQualifications().isEmpty())
		{
			return Optional.empty();
		}
		ZoneNumberQualification zoneNumberQualification = (ZoneNumberQualification)@in.getQualifications().@get((object)ClassLiteral<ZoneNumberQualification>.Value);
		return Optional.ofNullable((object)zoneNumberQualification);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static bool ContainsZone(List @in, ZoneNumber in1)
	{
		// Returns true when any element of the list has the same zone number as in1.
		return ((Collection)@in).stream().anyMatch(new ZoneNumberMatchPredicate(in1));
	}

	private CostAdjuster GetCostAdjuster()
	{
		return CostAdjuster;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual IEntityRestrictionResult invokeRestriction(IEntity ie, ILogicEntityRoute iler, INode @in, IOptimizationElement ioe1, IOptimizationElement ioe2, EvaluatedNodeDataHolder endh, IEntityCostAssessor ieca, bool b)
	{
		RestrictionResult = AssessZoneCodeCrossing(iler, @in, endh, b);
		return RestrictionResult;
	}

	// Outer predicate for IsZoneMatch: tests whether a zone from the first list occurs anywhere in
	// the stored second list.
	private sealed class ZoneNumberListPredicate : Predicate
	{
		private readonly List zoneNumbers;

		internal ZoneNumberListPredicate(List zoneNumbers)
		{
			this.zoneNumbers = zoneNumbers;
		}

		public bool test(object value)
		{
			return ContainsZone(zoneNumbers, (ZoneNumber)value);
		}

		/// <summary>
		/// The and, negate and or members use the Predicate interface's default behaviour.
		/// </summary>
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

	// Inner predicate that compares one fixed zone against each list element through IsSameZone.
	private sealed class ZoneNumberMatchPredicate : Predicate
	{
		private readonly ZoneNumber zoneNumber;

		internal ZoneNumberMatchPredicate(ZoneNumber zoneNumber)
		{
			this.zoneNumber = zoneNumber;
		}

		public bool test(object value)
		{
			return IsSameZone(zoneNumber, (ZoneNumber)value);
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
