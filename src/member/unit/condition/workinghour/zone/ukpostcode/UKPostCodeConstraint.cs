/*
 * Scores how well a node's UK postcode matches the postcodes defined on this constraint, and
 * charges route cost when it does not. assessConstraint looks up the node's postcode
 * qualification. matchCodesAndPenalize then compares the node's main and extra codes against every
 * defined code, level by level: area, district, sector and unit. The deepest level reached by any
 * pair selects one of four setNo* methods. Each adds an adjusted cost to the route's cost and
 * violation controller and can return a violation. matchZoneCodes applies the same full-match test
 * as a plain boolean and does not touch the route.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.util;
using Math = java.lang.Math;
using String = java.lang.String;


namespace com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode
{
	[Serializable]
	[Signature("Lcom/draravan/jopt/member/unit/condition/workinghour/zone/AbstractZoneCodeConstraint<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCode;Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCodeQualification;>;")]
	[SourceFile(null)]
	public class UKPostCodeConstraint : AbstractZoneCodeConstraint
	{
		private const long serialVersionUID = -7889124970707847965L;

		/// <summary>
		/// Title of this constraint; getTitle returns the same text as a literal rather than
		/// reading this constant, so both must change together.
		/// </summary>
		public const string MY_TITLE = "POSTCODEUK";

		/// <summary>
		/// Upper bound for the smallest sector and district deltas before they scale a penalty;
		/// matchCodesAndPenalize applies the bound as the literal 50, not through these constants.
		/// </summary>
		public const int MAX_ASSUMED_SECTOR_DELTA = 50;

		public const int MAX_ASSUMED_DISTRICT_DELTA = 50;

		/// <summary>
		/// Base cost when the node's area matches no defined code: 500 times the node-type and
		/// zone-code weights, truncated to an integer and then widened back to double. With both
		/// weights at 1 this is 500.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getFixedNoAreaMatchCost(IPropertyProvider provider)
		{
			return (int)(500.0 * provider.getPropertyProviderHelper().getjOptWeightNodeType() * provider.getPropertyProviderHelper().getjOptWeightZoneCode());
		}

		/// <summary>
		/// Base cost when area, district and sector match but no unit does: 2 times both weights,
		/// truncated. Weights 1 and 1 give 2, while weights 0.3 and 1 give 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getFixedNoUnitMatchCost(IPropertyProvider provider)
		{
			return (int)(2.0 * provider.getPropertyProviderHelper().getjOptWeightNodeType() * provider.getPropertyProviderHelper().getjOptWeightZoneCode());
		}

		/// <summary>
		/// District penalty grows with the delta: 10 per unit of delta times both weights,
		/// truncated. At weights 1, a delta of 2 costs 20, and the bounded delta of 50 costs 500,
		/// the same as a missing area.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getFlexibleNoDistrictMatchCost(IPropertyProvider provider, int deltaPenalty)
		{
			return (int)(10 * deltaPenalty * provider.getPropertyProviderHelper().getjOptWeightNodeType() * provider.getPropertyProviderHelper().getjOptWeightZoneCode());
		}

		/// <summary>
		/// Sector penalty is 5 per unit of delta times both weights, truncated. At weights 1, a
		/// delta of 3 costs 15 and the bound of 50 costs 250.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getFlexibleNoSectorMatchCost(IPropertyProvider provider, int deltaPenalty)
		{
			return (int)(5 * deltaPenalty * provider.getPropertyProviderHelper().getjOptWeightNodeType() * provider.getPropertyProviderHelper().getjOptWeightZoneCode());
		}

		/// <summary>
		/// Distance between two optional integer identifiers. A missing defined value acts as a
		/// wildcard and gives 0. A defined value with no node value gives int.MaxValue. Otherwise
		/// the result is the absolute difference, so node 5 and defined 3 give 2. Callers treat 0
		/// as a match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/Integer;>;)I")]
		private static int getIntegerDelta(Optional codeIntOpt, Optional defIntOpt)
		{
			int result = int.MaxValue;
			if (!defIntOpt.isPresent())
			{
				result = 0;
			}
			else if (codeIntOpt.isPresent())
			{
				result = Math.abs(((Integer)defIntOpt.get()).intValue() - ((Integer)codeIntOpt.get()).intValue());
			}
			return result;
		}

		/// <summary>
		/// Returns the node's UK postcode qualification, looked up by its class. Returns empty when
		/// the node has no qualifications or none of this type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCodeQualification;>;")]
		public override Optional getNodeZoneQualification(INode node)
		{
			if (node.getQualifications().isEmpty())
			{
				return Optional.empty();
			}
			UKPostCodeQualification uKPostCodeQualification = (UKPostCodeQualification)node.getQualifications().get(ClassLiteral<UKPostCodeQualification>.Value);
			return Optional.ofNullable(uKPostCodeQualification);
		}

		/// <summary>
		/// Unit comparison with the same wildcard rule as getIntegerDelta. No defined value matches
		/// anything, and a defined value needs a node value. Values compare case-insensitively, so
		/// "4ab" matches "4AB".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;)Z")]
		private static bool hasStringMatch(Optional codeStringOpt, Optional defStringOpt)
		{
			int result;
			if (!defStringOpt.isPresent())
			{
				result = 1;
			}
			else if (!codeStringOpt.isPresent())
			{
				result = 0;
			}
			else
			{
				string text = (string)defStringOpt.get();
				string text2 = (string)codeStringOpt.get();
				result = (String.instancehelper_equalsIgnoreCase(text, text2) ? 1 : 0);
			}
			return result != 0;
		}

		/// <summary>
		/// Finds the deepest level at which any node code meets any defined code and charges
		/// exactly one penalty for it, or none on a full match. The returned Optional holds a
		/// violation only when generateViolation is set and a penalty was charged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCodeQualification;Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCode;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual Optional matchCodesAndPenalize(UKPostCodeQualification ukpcq, List defZoneCodes, ILogicEntityRoute route, CostAdjuster costAdjustmentController, IPropertyProvider provider, bool generateViolation)
		{
			int num = generateViolation ? 1 : 0;
			UKPostCode uKPostCode = (UKPostCode)ukpcq.getCode();
			// The node's primary code is tried first, then its extra codes; a match on any of them
			// counts.
			ArrayList arrayList = new ArrayList();
			arrayList.add(uKPostCode);
			arrayList.addAll(ukpcq.getExtaCodes());
			// A null or empty list of defined codes means no restriction, so the node is neither
			// charged nor flagged.
			if (defZoneCodes == null || defZoneCodes.isEmpty())
			{
				return Optional.empty();
			}
			// Flags and minimums are kept as follows: num2 marks any area match and num3 holds the
			// smallest district delta. num4 marks any exact district match, and num5 holds the
			// smallest sector delta among district matches. num6 marks any exact sector match and
			// num7 a full match. Minimums start at int.MaxValue so the first delta always replaces
			// them.
			int num2 = 0;
			int num3 = int.MaxValue;
			int num4 = 0;
			int num5 = int.MaxValue;
			int num6 = 0;
			int num7 = 0;
			Iterator enumerator = arrayList.iterator();
			while (enumerator.hasNext())
			{
				UKPostCode uKPostCode2 = (UKPostCode)enumerator.next();
				// Stops trying further node codes once a full match has been found.
				if (num7 != 0)
				{
					break;
				}
				Iterator enumerator2 = defZoneCodes.iterator();
				while (enumerator2.hasNext())
				{
					UKPostCode uKPostCode3 = (UKPostCode)enumerator2.next();
					// Pairs in a different area (compared case-insensitively) are skipped and
					// leave every flag and minimum unchanged.
					int num9 = (!String.instancehelper_equalsIgnoreCase(uKPostCode3.getAreadIdent(), uKPostCode2.getAreadIdent())) ? 1 : 0;
					if (num9 != 0)
					{
						continue;
					}
					num2 = 1;
					int num10 = getIntegerDelta(uKPostCode2.getDistrictIdent(), uKPostCode3.getDistrictIdent());
					int num11 = (num10 != 0) ? 0 : 1;
					// A district mismatch only lowers the smallest district delta; sector and unit
					// are not compared for this pair.
					if (num11 == 0)
					{
						if (num10 < num3)
						{
							num3 = num10;
						}
					}
					else
					{
						// Exact district match: the district delta drops to 0 and sector
						// comparison begins.
						if (num9 == 0)
						{
							num4 = 1;
							num3 = 0;
						}
						int num12 = getIntegerDelta(uKPostCode2.getSectorIdent(), uKPostCode3.getSectorIdent());
						int num13 = (num12 != 0) ? 0 : 1;
						// A sector mismatch lowers the smallest sector delta, which is tracked
						// only for pairs whose districts agree.
						if (num13 == 0)
						{
							if (num12 < num5)
							{
								num5 = num12;
							}
						}
						else
						{
							// Exact sector match; the unit decides whether this pair is a full
							// match, which ends both loops.
							if (num11 != 0)
							{
								num6 = 1;
								num5 = 0;
							}
							int num14 = hasStringMatch(uKPostCode2.getUnitIdent(), uKPostCode3.getUnitIdent()) ? 1 : 0;
							if (num14 != 0)
							{
								num7 = 1;
								break;
							}
						}
					}
				}
			}
			// The penalty is chosen from the deepest match outward, so one pair reaching a deeper
			// level overrides worse pairs. For example, take defined codes in the same area with
			// district deltas 2 and 0, where the second has a sector delta of 4. The result is a
			// sector penalty with delta 4, not a district penalty.
			Optional result = Optional.empty();
			if (num7 != 0)
			{
				return result;
			}
			if (num6 != 0)
			{
				return setNoUnitMatchCost(route, costAdjustmentController, provider, num != 0);
			}
			if (num4 != 0)
			{
				// Deltas above 50, including int.MaxValue from a missing node sector, are bounded
				// to 50 before they are multiplied into the penalty.
				if (num5 > 50)
				{
					num5 = 50;
				}
				return setNoSectorMatchCost(route, costAdjustmentController, provider, num5, num != 0);
			}
			if (num2 != 0)
			{
				// The same bound applies to the district delta, which is still int.MaxValue when
				// every same-area pair lacked a node district.
				if (num3 > 50)
				{
					num3 = 50;
				}
				return setNoDistrictMatchCost(route, costAdjustmentController, provider, num3, num != 0);
			}
			return setNoAreaMatchCost(route, costAdjustmentController, provider, num != 0);
		}

		/// <summary>
		/// Boolean form of the full-match test. Returns true when no codes are defined, or when
		/// some node code equals some defined code in area, district, sector and unit under the
		/// wildcard rules of getIntegerDelta and hasStringMatch. Charges no cost.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCodeQualification;Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCode;>;)Z")]
		public virtual bool matchZoneCodes(UKPostCodeQualification ukpcq, List defZoneCodes)
		{
			if (defZoneCodes == null || defZoneCodes.isEmpty())
			{
				return true;
			}
			UKPostCode uKPostCode = (UKPostCode)ukpcq.getCode();
			ArrayList arrayList = new ArrayList();
			arrayList.add(uKPostCode);
			arrayList.addAll(ukpcq.getExtaCodes());
			int num = 0;
			Iterator enumerator = arrayList.iterator();
			while (enumerator.hasNext())
			{
				UKPostCode uKPostCode2 = (UKPostCode)enumerator.next();
				if (num != 0)
				{
					break;
				}
				Iterator enumerator2 = defZoneCodes.iterator();
				while (enumerator2.hasNext())
				{
					UKPostCode uKPostCode3 = (UKPostCode)enumerator2.next();
					int num3 = (!String.instancehelper_equalsIgnoreCase(uKPostCode3.getAreadIdent(), uKPostCode2.getAreadIdent())) ? 1 : 0;
					if (num3 != 0)
					{
						continue;
					}
					int num4 = (getIntegerDelta(uKPostCode2.getDistrictIdent(), uKPostCode3.getDistrictIdent()) != 0) ? 0 : 1;
					if (num4 == 0)
					{
						continue;
					}
					int num5 = (getIntegerDelta(uKPostCode2.getSectorIdent(), uKPostCode3.getSectorIdent()) != 0) ? 0 : 1;
					if (num5 == 0)
					{
						continue;
					}
					int num6 = hasStringMatch(uKPostCode2.getUnitIdent(), uKPostCode3.getUnitIdent()) ? 1 : 0;
					if (num6 != 0)
					{
						num = 1;
						break;
					}
				}
			}
			return num != 0;
		}

		/// <summary>
		/// Passes the fixed area penalty through the cost adjuster and adds the result to both the
		/// node-type cost and the route's overall cost. Raises the constraint and node-type
		/// violation counters by one each. The violation, built only when requested, reports
		/// int.MaxValue as its delta.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private static Optional setNoAreaMatchCost(ILogicEntityRoute route, CostAdjuster costAdjustmentController, IPropertyProvider provider, bool generateViolation)
		{
			int num = generateViolation ? 1 : 0;
			IViolation iViolation = null;
			double num3 = costAdjustmentController.getAdjustedCost(route, getFixedNoAreaMatchCost(provider), 4);
			route.getRouteCostAndViolationController().setCostNodeType(route.getRouteCostAndViolationController().getCostNodeType() + num3);
			route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
			route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
			route.getRouteCostAndViolationController().addCost(num3);
			if (num != 0)
			{
				iViolation = ViolationFactory.ConstraintNotSatisfied.copy();
				iViolation.setValue(" POSTCODE-MISMATCH AREA. DELTA: 2147483647", String.valueOf(int.MaxValue));
			}
			return Optional.ofNullable(iViolation);
		}

		/// <summary>
		/// Same bookkeeping as setNoAreaMatchCost, with the penalty scaled by the bounded district
		/// delta, which the violation also reports.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;IZ)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private static Optional setNoDistrictMatchCost(ILogicEntityRoute route, CostAdjuster costAdjustmentController, IPropertyProvider provider, int @delta, bool generateViolation)
		{
			int num = generateViolation ? 1 : 0;
			IViolation iViolation = null;
			double num3 = costAdjustmentController.getAdjustedCost(route, getFlexibleNoDistrictMatchCost(provider, @delta), 4);
			route.getRouteCostAndViolationController().setCostNodeType(route.getRouteCostAndViolationController().getCostNodeType() + num3);
			route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
			route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
			route.getRouteCostAndViolationController().addCost(num3);
			if (num != 0)
			{
				iViolation = ViolationFactory.ConstraintNotSatisfied.copy();
				iViolation.setValue(new StringBuilder().append(" POSTCODE-MISMATCH DISTRICT. DELTA (bound): ").append(@delta).toString(), String.valueOf(@delta));
			}
			return Optional.ofNullable(iViolation);
		}

		/// <summary>
		/// Same bookkeeping as setNoAreaMatchCost, with the penalty scaled by the bounded sector
		/// delta, which the violation also reports.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;IZ)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private static Optional setNoSectorMatchCost(ILogicEntityRoute route, CostAdjuster costAdjustmentController, IPropertyProvider provider, int @delta, bool generateViolation)
		{
			int num = generateViolation ? 1 : 0;
			IViolation iViolation = null;
			double num3 = costAdjustmentController.getAdjustedCost(route, getFlexibleNoSectorMatchCost(provider, @delta), 4);
			route.getRouteCostAndViolationController().setCostNodeType(route.getRouteCostAndViolationController().getCostNodeType() + num3);
			route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
			route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
			route.getRouteCostAndViolationController().addCost(num3);
			if (num != 0)
			{
				iViolation = ViolationFactory.ConstraintNotSatisfied.copy();
				iViolation.setValue(new StringBuilder().append(" POSTCODE-MISMATCH SECTOR. DELTA (bound): ").append(@delta).toString(), String.valueOf(@delta));
			}
			return Optional.ofNullable(iViolation);
		}

		/// <summary>
		/// Same bookkeeping as setNoAreaMatchCost, using the fixed unit penalty; the violation
		/// reports int.MaxValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private static Optional setNoUnitMatchCost(ILogicEntityRoute route, CostAdjuster costAdjustmentController, IPropertyProvider provider, bool generateViolation)
		{
			int num = generateViolation ? 1 : 0;
			IViolation iViolation = null;
			double num3 = costAdjustmentController.getAdjustedCost(route, getFixedNoUnitMatchCost(provider), 4);
			route.getRouteCostAndViolationController().setCostNodeType(route.getRouteCostAndViolationController().getCostNodeType() + num3);
			route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
			route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
			route.getRouteCostAndViolationController().addCost(num3);
			if (num != 0)
			{
				iViolation = ViolationFactory.ConstraintNotSatisfied.copy();
				iViolation.setValue(" POSTCODE-MISMATCH SECTOR. UNIT: 2147483647", String.valueOf(int.MaxValue));
			}
			return Optional.ofNullable(iViolation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UKPostCodeConstraint()
		{
		}

		public override string getTitle()
		{
			return "POSTCODEUK";
		}

		/// <summary>
		/// Entry point for one node on a route. A node without a UK postcode qualification is
		/// charged like an area mismatch; otherwise its codes are compared with this constraint's
		/// codes from getZoneCodes. At most one violation is added to the result, and only when
		/// generateViolations is set; route costs are charged either way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IEntityRestrictionResult assessConstraint(IEntity ie, ILogicEntityRoute route, INode node, CostAdjuster costAdjustmentController, IEntityCostAssessor entityCostAssessor, IPropertyProvider provider, bool generateViolations)
		{
			int num = generateViolations ? 1 : 0;
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			Optional nodeZoneQualification = getNodeZoneQualification(node);
			Optional optional;
			if (!nodeZoneQualification.isPresent())
			{
				optional = setNoAreaMatchCost(route, costAdjustmentController, provider, num != 0);
				if (optional.isPresent())
				{
					((IEntityRestrictionResult)entityRestrictionResult).addViolation((IViolation)optional.get());
				}
				return entityRestrictionResult;
			}
			optional = matchCodesAndPenalize((UKPostCodeQualification)nodeZoneQualification.get(), getZoneCodes(), route, costAdjustmentController, provider, num != 0);
			if (optional.isPresent())
			{
				((IEntityRestrictionResult)entityRestrictionResult).addViolation((IViolation)optional.get());
			}
			return entityRestrictionResult;
		}

		/// <summary>
		/// Untyped overload: casts the qualification to UKPostCodeQualification and forwards, so
		/// any other qualification type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Optional matchCodesAndPenalize(IZoneCodeQualification izcq, List l, ILogicEntityRoute iler, CostAdjuster costAdjustmentController, IPropertyProvider ipp, bool b)
		{
			int num = b ? 1 : 0;
			return matchCodesAndPenalize((UKPostCodeQualification)izcq, l, iler, costAdjustmentController, ipp, num != 0);
		}

		/// <summary>
		/// Untyped overload of matchZoneCodes; it casts and forwards in the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override bool matchZoneCodes(IZoneCodeQualification izcq, List l)
		{
			return matchZoneCodes((UKPostCodeQualification)izcq, l);
		}

		/// <summary>
		/// Deserialization constructor; all state is restored by the base class.
		/// </summary>
		[HideFromJava]
		protected UKPostCodeConstraint(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
