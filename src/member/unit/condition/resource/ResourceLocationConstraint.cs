/*
 * Limits how far a node may lie from its route's start, by driving distance, by driving time, or
 * both, measured on the node connection from the route start to the node. A limit at or below zero
 * is off: the constructors set any unused limit to -1, and every check needs a value above zero.
 * isSatisfied compares the connection against the raw limits and answers yes or no.
 * assessConstraint goes through assessMaxRadius, which turns any excess into weighted penalty
 * costs on the route's cost and violation controller and, on request, into violation records that
 * show the excess in km or minutes.
 */
using System;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.violation;
using javax.measure;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using java.time;
using java.util;

namespace com.draravan.jopt.member.unit.condition.resource
{
	[Serializable]
	public class ResourceLocationConstraint : java.lang.Object, IResourceLevelConstraint, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		private const long serialVersionUID = -5287703135164003869L;

		/// <summary>
		/// Only stored and reported; neither isSatisfied nor the assessment reads it.
		/// </summary>
		private bool hard;

		/// <summary>
		/// Distance limit in metres; -1 means unset, and only values above zero are enforced.
		/// </summary>
		private double maxRadiusMeter;

		/// <summary>
		/// Driving time limit in milliseconds; -1 means unset, and the same above-zero rule applies
		/// as for metres.
		/// </summary>
		private long maxRadiusTimeMillis;

		/// <summary>
		/// getTitle returns this same text as a literal rather than through the constant.
		/// </summary>
		private const string MY_TITLE = "RESOURCE LOCATION CONSTRAINT";

		/// <summary>
		/// Looks up the connection from ioe2 to ioe1 and works out the excess over each enabled
		/// limit. assessConstraint passes the route start as ioe2 and the node as ioe1. The excess
		/// stays 0 for a disabled limit and is negative when the node lies inside the radius. Each
		/// positive penalty raises the total and per-kind violation counters, goes through the cost
		/// adjuster, and is then added both to the route cost and to the matching max-route cost.
		/// str1 and str2 are the prefixes for the violation texts.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static EntityRestrictionResult assessMaxRadius(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, IOptimizationElement ioe1, IOptimizationElement ioe2, double maxMeter, string str1, long maxMillis, string str2, CostAdjuster ca, IEntityCostAssessor ieca, IPropertyProvider ipp, bool withViolations)
		{
			INodeConnectorItem ici = ieca.getNodeConnector().getNodeConnection(ioe2, ioe1, iler);
			double exceededMeter = 0f;
			if ((double)maxMeter > 0f)
			{
				// Example: a 12,300 m connection against a 10,000 m limit gives 2,300; inside the
				// radius the result is negative and costs nothing.
				exceededMeter = (double)(ici.getDistanceMeter() - (double)maxMeter);
			}
			long exceededMillis = 0L;
			if (maxMillis > 0L)
			{
				// Driving time is taken for the route's current visiting resource.
				exceededMillis = ici.getTimeMillis(iler.getCurrentVisitingResource()) - maxMillis;
			}
			// Both penalty helpers return 0 for an excess of at most 1 m or 1 s, which covers
			// disabled limits and nodes inside the radius.
			double distanceCost = (double)getDistancePenaltyCost(exceededMeter, ipp);
			double timeCost = (double)getTimePenaltyCost(exceededMillis, ipp);
			IViolation iv1 = null;
			IViolation iv2 = null;
			if (distanceCost > 0f)
			{
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsRouteDistance(iler.getRouteCostAndViolationController().getNumViolationsRouteDistance() + 1);
				// The penalty is adjusted before it is booked, so the route total and the distance
				// cost both receive the same adjusted value.
				distanceCost = (double)ca.getAdjustedCost(iler, distanceCost, 2);
				iler.getRouteCostAndViolationController().addCost(distanceCost);
				iler.getRouteCostAndViolationController().setCostMaxRouteDistance(iler.getRouteCostAndViolationController().getCostMaxRouteDistance() + distanceCost);
			}
			// This test uses the raw excess, not the cost, so the violation is still built when
			// the weights make the penalty zero.
			if (withViolations && exceededMeter > 1f)
			{
				iv1 = ViolationFactory.RadiusMaxDistanceExceeded.copy();
				// The excess is shown in km: 2,300 m becomes 2.3.
				double km = (double)(exceededMeter / 1000d);
				iv1.setValue(str1 + java.lang.String.valueOf(km), java.lang.String.valueOf(km));
			}
			if (timeCost > 0f)
			{
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsRouteTime(iler.getRouteCostAndViolationController().getNumViolationsRouteTime() + 1);
				timeCost = (double)ca.getAdjustedCost(iler, timeCost, 1);
				iler.getRouteCostAndViolationController().addCost(timeCost);
				iler.getRouteCostAndViolationController().setCostMaxRouteTime(iler.getRouteCostAndViolationController().getCostMaxRouteTime() + timeCost);
			}
			// Uses the same 1 s threshold as getTimePenaltyCost, again applied to the raw excess.
			if (withViolations && exceededMillis > 1000L)
			{
				iv2 = ViolationFactory.RadiusMaxTimeExceeded.copy();
				// Example: 90,000 ms over becomes 1.5 minutes.
				double minutes = (double)(exceededMillis / 1000d / 60d);
				iv2.setValue(str2 + java.lang.String.valueOf(minutes), java.lang.String.valueOf(minutes));
			}
			EntityRestrictionResult err = new EntityRestrictionResult();
			// iv1 and iv2 stay null when no violation was built; both are passed to the result
			// either way.
			err.addViolation(iv1);
			err.addViolation(iv2);
			return err;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double getDistancePenaltyCost(double exceededMeter, IPropertyProvider ipp)
		{
			// An excess of 1 m or less, including any negative excess, costs nothing.
			if ((double)exceededMeter <= 1f)
			{
				return 0f;
			}
			// Example with all weights 1: 500 m over costs 5000.
			return (double)exceededMeter * 10d * ipp.getPropertyProviderHelper().getjOptWeightResourceLocationDrivingDistance() * ipp.getPropertyProviderHelper().getjOptWeightRouteDistance() * ipp.getPropertyProviderHelper().getjOptWeightTotalDistance();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double getTimePenaltyCost(long exceededMillis, IPropertyProvider ipp)
		{
			// An excess of one second or less, including negatives, costs nothing.
			if (exceededMillis <= 1000L)
			{
				return 0f;
			}
			// Example with all weights 1: 180,000 ms over is 3 minutes and costs 150.
			double minutes = (double)(exceededMillis / 1000d / 60d);
			return minutes * 50d * ipp.getPropertyProviderHelper().getjOptWeightResourceLocationDrivingTime() * ipp.getPropertyProviderHelper().getjOptWeightRouteTime() * ipp.getPropertyProviderHelper().getjOptWeightWorkingTime();
		}

		/// <summary>
		/// Distance-only limit; the quantity is converted to metres first, so any length unit
		/// works, and the time limit stays at -1.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public ResourceLocationConstraint(Quantity q)
		{
			hard = false;
			maxRadiusMeter = -1f;
			maxRadiusTimeMillis = -1L;
			maxRadiusMeter = q.to(Units.METRE).getValue().doubleValue();
			// Zero passes this check but then disables the limit, because every use of the limit
			// needs a value above zero.
			if (maxRadiusMeter < 0f)
			{
				string s = "Max Radius meter must be bigger than zero.";
				throw new java.lang.IllegalStateException(s);
			}
		}

		/// <summary>
		/// Time-only limit; the distance limit stays at -1 and is never checked.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ResourceLocationConstraint(Duration d)
		{
			hard = false;
			maxRadiusMeter = -1f;
			maxRadiusTimeMillis = -1L;
			maxRadiusTimeMillis = d.toMillis();
			if (maxRadiusTimeMillis < 0L)
			{
				string s = "Max Radius drive time must be bigger than zero.";
				throw new java.lang.IllegalStateException(s);
			}
		}

		/// <summary>
		/// Sets both limits; each one is validated on its own, and a zero value turns off only that
		/// limit.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		public ResourceLocationConstraint(Quantity q, Duration d)
		{
			hard = false;
			maxRadiusMeter = -1f;
			maxRadiusTimeMillis = -1L;
			maxRadiusMeter = q.to(Units.METRE).getValue().doubleValue();
			maxRadiusTimeMillis = d.toMillis();
			if (maxRadiusMeter < 0f)
			{
				string s = "Max Radius meter must be bigger than zero.";
				throw new java.lang.IllegalStateException(s);
			}
			if (maxRadiusTimeMillis < 0L)
			{
				string s2 = "Max Radius drive time must be bigger than zero.";
				throw new java.lang.IllegalStateException(s2);
			}
		}

		/// <summary>
		/// Gives the distance limit in metres, or empty when it is zero or unset.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		public virtual Optional getMaxRadiusDistance()
		{
			if (maxRadiusMeter > 0f)
			{
				return Optional.of(Quantities.getQuantity((java.lang.Number)java.lang.Double.valueOf(maxRadiusMeter), (javax.measure.Unit)Units.METRE));
			}
			return Optional.empty();
		}

		/// <summary>
		/// Gives the time limit as a Duration, or empty when it is zero or unset.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		public virtual Optional getMaxRadiusTime()
		{
			if (maxRadiusTimeMillis > 0L)
			{
				return Optional.of(Duration.ofMillis(maxRadiusTimeMillis));
			}
			return Optional.empty();
		}

		/// <summary>
		/// These texts are the prefixes for the excess values in violation messages; the entity
		/// argument is not used here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult assessConstraint(IEntity ie, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.member.unit.node.INode @in, CostAdjuster ca, IEntityCostAssessor ieca, IPropertyProvider ipp, bool withViolations)
		{
			string s1 = " Resource Distance Radius exceeded [km]: ";
			string s2 = " Resource Driving Time Radius exceeded [min]: ";
			return assessMaxRadius(iler, @in, iler.getRouteStart(), maxRadiusMeter, s1, maxRadiusTimeMillis, s2, ca, ieca, ipp, withViolations);
		}

		public virtual void setIsHard(bool isHardConstraint)
		{
			hard = isHardConstraint;
		}

		public virtual bool isHard()
		{
			return hard;
		}

		/// <summary>
		/// Fails as soon as the connection from route start to node exceeds one enabled limit.
		/// Unlike the assessment there is no 1 m or 1 s tolerance, so 0.5 m over already fails.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isSatisfied(IEntityCostAssessor ieca, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
			// When both limits are unset, no connection lookup is made; a zero limit skips this
			// shortcut but still passes below.
			if (maxRadiusMeter < 0f && maxRadiusTimeMillis < 0L)
			{
				return true;
			}
			INodeConnectorItem connection = ieca.getNodeConnector().getNodeConnection(iler.getRouteStart(), @in, iler);
			if (maxRadiusMeter > 0f && connection.getDistanceMeter() > maxRadiusMeter)
			{
				return false;
			}
			if (maxRadiusTimeMillis > 0L && connection.getTimeMillis(iler.getCurrentVisitingResource()) > maxRadiusTimeMillis)
			{
				return false;
			}
			return true;
		}

		public virtual string getTitle()
		{
			return "RESOURCE LOCATION CONSTRAINT";
		}

		/// <summary>
		/// Always true, even when both limits are off.
		/// </summary>
		public virtual bool hasMembers()
		{
			return true;
		}

		public static implicit operator global::java.io.Serializable(ResourceLocationConstraint a)
		{
			global::java.io.Serializable serializable;
			serializable.__ref = a;
			return serializable;
		}

		/// <summary>
		/// Serialization in both directions goes through the Java-style writeObject and readObject
		/// helpers instead of writing fields here.
		/// </summary>
		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
		{
			global::ikvm.@internal.Serialization.writeObject(this, a);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		protected ResourceLocationConstraint(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
		{
			global::ikvm.@internal.Serialization.readObject(this, a);
		}
	}
}
