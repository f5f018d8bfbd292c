/*
 * Abstract bases of the configuration value types: attributes as abstract accessors, defaults as
 * virtual ones, and the rules each type keeps. Every check() hands a condition and its message to
 * ConfigConditions.check, and the messages name the id or values concerned. The config level adds
 * resourcesMap and nodesMap, which index the lists by id and reject a repeated id, plus a check()
 * that passes the whole config to an extension implementing ICheckConfigExtension. Route adds
 * allElementsIds to flatten its element lists, Position adds Open Location Code conversion and
 * offsets, and EncodedPolyline decodes its string into positions.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.types.ext;
using IKVM.Attributes;

namespace com.draravan.jopt.config.types
{
	using Duration = global::java.time.Duration;
	using ImmutableList = global::com.google.common.collect.ImmutableList;
	using ImmutableMap = global::com.google.common.collect.ImmutableMap;
	using Instant = global::java.time.Instant;
	using List = global::java.util.List;
	using LocalDate = global::java.time.LocalDate;
	using Map = global::java.util.Map;
	using Optional = global::java.util.Optional;
	using Quantity = global::javax.measure.Quantity;
	using ZoneId = global::java.time.ZoneId;

	/// <summary>
	/// Abstract value types of the configuration. Each generated immutable class (OptimizationConfig,
	/// Route, Position, ...) extends the matching nested base: the accessors without a body are the
	/// attributes, the virtual ones are defaults or values derived from other attributes, which the
	/// generated constructors resolve once through base calls, and check() is run on every new
	/// instance. A typeName() default is the name the subtype is registered under in its type
	/// interface (NodeType, ConstraintType ...).
	/// </summary>
	[SourceFile("AbstractOptimizationConfig.java")]
	[Signature("<EXT:Ljava/lang/Object;>Ljava/lang/Object;Lcom/draravan/jopt/config/types/IOptimizationConfig<TEXT;>;")]
	public abstract class AbstractOptimizationConfig : java.lang.Object, IOptimizationConfig
	{
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/OptimizationStatus;>;")]
		public abstract Optional optimizationStatus();
		/// <summary>
		/// The identifying attributes are all optional; nothing in this class requires an id,
		/// creator or time stamp.
		/// </summary>
		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public abstract Optional id();
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		public abstract Optional createdTimeStamp();
		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public abstract Optional creator();
		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public abstract Optional ident();
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Node;>;")]
		public abstract List nodes();
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Resource;>;")]
		public abstract List resources();
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/NodeRelation;>;")]
		public abstract List nodeRelations();
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ElementConnection;>;")]
		public abstract List elementConnections();
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/OptimizationOptions;>;")]
		public abstract Optional optimizationOptions();
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/CoreBuildOptions;>;")]
		public abstract Optional coreBuildOptions();
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Solution;>;")]
		public abstract Optional solution();
		[Signature("()Ljava/util/Optional<TEXT;>;")]
		public abstract Optional extension();

		/// <summary>
		/// Resources by id, in list order. Derived once per instance; an id used twice fails the
		/// config.
		/// </summary>
		[Signature("()Lcom/google/common/collect/ImmutableMap<Ljava/lang/String;Lcom/draravan/jopt/config/types/Resource;>;")]
		public virtual ImmutableMap resourcesMap()
		{
			// The seen set catches a repeated id before put, so a duplicate fails with this
			// message rather than at build(), where Guava's builder rejects duplicate keys on its
			// own.
			ImmutableMap.Builder map = ImmutableMap.builder();
			java.util.HashSet seen = new java.util.HashSet();
			for (int i = 0; i < resources().size(); i++)
			{
				Resource r = (Resource)resources().get(i);
				// seen.add is false for an id already added: resource ids A, B, A fail at the
				// third entry with "Resource id 'A' is used more than once."
				ConfigConditions.check(seen.add(r.id()), "Resource id '" + r.id() + "' is used more than once.");
				map.put(r.id(), r);
			}
			// An empty resource list gives an empty map; otherwise the map iterates in list order.
			return map.build();
		}

		/// <summary>
		/// Nodes by id, in list order, with the same uniqueness rule as resourcesMap().
		/// </summary>
		[Signature("()Lcom/google/common/collect/ImmutableMap<Ljava/lang/String;Lcom/draravan/jopt/config/types/Node;>;")]
		public virtual ImmutableMap nodesMap()
		{
			ImmutableMap.Builder map = ImmutableMap.builder();
			java.util.HashSet seen = new java.util.HashSet();
			for (int i = 0; i < nodes().size(); i++)
			{
				Node n = (Node)nodes().get(i);
				// Same rule for nodes: ids A, B, A fail at the third node. Nodes and resources are
				// checked in separate sets, so a node may share an id with a resource.
				ConfigConditions.check(seen.add(n.id()), "Node id '" + n.id() + "' is used more than once.");
				map.put(n.id(), n);
			}
			return map.build();
		}

		/// <summary>
		/// An extension that checks configs (CoreConfig, JSONConfig ...) validates the whole config.
		/// </summary>
		protected internal virtual void check()
		{
			// Without an extension nothing more is checked here; for a present one,
			// ExtensionChecker.accept decides what happens.
			extension().ifPresent(new ExtensionChecker(this));
		}

		/// <summary>
		/// Adapts the extension check to Consumer for Optional.ifPresent and keeps the config, so
		/// the extension checks the whole config, not just itself.
		/// </summary>
		private sealed class ExtensionChecker : java.lang.Object, java.util.function.Consumer
		{
			private readonly AbstractOptimizationConfig config;

			internal ExtensionChecker(AbstractOptimizationConfig config)
			{
				this.config = config;
			}

			public void accept(object ext)
			{
				// An extension of any other type passes without a check.
				if (ext is ICheckConfigExtension)
				{
					((ICheckConfigExtension)ext).checkConfig(config);
				}
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				// Composition is left to Consumer's default andThen: this consumer first, then
				// after.
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		public abstract class AbstractNode : java.lang.Object
		{
			/// <summary>
			/// The node id is the key of nodesMap, so it has to be unique among the config's nodes.
			/// </summary>
			public abstract string id();
			public abstract NodeType type();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/OpeningHours;>;")]
			public abstract List openingHours();
			public abstract Duration visitDuration();
			[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
			public abstract Optional minVisitDuration();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;")]
			public abstract List constraints();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;")]
			public abstract List qualifications();
			// Load per load dimension; empty leaves the node's own load.
			[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
			public abstract List load();
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/OfferedNode;>;")]
			public abstract Optional offeredNode();
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/LoadDimension;>;")]
			public abstract Optional loadDimension();
			[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
			public abstract Optional lockdownTime();
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
			public abstract Optional nodeDepot();
			[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public abstract Optional locationId();
			[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public abstract Optional constraintAliasId();
			[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public abstract Optional extraInfo();

			// The defaults are those of a node on the optimization side.
			public virtual int priority() { return 1; }
			public virtual int priorityFirst() { return 0; }
			public virtual int priorityLast() { return 0; }
			public virtual bool isOpeningHoursIncludesDuration() { return true; }
			public virtual bool isWaitOnEarlyArrivalFirstNode() { return false; }
			public virtual NodeColor nodeColor() { return NodeColor.of(0, "DEFAULT", 1); }

			protected internal virtual void check()
			{
				// An empty opening-hours list fails, with the node id in the message.
				ConfigConditions.check(!openingHours().isEmpty(), "Node '" + id() + "' needs at least one opening hour.");
				// Only a negative duration fails: a visit of zero minutes is kept, one of minus
				// one minute is rejected.
				ConfigConditions.check(!visitDuration().isNegative(), "Node '" + id() + "' has a negative visitDuration.");
			}
		}

		public abstract class AbstractResource : java.lang.Object
		{
			/// <summary>
			/// The resource id is the key of resourcesMap and has to be unique among the config's
			/// resources.
			/// </summary>
			public abstract string id();
			public abstract ResourceType type();
			public abstract Position position();
			public abstract Duration maxTime();
			/// <summary>
			/// A javax.measure length, so any length unit can be given; the example jobs pass
			/// kilometres.
			/// </summary>
			[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			public abstract Quantity maxDistance();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/WorkingHours;>;")]
			public abstract List workingHours();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;")]
			public abstract List qualifications();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;")]
			public abstract List constraints();
			// Per load dimension; an empty list leaves the resource's own value.
			[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
			public abstract List capacity();
			[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
			public abstract List initialLoad();
			[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
			public abstract List minimalDegratedCapacity();
			[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
			public abstract List capacityDegradationPerStop();
			public abstract Optional flexTime();
			public abstract Optional postFlexTime();
			public abstract Optional maxPillarAfterHoursTime();
			public abstract Optional stayOutDefinition();
			public abstract Optional stayOutReturnTime();
			public abstract Optional stayOutReturnDistance();
			public abstract Optional stayOutCycleDefinition();
			public abstract Optional alternateDestination();
			public abstract Optional startReductionTimeDefinition();
			public abstract Optional startReductionTimePillarDefinition();
			public abstract Optional startReductionTimeIncludeDefinition();
			public abstract Optional maxDrivingDistanceFirstNode();
			public abstract Optional maxDrivingDistanceLastNode();
			public abstract Optional maxDrivingTimeFirstNode();
			public abstract Optional maxDrivingTimeLastNode();
			public abstract Optional resourceDepot();
			public abstract Optional averageCO2EmissionFactor();
			public abstract Optional locationId();
			public abstract Optional constraintAliasId();
			public abstract Optional extraInfo();

			// Post flex time is granted always unless it is restricted to overtime.
			public virtual bool postFlexTimeOnlyOnOvertime() { return false; }

			protected internal virtual void check()
			{
				// A resource without working hours fails; the capacity and load lists may stay
				// empty.
				ConfigConditions.check(!workingHours().isEmpty(), "Resource '" + id() + "' needs at least one working hour.");
				// A maxTime of zero passes; maxDistance has no check here.
				ConfigConditions.check(!maxTime().isNegative(), "Resource '" + id() + "' has a negative maxTime.");
			}
		}

		public abstract class AbstractWorkingHours : java.lang.Object
		{
			public abstract Instant begin();
			public abstract Instant end();
			public abstract ZoneId zoneId();
			public abstract Optional maxTime();
			public abstract Optional maxDistance();
			public abstract Optional stayOutCycleDefinition();
			public abstract Optional startReductionTimeDefinition();
			public abstract Optional startReductionTimePillarDefinition();
			public abstract Optional startReductionTimeIncludeDefinition();
			public abstract Optional localFlexTime();
			public abstract Optional localPostFlexTime();
			public abstract Optional maxLocalPillarAfterHoursTime();
			public abstract Optional routeStartTimeHook();
			[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;>;")]
			public abstract Optional nodeColorCapacities();
			[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;>;")]
			public abstract Optional workingHoursConstraints();
			[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;>;")]
			public abstract Optional multiWorkingHoursConstraints();
			[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;>;")]
			public abstract Optional qualifications();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;>;")]
			public abstract List hookElementConnections();

			// Defaults of working hours on the optimization side: closed route, no stay.
			public virtual bool localPostFlexTimeOnlyOnOvertime() { return false; }
			public virtual bool isAvailableForStay() { return false; }
			public virtual bool isClosedRoute() { return true; }

			protected internal virtual void check()
			{
				// isAfter is strict, so a window whose begin equals its end passes, while one from
				// 19:00 back to 07:00 on the same day fails.
				ConfigConditions.check(!begin().isAfter(end()), "Working hours begin " + begin() + " after their end " + end() + ".");
			}
		}

		public abstract class AbstractRouteElementDetail : java.lang.Object
		{
			public abstract string elementId();
			public abstract Instant startTime();
			public abstract Instant arrivalTime();
			public abstract Instant departureTime();
			public abstract Duration transitionTime();
			public abstract Duration idleTime();
			public abstract Duration durationTime();
			[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			public abstract Quantity transitionDistance();
			public abstract ZoneId zoneId();
			public abstract Duration earlyDeviation();
			public abstract Duration lateDeviation();
			public abstract string visitorId();
			public abstract com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus();
			public abstract Optional beforeVisitNodeDepot();
			public abstract Optional afterVisitNodeDepot();
			[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;>;")]
			public abstract Optional nodeViolations();
			public abstract Optional effectivePosition();

			/// <summary>
			/// Index 0 unless set; the minimal detail below has the same default.
			/// </summary>
			public virtual int choosenWorkingHoursIndex() { return 0; }
			public virtual bool isUnlocatedIdleTime() { return false; }
			public virtual Duration whiteSpaceIdleTime() { return Duration.ZERO; }
			// No load change and no capacity: empty arrays rather than null.
			public virtual double[] loadChange() { return new double[0]; }
			public virtual double[] curCapacity() { return new double[0]; }
		}

		/// <summary>
		/// The minimal detail keeps only the element id, arrival, duration, departure, zone and
		/// visitor of a route element.
		/// </summary>
		public abstract class AbstractMinimalRouteElementDetail : java.lang.Object
		{
			public abstract string elementId();
			public abstract Instant arrivalTime();
			public abstract Duration durationTime();
			public abstract Instant departureTime();
			public abstract ZoneId zoneId();
			public abstract string visitorId();
			public virtual int choosenWorkingHoursIndex() { return 0; }
		}

		public abstract class AbstractOpeningHours : java.lang.Object
		{
			public abstract Instant begin();
			public abstract Instant end();
			public abstract ZoneId zoneId();
			public virtual bool isPreffered() { return false; }
			public virtual bool isSoloAccessHours() { return false; }
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/LongLongPair;>;")]
			public virtual List serviceHoursOffsets() { return ImmutableList.of(); }

			protected internal virtual void check()
			{
				// Same rule as for working hours: equal begin and end pass, a begin after the end
				// fails.
				ConfigConditions.check(!begin().isAfter(end()), "Opening hours begin " + begin() + " after their end " + end() + ".");
			}
		}

		public abstract class AbstractPosition : java.lang.Object
		{
			public abstract double latitude();
			public abstract double longitude();
			public abstract Optional locationId();
			public abstract Optional geoAddress();
			public abstract Optional locationParameters();

			public static Position of(double latitude, double longitude)
			{
				// The three optional attributes are left empty; only the coordinates are set.
				return Position.of(latitude, longitude, Optional.empty(), Optional.empty(), Optional.empty());
			}

			public static string toOpenLocationCode(Position position)
			{
				// The static and instance overloads encode the same coordinates; those without a
				// length use the library's default code length.
				return com.google.openlocationcode.OpenLocationCode.encode(position.latitude(), position.longitude());
			}

			public static string toOpenLocationCode(Position position, int codeLength)
			{
				// codeLength is handed to the encoder as given; the encoder decides which lengths
				// it accepts.
				return com.google.openlocationcode.OpenLocationCode.encode(position.latitude(), position.longitude(), codeLength);
			}

			public virtual string toOpenLocationCode(int codeLength)
			{
				return com.google.openlocationcode.OpenLocationCode.encode(latitude(), longitude(), codeLength);
			}

			public virtual string toOpenLocationCode()
			{
				return com.google.openlocationcode.OpenLocationCode.encode(latitude(), longitude());
			}

			// Same coordinates, bit for bit; the other attributes are not compared.
			public virtual bool exactMatchesOtherPosition(Position otherPosition)
			{
				// Plain double equality: 0.0 matches -0.0, and a NaN coordinate never matches, not
				// even against the same position.
				return latitude() == otherPosition.latitude() && longitude() == otherPosition.longitude();
			}

			// A copy moved by the given offsets, keeping location id, address and parameters.
			public virtual Position plus(double latitude, double longitude)
			{
				// copyOf gives a Position for this value so the with-methods can be used; each
				// with-call returns a Position with one coordinate replaced.
				Position p = Position.copyOf(this);
				// The offsets are added as given: latitude 50.0 plus 0.5 gives 50.5, and a
				// negative offset lowers the coordinate.
				return p.withLatitude(p.latitude() + latitude).withLongitude(p.longitude() + longitude);
			}
		}

		public abstract class AbstractGeoAddress : java.lang.Object
		{
			public abstract Optional locationId();
			public abstract Optional housenumber();
			public abstract Optional streetname();
			public abstract Optional city();
			public abstract Optional county();
			public abstract Optional countycode();
			public abstract Optional state();
			public abstract Optional statecode();
			public abstract Optional country();
			public abstract Optional macrocountry();
			public abstract Optional countrycode();
			public abstract Optional postalcode();
			public abstract Optional layer();
			public abstract Optional source();
			public abstract Optional accuracy();
			public abstract Optional confidence();
			public abstract Optional label();

			// Street name followed by the house number, e.g. "Sample-Street 1"; none without a street
			// name.
			[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public virtual Optional street()
			{
				// Without a street name any house number is dropped.
				if (!streetname().isPresent())
				{
					return Optional.empty();
				}
				// Without a house number only the street name is returned.
				return Optional.of(housenumber().isPresent() ? (string)streetname().get() + " " + (string)housenumber().get() : streetname().get());
			}
		}

		public abstract class AbstractLocationParameters : java.lang.Object
		{
			public abstract Optional layers();
			public abstract Optional size();
			public abstract Optional heading();
			public abstract Optional headingTolerance();
			public abstract Optional minimumReachability();
			public abstract Optional radius();
			public abstract Optional rankCandidates();
			public abstract Optional sources();
		}

		public abstract class AbstractGeoNode : java.lang.Object, NodeType
		{
			public abstract Position position();
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/PillarType;>;")]
			public abstract Optional pillarNode();
			public virtual string typeName() { return "Geo"; }
		}

		public abstract class AbstractEventNode : java.lang.Object, NodeType
		{
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/PillarType;>;")]
			public abstract Optional pillarNode();
			/// <summary>
			/// Unlike the pillar options, this event-node default is true.
			/// </summary>
			public virtual bool isPartialExchangeIdleForDrivingTime() { return true; }
			public virtual string typeName() { return "Event"; }
		}

		public abstract class AbstractIdleEventNode : java.lang.Object, NodeType
		{
			public abstract Optional pillarNode();
			public abstract Optional masterId();
			public abstract Optional relatedId();
			public abstract Optional creationTimeStamp();
			public virtual string typeName() { return "IdleEvent"; }
		}

		public abstract class AbstractGeoPillarNode : java.lang.Object, PillarType
		{
			[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public abstract Optional attachedResourceId();
			public abstract Optional connectionRelatedLateMargin();
			// All pillar options are off by default, as on a pillar node of the optimization side.
			public virtual bool onlyScheduledInCompany() { return false; }
			public virtual bool isSchedulableBeforeWorkingHours() { return false; }
			public virtual bool isSchedulableAfterWorkingHours() { return false; }
			public virtual bool isOverwritingRouteStart() { return false; }
			public virtual bool isOverwritingRouteTermination() { return false; }
			public virtual bool isForcedStayNode() { return false; }
			public virtual bool isTimeAdjustableAnchor() { return false; }
			public virtual bool isAutoTransformable2StartAnchor() { return false; }
			public virtual string typeName() { return "GeoPillarNode"; }

			public static GeoPillarNode of(Optional attachedResourceId)
			{
				// Only the attached resource is set; the boolean options keep their false defaults
				// and the late margin is left to the builder.
				return GeoPillarNode.builder().attachedResourceId(attachedResourceId).build();
			}
		}

		public abstract class AbstractEventPillarNode : java.lang.Object, PillarType
		{
			[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public abstract Optional attachedResourceId();
			/// <summary>
			/// The event pillar has its own subset of the pillar options, all false by default, and
			/// adds isExtendableEnd.
			/// </summary>
			public virtual bool isExtendableEnd() { return false; }
			public virtual bool onlyScheduledInCompany() { return false; }
			public virtual bool isSchedulableBeforeWorkingHours() { return false; }
			public virtual bool isSchedulableAfterWorkingHours() { return false; }
			public virtual bool isOverwritingRouteTermination() { return false; }
			public virtual bool isTimeAdjustableAnchor() { return false; }
			public virtual string typeName() { return "EventPillarNode"; }
		}

		public abstract class AbstractConnectionRelatedLateMargin : java.lang.Object
		{
			public abstract Duration maxMargin();
			public abstract double marginFactor();
			public virtual bool shiftElementConnectionRealtedLateMargin() { return false; }
			public virtual bool applyPartialConnectionRelatedLateMargin() { return false; }
		}

		public abstract class AbstractOfferedNode : java.lang.Object
		{
			// A multiplier of 1.0 leaves the cost of the offered node unchanged.
			public virtual double individualMultiplier() { return 1.0; }

			public static OfferedNode of(double individualMultiplier)
			{
				// of sets only the multiplier, so of(1.0) gives the same multiplier as the
				// default.
				return OfferedNode.builder().individualMultiplier(individualMultiplier).build();
			}
		}

		public abstract class AbstractLoadDimension : java.lang.Object
		{
			public abstract int unloadAllDimension();
			public abstract int totalLoadDimension();
			// A load dimension is given to treat unloading as a dimension, so that is the default.
			public virtual bool unloadAll() { return true; }
		}

		public abstract class AbstractNodeColor : java.lang.Object
		{
			public abstract int colorCode();
			public abstract string colorId();
			public virtual int countValue() { return 1; }
		}

		public abstract class AbstractNodeColorCapacity : java.lang.Object
		{
			public abstract NodeColor nodeColor();
			/// <summary>
			/// The relative node-color capacity has a double maxUsage, while the absolute one below
			/// has integer minimum and maximum usage.
			/// </summary>
			public abstract double maxUsage();
		}

		public abstract class AbstractAbsoluteNodeColorCapacity : java.lang.Object
		{
			public abstract NodeColor nodeColor();
			public abstract int minUsage();
			public abstract int maxUsage();
		}

		public abstract class AbstractIntegerMultiConstraintHelperItem : java.lang.Object
		{
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/StringIntegerPair;>;")]
			public abstract List pairs();
		}

		public abstract class AbstractStringIntegerPair : java.lang.Object
		{
			public abstract string left();
			public abstract java.lang.Integer right();
		}

		public abstract class AbstractLongLongPair : java.lang.Object
		{
			public abstract java.lang.Long left();
			public abstract java.lang.Long right();
		}

		public abstract class AbstractConstraint : java.lang.Object
		{
			/// <summary>
			/// Both hardness and type are required; the type carries the constraint's own
			/// attributes and type name.
			/// </summary>
			public abstract bool isHard();
			public abstract ConstraintType type();
		}

		public abstract class AbstractQualification : java.lang.Object
		{
			public abstract QualificationType type();
		}

		public abstract class AbstractBindingResourceConstraint : java.lang.Object, ConstraintType
		{
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;")]
			public abstract List resources();
			public virtual string typeName() { return "BindingResource"; }

			protected internal virtual void check()
			{
				// A binding constraint with no resource fails; the priorities of the listed
				// resources are not checked.
				ConfigConditions.check(!resources().isEmpty(), "A binding resource constraint needs at least one resource.");
			}
		}

		public abstract class AbstractExcludingResourceConstraint : java.lang.Object, ConstraintType
		{
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;")]
			public abstract List resources();
			public virtual string typeName() { return "ExcludingResource"; }

			protected internal virtual void check()
			{
				// The excluding constraint keeps the same rule as the binding one.
				ConfigConditions.check(!resources().isEmpty(), "An excluding resource constraint needs at least one resource.");
			}
		}

		public abstract class AbstractResourceWithPriority : java.lang.Object
		{
			public abstract string resourceId();
			public abstract int priority();
		}

		public abstract class AbstractTypeConstraint : java.lang.Object, ConstraintType
		{
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public abstract List typeNames();
			public virtual string typeName() { return "Type"; }

			protected internal virtual void check()
			{
				// At least one type name is required; the type qualification below has no such
				// check.
				ConfigConditions.check(!typeNames().isEmpty(), "A type constraint needs at least one type name.");
			}
		}

		public abstract class AbstractTypeQualification : java.lang.Object, QualificationType
		{
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public abstract List typeNames();
			public virtual string typeName() { return "Type"; }
		}

		public abstract class AbstractTypeWithExpertise : java.lang.Object
		{
			public abstract string type();
			public abstract double level();
			public abstract bool isMin();
		}

		public abstract class AbstractTypeWithExpertiseConstraint : java.lang.Object, ConstraintType
		{
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;")]
			public abstract List typesWithExpertise();
			// Matching skills cost nothing, as for a constraint of the optimization side.
			public virtual com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint.SkillWithExpertiseCostModel costModel()
			{
				return com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.NO_PENALIZE_MATCHING_SKILL;
			}
			public virtual string typeName() { return "TypeWithExpertise"; }

			protected internal virtual void check()
			{
				// The expertise constraint and the expertise qualification each require at least
				// one entry.
				ConfigConditions.check(!typesWithExpertise().isEmpty(), "A type-with-expertise constraint needs at least one type.");
			}
		}

		public abstract class AbstractTypeWithExpertiseQualification : java.lang.Object, QualificationType
		{
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;")]
			public abstract List typesWithExpertise();
			public virtual string typeName() { return "TypeWithExpertise"; }

			protected internal virtual void check()
			{
				ConfigConditions.check(!typesWithExpertise().isEmpty(), "A type-with-expertise qualification needs at least one type.");
			}
		}

		public abstract class AbstractZoneNumber : java.lang.Object, ZoneCodeType
		{
			/// <summary>
			/// TYPE_NAME is a compile-time constant that typeName() returns, so callers can compare
			/// type names without an instance.
			/// </summary>
			public const string TYPE_NAME = "ZoneNumber";

			public abstract int zoneNumber();
			public virtual string typeName() { return TYPE_NAME; }
		}

		public abstract class AbstractUKPostCode : java.lang.Object, ZoneCodeType
		{
			public const string TYPE_NAME = "UKPostCode";

			/// <summary>
			/// Only the area is required and checked; district, sector and unit are optional.
			/// </summary>
			public abstract string areaIdent();
			[Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
			public abstract Optional districtIdentOpt();
			[Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
			public abstract Optional sectorIdentOpt();
			[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public abstract Optional unitIdentOpt();
			public virtual string typeName() { return TYPE_NAME; }

			protected internal virtual void check()
			{
				// An empty area string fails.
				ConfigConditions.check(!java.lang.String.instancehelper_isEmpty(areaIdent()), "A UK post code needs an area.");
			}
		}

		public abstract class AbstractZoneNumberConstraint : java.lang.Object, ConstraintType
		{
			public const string TYPE_NAME = "ZoneNumberConstraint";

			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneNumber;>;")]
			public abstract List zoneCodes();
			public virtual string typeName() { return TYPE_NAME; }
		}

		public abstract class AbstractUKPostCodeConstraint : java.lang.Object, ConstraintType
		{
			public const string TYPE_NAME = "UKPostCodeConstraint";

			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/UKPostCode;>;")]
			public abstract List zoneCodes();
			public virtual string typeName() { return TYPE_NAME; }
		}

		public abstract class AbstractZoneNumberQualification : java.lang.Object, QualificationType
		{
			public const string TYPE_NAME = "ZoneNumberQualification";

			public abstract ZoneCodeType myCode();
			/// <summary>
			/// No extra codes by default: an empty immutable list.
			/// </summary>
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;")]
			public virtual List myExtraCodes() { return ImmutableList.of(); }
			public virtual string typeName() { return TYPE_NAME; }

			public static ZoneNumberQualification of(ZoneNumber code, List extraCodes)
			{
				// Sets the main code and the extra codes together; the extra list is passed on as
				// given.
				return ZoneNumberQualification.builder().myCode(code).myExtraCodes(extraCodes).build();
			}
		}

		public abstract class AbstractUKPostCodeQualification : java.lang.Object, QualificationType
		{
			public const string TYPE_NAME = "UKPostCodeQualification";

			public abstract ZoneCodeType myCode();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;")]
			public virtual List myExtraCodes() { return ImmutableList.of(); }
			public virtual string typeName() { return TYPE_NAME; }

			public static UKPostCodeQualification of(UKPostCode code, List extraCodes)
			{
				// Same as the zone-number factory, with a UK post code as the main code.
				return UKPostCodeQualification.builder().myCode(code).myExtraCodes(extraCodes).build();
			}
		}

		public abstract class AbstractResourceLocationConstraint : java.lang.Object, ConstraintType
		{
			[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
			public abstract Optional maxRadiusDistance();
			[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
			public abstract Optional maxRadiusTime();
			public virtual string typeName() { return "ResourceLocationConstraint"; }

			protected internal virtual void check()
			{
				// Either limit is enough and both may be set; a constraint with neither fails.
				ConfigConditions.check(maxRadiusDistance().isPresent() || maxRadiusTime().isPresent(), "A resource location constraint needs a maxRadiusDistance or a maxRadiusTime.");
			}
		}

		public abstract class AbstractNodeColorMultiRouteConstraint : java.lang.Object, ConstraintType
		{
			public const string TYPE_NAME = "NodeColorMultiRouteConstraint";

			/// <summary>
			/// Both node-color multi-route constraints need a mirror item; they differ in the
			/// capacities they list.
			/// </summary>
			public abstract IntegerMultiConstraintHelperItem mirrorItem();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;")]
			public abstract List nodeColorCapacities();
			public virtual string typeName() { return TYPE_NAME; }
		}

		public abstract class AbstractAbsoluteNodeColorMultiRouteConstraint : java.lang.Object, ConstraintType
		{
			public const string TYPE_NAME = "AbsoluteNodeColorMultiRouteConstraint";

			public abstract IntegerMultiConstraintHelperItem mirrorItem();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/AbsoluteNodeColorCapacity;>;")]
			public abstract List absoluteNodeColorCapacities();
			public virtual string typeName() { return TYPE_NAME; }
		}

		public abstract class AbstractConnectedConstraint : java.lang.Object, ConstraintType
		{
			public const string TYPE_NAME = "ConnectedConstraint";

			public abstract Constraint constraintOne();
			public abstract Constraint constraintTwo();
			/// <summary>
			/// Both constraints and the connection type are required attributes.
			/// </summary>
			public abstract com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType();
			public virtual string typeName() { return TYPE_NAME; }
		}

		public abstract class AbstractTimeWindowNodeRelation : java.lang.Object, NodeRelationType
		{
			public abstract Duration minTimeDeviation();
			public abstract Duration maxTimeDeviation();
			// Both sides compared at the start of their work, as on the optimization side.
			public virtual TimeComparisonJuncture timeComparisonJuncture() { return TimeComparisonJuncture.of(true, true); }
			public virtual string typeName() { return "TimeWindow"; }

			public static TimeWindowNodeRelation of(Duration minTimeDeviation, Duration maxTimeDeviation, TimeComparisonJuncture timeComparisonJuncture)
			{
				// of sets all three attributes, so the juncture default is not used here.
				return TimeWindowNodeRelation.builder().minTimeDeviation(minTimeDeviation).maxTimeDeviation(maxTimeDeviation).timeComparisonJuncture(timeComparisonJuncture).build();
			}

			protected internal virtual void check()
			{
				// Equal bounds pass, for example both zero; a minimum of 10 minutes with a maximum
				// of 5 fails. Negative bounds are not rejected.
				ConfigConditions.check(minTimeDeviation().compareTo(maxTimeDeviation()) <= 0, "A time window relation needs minTimeDeviation <= maxTimeDeviation.");
			}
		}

		public abstract class AbstractDifferentVisitorNodeRelation : java.lang.Object, NodeRelationType
		{
			public virtual string typeName() { return "DifferentVisitor"; }

			public static DifferentVisitorNodeRelation of()
			{
				// These relations have no attributes, so of() just builds an empty one.
				return DifferentVisitorNodeRelation.builder().build();
			}
		}

		public abstract class AbstractSameVisitorNodeRelation : java.lang.Object, NodeRelationType
		{
			public virtual string typeName() { return "SameVisitor"; }

			public static SameVisitorNodeRelation of()
			{
				return SameVisitorNodeRelation.builder().build();
			}
		}

		public abstract class AbstractMultiTimeWindowNodeRelation : java.lang.Object, NodeRelationType
		{
			[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;>;")]
			public abstract Optional anchorDetails();
			// Same visitor, no overlaps: the defaults of a multi-day relation.
			public virtual bool isNeedSameVisitor() { return true; }
			public virtual bool isOverlapAllowed() { return false; }
			public virtual string typeName() { return "MultiTimeWindow"; }

			public static MultiTimeWindowNodeRelation of()
			{
				// of() leaves the anchor details unset and keeps the same-visitor and no-overlap
				// defaults.
				return MultiTimeWindowNodeRelation.builder().build();
			}
		}

		public abstract class AbstractTimeComparisonJuncture : java.lang.Object
		{
			public abstract bool isMasterNodeWorkingStart();
			public abstract bool isRelatedNodeWorkingStart();
		}

		public abstract class AbstractNodeRelation : java.lang.Object
		{
			/// <summary>
			/// One master id; relatedNodeIds may hold several, and no check here requires any.
			/// </summary>
			public abstract string masterNodeId();
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public abstract List relatedNodeIds();
			public abstract NodeRelationType type();
			public virtual com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationMode()
			{
				// Relations are in strong mode unless another mode is set.
				return com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode.StrongMode;
			}

			public static NodeRelation of(string masterNodeId, List relatedNodeIds, NodeRelationType type)
			{
				// Both factories leave the relation mode at its default; the list form adds all
				// related ids in list order, the string form exactly one.
				return NodeRelation.builder().masterNodeId(masterNodeId).addAllRelatedNodeIds(relatedNodeIds).type(type).build();
			}

			public static NodeRelation of(string masterNodeId, string relatedNodeId, NodeRelationType type)
			{
				return NodeRelation.builder().masterNodeId(masterNodeId).addRelatedNodeIds(relatedNodeId).type(type).build();
			}
		}

		public abstract class AbstractElementConnection : java.lang.Object
		{
			public abstract string fromElementId();
			/// <summary>
			/// A connection runs from one element id to another; the type holds the edge data.
			/// </summary>
			public abstract string toElementId();
			public abstract ElementConnectionType type();
		}

		public abstract class AbstractEdgeElementConnection : java.lang.Object, ElementConnectionType
		{
			/// <summary>
			/// A distance is required; time, end positions and time-dependent values are optional.
			/// </summary>
			[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			public abstract Quantity distance();
			public abstract Optional time();
			public abstract Optional fromPosition();
			public abstract Optional toPosition();
			public abstract Optional connectionByTime();
			public virtual string typeName() { return "Edge"; }
		}

		public abstract class AbstractConnectionByTime : java.lang.Object
		{
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/time/DateDef;>;")]
			public abstract List timeDefinitions();
			public abstract long[] timeMillis();
			public abstract double[] distanceMeters();

			// Entry i of both arrays belongs to time definition i.
			protected internal virtual void check()
			{
				// Three time definitions need three times and three distances; with none, both
				// arrays must be empty. A count mismatch in either array fails.
				ConfigConditions.check(timeMillis().Length == timeDefinitions().size() && distanceMeters().Length == timeDefinitions().size(), "A connection by time needs one time and one distance per time definition.");
			}
		}

		public abstract class AbstractCapacityResource : java.lang.Object, ResourceType
		{
			public virtual string typeName() { return "Capacity"; }

			public static CapacityResource of()
			{
				// of() builds a capacity resource type with no attributes.
				return CapacityResource.builder().build();
			}
		}

		public abstract class AbstractStayOutDefinition : java.lang.Object
		{
			public abstract int maxTotalStaysOut();
			public abstract int maxStaysOutInRow();
			public abstract Duration minRecovery();
		}

		public abstract class AbstractStayOutCycleDefinition : java.lang.Object
		{
			public abstract Duration cycleLenght();
			public abstract LocalDate cycleStart();
		}

		public abstract class AbstractStartReductionTimeDefinition : java.lang.Object
		{
			public abstract Duration maxRouteStartReductionTime();
			public abstract bool isReductionTimeOnlyUsedForDriving();
		}

		public abstract class AbstractStartReductionTimePillarDefinition : java.lang.Object
		{
			public abstract Duration maxRouteStartReductionTimePillar();
			public abstract bool isReductionTimeOnlyUsedForDrivingPillar();
		}

		public abstract class AbstractStartReductionTimeIncludeDefinition : java.lang.Object
		{
			public abstract bool isReductionTimeIncludedInWorkingTime();
		}

		public abstract class AbstractOptimizationOptions : java.lang.Object
		{
			[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
			public abstract Map properties();

			protected internal virtual void check()
			{
				// Only a key that is exactly the empty string fails; keys of spaces and empty
				// values pass.
				ConfigConditions.check(!properties().containsKey(""), "An optimization option needs a non-empty name.");
			}
		}

		public abstract class AbstractCoreBuildOptions : java.lang.Object
		{
			/// <summary>
			/// The build options have no check.
			/// </summary>
			[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
			public abstract Map buildCoreProperties();
		}

		public abstract class AbstractOptimizationProgress : java.lang.Object
		{
			public abstract string callerId();
			public abstract double curProgress();
			public abstract int stage();
			public abstract string desc();
		}

		public abstract class AbstractOptimizationStatus : java.lang.Object
		{
			public abstract string statusDescription();
			public abstract string error();
			public abstract OptimizationStatusTag status();

			/// <summary>
			/// Whether a run produced a solution. Written to JSON by name.
			/// </summary>
			[Signature("Ljava/lang/Enum<Lcom/draravan/jopt/config/types/AbstractOptimizationConfig$AbstractOptimizationStatus$OptimizationStatusTag;>;")]
			public sealed class OptimizationStatusTag : java.lang.Enum
			{
				/// <summary>
				/// Ordinals 0 and 1 follow declaration order.
				/// </summary>
				public static readonly OptimizationStatusTag NoSolution = new OptimizationStatusTag("NoSolution", 0);
				public static readonly OptimizationStatusTag ValidSolution = new OptimizationStatusTag("ValidSolution", 1);

				private OptimizationStatusTag(string name, int ordinal) : base(name, ordinal)
				{
				}

				public static OptimizationStatusTag[] values()
				{
					// A new array on each call, so changing it does not affect later calls.
					return new OptimizationStatusTag[] { NoSolution, ValidSolution };
				}

				public static OptimizationStatusTag valueOf(string name)
				{
					// Looks the constant up by exact name; an unknown name makes Enum.valueOf
					// throw IllegalArgumentException.
					return (OptimizationStatusTag)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<OptimizationStatusTag>.Value, name);
				}
			}
		}

		public abstract class AbstractViolation : java.lang.Object
		{
			public abstract string value();
			public abstract string desc();
			public abstract string category();
			public abstract string attribute();
			public abstract string subAttribute();
			public abstract int code();
		}

		public abstract class AbstractSolution : java.lang.Object
		{
			public abstract Optional optimizationStatus();
			public abstract Optional id();
			public abstract Optional createdTimeStamp();
			public abstract Optional creator();
			public abstract Optional ident();
			public abstract Optional header();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Route;>;")]
			public abstract List routes();
		}

		public abstract class AbstractSolutionHeader : java.lang.Object
		{
			public abstract int numRoutes();
			public abstract int numScheduledRoutes();
			public abstract int totElements();
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public abstract List unassignedElementIds();
			public abstract double totCost();
			public abstract Duration totTime();
			public abstract Duration totIdleTime();
			public abstract Duration totProdTime();
			public abstract Duration totTranTime();
			public abstract Duration totTermiTime();
			public abstract Quantity totDistance();
			public abstract Quantity totTermiDistance();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;")]
			public abstract List jobViolations();
		}

		public abstract class AbstractRouteHeader : java.lang.Object
		{
			public abstract double cost();
			public abstract Duration time();
			public abstract Duration idleTime();
			public abstract Duration prodTime();
			public abstract Duration tranTime();
			public abstract Duration termiTime();
			public abstract Quantity distance();
			public abstract Quantity termiDistance();
			public abstract bool isAlternateDestination();
			public abstract bool isClosed();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;")]
			public abstract List routeViolations();
		}

		public abstract class AbstractRoute : java.lang.Object
		{
			public abstract int id();
			public abstract string resourceId();
			public abstract Instant startTime();
			public abstract Optional header();
			public abstract Optional routeTrip();
			public abstract string startElementId();
			public abstract Optional startPosition();
			public abstract string endElementId();
			public abstract Optional endPosition();
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public abstract List optimizableElementIds();
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public abstract List nonOptimizableElementIds();
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public abstract List optionalOptimizableElementIds();
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public abstract List pillarElementIds();
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;")]
			public abstract List elementDetails();
			[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
			public abstract Optional additionalRouteStartOffset();

			/// <summary>
			/// A route is not finalized, not inactive and not locked down unless set; pillar
			/// offsets and flags default to empty immutable collections.
			/// </summary>
			public virtual bool isFinalized() { return false; }
			public virtual bool isInactive() { return false; }
			public virtual bool isLockedDown() { return false; }
			[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
			public virtual Map pillarLatestEffectiveArrivalOffsetMap() { return ImmutableMap.of(); }
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
			public virtual List flags() { return ImmutableList.of(); }

			/// <summary>
			/// Every element of the route once: start, the element lists in the order optimizable,
			/// non optimizable, optional, pillars, then the end.
			/// </summary>
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public virtual List allElementsIds()
			{
				// Built in a mutable list and copied at the end: the start id goes first even if a
				// list repeats it, and contains() skips every id already taken.
				java.util.ArrayList ids = new java.util.ArrayList();
				ids.add(startElementId());
				// The array fixes the order in which the four lists are merged.
				List[] lists = { optimizableElementIds(), nonOptimizableElementIds(), optionalOptimizableElementIds(), pillarElementIds() };
				foreach (List l in lists)
				{
					for (int i = 0; i < l.size(); i++)
					{
						if (!ids.contains(l.get(i)))
						{
							ids.add(l.get(i));
						}
					}
				}
				// The end is added last unless already present: start S, optimizable A and B,
				// non-optimizable B and C, end S give S, A, B, C.
				if (!ids.contains(endElementId()))
				{
					ids.add(endElementId());
				}
				// The result is an immutable copy; Guava's ImmutableList.copyOf throws on a null
				// element.
				return ImmutableList.copyOf(ids);
			}

			protected internal virtual void check()
			{
				// An empty resource id fails, with the route's integer id in the message.
				ConfigConditions.check(!java.lang.String.instancehelper_isEmpty(resourceId()), "Route " + id() + " needs a resourceId.");
			}
		}

		public abstract class AbstractRouteTrip : java.lang.Object
		{
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceTrip;>;")]
			public abstract List trips();
		}

		public abstract class AbstractResourceTrip : java.lang.Object
		{
			public abstract EncodedPolyline line();
			public abstract string fromElementId();
			public abstract string toElementId();
			[Signature("()Ljava/util/Optional<Lcom/fasterxml/jackson/databind/JsonNode;>;")]
			public abstract Optional rawJson();
		}

		public abstract class AbstractEncodedPolyline : java.lang.Object
		{
			public abstract string encodedPolyline();

			// Coordinates are stored times 1e5, the precision of Google's polyline format.
			public virtual double precision() { return 1E5; }

			/// <summary>
			/// The positions of the polyline (Google's encoded polyline algorithm): per point the
			/// latitude and longitude difference, zig-zag encoded in 5-bit chunks offset by 63.
			/// </summary>
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;")]
			public virtual List decodedPolyline()
			{
				// Decoding runs over the whole string: each position takes two values, and index,
				// advanced by nextValue through ref, carries on where the last value ended.
				string s = encodedPolyline();
				double factor = precision();
				ImmutableList.Builder positions = ImmutableList.builder();
				int index = 0;
				// Values are differences from the previous point, so latitude and longitude
				// accumulate in these longs before each is divided by precision().
				long lat = 0L, lon = 0L;
				while (index < s.Length)
				{
					// An empty string gives an empty list; a string that ends after a latitude
					// value fails in nextValue's check when the longitude is read.
					lat += nextValue(s, ref index);
					lon += nextValue(s, ref index);
					// A latitude sum of 5000000 divided by 1E5 gives 50.0.
					positions.add(AbstractPosition.of(lat / factor, lon / factor));
				}
				return positions.build();
			}

			/// <summary>
			/// Reads one signed value from index and leaves index on the first character after it.
			/// </summary>
			private static long nextValue(string s, ref int index)
			{
				long result = 0L;
				int shift = 0, chunk;
				// Bit 0x20 of a chunk marks that another chunk follows, so the loop goes on while
				// a chunk is 32 or more.
				do
				{
					// A value whose last chunk still has its continuation bit set runs out of
					// characters here and fails instead of reading past the end.
					ConfigConditions.check(index < s.Length, "Encoded polyline '" + s + "' ends within a value.");
					// Characters carry 63 plus a chunk: '?' is 0, '@' is 1 and 'A' is 2.
					chunk = s[index++] - 63;
					// The low five bits are data, placed above the chunks already read, so the
					// first chunk is the lowest.
					result |= (long)(chunk & 0x1f) << shift;
					shift += 5;
				}
				while (chunk >= 0x20);
				// Zig-zag decoding: an even result is the value doubled, an odd one encodes a
				// negative. 'A' gives 2 and decodes to 1, '@' gives 1 and decodes to -1, so "A@"
				// is the position (0.00001, -0.00001).
				return (result & 1L) != 0L ? ~(result >> 1) : result >> 1;
			}
		}
	}
}
