/*
 * Holds the state that optimization elements share. This covers an id and a location id that lock
 * after their first set, an optional constraint alias, extra info, a geographic position, duty
 * hours that must all share one time zone, and a map of node connections keyed by the target
 * element. Equality and hashing both go through the id, which also decides how elements behave as
 * keys in another element's connection map. setDutyHours checks, copies and sorts the hours, then
 * initializes the preferred-hours controller with this element. Subclasses supply the flavour and
 * whether the location is real, and serialization goes through the IKVM helpers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using com.draravan.jopt.config.types;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.controller;
using com.draravan.jopt.member.unit.nodeedge;
using java.io;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.member.unit
{
	[Implements(new string[]
	{
		"com.draravan.jopt.member.unit.IOptimizationElement"
	})]
	[System.Serializable]
	[SourceFile((string) null)]
	public abstract class AbstractOptimizationElement : Object, Serializable.__Interface, ISerializable, IOptimizationElement
	{
		private const long serialVersionUID = 7269440256911028439L;

		// Set by setId and forceSetId; once it is true, setId no longer changes id.
		private bool idIsLocked;

		// Once true, setLocationId no longer changes locationId, and no method here clears it.
		private bool locationIdIsLocked;

		private string id;

		// Never null: it starts as Optional.empty, and setConstraintAliasId wraps its argument
		// with ofNullable.
		[Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
		private Optional constraintAliasIdOpt;

		private string locationId;

		private string extraInfo;

		private Position position;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		protected internal List dutyHours;

		private IPreferredHoursInteractionController prefferedHoursInteractionController;

		// Keyed by each connection's target element; because equals and hashCode use the id, two
		// distinct elements with the same id share one entry.
		[Signature("Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		private Map myNodeConnections;

		// Read and written only through the deprecated matrix id accessors.
		private int matrixId;

		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackTrace | HideFromJavaFlags.StackWalk)]
		public abstract IOptimizationElement.OptimizationElementFlavour getFlavour();

		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackTrace | HideFromJavaFlags.StackWalk)]
		public abstract bool hasRealGeoLocation();

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		public virtual List getDutyHours()
		{
			return dutyHours;
		}

		public virtual string getId()
		{
			return id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getLatitude() => getPosition().latitude();

		public virtual Position getPosition()
		{
			return position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsInSameZone(List hours, IDutyHours candidate)
		{
			return candidate.getTimeWindow().getZoneId().equals(((IDutyHours)hours.get(0)).getTimeWindow().getZoneId());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPosition(Position p)
		{
			// Null is rejected so that getLatitude and getLongitude can dereference the position
			// without a check.
			if (p == null)
			{
				string text = "Position can not be set as null!";
				throw new IllegalStateException(text);
			}
			position = p;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal AbstractOptimizationElement()
		{
			id = null;
			idIsLocked = false;
			locationIdIsLocked = false;
			locationId = null;
			constraintAliasIdOpt = Optional.empty();
			extraInfo = null;
			// The position defaults to latitude 0 and longitude 0 until a setter replaces it.
			position = Position.builder().latitude(0f).longitude(0f).build();
			dutyHours = new ArrayList();
			// Initial capacity 128, load factor 0.9, concurrency level 1.
			myNodeConnections = new ConcurrentHashMap(128, 0.9f, 1);
			prefferedHoursInteractionController = new PreferredHoursInteractionController();
		}

		// The first call wins: later calls to setId are silently ignored, and only forceSetId can
		// replace the id.
		public virtual void setId(string str)
		{
			if (!idIsLocked)
			{
				id = str;
				idIsLocked = true;
			}
		}

		// Replaces the id even when it is locked, and leaves the lock on.
		public virtual void forceSetId(string str)
		{
			id = str;
			idIsLocked = true;
		}

		public virtual void setLocationId(string str)
		{
			if (!locationIdIsLocked)
			{
				locationId = str;
				locationIdIsLocked = true;
			}
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public virtual Optional getConstraintAliasId()
		{
			return constraintAliasIdOpt;
		}

		// A null str clears the alias to an empty Optional.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setConstraintAliasId(string str)
		{
			constraintAliasIdOpt = Optional.ofNullable(str);
		}

		public virtual void setExtraInfo(string str)
		{
			extraInfo = str;
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getExtraInfo()
		{
			// Null and empty strings both give Optional.empty, so callers never receive an empty
			// string.
			if (extraInfo != null && !String.instancehelper_isEmpty(extraInfo))
			{
				return Optional.of(extraInfo);
			}
			return Optional.empty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getLocationId()
		{
			// Falls back to the id when no location id is set or it is empty, so an element
			// without one counts as its own location.
			if (locationId != null && !String.instancehelper_isEmpty(locationId))
			{
				return locationId;
			}
			return getId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLatitude(double d)
		{
			// Goes through setPosition, so the updated position passes the null check while the
			// longitude is kept.
			setPosition(getPosition().withLatitude(d));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLongitude(double d)
		{
			setPosition(getPosition().withLongitude(d));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getLongitude() => getPosition().longitude();

		[Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDutyHours(List l)
		{
			// Empty input is rejected before the zone check, because that check reads the first
			// entry.
			if (l.isEmpty())
			{
				string text = "DutyHours can not be empty!";
				throw new IllegalStateException(text);
			}
			// Each entry's zone must equal the zone of the first entry; with a single entry this
			// always holds.
			if (!((Collection)l).stream().allMatch(new SameZonePredicate(l)))
			{
				string text2 = "All DutyHours in an optimization element need to be in the same time zone!";
				throw new IllegalStateException(text2);
			}
			// A new list is stored, so later changes to the caller's list do not affect this
			// element.
			dutyHours = new ArrayList((Collection)l);
			Collections.sort(getDutyHours(), DutyHoursOrderings.EndTimeOrder);
			// Runs after the assignment and the sort, so the controller receives this element with
			// the new hours already in place.
			prefferedHoursInteractionController.init((IOptimizationElement)this);
		}

		public virtual IPreferredHoursInteractionController getPreferredHoursInteractionController()
		{
			return prefferedHoursInteractionController;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return getId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			if (getId() != null)
			{
				return String.instancehelper_hashCode(getId());
			}
			// Without an id, the hash comes from the latitude as text; for example, latitude 0
			// hashes the string "0.0".
			return String.instancehelper_hashCode(Double.toString(getLatitude()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			if (!(obj is IOptimizationElement))
			{
				return false;
			}
			IOptimizationElement iOptimizationElement = (IOptimizationElement)obj;
			// Only the ids are compared; position, hours and connections play no part.
			return String.instancehelper_equals(getId(), iOptimizationElement.getId());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual INodeConnectorItem getNodeConnection(IOptimizationElement ioe)
		{
			return (INodeConnectorItem)myNodeConnections.get(ioe);
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getNodeConnections()
		{
			// Returns a snapshot copy, so changes to the returned list do not touch the map.
			return new ArrayList(myNodeConnections.values());
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void putNodeConnectionFromElement(INodeConnectorItem inci)
		{
			// This is a reference check: the connector's from element must be this very object,
			// not merely one with an equal id.
			if (inci.getFromOptimizationElement() != this)
			{
				string text = "Cannot add NodeConnection to element for different from element";
				throw new IllegalStateException(text);
			}
			// Keys by the target, so an existing connection to the same target is replaced.
			myNodeConnections.put(inci.getToOptimizationElement(), inci);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[System.Obsolete]
		[Deprecated]
		public virtual void putNodeConnection(IOptimizationElement ioe, INodeConnectorItem inci)
		{
			myNodeConnections.put(ioe, inci);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void removeNodeConnection(IOptimizationElement ioe)
		{
			myNodeConnections.remove(ioe);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual Set getNodeConnectionKeySet()
		{
			// Returns the map's live key view, not a copy, so later puts and removes show through
			// it.
			return myNodeConnections.keySet();
		}

		[Deprecated]
		[System.Obsolete]
		public virtual void setDistMatrixId(int i)
		{
			matrixId = i;
		}

		[Deprecated]
		[System.Obsolete]
		public virtual int getDistMatrixId() => matrixId;

		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo _param1, StreamingContext _param2)
		{
			// Hands .NET serialization to the IKVM Java serialization bridge; the deserializing
			// constructor below is its counterpart.
			Serialization.writeObject(this, _param1);
		}

		[SecuritySafeCritical]
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected AbstractOptimizationElement(SerializationInfo si, StreamingContext sc)
		{
			Serialization.readObject(this, si);
		}

		// Captures the list being checked so that each entry can be compared against its first
		// element.
		[SpecialName]
		private sealed class SameZonePredicate : Predicate
		{
			private readonly List hours;

			internal SameZonePredicate(List hours)
			{
				this.hours = hours;
			}

			public bool test(object obj)
			{
				return AbstractOptimizationElement.IsInSameZone(hours, (IDutyHours)obj);
			}

			[SpecialName]
			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
