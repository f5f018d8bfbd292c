/*
 * Holds the results of evaluating one node visit: timing values, on-time and idle flags, capacity
 * arrays, the chosen opening-hour and working-hour indexes, and depot references. The class does
 * no calculation; an evaluator fills it through the setters and readers get each value back
 * unchanged. Fields the constructor leaves alone keep C# defaults until set: zero for numbers,
 * false for flags, null for references and arrays. Some setters are internal, so only code in the
 * same assembly can write departure time, early deviation, idle time, the correction values and
 * the opening-hour index.
 */
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.loadexchange;

namespace com.draravan.jopt.assessment.costassessor
{
	public class EvaluatedNodeDataHolder : java.lang.Object
	{
		private long departureTime;

		private long lateDeviation;

		private long earlyDeviation;

		private long idleTime;

		private long whiteSpaceIdleTime;

		private int openingHourIndex;

		private bool delocatedIdleTime;

		private bool late;

		private bool early;

		private bool inTime;

		private bool idling;

		/// <summary>
		/// Null until setNode is called, so getNode can return null on a fresh holder.
		/// </summary>
		private com.draravan.jopt.member.unit.node.INode node;

		private long arrivalTime;

		private long visitDuration;

		private double transitionDistance;

		private long transitionTime;

		private bool hasCapacityMeaning;

		private bool isCapacityVisitationUseful;

		private bool isCapacityOverloadOrUnderload;

		private bool isUnloadAll;

		private long flexTimeUseMillis;

		private bool firstNode;

		private bool lastNode;

		private string visitorId;

		private int currentVisitingResourceWorkingHoursIndex;

		/// <summary>
		/// These three capacity arrays are stored as the caller's own references and are null until
		/// their setters run.
		/// </summary>
		private double[] deltaUnderOverLoad;

		private double[] loadChange;

		private double[] curCapacity;

		/// <summary>
		/// Null unless a helper is set; getVisitDepotExchangeHelper wraps it in an Optional so
		/// callers need no null check.
		/// </summary>
		private ExchangeDepots visitDepotExchangeHelper;

		/// <summary>
		/// Read through getNodeDepotBeforeVisit, which returns an empty Optional while this is
		/// null.
		/// </summary>
		private INodeDepot nodeDepotBeforeVisit;

		private com.draravan.jopt.config.types.Position effectivePos;

		/// <summary>
		/// Starts false. Only setWasInvoked changes it, and wasInvoked reads it back.
		/// </summary>
		private bool invoked;

		private INodeConnectorItem curNodeConnectorItem;

		/// <summary>
		/// This field and correctionTransitionTime have internal accessors only, so only code in
		/// the same assembly can read or write them. Both start at zero.
		/// </summary>
		private long correctionIdleTimeDetla;

		private long correctionTransitionTime;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EvaluatedNodeDataHolder()
		{
			hasCapacityMeaning = false;
			// This is the only flag the constructor starts as true. A holder that was never
			// updated therefore reports the capacity visit as useful, and
			// getCapacityVisitationUseful returns true until something sets it to false.
			isCapacityVisitationUseful = true;
			isCapacityOverloadOrUnderload = false;
			isUnloadAll = false;
			flexTimeUseMillis = 0L;
			firstNode = false;
			lastNode = false;
			// Starts as an empty string rather than null, so getVisitorId returns a non-null value
			// before setVisitorId is called. A later call can still store null.
			visitorId = "";
			visitDepotExchangeHelper = null;
			nodeDepotBeforeVisit = null;
			invoked = false;
			correctionIdleTimeDetla = 0L;
			correctionTransitionTime = 0L;
		}

		public virtual bool getCapacityVisitationUseful()
		{
			return isCapacityVisitationUseful;
		}

		public virtual double[] getCurVisitorLoadChange()
		{
			return loadChange;
		}

		public virtual bool getHasCapacityOverloadOrUnderload()
		{
			return isCapacityOverloadOrUnderload;
		}

		public virtual void setCapacityVisitationUseful(bool b)
		{
			// Converting through an int and back stores exactly b. The other bool setters in this
			// class follow the same pattern.
			int num = (b ? 1 : 0);
			isCapacityVisitationUseful = num != 0;
		}

		public virtual void setHasCapacityOverloadOrUnderload(bool b)
		{
			int num = (b ? 1 : 0);
			isCapacityOverloadOrUnderload = num != 0;
		}

		public virtual long getArrivalTime()
		{
			return arrivalTime;
		}

		public virtual void setNodeDepotBeforeVisit(INodeDepot ind)
		{
			nodeDepotBeforeVisit = ind;
		}

		public virtual void setVisitDepotExchangeHelper(ExchangeDepots a)
		{
			visitDepotExchangeHelper = a;
		}

		public virtual double getTransitionDistance()
		{
			return transitionDistance;
		}

		public virtual bool isLastNode()
		{
			return lastNode;
		}

		public virtual int getChoosenOpeningHoursIndex()
		{
			return openingHourIndex;
		}

		public virtual int getChoosenWorkingHoursIndex()
		{
			return currentVisitingResourceWorkingHoursIndex;
		}

		public virtual double[] getCurVisitorCapacity()
		{
			return curCapacity;
		}

		public virtual long getDepartureTime()
		{
			return departureTime;
		}

		public virtual long getEarlyDeviation()
		{
			return earlyDeviation;
		}

		public virtual com.draravan.jopt.config.types.Position getEffectivePosition()
		{
			return effectivePos;
		}

		public virtual long getIdleTime()
		{
			return idleTime;
		}

		public virtual long getLateDeviation()
		{
			return lateDeviation;
		}

		public virtual com.draravan.jopt.member.unit.node.INode getNode()
		{
			return node;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
		public virtual java.util.Optional getNodeDepotBeforeVisit()
		{
			// ofNullable maps an unset depot (null) to Optional.empty(); otherwise the Optional
			// wraps the stored depot.
			return java.util.Optional.ofNullable((object)nodeDepotBeforeVisit);
		}

		public virtual long getProductiveVisitDuration()
		{
			return visitDuration;
		}

		public virtual long getTransitionTime()
		{
			return transitionTime;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/loadexchange/a;>;")]
		public virtual java.util.Optional getVisitDepotExchangeHelper()
		{
			// Uses the same ofNullable wrapping as getNodeDepotBeforeVisit, so the result is empty
			// until setVisitDepotExchangeHelper stores a non-null helper.
			return java.util.Optional.ofNullable((object)visitDepotExchangeHelper);
		}

		public virtual string getVisitorId()
		{
			return visitorId;
		}

		public virtual long getWhiteSpaceIdleTime()
		{
			return whiteSpaceIdleTime;
		}

		public virtual bool isDelocatedIdleTime()
		{
			return delocatedIdleTime;
		}

		public virtual bool isEarly()
		{
			return early;
		}

		public virtual bool isIdling()
		{
			return idling;
		}

		public virtual bool isInTime()
		{
			return inTime;
		}

		public virtual bool isLate()
		{
			return late;
		}

		public virtual void setWasInvoked(bool b)
		{
			int num = (b ? 1 : 0);
			invoked = num != 0;
		}

		public virtual INodeConnectorItem getConnectionItem()
		{
			return curNodeConnectorItem;
		}

		public virtual bool isFirstNode()
		{
			return firstNode;
		}

		/// <summary>
		/// Returns the stored array itself, not a copy. Writing into the result changes what every
		/// later caller sees.
		/// </summary>
		public virtual double[] getCurDeltaUnderOverLoad()
		{
			return deltaUnderOverLoad;
		}

		public virtual bool getHasCapacityMeaning()
		{
			return hasCapacityMeaning;
		}

		public virtual bool getIsUnloadAll()
		{
			return isUnloadAll;
		}

		public virtual void setIsDelocatedIdleTime(bool b)
		{
			int num = (b ? 1 : 0);
			delocatedIdleTime = num != 0;
		}

		public virtual void setIsFirstNode(bool b)
		{
			int num = (b ? 1 : 0);
			firstNode = num != 0;
		}

		public virtual void setVisitorId(string str)
		{
			visitorId = str;
		}

		/// <summary>
		/// Returns correctionIdleTimeDetla, which is zero unless setCorrectionIdleTime has been
		/// called.
		/// </summary>
		internal virtual long getCorrectionIdleTime()
		{
			return correctionIdleTimeDetla;
		}

		internal virtual long getCorrectionTransitionTime()
		{
			return correctionTransitionTime;
		}

		public virtual long getFlexTimeUsage()
		{
			return flexTimeUseMillis;
		}

		public virtual void setConnectionItem(INodeConnectorItem inci)
		{
			curNodeConnectorItem = inci;
		}

		public virtual void setEffectivePosition(com.draravan.jopt.config.types.Position p)
		{
			effectivePos = p;
		}

		public virtual void setIsLastNode(bool b)
		{
			int num = (b ? 1 : 0);
			lastNode = num != 0;
		}

		public virtual bool wasInvoked()
		{
			return invoked;
		}

		public virtual void setArrivalTime(long l)
		{
			arrivalTime = l;
		}

		/// <summary>
		/// Internal, unlike the public setArrivalTime above, so code outside the assembly can set
		/// arrival time but not departure time.
		/// </summary>
		internal virtual void setDepartureTime(long a)
		{
			departureTime = a;
		}

		public virtual void setLateDeviation(long l)
		{
			lateDeviation = l;
		}

		internal virtual void setEarlyDeviation(long a)
		{
			earlyDeviation = a;
		}

		internal virtual void setIdleTime(long a)
		{
			idleTime = a;
		}

		internal virtual void setCorrectionIdleTime(long a)
		{
			correctionIdleTimeDetla = a;
		}

		internal virtual void setCorrectionTransitionTime(long a)
		{
			correctionTransitionTime = a;
		}

		public virtual void setWhiteSpaceIdleTime(long l)
		{
			whiteSpaceIdleTime = l;
		}

		/// <summary>
		/// Stores the index that getChoosenOpeningHoursIndex returns. It stays zero until set, so
		/// an unset holder reports index 0.
		/// </summary>
		internal virtual void setChoosenOpeningHourIndex(int a)
		{
			openingHourIndex = a;
		}

		/// <summary>
		/// The late, early, idling and in-time flags are each set independently, and nothing here
		/// keeps them consistent with one another. A caller could set both late and early to true.
		/// </summary>
		public virtual void setIsLate(bool b)
		{
			int num = (b ? 1 : 0);
			late = num != 0;
		}

		public virtual void setIsEarly(bool b)
		{
			int num = (b ? 1 : 0);
			early = num != 0;
		}

		public virtual void setIsIdling(bool b)
		{
			int num = (b ? 1 : 0);
			idling = num != 0;
		}

		public virtual void setIsInTime(bool b)
		{
			int num = (b ? 1 : 0);
			inTime = num != 0;
		}

		public virtual void setNode(com.draravan.jopt.member.unit.node.INode @in)
		{
			node = @in;
		}

		public virtual void setProductiveVisitDuration(long l)
		{
			visitDuration = l;
		}

		public virtual void setTransitionDistance(double d)
		{
			transitionDistance = d;
		}

		public virtual void setTransitionTime(long l)
		{
			transitionTime = l;
		}

		public virtual void setHasCapacityMeaning(bool b)
		{
			int num = (b ? 1 : 0);
			hasCapacityMeaning = num != 0;
		}

		public virtual void setIsUnloadAll(bool b)
		{
			int num = (b ? 1 : 0);
			isUnloadAll = num != 0;
		}

		public virtual void setFlexTimeUsage(long l)
		{
			flexTimeUseMillis = l;
		}

		/// <summary>
		/// Stores the index that getChoosenWorkingHoursIndex returns. It is zero until this is
		/// called.
		/// </summary>
		public virtual void setChoosenWorkingHoursIndex(int i)
		{
			currentVisitingResourceWorkingHoursIndex = i;
		}

		/// <summary>
		/// Keeps the caller's array reference without copying. If the caller later changes that
		/// array, getCurDeltaUnderOverLoad returns the changed values. The same holds for
		/// setCurVisitorCapacity and setCurVisitorLoadChange.
		/// </summary>
		public virtual void setCurDeltaUnderOverLoad(double[] darr)
		{
			deltaUnderOverLoad = darr;
		}

		public virtual void setCurVisitorCapacity(double[] darr)
		{
			curCapacity = darr;
		}

		/// <summary>
		/// The array given here is what getCurVisitorLoadChange returns.
		/// </summary>
		public virtual void setCurVisitorLoadChange(double[] darr)
		{
			loadChange = darr;
		}
	}
}
