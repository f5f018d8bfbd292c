/*
 * Rates how badly a node's node-to-node relations fit an entity: getQuotient gives the share of
 * relation-mismatch violations among the node's counts, and getAttachedCost reads costs from the
 * entity's relationship controller and ignores the route. The nested mapper, predicates and
 * selector are the stream stages of that cost lookup, applied in order: relation to cost item,
 * drop missing items, drop non-positive costs, then extract base costs for a maximum.
 */
namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using INode2NodeRelation = com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation;
	using IRelationshipController = com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController;
	using RelationCost = com.draravan.jopt.member.bucket.entity.controller.relationship.RelationCost;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;

	/// <summary>
	/// Implements constraint that filters a node if appears wrong to entities.<br>
	/// A request is a candidate to be filtered if its not fitting to the entities. <br>
	/// </summary>
	[Serializable]
	public class RelationMismatchAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = -6004180417302426439L;

		public const string MYREASON = "RELATION_MISMATCH";

		public RelationMismatchAutoFilterConstraint() : base()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			double quotient = 0d;
			double numRelationMismatchViolations = iafvacc.getNumRelationMismatchViolations();
			// The early return keeps a node with no counted outcomes from producing 0/0; e.g. 1
			// violation and 3 clean counts give 0.25.
			if (numRelationMismatchViolations == 0)
			{
				return quotient;
			}
			double numRelationMismatchNoViolations = iafvacc.getNumRelationMismatchNoViolations();
			quotient = (double)(numRelationMismatchViolations / (numRelationMismatchViolations + numRelationMismatchNoViolations));
			return quotient;
		}

		public override double getThreshold()
		{
			return 0.8d;
		}

		public override double getThresholdLastRun()
		{
			// The last run lowers the bar from 0.8 to 0.4, so a smaller mismatch share crosses it.
			return 0.4d;
		}

		public override double getAttachedCost(INode node, ILogicEntityRoute route, IEntity entity, IPropertyProvider propertyProvider)
		{
			  // With no entity there is no relationship controller to consult, so the cost is 0.
			  if (entity != null)
			  {
				  // When the entity records no relationship violations, the per-relation lookup is
				  // skipped and 0 is returned.
				  if (entity.getEntityCostAndViolationController().getNumViolationsRelationships() == 0)
				  {
					  return 0;
				  }
				IRelationshipController relationshipController = entity.getRelationshipController();
				  java.util.List node2NodeRelations = node.getNode2NodeRelations();
				  // Each relation is mapped to its cost item; null items are removed before the
				  // positivity test, because that test casts and calls GetBaseCost without
				  // checking for null.
				  java.util.List result = (java.util.List)node2NodeRelations.stream().map(new RelationToCostItemMapper(relationshipController)).filter(new NonNullCostItemPredicate()).filter(new PositiveCostItemPredicate()).collect(java.util.stream.Collectors.toList());
				  // The largest positive base cost wins; e.g. items costing 5, 0 and 12 plus an
				  // unmapped relation give 12, and if nothing survives the filters orElse yields
				  // 0, making isInConstraintState false.
				  return result.stream().mapToDouble(new CostItemValueSelector()).max().orElse(0d);
			  }
			  return 0d;
		}

		/// <summary>
		/// Looks up each relation in the controller's relation-to-cost map; relations without an
		/// entry are left to the following null filter.
		/// </summary>
		private sealed class RelationToCostItemMapper : java.util.function.Function
		{
			private readonly IRelationshipController relationshipController;

			internal RelationToCostItemMapper(IRelationshipController relationshipController)
			{
				this.relationshipController = relationshipController;
			}

			public object apply(object relation)
			{
				return (RelationCost)relationshipController.getRelation2CostItemMap().get((INode2NodeRelation)relation);
			}

			/// <summary>
			/// compose and andThen only forward to the interface's default implementations so the
			/// class fulfils the Function contract; the cost lookup uses apply alone.
			/// </summary>
			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Must stay ahead of PositiveCostItemPredicate in the stream, since that stage
		/// dereferences the item.
		/// </summary>
		private sealed class NonNullCostItemPredicate : java.util.function.Predicate
		{
			internal NonNullCostItemPredicate()
			{
			}

			public bool test(object costItem)
			{
				return java.util.Objects.nonNull((RelationCost)costItem);
			}

			public java.util.function.Predicate and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Keeps only strictly positive base costs, so zero-cost items cannot become the maximum.
		/// </summary>
		private sealed class PositiveCostItemPredicate : java.util.function.Predicate
		{
			internal PositiveCostItemPredicate()
			{
			}

			public bool test(object costItem)
			{
				return ((RelationCost)costItem).GetBaseCost() > 0;
			}

			public java.util.function.Predicate and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Supplies each remaining item's base cost as the double over which max() is taken.
		/// </summary>
		private sealed class CostItemValueSelector : java.util.function.ToDoubleFunction
		{
			internal CostItemValueSelector()
			{
			}

			public double applyAsDouble(object costItem)
			{
				return ((RelationCost)costItem).GetBaseCost();
			}
		}
	}

}
