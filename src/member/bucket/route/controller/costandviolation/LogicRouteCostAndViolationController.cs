/*
 * Holds one route's penalty tally: an overall cost, per-category violation counts and costs, time
 * totals, and lists of violation objects grouped per node and per route. Other code fills the
 * fields through the setters, addCost, addConstraintViolation, addRouteViolation and
 * putNodeViolations, and reads them back through the getters. getViolationSummary copies most
 * counters and all category costs into a new ViolationMetrics, and toString formats that snapshot,
 * so both show the values at call time. resetViolationCounter zeroes only some counters, copy
 * clones through Object.clone, and the serialization members pass .NET serialization to the
 * ikvm.internal.Serialization helpers.
 */
using System;
using System.Runtime;
using System.Runtime.Serialization;

namespace com.draravan.jopt.member.bucket.route.controller.costandviolation
{
	/// <summary>
	/// Implementing Cloneable is what lets copy call clone without a CloneNotSupportedException.
	/// Implementing both java.io.Serializable and ISerializable lets instances pass through
	/// Java-style and .NET serialization.
	/// </summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViol" +
			"ationController"})]
	public class LogicRouteCostAndViolationController : global::java.lang.Object, global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController, global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// Version stamp checked by Java serialization; changing it makes streams written with the
		// old value fail to load into this type.
		private const long serialVersionUID = -4494796986676463986L;
		
		// Free-text violation notes. Unlike the other collections, this list is not created in the
		// constructor, so getConstraintViolations returns null until addConstraintViolation or
		// setConstraintViolations has run.
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Ljava/lang/String;>;")]
		private global::java.util.List constraintViolations;
		
		// Running total, set by setCost or raised by addCost. No method here derives it from the
		// category costs below, and it is not part of getViolationSummary.
		private double cost;
		
		// Overall violation count, written only through setNumConstraintViolations;
		// resetViolationCounter leaves it unchanged.
		private int numConstraintViolations;
		
		// Stored and returned as given; it is not copied into the violation summary.
		private double totalTimeWindowDeviation;
		
		// Per-category violation counters, all zeroed by the constructor; resetViolationCounter
		// zeroes only some of them, as listed there.
		private int numViolationsRouteTime;
		
		private int numViolationsRouteDistance;
		
		private int numViolationsNodeType;
		
		private int numViolationsNodeTimewindow;
		
		private int numViolationsRouteCapacity;
		
		private int numViolationsNodeTimewindowEarly;
		
		private int numViolationsNodeTimewindowLate;
		
		private int numViolationsMissedServiceHours;
		
		private int numViolationsColorNodeCapacity;
		
		// The field and its setter use the spelling Ater, while the getter is named
		// getNumViolationsAfterEndAnchor; all three refer to this one field.
		private int numViolationsAterEndAnchor;
		
		private int numViolationsDailyBreak;
		
		private int numViolationsUselessUnloadAll;
		
		// Total late and early time are kept as int and passed to the summary as late and early
		// hours.
		private int totalLateTime;
		
		private int totalEarlyTime;
		
		// Read only through its own getter; it is not copied into the violation summary.
		private double totalLoadViolationAmount;
		
		// Per-category cost components. Each is set and read on its own and none feeds the cost
		// field, but getViolationSummary copies every one of them.
		private double costEarly;
		
		private double costLate;
		
		private double costMissedServiceHour;
		
		private double costCapacity;
		
		private double costCapacityOverload;
		
		private double costDistance;
		
		private double costRouteDistancePattern;
		
		private double costMaxRouteDistance;
		
		private double costMaxRouteTime;
		
		private double costNodeType;
		
		private double costPreferredResource;
		
		private double costBannedResource;
		
		private double costMandatoryResource;
		
		private double costTimeCompactness;
		
		private double costGeoUnclustered;
		
		private double stayOutFixCost;
		
		private double nodeFixCost;
		
		private double miscCost;
		
		private double costResourceOutOfWork;
		
		private double costStayOvertime;
		
		private double costInjectedRestriction;
		
		private double costRouteTime;
		
		private double costResourceFixCost;
		
		private double costUnPreferredResource;
		
		private double costColorCapacityUsage;
		
		private double costAfterEndAnchor;
		
		private int deltaPreferredDayViolations;
		
		// Violations grouped under a string key per node, with one list per key. A later put for
		// the same key replaces the earlier list instead of merging the two.
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/viol" +
			"ation/IViolation;>;>;")]
		private global::java.util.Map nodeViolationMap;
		
		// Route-wide violations in insertion order, appended by addRouteViolation.
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private global::java.util.List routeViolations;
		
		public virtual double getCostAfterEndAnchor()
		{
			return this.costAfterEndAnchor;
		}
		
		public virtual double getCostBannedResource()
		{
			return this.costBannedResource;
		}
		
		public virtual double getCostCapacity()
		{
			return this.costCapacity;
		}
		
		public virtual double getCostCapacityOverload()
		{
			return this.costCapacityOverload;
		}
		
		public virtual double getCostColorCapacityUsage()
		{
			return this.costColorCapacityUsage;
		}
		
		public virtual double getCostDistance()
		{
			return this.costDistance;
		}
		
		public virtual double getCostEarly()
		{
			return this.costEarly;
		}
		
		public virtual double getCostGeoUnclustered()
		{
			return this.costGeoUnclustered;
		}
		
		public virtual double getCostInjectedRestriction()
		{
			return this.costInjectedRestriction;
		}
		
		public virtual double getCostLate()
		{
			return this.costLate;
		}
		
		public virtual double getCostMandatoryResource()
		{
			return this.costMandatoryResource;
		}
		
		public virtual double getCostMaxRouteDistance()
		{
			return this.costMaxRouteDistance;
		}
		
		public virtual double getCostMaxRouteTime()
		{
			return this.costMaxRouteTime;
		}
		
		public virtual double getCostMisc()
		{
			return this.miscCost;
		}
		
		public virtual double getCostMissedServiceHour()
		{
			return this.costMissedServiceHour;
		}
		
		public virtual double getCostNodeType()
		{
			return this.costNodeType;
		}
		
		public virtual double getCostPreferredResource()
		{
			return this.costPreferredResource;
		}
		
		public virtual double getCostResourceOutOfWork()
		{
			return this.costResourceOutOfWork;
		}
		
		public virtual double getCostRouteDistancePattern()
		{
			return this.costRouteDistancePattern;
		}
		
		public virtual double getCostRouteTime()
		{
			return this.costRouteTime;
		}
		
		public virtual double getCostStayOvertime()
		{
			return this.costStayOvertime;
		}
		
		public virtual double getCostTimeCompactness()
		{
			return this.costTimeCompactness;
		}
		
		public virtual double getCostUnPreferredResource()
		{
			return this.costUnPreferredResource;
		}
		
		public virtual double getNodeFixCost()
		{
			return this.nodeFixCost;
		}
		
		public virtual int getNumConstraintViolations()
		{
			return this.numConstraintViolations;
		}
		
		public virtual int getNumViolationsAfterEndAnchor()
		{
			return this.numViolationsAterEndAnchor;
		}
		
		public virtual int getNumViolationsColorNodeCapacity()
		{
			return this.numViolationsColorNodeCapacity;
		}
		
		public virtual int getNumViolationsDailyBreak()
		{
			return this.numViolationsDailyBreak;
		}
		
		public virtual int getNumViolationsMissedServiceHours()
		{
			return this.numViolationsMissedServiceHours;
		}
		
		public virtual int getNumViolationsNodeTimewindow()
		{
			return this.numViolationsNodeTimewindow;
		}
		
		public virtual int getNumViolationsNodeTimewindowEarly()
		{
			return this.numViolationsNodeTimewindowEarly;
		}
		
		public virtual int getNumViolationsNodeTimewindowLate()
		{
			return this.numViolationsNodeTimewindowLate;
		}
		
		public virtual int getNumViolationsNodeType()
		{
			return this.numViolationsNodeType;
		}
		
		public virtual int getNumViolationsRouteCapacity()
		{
			return this.numViolationsRouteCapacity;
		}
		
		public virtual int getNumViolationsRouteDistance()
		{
			return this.numViolationsRouteDistance;
		}
		
		public virtual int getNumViolationsRouteTime()
		{
			return this.numViolationsRouteTime;
		}
		
		public virtual double getResourceFixCost()
		{
			return this.costResourceFixCost;
		}
		
		public virtual double getStayOutFixCost()
		{
			return this.stayOutFixCost;
		}
		
		public virtual int getTotalEarlyTime()
		{
			return this.totalEarlyTime;
		}
		
		public virtual int getTotalLateTime()
		{
			return this.totalLateTime;
		}
		
		// Builds a fresh ViolationMetrics on every call by reading each value through this class's
		// virtual getters, so a getter overridden in a subclass also changes the summary. Only
		// primitives are passed, so later setter calls do not alter a summary already returned.
		// Not included are cost, totalTimeWindowDeviation, totalLoadViolationAmount, the
		// useless-unload-all counter and the violation collections.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.unit.violation.IViolationMetrics getViolationSummary()
		{
			global::com.draravan.jopt.member.unit.violation.ViolationMetrics violationSummary = new global::com.draravan.jopt.member.unit.violation.ViolationMetrics();
			violationSummary.SetNumViolations(this.getNumConstraintViolations());
			violationSummary.SetTimeWindowViolations(this.getNumViolationsNodeTimewindow());
			violationSummary.SetEarlyHours(this.getTotalEarlyTime());
			violationSummary.SetLateHours(this.getTotalLateTime());
			violationSummary.SetEarlyViolations(this.getNumViolationsNodeTimewindowEarly());
			violationSummary.SetLateViolations(this.getNumViolationsNodeTimewindowLate());
			violationSummary.SetTypeViolations(this.getNumViolationsNodeType());
			violationSummary.SetCapacityViolations(this.getNumViolationsRouteCapacity());
			violationSummary.SetMaxTimeViolations(this.getNumViolationsRouteTime());
			violationSummary.SetMaxDistanceViolations(this.getNumViolationsRouteDistance());
			// The daily-break count goes to Sequence. The next lines pass the color-node capacity
			// count to SetConflictCount, the after-end-anchor count to SetAvailabilityViolations
			// and the missed-service-hours count to SetComplianceViolations.
			violationSummary.Sequence(this.getNumViolationsDailyBreak());
			violationSummary.SetConflictCount(this.getNumViolationsColorNodeCapacity());
			violationSummary.SetAvailabilityViolations(this.getNumViolationsAfterEndAnchor());
			violationSummary.SetComplianceViolations(this.getNumViolationsMissedServiceHours());
			// From here on the category costs are copied one to one. The resource fix cost comes
			// from getResourceFixCost and the misc cost from getCostMisc, whose names differ from
			// their backing fields.
			violationSummary.SetCostDistance(this.getCostDistance());
			violationSummary.SetCostPatternDistance(this.getCostRouteDistancePattern());
			violationSummary.SetCostCapacity(this.getCostCapacity());
			violationSummary.SetCostCapacityOverload(this.getCostCapacityOverload());
			violationSummary.SetCostLate(this.getCostLate());
			violationSummary.SetCostEarly(this.getCostEarly());
			violationSummary.SetCostMaxRouteDistance(this.getCostMaxRouteDistance());
			violationSummary.SetCostMaxRouteTime(this.getCostMaxRouteTime());
			violationSummary.SetCostNodeType(this.getCostNodeType());
			violationSummary.SetCostPreferredResource(this.getCostPreferredResource());
			violationSummary.SetCostRouteTime(this.getCostRouteTime());
			violationSummary.SetCostResourceFixed(this.getResourceFixCost());
			violationSummary.SetCostCompactInTime(this.getCostTimeCompactness());
			violationSummary.SetCostCompactInSpace(this.getCostGeoUnclustered());
			violationSummary.SetCostStayOut(this.getStayOutFixCost());
			violationSummary.SetCostNodeFixed(this.getNodeFixCost());
			violationSummary.SetCostMisc(this.getCostMisc());
			violationSummary.SetCostResourceOutOfWork(this.getCostResourceOutOfWork());
			violationSummary.SetCostStayOvertime(this.getCostStayOvertime());
			violationSummary.SetCostInjectedRestriction(this.getCostInjectedRestriction());
			// The unpreferred, banned and mandatory resource costs go through CostUnPreferred,
			// CostBanned and CostMandatory rather than Set-prefixed methods.
			violationSummary.CostUnPreferred(this.getCostUnPreferredResource());
			violationSummary.CostBanned(this.getCostBannedResource());
			violationSummary.CostMandatory(this.getCostMandatoryResource());
			violationSummary.SetCostColorCapacityUsage(this.getCostColorCapacityUsage());
			violationSummary.SetCostAfterEndAnchor(this.getCostAfterEndAnchor());
			violationSummary.SetCostMissedServiceHours(this.getCostMissedServiceHour());
			return violationSummary;
		}
		
		// Starts every counter and category cost at zero and creates empty containers for node and
		// route violations. cost, numConstraintViolations and totalTimeWindowDeviation are not
		// assigned and keep the runtime default of zero, while constraintViolations stays null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LogicRouteCostAndViolationController() : base()
		{
			this.numViolationsRouteTime = 0;
			this.numViolationsRouteDistance = 0;
			this.numViolationsNodeType = 0;
			this.numViolationsNodeTimewindow = 0;
			this.numViolationsRouteCapacity = 0;
			this.numViolationsNodeTimewindowEarly = 0;
			this.numViolationsNodeTimewindowLate = 0;
			this.numViolationsMissedServiceHours = 0;
			this.numViolationsColorNodeCapacity = 0;
			this.numViolationsAterEndAnchor = 0;
			this.numViolationsDailyBreak = 0;
			this.numViolationsUselessUnloadAll = 0;
			this.totalLateTime = 0;
			this.totalEarlyTime = 0;
			this.totalLoadViolationAmount = 0.0;
			this.costEarly = 0.0;
			this.costLate = 0.0;
			this.costMissedServiceHour = 0.0;
			this.costCapacity = 0.0;
			this.costCapacityOverload = 0.0;
			this.costDistance = 0.0;
			this.costRouteDistancePattern = 0.0;
			this.costMaxRouteDistance = 0.0;
			this.costMaxRouteTime = 0.0;
			this.costNodeType = 0.0;
			this.costPreferredResource = 0.0;
			this.costBannedResource = 0.0;
			this.costMandatoryResource = 0.0;
			this.costTimeCompactness = 0.0;
			this.costGeoUnclustered = 0.0;
			this.stayOutFixCost = 0.0;
			this.nodeFixCost = 0.0;
			this.miscCost = 0.0;
			this.costResourceOutOfWork = 0.0;
			this.costStayOvertime = 0.0;
			this.costInjectedRestriction = 0.0;
			this.costRouteTime = 0.0;
			this.costResourceFixCost = 0.0;
			this.costUnPreferredResource = 0.0;
			this.costColorCapacityUsage = 0.0;
			this.costAfterEndAnchor = 0.0;
			this.deltaPreferredDayViolations = 0;
			// A HashMap, so node keys match by string equality and a null key is also accepted.
			this.nodeViolationMap = new global::java.util.HashMap();
			// The initial capacity of 10 only presizes the list; it grows as more violations are
			// added.
			this.routeViolations = new global::java.util.ArrayList(10);
		}
		
		// Returns null, not an empty list, when nothing was stored for the key. The returned list
		// is the stored object itself, so changes to it show up in the map.
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation" +
			";>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getNodeViolations(string value)
		{
			return (global::java.util.List)this.nodeViolationMap.get(value);
		}
		
		// Returns the live map; edits made through it change this controller's state.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/viol" +
			"ation/IViolation;>;>;")]
		public virtual global::java.util.Map getNodeViolationMap()
		{
			return this.nodeViolationMap;
		}
		
		// Replaces the map reference; later get and put calls work on the new map, and the
		// previous one is no longer referenced here.
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/viol" +
			"ation/IViolation;>;>;)V")]
		public virtual void setNodeViolationMap(global::java.util.Map m)
		{
			this.nodeViolationMap = m;
		}
		
		// Behaves exactly like putNodeViolations: the list comes first and the node key second,
		// and any list already under that key is replaced.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;Ljava/lang/String;" +
			")V")]
		[global::java.lang.DeprecatedAttribute()]
		[global::System.ObsoleteAttribute()]
		public virtual void setNodeViolations(global::java.util.List value, string value1)
		{
			this.nodeViolationMap.put(value1, value);
		}
		
		// Stores the list under value1 and replaces any list already there. To extend an existing
		// list, fetch it with getNodeViolations and append to it instead.
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;Ljava/lang/String;" +
			")V")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void putNodeViolations(global::java.util.List value, string value1)
		{
			this.nodeViolationMap.put(value1, value);
		}
		
		// Replaces the list object; addRouteViolation then appends to this new list.
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
		public virtual void setRouteViolations(global::java.util.List viol)
		{
			this.routeViolations = viol;
		}
		
		// Appends to the current list, so duplicates are kept and the order follows the calls.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addRouteViolation(global::com.draravan.jopt.member.unit.violation.IViolation viol)
		{
			this.routeViolations.add(viol);
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual global::java.util.List getRouteViolations()
		{
			return this.routeViolations;
		}
		
		// Overwrites any amount accumulated through addCost.
		public virtual void setCost(double cost)
		{
			this.cost = cost;
		}
		
		public virtual double getCost()
		{
			return this.cost;
		}
		
		// Adds to the running total. For example, a cost of 12.5 followed by addCost(2.5) leaves
		// 15.0; a negative value lowers the total.
		public virtual void addCost(double value)
		{
			double d = this.cost + value;
			this.cost = d;
		}
		
		public virtual void setNumConstraintViolations(int value)
		{
			this.numConstraintViolations = value;
		}
		
		public virtual void setTotalTimeWindowDeviation(double d)
		{
			this.totalTimeWindowDeviation = d;
		}
		
		public virtual double getTotalTimeWindowDeviation()
		{
			return this.totalTimeWindowDeviation;
		}
		
		// Creates the list on first use, so the first call after construction turns
		// getConstraintViolations from null into a one-element list. Duplicate strings are kept.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addConstraintViolation(string cnstrVio)
		{
			if (this.constraintViolations == null)
			{
				this.constraintViolations = new global::java.util.ArrayList();
			}
			this.constraintViolations.add(cnstrVio);
		}
		
		// Replaces the list, null included; after a null, the next addConstraintViolation starts a
		// new list.
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)V")]
		public virtual void setConstraintViolations(global::java.util.List viol)
		{
			this.constraintViolations = viol;
		}
		
		// Returns null while nothing has been added or set.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual global::java.util.List getConstraintViolations()
		{
			return this.constraintViolations;
		}
		
		public virtual void setNumViolationsRouteTime(int value)
		{
			this.numViolationsRouteTime = value;
		}
		
		public virtual void setNumViolationsRouteDistance(int value)
		{
			this.numViolationsRouteDistance = value;
		}
		
		public virtual void setNumViolationsNodeType(int value)
		{
			this.numViolationsNodeType = value;
		}
		
		public virtual void setNumViolationsNodeTimewindow(int value)
		{
			this.numViolationsNodeTimewindow = value;
		}
		
		public virtual void setNumViolationsRouteCapacity(int value)
		{
			this.numViolationsRouteCapacity = value;
		}
		
		// This counter has its own getter and setter and is cleared by resetViolationCounter, but
		// getViolationSummary does not include it.
		public virtual void setNumViolationsUselessUnloadAll(int value)
		{
			this.numViolationsUselessUnloadAll = value;
		}
		
		public virtual int getNumViolationsUselessUnloadAll()
		{
			return this.numViolationsUselessUnloadAll;
		}
		
		public virtual void setNumViolationsNodeTimewindowEarly(int value)
		{
			this.numViolationsNodeTimewindowEarly = value;
		}
		
		public virtual void setNumViolationsNodeTimewindowLate(int value)
		{
			this.numViolationsNodeTimewindowLate = value;
		}
		
		public virtual void setNumViolationsMissedServiceHours(int value)
		{
			this.numViolationsMissedServiceHours = value;
		}
		
		public virtual void setNumViolationsColorNodeCapacity(int value)
		{
			this.numViolationsColorNodeCapacity = value;
		}
		
		public virtual void setNumViolationsAterEndAnchor(int value)
		{
			this.numViolationsAterEndAnchor = value;
		}
		
		public virtual void setNumViolationsDailyBreak(int value)
		{
			this.numViolationsDailyBreak = value;
		}
		
		public virtual void setTotalLateTime(int value)
		{
			this.totalLateTime = value;
		}
		
		public virtual void setTotalEarlyTime(int value)
		{
			this.totalEarlyTime = value;
		}
		
		public virtual void setTotalLoadViolationAmount(double value)
		{
			this.totalLoadViolationAmount = value;
		}
		
		public virtual double getTotalLoadViolationAmount()
		{
			return this.totalLoadViolationAmount;
		}
		
		public virtual void setCostEarly(double c)
		{
			this.costEarly = c;
		}
		
		public virtual void setCostLate(double c)
		{
			this.costLate = c;
		}
		
		public virtual void setCostMissedServiceHour(double c)
		{
			this.costMissedServiceHour = c;
		}
		
		public virtual void setCostCapacity(double c)
		{
			this.costCapacity = c;
		}
		
		public virtual void setCostCapacityOverload(double c)
		{
			this.costCapacityOverload = c;
		}
		
		public virtual void setCostDistance(double c)
		{
			this.costDistance = c;
		}
		
		public virtual void setCostRouteDistancePattern(double c)
		{
			this.costRouteDistancePattern = c;
		}
		
		public virtual void setCostRouteTime(double c)
		{
			this.costRouteTime = c;
		}
		
		public virtual void setResourceFixCost(double c)
		{
			this.costResourceFixCost = c;
		}
		
		public virtual void setCostMaxRouteDistance(double c)
		{
			this.costMaxRouteDistance = c;
		}
		
		public virtual void setCostMaxRouteTime(double c)
		{
			this.costMaxRouteTime = c;
		}
		
		public virtual void setCostNodeType(double c)
		{
			this.costNodeType = c;
		}
		
		public virtual void setCostUnPreferredResource(double c)
		{
			this.costUnPreferredResource = c;
		}
		
		public virtual void setCostPreferredResource(double c)
		{
			this.costPreferredResource = c;
		}
		
		public virtual void setCostBannedResource(double value)
		{
			this.costBannedResource = value;
		}
		
		public virtual void setCostMandatoryResource(double value)
		{
			this.costMandatoryResource = value;
		}
		
		public virtual void setCostTimeCompactness(double c)
		{
			this.costTimeCompactness = c;
		}
		
		public virtual void setCostGeoUnclustered(double c)
		{
			this.costGeoUnclustered = c;
		}
		
		public virtual void setStayOutFixCost(double c)
		{
			this.stayOutFixCost = c;
		}
		
		public virtual void setNodeFixCost(double c)
		{
			this.nodeFixCost = c;
		}
		
		public virtual void setCostMisc(double c)
		{
			this.miscCost = c;
		}
		
		public virtual void setCostResourceOutOfWork(double c)
		{
			this.costResourceOutOfWork = c;
		}
		
		public virtual void setCostStayOvertime(double c)
		{
			this.costStayOvertime = c;
		}
		
		public virtual void setCostInjectedRestriction(double c)
		{
			this.costInjectedRestriction = c;
		}
		
		public virtual void setCostColorCapacityUsage(double c)
		{
			this.costColorCapacityUsage = c;
		}
		
		public virtual void setCostAfterEndAnchor(double c)
		{
			this.costAfterEndAnchor = c;
		}
		
		// Formats a newly built violation summary, so the text shows the counters and category
		// costs at call time but neither cost nor the violation lists.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return global::java.lang.Object.instancehelper_toString(this.getViolationSummary());
		}
		
		// Zeroes the route-time, route-distance, node-type, node-time-window, route-capacity,
		// useless-unload-all and missed-service-hours counters plus deltaPreferredDayViolations.
		// The early and late time-window counters, the color-node capacity, after-end-anchor and
		// daily-break counters, the time totals, numConstraintViolations, all costs and the
		// violation collections keep their values.
		public virtual void resetViolationCounter()
		{
			this.numViolationsRouteTime = 0;
			this.numViolationsRouteDistance = 0;
			this.numViolationsNodeType = 0;
			this.numViolationsNodeTimewindow = 0;
			this.numViolationsRouteCapacity = 0;
			this.numViolationsUselessUnloadAll = 0;
			this.numViolationsMissedServiceHours = 0;
			this.deltaPreferredDayViolations = 0;
		}
		
		public virtual void resetCosts()
		{
		}
		
		// Returns a clone made by Object.clone, which copies field values. The copy's counters and
		// costs are therefore independent, but it shares the node map, route list and constraint
		// list objects with the original.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController copy()
		{
			try
			{
				return (global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController)this.clone();
			}
			catch (global::java.lang.CloneNotSupportedException closeNotSupportedException)
			{
				// If cloning fails, this logs an error with the exception's cause and returns
				// null, so callers of copy must handle a null result.
				global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.bucket.route.controller.costandviolation.LogicRouteCostAndViolationController>.Value).error("LogicRouteCostViolationController was not copied succesfully!", closeNotSupportedException.getCause());
				return null;
			}
		}
		
		// These implicit conversions let an instance be passed where the Java Serializable or
		// Cloneable interface type is expected.
		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator global::java.io.Serializable(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.LogicRouteCostAndViolationController controller)
		{
			return global::java.io.Serializable.Cast(controller);
		}
		
		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator global::java.lang.Cloneable(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.LogicRouteCostAndViolationController controller)
		{
			return global::java.lang.Cloneable.Cast(controller);
		}
		
		// Passes .NET serialization to the ikvm.internal.Serialization writer; the method is
		// virtual so subclasses can extend what is written.
		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJava]
		virtual protected void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		// Explicit interface implementation that forwards to the protected virtual method, so a
		// subclass override is the one used.
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		// Deserialization constructor: restores the fields through readObject instead of running
		// the default constructor's initialization.
		[global::IKVM.Attributes.HideFromJava]
		protected LogicRouteCostAndViolationController(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
