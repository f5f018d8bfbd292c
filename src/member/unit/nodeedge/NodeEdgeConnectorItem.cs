/*
 * Models one directed connection between two optimization elements, with a base distance in metres
 * and a base driving time in milliseconds that an attached connection time store can override for
 * a given moment. Setting the driving time or either endpoint runs a check that turns a
 * self-connection (same from and to element) into a zero-distance, zero-time connection and drops
 * its time store. The Instant-based getters turn the instant into local time using the zone of the
 * from element's first duty hour, ask the store, and fall back to the base values when it has no
 * answer. Shifted copies clone this item and add another connection's distance and time to the
 * clone.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.nodeedge.reduced;
using com.draravan.jopt.member.unit.resource;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.io;
using java.lang;
using java.time;
using java.util;
using javax.measure;
using org.apache.logging.log4j;
using tec.units.ri.quantity;
using tec.units.ri.unit;

namespace com.draravan.jopt.member.unit.nodeedge
{
	[Implements(new string[] { "com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem" })]
	[System.Serializable]
	public class NodeEdgeConnectorItem : Object, INodeConnectorItem, Serializable.__Interface, Cloneable.__Interface, System.Runtime.Serialization.ISerializable
	{
		// Used only to report a failed clone in the getShiftedCopy overloads.
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static Logger errorlogger;

		private const long serialVersionUID = -1252718144830245380L;

		private IOptimizationElement fromOptimizationElement;

		private IOptimizationElement toOptimizationElement;

		// When null, the three Instant-based getters skip the zone lookup and return the base
		// values.
		[System.NonSerialized]
		private IConnectionTimeStore connectionByTimeStore;

		// Base distance in metres; setDistance converts any length unit into this.
		private double distanceMeter;

		// Base driving time before a resource's efficiency factor is applied by
		// getTimeMillis(IResource).
		private long timeMillis;

		private bool createdOnTheFly;

		private bool autoCalculateTime;

		// A new item starts with no endpoints and zero distance and time; the zero-connection
		// check first runs when the driving time or an endpoint is set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeEdgeConnectorItem()
		{
			distanceMeter = 0f;
			timeMillis = 0L;
			createdOnTheFly = false;
			autoCalculateTime = false;
		}

		public virtual long getBaseTimeMillis()
		{
			return timeMillis;
		}

		public virtual double getDistanceMeter()
		{
			return distanceMeter;
		}

		// Changes inci in place: base distance 1000 m with offset 500 m becomes 1500 m, and base
		// time 60000 ms with offset 30000 ms becomes 90000 ms. Because setDrivingTime runs the
		// zero-connection check, a self-connection ends at zero whatever offsets are added.
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;DJ)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Optional getShiftedCopy(INodeConnectorItem inci, double distanceMeteral, long timeMillis)
		{
			var quantity = Quantities.getQuantity(Double.valueOf(inci.getDistanceMeter() + distanceMeteral), Units.METRE);
			inci.setDistance(quantity);
			var d = Duration.ofMillis(inci.getBaseTimeMillis() + timeMillis);
			inci.setDrivingTime(d);

			return Optional.of(inci);
		}

		// Scales the base time by the resource's factor and truncates to a long, e.g. 60000 ms
		// with factor 1.5 gives 90000 ms.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getTimeMillis(IResource ir)
		{
			double num = ir.getConnectionTimeEfficiencyFactor();

			return ByteCodeHelper.d2l(timeMillis * num);
		}

		public virtual IOptimizationElement getToOptimizationElement()
		{
			return toOptimizationElement;
		}

		// Needs a from element whose duty hour list has at least one entry, because it reads index
		// 0 without checking.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ZoneId getZoneIdOfFirstDutyHourOfFromElement()
		{
			return ((IDutyHours)fromOptimizationElement.getDutyHours().get(0)).getTimeWindow().getZoneId();
		}

		// Resets only when both endpoints are the same element and something is non-zero. The
		// distance must be zeroed before setDrivingTime runs, because that call re-enters this
		// check. With distance already 0 the check finds nothing to reset and stops; with the
		// order swapped, the non-zero distance would trigger the reset again on every re-entry.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setAsZeroConnectionIfNeccessary()
		{
			if (fromOptimizationElement != null && fromOptimizationElement == getToOptimizationElement() && (getDistanceMeter() > 0.0 || (double)getBaseTimeMillis() > 0.0))
			{
				setConnectionByTimeStore(null);
				setDistance(Quantities.getQuantity(Double.valueOf(0.0), MetricPrefix.KILO(Units.METRE)));
				setDrivingTime(Duration.ofMillis(0L));
			}
		}

		public virtual void setConnectionByTimeStore(IConnectionTimeStore cbyts)
		{
			connectionByTimeStore = cbyts;
		}

		// Converts from any length unit, e.g. 2.5 km is stored as 2500.0; unlike setDrivingTime it
		// does not run the zero-connection check.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public virtual void setDistance(Quantity q)
		{
			distanceMeter = q.to(Units.METRE).getValue().doubleValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDrivingTime(Duration d)
		{
			timeMillis = d.toMillis();
			setAsZeroConnectionIfNeccessary();
		}

		public virtual void doAutoCalculateTime(bool autoCalculateTime)
		{
			this.autoCalculateTime = autoCalculateTime;
		}

		public virtual bool isDoAutoCalculateTime()
		{
			return autoCalculateTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getDistanceMeter(Instant at)
		{
			if (connectionByTimeStore == null)
			{
				return getDistanceMeter();
			}

			var of = LocalDateTime.ofInstant(at, getZoneIdOfFirstDutyHourOfFromElement());
			var result = connectionByTimeStore.GetDistanceMeterAt(of);

			return result.orElse(getDistanceMeter());
		}

		// A value from the store is returned as is, without the resource's efficiency factor; only
		// the fallback goes through getTimeMillis(r) and is scaled.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getTimeMillis(IResource r, Instant at)
		{
			if (connectionByTimeStore == null)
			{
				return getTimeMillis(r);
			}

			var of = LocalDateTime.ofInstant(at, getZoneIdOfFirstDutyHourOfFromElement());
			var result = connectionByTimeStore.GetTimeMillisAt(of);

			return result.orElse(getTimeMillis(r));
		}

		// Reads the same store entry as getTimeMillis(IResource, Instant), but the fallback is the
		// unscaled base time.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getBaseTimeMillis(Instant at)
		{
			if (connectionByTimeStore == null)
			{
				return getBaseTimeMillis();
			}

			var of = LocalDateTime.ofInstant(at, getZoneIdOfFirstDutyHourOfFromElement());
			var result = connectionByTimeStore.GetTimeMillisAt(of);

			return result.orElse(getBaseTimeMillis());
		}

		// Deprecated setters write the fields directly, with no unit conversion and no
		// zero-connection check.
		[System.Obsolete]
		[Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void setDistanceMeter(double distanceMeter)
		{
			this.distanceMeter = distanceMeter;
		}

		[System.Obsolete]
		[Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void setTimeMillis(long timeMillis)
		{
			this.timeMillis = timeMillis;
		}

		public virtual IConnectionTimeStore getConnectionByTimeStore()
		{
			return connectionByTimeStore;
		}

		public virtual IOptimizationElement getFromOptimizationElement()
		{
			return fromOptimizationElement;
		}

		// Assigning an endpoint can reset the distance and time to zero if it makes both endpoints
		// the same element.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setFromOptimizationElement(IOptimizationElement element)
		{
			fromOptimizationElement = element;
			setAsZeroConnectionIfNeccessary();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setToOptimizationElement(IOptimizationElement element)
		{
			toOptimizationElement = element;
			setAsZeroConnectionIfNeccessary();
		}

		public virtual void setIsCreatedOnTheFly(bool isCreatedOnTheFly)
		{
			createdOnTheFly = isCreatedOnTheFly;
		}

		public virtual bool isCreatedOnTheFly()
		{
			return createdOnTheFly;
		}

		// Needs both endpoints set. A location id is added only when it differs from the element
		// id, e.g. "A(locationId: L1)  => B".
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			var text = "";
			var text2 = "";
			if (!String.instancehelper_equals(fromOptimizationElement.getId(), fromOptimizationElement.getLocationId()))
			{
				text = new StringBuilder().append("(locationId: ").append(fromOptimizationElement.getLocationId()).append(") ").toString();
			}

			if (!String.instancehelper_equals(toOptimizationElement.getId(), toOptimizationElement.getLocationId()))
			{
				text2 = new StringBuilder().append("(locationId: ").append(toOptimizationElement.getLocationId()).append(") ").toString();
			}

			return new StringBuilder().append(fromOptimizationElement.getId()).append(text).append(" => ").append(toOptimizationElement.getId())
				.append(text2)
				.toString();
		}

		// Copies this item and adds the reduced item's distance (converted to metres) and time to
		// the copy, leaving this item unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		public virtual Optional getShiftedCopy(ReducedNodeEdgeConnectorItem rneci)
		{
			INodeConnectorItem i = null;
			try
			{
				i = (INodeConnectorItem)clone();
				return getShiftedCopy(i, rneci.distance().to(Units.METRE).getValue().doubleValue(), rneci.time().toMillis());
			}
			catch (CloneNotSupportedException ex)
			{
				// The clone failed here, so i is still null and the caller gets an empty Optional.
				errorlogger.error(ex.getCause(), ex);
				return Optional.ofNullable(i);
			}
		}

		// Copies this item and adds the other item's base distance and base time; its time store
		// and efficiency factor play no part.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		public virtual Optional getShiftedCopy(INodeConnectorItem inci)
		{
			INodeConnectorItem i = null;
			try
			{
				i = (INodeConnectorItem)clone();
				return getShiftedCopy(i, inci.getDistanceMeter(), inci.getBaseTimeMillis());
			}
			catch (CloneNotSupportedException ex)
			{
				errorlogger.error(ex.getCause(), ex);
				return Optional.ofNullable(i);
			}
		}


		// Creates the logger used by the clone-failure handling.
		static NodeEdgeConnectorItem()
		{
			errorlogger = LogManager.getLogger(ClassLiteral<NodeEdgeConnectorItem>.Value);
		}

		// The two implicit conversions let the item be passed where the IKVM wrapper types for
		// Java's Serializable and Cloneable are expected.
		[HideFromJava]
		public static implicit operator Serializable(NodeEdgeConnectorItem nodeEdgeConnectorItem)
		{
			Serializable wrapper;
			wrapper.__ref = nodeEdgeConnectorItem;
			return wrapper;
		}

		[HideFromJava]
		public static implicit operator Cloneable(NodeEdgeConnectorItem nodeEdgeConnectorItem)
		{
			Cloneable wrapper;
			wrapper.__ref = nodeEdgeConnectorItem;
			return wrapper;
		}

		// .NET serialization is handed to the IKVM Java-style writer; the matching constructor
		// below reads the state back.
		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		[HideFromJava]
		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected NodeEdgeConnectorItem(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
