/*
 * Counts, for one connected node, how often each auto-filter category (condition, early, late,
 * double booking, capacity overload, resource and relation mismatch, route distance, working
 * hours, after-end anchor) was violated or not violated. It also holds the list of auto-filter
 * node constraints to check on that node. The list is either handed over by
 * invokeAutoFilterConstraintsFromUser or built from property flags by
 * invokeAutoFilterConstraintsFromPropProvider. The property path keeps a non-empty list that is
 * already set, so calling the user path first lets the user list win. reset zeroes only the
 * counters, while renew also replaces the list with an empty one and sets the local-filtering
 * flag.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.filter.auto.collecting
{
	[Implements(new string[]{"com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector"})]
	[Serializable]
	public class AutoFilterViolationAndConstraintCollector : global::java.lang.Object, global::com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// Java serialization version identifier for this class; streams written with a different
		// value are rejected when read back, so changing it breaks previously stored instances.
		private const long serialVersionUID = 8670768968922844938L;

		// The node whose results are counted; it is set once in the constructor, is non-null once
		// construction succeeds, and supplies the id printed by toString.
		private global::com.draravan.jopt.member.unit.node.INode myNode;

		// Each category has a Violations counter and a matching NoViolations counter; every pair
		// starts at zero, is changed only by the increase methods, and returns to zero on reset or
		// renew.
		private int numConditionViolations;

		private int numEarlyViolations;

		private int numLateViolations;

		private int numDBViolations;

		private int numResourceMismatchViolations;

		private int numRelationMismatchViolations;

		private int numAfterEndAnchorViolations;

		private int numConditionNoViolations;

		private int numEarlyNoViolations;

		private int numLateNoViolations;

		private int numDBNoViolations;

		private int numResourceMismatchNoViolations;

		private int numRelationMismatchNoViolations;

		private int numAfterEndAnchorNoViolations;

		private int numRDEViolations;

		private int numRDENoViolations;

		private int numWHEViolations;

		private int numWHENoViolations;

		private int numCapacityOverloadViolations;

		private int numCapacityOverloadNoViolations;

		// Constraints to check on this node. It stays null until one of the invoke methods or
		// renew runs. When set by the user path it is the caller's own list object, not a copy, so
		// later changes by the caller show through here.
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeCo" +
			"nstraint;>;")]
		private global::java.util.List nodeAutoFilterConstraintList;

		// True when local filtering is needed; it starts false, and no method here sets it back to
		// false.
		private bool localAutoFilterNecessary;

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AutoFilterViolationAndConstraintCollector(global::com.draravan.jopt.member.unit.node.INode @in)
		{
			numConditionViolations = 0;
			numEarlyViolations = 0;
			numLateViolations = 0;
			numDBViolations = 0;
			numResourceMismatchViolations = 0;
			numRelationMismatchViolations = 0;
			numAfterEndAnchorViolations = 0;
			numConditionNoViolations = 0;
			numEarlyNoViolations = 0;
			numLateNoViolations = 0;
			numDBNoViolations = 0;
			numResourceMismatchNoViolations = 0;
			numRelationMismatchNoViolations = 0;
			numAfterEndAnchorNoViolations = 0;
			numRDEViolations = 0;
			numRDENoViolations = 0;
			numWHEViolations = 0;
			numWHENoViolations = 0;
			numCapacityOverloadViolations = 0;
			numCapacityOverloadNoViolations = 0;
			localAutoFilterNecessary = false;
			// A collector without a node is refused with IllegalStateException, so
			// getConnectedNode and toString can rely on myNode being set.
			if (@in == null)
			{
				string s = "The connected Node can not be null.";
				throw new global::java.lang.IllegalStateException(s);
			}
			myNode = @in;
		}

		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeCo" +
			"nstraint;>;)V")]
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void invokeAutoFilterConstraintsFromUser(global::java.util.List l)
		{
			// A null list is ignored, which keeps any list and flag already in place.
			if (l == null)
			{
				return;
			}
			// Only a non-empty list raises the flag; an empty list still replaces the stored one
			// but leaves the flag as it was, for example true from an earlier call.
			if (!l.isEmpty())
			{
				localAutoFilterNecessary = true;
			}
			nodeAutoFilterConstraintList = l;
		}

		// Zeroes every counter pair but keeps the constraint list and the filtering flag, so the
		// same constraints stay in place when counting starts again.
		public virtual void reset()
		{
			numConditionViolations = 0;
			numEarlyViolations = 0;
			numLateViolations = 0;
			numDBViolations = 0;
			numResourceMismatchViolations = 0;
			numRelationMismatchViolations = 0;
			numAfterEndAnchorViolations = 0;
			numConditionNoViolations = 0;
			numEarlyNoViolations = 0;
			numLateNoViolations = 0;
			numDBNoViolations = 0;
			numResourceMismatchNoViolations = 0;
			numRelationMismatchNoViolations = 0;
			numAfterEndAnchorNoViolations = 0;
			numWHEViolations = 0;
			numWHENoViolations = 0;
			numRDEViolations = 0;
			numRDENoViolations = 0;
			numCapacityOverloadViolations = 0;
			numCapacityOverloadNoViolations = 0;
		}

		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeCo" +
			"nstraint;>;")]
		public virtual global::java.util.List getAutoFilterNodeConstraints()
		{
			// Returns null if neither invoke method nor renew has run; otherwise it returns the
			// stored list object itself.
			return nodeAutoFilterConstraintList;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void invokeAutoFilterConstraintsFromPropProvider(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
		{
			// A null provider changes nothing.
			if (ipp == null)
			{
				return;
			}
			// A non-empty list that is already present, such as one from
			// invokeAutoFilterConstraintsFromUser, is kept; only the flag is raised, and the
			// provider's helper is never read.
			if (nodeAutoFilterConstraintList != null && !nodeAutoFilterConstraintList.isEmpty())
			{
				localAutoFilterNecessary = true;
				return;
			}
			// From here a missing or empty list is replaced by a new one built from the helper's
			// flags. This path does not touch localAutoFilterNecessary, so needsLocalFiltering
			// keeps its previous value.
			nodeAutoFilterConstraintList = new global::java.util.ArrayList();
			global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper h = ipp.getPropertyProviderHelper();
			// Because && binds tighter than ||, each constraint is added when the global auto
			// filter is on, or when both the selective switch and its own selective flag are on.
			// With useAutoFilter true, all ten constraints are added in the order below. With
			// useAutoFilter false, selective auto filter true and only the Late flag true, the
			// list holds just the LateAutoFilterConstraint.
			if (h.isUseAutoFilter() || h.isUseSelectiveAutoFilterCondition() && h.isUseSelectiveAutoFilter())
			{
				nodeAutoFilterConstraintList.add(new global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.RequiredSkillAutoFilterConstraint());
			}
			if (h.isUseAutoFilter() || h.isUseSelectiveAutoFilterDB() && h.isUseSelectiveAutoFilter())
			{
				nodeAutoFilterConstraintList.add(new global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.DoubleBookingAutoFilterConstraint());
			}
			if (h.isUseAutoFilter() || h.isUseSelectiveAutoFilterLate() && h.isUseSelectiveAutoFilter())
			{
				nodeAutoFilterConstraintList.add(new global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.LateAutoFilterConstraint());
			}
			if (h.isUseAutoFilter() || h.isUseSelectiveAutoFilterEarly() && h.isUseSelectiveAutoFilter())
			{
				nodeAutoFilterConstraintList.add(new global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.EarlyAutoFilterConstraint());
			}
			if (h.isUseAutoFilter() || h.isUseSelectiveAutoFilterCO() && h.isUseSelectiveAutoFilter())
			{
				nodeAutoFilterConstraintList.add(new global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.CapacityOverloadAutoFilterConstraint());
			}
			if (h.isUseAutoFilter() || h.isUseSelectiveAutoFilterResMis() && h.isUseSelectiveAutoFilter())
			{
				nodeAutoFilterConstraintList.add(new global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.ResourceMismatchAutoFilterConstraint());
			}
			if (h.isUseAutoFilter() || h.isUseSelectiveAutoFilterRelation() && h.isUseSelectiveAutoFilter())
			{
				nodeAutoFilterConstraintList.add(new global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.RelationMismatchAutoFilterConstraint());
			}
			if (h.isUseAutoFilter() || h.isUseSelectiveAutoFilterRD() && h.isUseSelectiveAutoFilter())
			{
				nodeAutoFilterConstraintList.add(new global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.MaximalDistanceExceededAutoFilterConstraint());
			}
			if (h.isUseAutoFilter() || h.isUseSelectiveAutoFilterWHE() && h.isUseSelectiveAutoFilter())
			{
				nodeAutoFilterConstraintList.add(new global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.WorkingHoursExceededAutoFilterConstraint());
			}
			if (h.isUseAutoFilter() || h.isUseSelectiveAutoFilterAA() && h.isUseSelectiveAutoFilter())
			{
				nodeAutoFilterConstraintList.add(new global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.AfterEndPillarAutoFilterConstraint());
			}
		}

		// Reports the flag as the invoke methods and renew left it; it is not derived from the
		// list contents here.
		public virtual bool needsLocalFiltering()
		{
			return localAutoFilterNecessary;
		}

		public virtual global::com.draravan.jopt.member.unit.node.INode getConnectedNode()
		{
			return myNode;
		}

		// Each increase/get pair below touches exactly one counter, adding one per call with no
		// bounds check.
		public virtual void increaseConditionViolation()
		{
			numConditionViolations++;
		}

		public virtual int getNumConditionViolations()
		{
			return numConditionViolations;
		}

		public virtual void increaseConditionNoViolation()
		{
			numConditionNoViolations++;
		}

		public virtual int getNumConditionNoViolations()
		{
			return numConditionNoViolations;
		}

		public virtual void increaseEarlyViolation()
		{
			numEarlyViolations++;
		}

		public virtual int getNumEarlyViolations()
		{
			return numEarlyViolations;
		}

		public virtual void increaseCapacityOverloadViolation()
		{
			numCapacityOverloadViolations++;
		}

		public virtual int getNumCapacityOverloadViolations()
		{
			return numCapacityOverloadViolations;
		}

		public virtual void increaseCapacityOverloadNoViolation()
		{
			numCapacityOverloadNoViolations++;
		}

		public virtual int getNumCapacityOverloadNoViolations()
		{
			return numCapacityOverloadNoViolations;
		}

		public virtual void increaseEarlyNoViolation()
		{
			numEarlyNoViolations++;
		}

		public virtual int getNumEarlyNoViolations()
		{
			return numEarlyNoViolations;
		}

		public virtual void increaseLateViolation()
		{
			numLateViolations++;
		}

		public virtual int getNumLateViolations()
		{
			return numLateViolations;
		}

		public virtual void increaseLateNoViolation()
		{
			numLateNoViolations++;
		}

		public virtual int getNumLateNoViolations()
		{
			return numLateNoViolations;
		}

		public virtual void increaseDoubleBookingViolation()
		{
			numDBViolations++;
		}

		public virtual int getNumDoubleBookingViolations()
		{
			return numDBViolations;
		}

		public virtual void increaseDoubleBookingNoViolation()
		{
			numDBNoViolations++;
		}

		public virtual int getNumDoubleBookingNoViolations()
		{
			return numDBNoViolations;
		}

		public virtual void increaseResourceMismatchViolation()
		{
			numResourceMismatchViolations++;
		}

		public virtual int getNumResourceMismatchViolations()
		{
			return numResourceMismatchViolations;
		}

		public virtual void increaseResourceMismatchNoViolation()
		{
			numResourceMismatchNoViolations++;
		}

		public virtual int getNumResourceMismatchNoViolations()
		{
			return numResourceMismatchNoViolations;
		}

		public virtual void increaseRelationMismatchViolation()
		{
			numRelationMismatchViolations++;
		}

		public virtual int getNumRelationMismatchViolations()
		{
			return numRelationMismatchViolations;
		}

		public virtual void increaseRelationMismatchNoViolation()
		{
			numRelationMismatchNoViolations++;
		}

		public virtual int getNumRelationMismatchNoViolations()
		{
			return numRelationMismatchNoViolations;
		}

		public virtual int getNumWorkingHoursExceededViolations()
		{
			return numWHEViolations;
		}

		public virtual void increaseWHEViolation()
		{
			numWHEViolations++;
		}

		// Adds i as given instead of one, so a caller can record several working-hours results at
		// once; the route-distance violation counter has the same overload, but the route-distance
		// no-violation counter does not.
		public virtual void increaseWHEViolation(int i)
		{
			numWHEViolations += i;
		}

		public virtual int getNumWorkingHoursExceededNoViolations()
		{
			return numWHENoViolations;
		}

		public virtual void increaseWHENoViolation()
		{
			numWHENoViolations++;
		}

		public virtual void increaseWHENoViolation(int i)
		{
			numWHENoViolations += i;
		}

		public virtual int getNumMaxRouteDistanceExceededViolations()
		{
			return numRDEViolations;
		}

		public virtual void increaseMaxRouteDistanceExceededViolation()
		{
			numRDEViolations++;
		}

		public virtual void increaseMaxRouteDistanceExceededViolation(int i)
		{
			numRDEViolations += i;
		}

		public virtual int getNumMaxRouteDistanceExceededNoViolations()
		{
			return numRDENoViolations;
		}

		public virtual void increaseMaxRouteDistanceExceededNoViolation()
		{
			numRDENoViolations++;
		}

		// The after-end anchor methods use the plural form (increaseAfterEndAnchorViolations),
		// unlike the other categories.
		public virtual int getNumAfterEndAnchorViolations()
		{
			return numAfterEndAnchorViolations;
		}

		public virtual void increaseAfterEndAnchorViolations()
		{
			numAfterEndAnchorViolations++;
		}

		public virtual int getNumAfterEndAnchorNoViolations()
		{
			return numAfterEndAnchorNoViolations;
		}

		public virtual void increaseAfterEndAnchorNoViolations()
		{
			numAfterEndAnchorNoViolations++;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void renew()
		{
			// Unlike reset, this also starts a new empty constraint list and forces the flag true,
			// so needsLocalFiltering reports true while the list stays empty until it is filled
			// again.
			reset();
			localAutoFilterNecessary = true;
			nodeAutoFilterConstraintList = new global::java.util.ArrayList();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Requires myNode.getId(); the header reads "Node + " followed by the id. Each
			// category pair then gets its own line, for example "numLateViolations: 3
			// NoViolations: 7", starting with condition and ending with relation mismatch.
			string s = new global::java.lang.StringBuilder().append("Node + ").append(myNode.getId()).append(" Violation Collector\n").toString();
			string s2 = " NoViolations: ";
			s = new global::java.lang.StringBuilder().append(s).append("\nnumConditionViolations: ").append(numConditionViolations)
				.append(s2)
				.append(numConditionNoViolations)
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\nnumEarlyViolations: ").append(numEarlyViolations)
				.append(s2)
				.append(numEarlyNoViolations)
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\nnumLateViolations: ").append(numLateViolations)
				.append(s2)
				.append(numLateNoViolations)
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\nnumDBViolations: ").append(numDBViolations)
				.append(" NoViolations: ")
				.append(numDBNoViolations)
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\nnumWHEViolations: ").append(numWHEViolations)
				.append(s2)
				.append(numWHENoViolations)
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\nnumResourceMismatchViolations: ").append(numResourceMismatchViolations)
				.append(s2)
				.append(numResourceMismatchNoViolations)
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\nnumMaxRouteDistanceExceededViolations: ").append(numRDEViolations)
				.append(s2)
				.append(numRDENoViolations)
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\nnumAfterEndAnchorViolations: ").append(numAfterEndAnchorViolations)
				.append(s2)
				.append(numAfterEndAnchorNoViolations)
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\nnumCapacityOverloadViolations: ").append(numCapacityOverloadViolations)
				.append(s2)
				.append(numCapacityOverloadNoViolations)
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\nnumRelationMismatchViolations: ").append(numRelationMismatchViolations)
				.append(s2)
				.append(numRelationMismatchNoViolations)
				.toString();
			return s;
		}

		[global::System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo A_1, StreamingContext A_2)
		{
			// Custom .NET serialization passes this object and the SerializationInfo to ikvm's
			// serialization helper; the protected constructor below reads the object back the same
			// way.
			global::ikvm.@internal.Serialization.writeObject(this, A_1);
		}

		[IKVM.Attributes.HideFromJavaAttribute]
		protected AutoFilterViolationAndConstraintCollector(SerializationInfo A_1, StreamingContext A_2)
		{
			// State comes back through the matching readObject helper; the public constructor's
			// body, including its null check, does not run on this path.
			global::ikvm.@internal.Serialization.readObject(this, A_1);
		}
		
		#pragma warning disable 109

		// The explicit interface member forwards to the protected virtual GetObjectData, so
		// subclasses can change serialization by overriding that method.
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) { GetObjectData(p0, p1); }
		#pragma warning restore
	}
}
