/*
 * Resolves, caches and removes point-to-point connections (distance and driving time) between
 * optimization elements. It keeps two stores in step: a row/column table held by the base class,
 * and the connection sets reached through each element. A lookup searches the sources only when
 * both elements have a real geo location: first a separated test provider, then the from element's
 * own set, then an external provider, then the table. If none of them has the pair, a new item is
 * built through the backup connector. Removal, cleanup and refactoring edit both stores, and
 * static helpers compute flat-earth, haversine and bearing values from longitude/latitude pairs.
 */
using IKVM.Attributes;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.nodeedge.backupconnector;
using com.draravan.jopt.member.unit.nodeedge.externalprovider;
using com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.nodeedge.reduced;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace com.draravan.jopt.member.unit.nodeedge
{

	[System.Serializable]
	public class NodeEdgeConnector : AbstractNodeEdgeConnector
	{
		/// <summary>
		/// Value pair returned by distancePlacePlaceFlatEarthPolar: a flat-earth distance and the
		/// bearing from angleFromCoordinate. Both are fixed at construction, since the setters are
		/// private.
		/// </summary>
		public class PolarResult : Object
		{
			internal double distanceMeters;

			internal double bearingDegrees;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public PolarResult(double d1, double d2)
			{
				distanceMeters = d1;
				bearingDegrees = d2;
			}

			public double Distance
			{
				[HideFromJava]
				get
				{
					return distanceMeters;
				}
				[HideFromJava]
				private set
				{
					distanceMeters = value;
				}
			}

			public double Bearing
			{
				[HideFromJava]
				get
				{
					return bearingDegrees;
				}
				[HideFromJava]
				private set
				{
					bearingDegrees = value;
				}
			}
		}

		/// <summary>
		/// Used with forEach over an external provider's result. It registers each item with its
		/// own from element, so later lookups through getConnectionFromFromElement find it.
		/// </summary>
		private sealed class RegisterConnectionWithFromElementConsumer : Object,Consumer
		{
			internal RegisterConnectionWithFromElementConsumer()
			{
			}

			public void accept(object item)
			{
				NodeEdgeConnector.registerWithFromElement((INodeConnectorItem)item);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, after);
			}
		}

		/// <summary>
		/// Predicate that picks, out of an external provider's result list, the item whose from and
		/// to location ids equal those of the requested pair.
		/// </summary>
		private sealed class ExternalElementPairFilter : Object,Predicate
		{
			private readonly IOptimizationElement fromElement;

			private readonly IOptimizationElement toElement;

			internal ExternalElementPairFilter(IOptimizationElement fromElement, IOptimizationElement toElement)
			{
				this.fromElement = fromElement;
				this.toElement = toElement;
			}

			public bool test(object item)
			{
				return NodeEdgeConnector.matchesExternalElementPair(fromElement, toElement, (INodeConnectorItem)item);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and((Predicate)this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or((Predicate)this, other);
			}
		}

		/// <summary>
		/// Same location-id match as ExternalElementPairFilter, applied to the separated test
		/// provider's result.
		/// </summary>
		private sealed class SeparatedElementPairFilter : Object,Predicate
		{
			private readonly IOptimizationElement fromElement;

			private readonly IOptimizationElement toElement;

			internal SeparatedElementPairFilter(IOptimizationElement fromElement, IOptimizationElement toElement)
			{
				this.fromElement = fromElement;
				this.toElement = toElement;
			}

			public bool test(object item)
			{
				return NodeEdgeConnector.matchesSeparatedElementPair(fromElement, toElement, (INodeConnectorItem)item);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and((Predicate)this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or((Predicate)this, other);
			}
		}

		/// <summary>
		/// Re-points an item's to element. refactorNodeConnectorConnection applies it to the
		/// connections that ended at the replaced element.
		/// </summary>
		private sealed class SetToElementConsumer : Object,Consumer
		{
			private readonly IOptimizationElement toElement;

			internal SetToElementConsumer(IOptimizationElement toElement)
			{
				this.toElement = toElement;
			}

			public void accept(object item)
			{
				NodeEdgeConnector.setToElement(toElement, (INodeConnectorItem)item);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, after);
			}
		}

		/// <summary>
		/// Re-points an item's from element. It is applied to the connections that started at the
		/// replaced element.
		/// </summary>
		private sealed class SetFromElementConsumer : Object,Consumer
		{
			private readonly IOptimizationElement fromElement;

			internal SetFromElementConsumer(IOptimizationElement fromElement)
			{
				this.fromElement = fromElement;
			}

			public void accept(object item)
			{
				NodeEdgeConnector.setFromElement(fromElement, (INodeConnectorItem)item);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, after);
			}
		}

		/// <summary>
		/// Bound to a connector and a keep set, so a copied column can be pruned entry by entry
		/// through pruneColumnEntry.
		/// </summary>
		private sealed class PruneColumnEntryConsumer : Object,Consumer
		{
			private readonly NodeEdgeConnector connector;

			private readonly java.util.Set keepIds;

			internal PruneColumnEntryConsumer(NodeEdgeConnector connector, java.util.Set keepIds)
			{
				this.connector = connector;
				this.keepIds = keepIds;
			}

			public void accept(object entry)
			{
				connector.pruneColumnEntry(keepIds, (java.util.Map.Entry)entry);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, after);
			}
		}

		/// <summary>
		/// Row counterpart of PruneColumnEntryConsumer, forwarding each entry to pruneRowEntry.
		/// </summary>
		private sealed class PruneRowEntryConsumer : Object,Consumer
		{
			private readonly NodeEdgeConnector connector;

			private readonly java.util.Set keepIds;

			internal PruneRowEntryConsumer(NodeEdgeConnector connector, java.util.Set keepIds)
			{
				this.connector = connector;
				this.keepIds = keepIds;
			}

			public void accept(object entry)
			{
				connector.pruneRowEntry(keepIds, (java.util.Map.Entry)entry);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, after);
			}
		}

		/// <summary>
		/// Applied to each element in the removed element's connection key set; it drops that
		/// element's link back to the removed one.
		/// </summary>
		private sealed class RemoveElementConnection : Object,Consumer
		{
			private readonly IOptimizationElement element;

			internal RemoveElementConnection(IOptimizationElement element)
			{
				this.element = element;
			}

			public void accept(object other)
			{
				NodeEdgeConnector.removeElementConnection(element, (IOptimizationElement)other);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, after);
			}
		}

		/// <summary>
		/// Same action as RemoveElementConnection. It is used by the keep-set overload of
		/// removeConnectionFromElements.
		/// </summary>
		private sealed class DetachElementConnection : Object,Consumer
		{
			private readonly IOptimizationElement element;

			internal DetachElementConnection(IOptimizationElement element)
			{
				this.element = element;
			}

			public void accept(object other)
			{
				NodeEdgeConnector.detachElementConnection(element, (IOptimizationElement)other);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, after);
			}
		}

		/// <summary>
		/// removeIf predicate that is true for a connected element only when neither the removed
		/// element's id nor that element's id is in the keep set.
		/// </summary>
		private sealed class ElementNotExcluded : Object,Predicate
		{
			private readonly java.util.Set keepIds;

			private readonly string elementId;

			internal ElementNotExcluded(java.util.Set keepIds, string elementId)
			{
				this.keepIds = keepIds;
				this.elementId = elementId;
			}

			public bool test(object other)
			{
				return NodeEdgeConnector.isNotKept(keepIds, elementId, (IOptimizationElement)other);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and((Predicate)this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or((Predicate)this, other);
			}
		}

		private const long serialVersionUID = 4613833215423377546L;

		/// <summary>
		/// Mean earth radius in meters that scales the central angle in
		/// distancePlacePlaceHaversine.
		/// </summary>
		private const double EARTH_RADIUS_METER = (double)6.371E+06;

		/// <summary>
		/// d1 and d3 are longitudes and d2 and d4 are latitudes, in the order the element overload
		/// passes them. The longitude difference is shrunk by the cosine of the first latitude, and
		/// the degree-space length is scaled by a fixed factor. Example: (0, 0, 0, 1) gives a
		/// latitude difference of 1, cosine 1 and root 1, so the result is 111120.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double distancePlacePlaceFlatEarth(double d1, double d2, double d3, double d4)
		{
			double num = d2 - d4;
			double num2 = d1 - d3;
			double num3 = Math.cos(d2 * Math.PI / 180.0);
			double num4 = 111120.0 * Math.sqrt(num * num + num3 * num3 * (num2 * num2));
			return num4;
		}

		/// <summary>
		/// Computes the same distance as distancePlacePlaceFlatEarth and pairs it, in a
		/// PolarResult, with the bearing from angleFromCoordinate for the same coordinates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static NodeEdgeConnector.PolarResult distancePlacePlaceFlatEarthPolar(double d1, double d2, double d3, double d4)
		{
			double num = d2 - d4;
			double num2 = d1 - d3;
			double num3 = Math.cos(d2 * Math.PI / 180.0);
			double num4 = 111120.0 * Math.sqrt(num * num + num3 * num3 * (num2 * num2));
			double num5 = angleFromCoordinate(d1, d2, d3, d4);
			NodeEdgeConnector.PolarResult obj = new NodeEdgeConnector.PolarResult(num4, num5);
			return obj;
		}

		/// <summary>
		/// Deserialization constructor needed by the Serializable attribute; the base restores the
		/// state.
		/// </summary>
		[HideFromJava]
		protected NodeEdgeConnector(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// The given backup connector supplies every connection that the stores and providers
		/// can't.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeEdgeConnector(IBackupElementConnector ibec) : base(ibec)
		{
		}

		/// <summary>
		/// The base installs the default flat-earth average-speed backup connector, since the
		/// backup connector may never be null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeEdgeConnector() : base()
		{
		}

		/// <summary>
		/// Synchronized on the connector instance, so concurrent on-the-fly creations insert into
		/// the table one at a time.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		private void addItem(INodeConnectorItem item)
		{
			putNodeConnection(item);
		}

		/// <summary>
		/// Takes coordinates in the same longitude/latitude order as the distance helpers and
		/// scales them by a fixed factor before the trigonometry. It returns atan2 of the two terms
		/// in degrees, folded into [0, 360). For example, an atan2 result of -90 degrees becomes
		/// (-90 + 360) % 360 = 270.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double angleFromCoordinate(double d1, double d2, double d3, double d4)
		{
			double num = Math.cos(0.017453292519943295 * d2) * (0.017453292519943295 * (d3 - d1));
			double num2 = Math.cos(0.017453292519943295 * d2) * Math.sin(0.017453292519943295 * d4) - Math.sin(0.017453292519943295 * d2) * Math.cos(0.017453292519943295 * d4) * Math.cos(0.017453292519943295 * (d3 - d1));
			double num3 = Math.atan2(num, num2);
			num3 = Math.toDegrees(num3);
			double num4 = (num3 + 360.0) % 360.0;
			return num4;
		}

		/// <summary>
		/// Recomputes driving time only for an item that was created on the fly or flagged for auto
		/// calculation, and only when the backup connector allows recalculation. It returns true
		/// when it did. A missing backup connector is first replaced by a default one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool autoCalculateMissingValuesWithBackUpConnector(INodeConnectorItem item, IOptimizationElement fromElement, IOptimizationElement toElement, IResource resource)
		{
			if (getBackupElementConnector() == null)
			{
				setBackupElementConnector(new com.draravan.jopt.member.unit.nodeedge.backupconnector.DefaultFlatEarthAverageSpeedBackupElementConnector(true));
			}
			if (item != null && (item.isCreatedOnTheFly() || item.isDoAutoCalculateTime()) && getBackupElementConnector().isRecalculateElement2ElementDuration())
			{
				// A side that isn't an INode counts as optimizable, so only an INode side can take
				// the one-time branch.
				int num = 1;
				int num2 = 1;
				if (fromElement != null && fromElement is INode)
				{
					num = (((INode)(object)fromElement).isOptimizable() ? 1 : 0);
				}
				if (toElement != null && toElement is INode)
				{
					num2 = (((INode)(object)toElement).isOptimizable() ? 1 : 0);
				}
				// With both sides optimizable, the flags stay set, so the duration is recomputed
				// on every later lookup for whatever resource is passed.
				if (num != 0 && num2 != 0)
				{
					Duration element2ElementDuration = getBackupElementConnector().getElement2ElementDuration(fromElement.getLocationId(), toElement.getLocationId(), item.getDistanceMeter(), resource);
					item.setDrivingTime(element2ElementDuration);
					return true;
				}
				// Otherwise the duration is computed once and both flags are cleared, so later
				// lookups of this item no longer recalculate it.
				Duration element2ElementDuration2 = getBackupElementConnector().getElement2ElementDuration(fromElement.getLocationId(), toElement.getLocationId(), item.getDistanceMeter(), resource);
				item.setDrivingTime(element2ElementDuration2);
				item.setIsCreatedOnTheFly(false);
				item.doAutoCalculateTime(false);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds, stores and returns a new item for the pair. It is added to the table and to the
		/// from element's set, so later lookups with real geo locations on both sides find it
		/// instead of building another.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private INodeConnectorItem createConnectionWithBackUpConnector(IOptimizationElement ioe, IOptimizationElement ioe2, IResource ir)
		{
			if (getBackupElementConnector() == null)
			{
				setBackupElementConnector(new com.draravan.jopt.member.unit.nodeedge.backupconnector.DefaultFlatEarthAverageSpeedBackupElementConnector(true));
			}
			// The backup connector is asked for a distance only when both elements have a real geo
			// location and different location ids. Otherwise the item keeps the distance a new
			// NodeEdgeConnectorItem starts with.
			int num = ((!ioe.hasRealGeoLocation() || !ioe2.hasRealGeoLocation()) ? 0 : 1);
			NodeEdgeConnectorItem nodeEdgeConnectorItem = new NodeEdgeConnectorItem();
			((INodeConnectorItem)nodeEdgeConnectorItem).setFromOptimizationElement(ioe);
			((INodeConnectorItem)nodeEdgeConnectorItem).setToOptimizationElement(ioe2);
			int num2 = String.instancehelper_equals(ioe.getLocationId(), ioe2.getLocationId()) ? 1 : 0;
			if (num != 0 && num2 == 0)
			{
				double num3;
				double num4;
				// When the target is a geo resource, its alternate destination coordinates are
				// used if it has one; otherwise its own position is used.
				if (ioe2.getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoResourceFlavourValue)
				{
					if (((IBasicResource)ioe2).hasAlternateDestination())
					{
						num3 = ((IBasicResource)ioe2).getDestinationLatitude();
						num4 = ((IBasicResource)ioe2).getDestinationLongitude();
					}
					else
					{
						num3 = ioe2.getLatitude();
						num4 = ioe2.getLongitude();
					}
				}
				else
				{
					num3 = ioe2.getLatitude();
					num4 = ioe2.getLongitude();
				}
				// Coordinates are passed to the backup connector in longitude-then-latitude order
				// for each side.
				javax.measure.Quantity element2ElementDistance = getBackupElementConnector().getElement2ElementDistance(ioe.getLocationId(), ioe.getLongitude(), ioe.getLatitude(), ioe2.getLocationId(), num4, num3, ir);
				((INodeConnectorItem)nodeEdgeConnectorItem).setDistance(element2ElementDistance);
			}
			((INodeConnectorItem)nodeEdgeConnectorItem).setIsCreatedOnTheFly(true);
			// The item is marked as created on the fly before it is stored, which makes
			// autoCalculateMissingValuesWithBackUpConnector eligible to recompute its duration on
			// later lookups.
			addItem(nodeEdgeConnectorItem);
			ioe.putNodeConnectionFromElement(nodeEdgeConnectorItem);
			// The duration is derived from the distance just assigned, so the distance step has to
			// come first. Auto calculation is then switched off because the time has just been
			// computed.
			Duration element2ElementDuration = getBackupElementConnector().getElement2ElementDuration(ioe.getLocationId(), ioe2.getLocationId(), ((INodeConnectorItem)nodeEdgeConnectorItem).getDistanceMeter(), ir);
			((INodeConnectorItem)nodeEdgeConnectorItem).setDrivingTime(element2ElementDuration);
			((INodeConnectorItem)nodeEdgeConnectorItem).doAutoCalculateTime(false);
			return nodeEdgeConnectorItem;
		}

		/// <summary>
		/// Asks the external provider, if one is configured, for the pair. Every returned item is
		/// registered with its from element and the whole list is stored in the table, including
		/// items for other pairs. Only the item matching the requested location ids is returned;
		/// the result is empty if none matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		private java.util.Optional getConnectionFromExternalProvider(IOptimizationElement ioe, IOptimizationElement ioe2, IResource ir)
		{
			java.util.Optional externalConnectionProvider = getExternalConnectionProvider();
			if (!externalConnectionProvider.isPresent())
			{
				return Optional.empty();
			}
			INodeConnectorItem nodeConnectorItem = null;
			IExternalConnectionProvider externalConnectionProvider2 = (IExternalConnectionProvider)externalConnectionProvider.get();
			java.util.List connection = externalConnectionProvider2.getConnection(ioe, ioe2, ir);
			if (!connection.isEmpty())
			{
				((Iterable)connection).forEach(new NodeEdgeConnector.RegisterConnectionWithFromElementConsumer());
				java.util.Optional optional = ((Collection)connection).stream().filter(new ExternalElementPairFilter(ioe, ioe2)).findAny();
				if (optional.isPresent())
				{
					nodeConnectorItem = (INodeConnectorItem)optional.get();
				}
				putNodeConnections(connection);
			}
			return Optional.ofNullable((object)nodeConnectorItem);
		}

		/// <summary>
		/// Looks in the from element's own connection set for the to element. The result is empty
		/// when the set holds none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		private java.util.Optional getConnectionFromFromElement(IOptimizationElement ioe, IOptimizationElement ioe2, IResource resource)
		{
			return Optional.ofNullable((object)ioe.getNodeConnection(ioe2));
		}

		/// <summary>
		/// Asks the base class for a connection keyed by the two elements' location ids.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private java.util.Optional getConnectionFromNodeConnector(IOptimizationElement ioe, IOptimizationElement ioe2, IResource resource)
		{
			return Optional.ofNullable((object)getNodeConnection(ioe.getLocationId(), ioe2.getLocationId()));
		}

		/// <summary>
		/// Consults the separated test provider, if present, and returns its item that matches the
		/// pair's location ids. Unlike the external provider, its results are neither registered
		/// with elements nor stored in the table.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private java.util.Optional getConnectionFromSeparatedTestConnectionProvider(IOptimizationElement ioe, IOptimizationElement ioe2, IResource ir)
		{
			java.util.Optional separatedTestConnectionProvider = getSeparatedTestConnectionProvider();
			INodeConnectorItem nodeConnectorItem = null;
			if (separatedTestConnectionProvider.isPresent())
			{
				ISeparatedTestConnectionProvider separatedTestConnectionProvider2 = (ISeparatedTestConnectionProvider)separatedTestConnectionProvider.get();
				java.util.List connection = ((IExternalConnectionProvider)separatedTestConnectionProvider2).getConnection(ioe, ioe2, ir);
				java.util.Optional optional = ((Collection)connection).stream().filter(new SeparatedElementPairFilter(ioe, ioe2)).findAny();
				if (optional.isPresent())
				{
					nodeConnectorItem = (INodeConnectorItem)optional.get();
				}
			}
			return Optional.ofNullable((object)nodeConnectorItem);
		}

		/// <summary>
		/// Returns the connection from ioe1 to ioe2 for the given resource. It never returns null,
		/// because a miss falls through to building a new item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override INodeConnectorItem getNodeConnection(IOptimizationElement ioe1, IOptimizationElement ioe2, IResource ir)
		{
			java.util.Optional optional = Optional.empty();
			// If either side lacks a real geo location, no source is consulted, so each such call
			// builds and stores a fresh item through the backup connector.
			int num = ((!ioe1.hasRealGeoLocation() || !ioe2.hasRealGeoLocation()) ? 0 : 1);
			if (num != 0)
			{
				optional = getConnectionFromSeparatedTestConnectionProvider(ioe1, ioe2, ir);
				if (!optional.isPresent())
				{
					optional = getConnectionFromFromElement(ioe1, ioe2, ir);
				}
				if (!optional.isPresent())
				{
					optional = getConnectionFromExternalProvider(ioe1, ioe2, ir);
				}
				if (!optional.isPresent())
				{
					// The table is the last source tried, after both providers and the element's
					// own set.
					optional = getConnectionFromNodeConnector(ioe1, ioe2, ir);
				}
			}
			INodeConnectorItem result;
			if (!optional.isPresent())
			{
				result = createConnectionWithBackUpConnector(ioe1, ioe2, ir);
			}
			else
			{
				// A found item may still have its driving time recomputed in place; the boolean
				// result of that call is not used.
				result = (INodeConnectorItem)optional.get();
				autoCalculateMissingValuesWithBackUpConnector(result, ioe1, ioe2, ir);
			}
			return result;
		}

		/// <summary>
		/// Target of RegisterConnectionWithFromElementConsumer; it stores the item in its from
		/// element's connection set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void registerWithFromElement(INodeConnectorItem item)
		{
			item.getFromOptimizationElement().putNodeConnectionFromElement(item);
		}

		/// <summary>
		/// Both matchers compare location ids, not element ids, so two elements sharing a location
		/// match each other's items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool matchesSeparatedElementPair(IOptimizationElement ioe, IOptimizationElement ioe2, INodeConnectorItem item)
		{
			return String.instancehelper_equals(item.getFromOptimizationElement().getLocationId(), ioe.getLocationId()) && String.instancehelper_equals(item.getToOptimizationElement().getLocationId(), ioe2.getLocationId());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool matchesExternalElementPair(IOptimizationElement ioe, IOptimizationElement ioe2, INodeConnectorItem item)
		{
			return String.instancehelper_equals(item.getFromOptimizationElement().getLocationId(), ioe.getLocationId()) && String.instancehelper_equals(item.getToOptimizationElement().getLocationId(), ioe2.getLocationId());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void setToElement(IOptimizationElement toElement, INodeConnectorItem item)
		{
			item.setToOptimizationElement(toElement);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void setFromElement(IOptimizationElement fromElement, INodeConnectorItem item)
		{
			item.setFromOptimizationElement(fromElement);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void removeElementConnection(IOptimizationElement element, IOptimizationElement other)
		{
			other.removeNodeConnection(element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void detachElementConnection(IOptimizationElement element, IOptimizationElement other)
		{
			other.removeNodeConnection(element);
		}

		/// <summary>
		/// True only when neither elementId nor other's id is in keepIds. Example: with keepIds {B}
		/// and elementId A, other B gives false and stays, while other C gives true and is removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool isNotKept(java.util.Set keepIds, string elementId, IOptimizationElement other)
		{
			string id = other.getId();
			return !((!keepIds.contains((object)elementId)) ? keepIds.contains((object)id) : true);
		}

		/// <summary>
		/// Removes the table cell (from id, to id) of the entry's item unless the id of either end
		/// is in keepIds. Null entries and null values are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pruneColumnEntry(java.util.Set keepIds, java.util.Map.Entry entry)
		{
			if (entry != null)
			{
				INodeConnectorItem nodeConnectorItem = (INodeConnectorItem)entry.getValue();
				if (nodeConnectorItem != null)
				{
					string id = nodeConnectorItem.getFromOptimizationElement().getId();
					string id2 = nodeConnectorItem.getToOptimizationElement().getId();
					if (!keepIds.contains((object)id) && !keepIds.contains((object)id2))
					{
						getNodeConnectorTable().remove(id, id2);
					}
				}
			}
		}

		/// <summary>
		/// Same rule as pruneColumnEntry, applied to entries copied from the element's row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pruneRowEntry(java.util.Set keepIds, java.util.Map.Entry entry)
		{
			if (entry != null)
			{
				INodeConnectorItem nodeConnectorItem = (INodeConnectorItem)entry.getValue();
				if (nodeConnectorItem != null)
				{
					string id = nodeConnectorItem.getFromOptimizationElement().getId();
					string id2 = nodeConnectorItem.getToOptimizationElement().getId();
					if (!keepIds.contains((object)id) && !keepIds.contains((object)id2))
					{
						getNodeConnectorTable().remove(id, id2);
					}
				}
			}
		}

		/// <summary>
		/// A null element returns false. Otherwise the element links are cleared first, then every
		/// table cell in the row and column for ioe's id, and the method returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		public override bool removeConnection(IOptimizationElement ioe)
		{
			int result = 0;
			if (ioe == null)
			{
				return result != 0;
			}
			string id = ioe.getId();
			removeConnectionFromElements(ioe);
			removeConnectionFromNodeConnector(id);
			return true;
		}

		/// <summary>
		/// Each element in ioe's connection key set loses its link to ioe, and then ioe's own key
		/// set is cleared. The forEach must run before the clear, since it iterates that same set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void removeConnectionFromElements(IOptimizationElement ioe)
		{
			((Iterable)ioe.getNodeConnectionKeySet()).forEach(new RemoveElementConnection(ioe));
			ioe.getNodeConnectionKeySet().clear();
		}

		/// <summary>
		/// Every connected element loses its link to ioe, whether kept or not. ioe then keeps only
		/// the entries for elements whose id is in s, or all of them when its own id is in s.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/Set<Ljava/lang/String;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void removeConnectionFromElements(IOptimizationElement ioe, java.util.Set s)
		{
			((Iterable)ioe.getNodeConnectionKeySet()).forEach(new DetachElementConnection(ioe));
			string id = ioe.getId();
			ioe.getNodeConnectionKeySet().removeIf(new ElementNotExcluded(s, id));
		}

		/// <summary>
		/// Clears every cell whose column key or row key is elementId.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		private void removeConnectionFromNodeConnector(string elementId)
		{
			getNodeConnectorTable().column(elementId).clear();
			getNodeConnectorTable().row(elementId).clear();
		}

		/// <summary>
		/// Works on HashMap copies of the column and row. This lets pruneColumnEntry and
		/// pruneRowEntry remove cells from the table while the copies are being iterated.
		/// </summary>
		[Signature("(Ljava/lang/String;Ljava/util/Set<Ljava/lang/String;>;)V")]
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		private void removeConnectionFromNodeConnector(string elementId, java.util.Set keepIds)
		{
			java.util.Map map = getNodeConnectorTable().column(elementId);
			java.util.Map map2 = getNodeConnectorTable().row(elementId);
			java.util.HashMap hashMap = new java.util.HashMap(map);
			java.util.HashMap hashMap2 = new java.util.HashMap(map2);
			if (!((java.util.Map)hashMap).isEmpty())
			{
				((Iterable)((java.util.Map)hashMap).entrySet()).forEach(new PruneColumnEntryConsumer(this, keepIds));
			}
			if (!((java.util.Map)hashMap2).isEmpty())
			{
				((Iterable)((java.util.Map)hashMap2).entrySet()).forEach(new PruneRowEntryConsumer(this, keepIds));
			}
		}

		/// <summary>
		/// Degree-to-radian conversion used only by the haversine helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Double toRad(Double degrees)
		{
			return Double.valueOf(degrees.doubleValue() * Math.PI / 180.0);
		}

		/// <summary>
		/// Moves the table connections of ioe1 onto ioe2. The column and row items are copied out
		/// before removeConnection(ioe1) clears them and ioe1's element links.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		public override void refactorNodeConnectorConnection(IOptimizationElement ioe1, IOptimizationElement ioe2, bool putConnections)
		{
			int num = (putConnections ? 1 : 0);
			// The column holds items whose to end is ioe1 and the row holds items whose from end
			// is ioe1, matching the remove(fromId, toId) calls in the prune helpers.
			java.util.Map map = getNodeConnectorTable().column(ioe1.getId());
			java.util.Map map2 = getNodeConnectorTable().row(ioe1.getId());
			ArrayList arrayList = new ArrayList(map.values());
			ArrayList arrayList2 = new ArrayList(map2.values());
			removeConnection(ioe1);
			((Iterable)arrayList).forEach(new SetToElementConsumer(ioe2));
			((Iterable)arrayList2).forEach(new SetFromElementConsumer(ioe2));
			// Without putConnections, the re-pointed items live only in these local lists and are
			// no longer in the table.
			if (num != 0)
			{
				putNodeConnections(arrayList);
				putNodeConnections(arrayList2);
			}
		}

		/// <summary>
		/// A missing or empty keep set means full removal, the same as removeConnection(ioe). A
		/// non-empty set switches both the element step and the table step to their keep-set
		/// variants. A null element returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/Optional<Ljava/util/Set<Ljava/lang/String;>;>;)Z")]
		public override bool removeConnection(IOptimizationElement ioe, java.util.Optional o)
		{
			int result = 0;
			if (ioe == null)
			{
				return result != 0;
			}
			string id = ioe.getId();
			java.util.Set set = new HashSet();
			if (o.isPresent())
			{
				set = (java.util.Set)o.get();
			}
			if (set.isEmpty())
			{
				removeConnectionFromElements(ioe);
			}
			else
			{
				removeConnectionFromElements(ioe, set);
			}
			if (set.isEmpty())
			{
				removeConnectionFromNodeConnector(id);
			}
			else
			{
				removeConnectionFromNodeConnector(id, set);
			}
			return true;
		}

		/// <summary>
		/// l2 lists the ids to keep. Every other id found as a row or column key is cleared from
		/// the table and from the connection sets of the elements in l1, and the dropped ids are
		/// returned. Example: table ids {A, B, C} with l2 = [A] gives {B, C}.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Ljava/lang/String;>;)Ljava/util/Set<Ljava/lang/String;>;")]
		public override java.util.Set cleanUp(java.util.List l1, java.util.List l2)
		{
			java.util.Set set = getNodeConnectorTable().rowKeySet();
			java.util.Set set2 = getNodeConnectorTable().columnKeySet();
			// Union of the row and column keys; LinkedHashSet keeps the order in which they were
			// first seen.
			LinkedHashSet linkedHashSet = new LinkedHashSet((Collection)set);
			((java.util.Set)linkedHashSet).addAll((Collection)set2);
			LinkedHashSet linkedHashSet2 = new LinkedHashSet((Collection)linkedHashSet);
			((java.util.Set)linkedHashSet2).removeAll((Collection)l2);
			set.removeAll((Collection)linkedHashSet2);
			java.util.Iterator iterator = ((java.util.Set)linkedHashSet2).iterator();
			while (((java.util.Iterator)iterator).hasNext())
			{
				string elementId = (string)((java.util.Iterator)iterator).next();
				removeConnectionFromNodeConnector(elementId);
			}
			iterator = l1.iterator();
			while (((java.util.Iterator)iterator).hasNext())
			{
				IOptimizationElement optimizationElement = (IOptimizationElement)((java.util.Iterator)iterator).next();
				// Matches are collected during the scan and removed from the key set only after it
				// finishes, rather than while iterating the set.
				ArrayList arrayList = new ArrayList();
				java.util.Set nodeConnectionKeySet = optimizationElement.getNodeConnectionKeySet();
				java.util.Iterator iterator2 = ((java.util.Collection)nodeConnectionKeySet).iterator();
				while (((java.util.Iterator)iterator2).hasNext())
				{
					IOptimizationElement optimizationElement2 = (IOptimizationElement)((java.util.Iterator)iterator2).next();
					if (((java.util.Set)linkedHashSet2).contains((object)optimizationElement2.getId()))
					{
						((java.util.List)arrayList).add((object)optimizationElement2);
					}
				}
				optimizationElement.getNodeConnectionKeySet().removeAll((Collection)arrayList);
			}
			// Returned as a new set, separate from the working set.
			return new LinkedHashSet((Collection)linkedHashSet2);
		}

		/// <summary>
		/// Resolves the pair for the route's current visiting resource. If the route has a
		/// connection hook for ioe2 whose from element id equals ioe1's id, the item's shifted copy
		/// is returned when one is produced. Every other case returns the plain item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override INodeConnectorItem getNodeConnection(IOptimizationElement ioe1, IOptimizationElement ioe2, ILogicEntityRoute iler)
		{
			INodeConnectorItem nodeConnection = getNodeConnection(ioe1, ioe2, iler.getCurrentVisitingResource());
			java.util.Optional connectionHook = iler.getConnectionHook(ioe2.getId());
			if (connectionHook.isPresent())
			{
				ReducedNodeEdgeConnectorItem reducedNodeEdgeConnectorItem = (ReducedNodeEdgeConnectorItem)connectionHook.get();
				if (String.instancehelper_equals(reducedNodeEdgeConnectorItem.fromElementId(), ioe1.getId()))
				{
					java.util.Optional shiftedCopy = nodeConnection.getShiftedCopy(reducedNodeEdgeConnectorItem);
					if (shiftedCopy.isPresent())
					{
						return (INodeConnectorItem)shiftedCopy.get();
					}
				}
			}
			return nodeConnection;
		}

		/// <summary>
		/// Synchronized bulk insert of a list of items into the table.
		/// </summary>
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		private void addItems(java.util.List items)
		{
			putNodeConnections(items);
		}

		/// <summary>
		/// Haversine great-circle distance, with d1 and d3 as longitudes and d2 and d4 as latitudes
		/// in degrees, scaled by EARTH_RADIUS_METER. For example, two points one degree of latitude
		/// apart on the same meridian give about 111195 meters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double distancePlacePlaceHaversine(double d1, double d2, double d3, double d4)
		{
			double num = toRad(Double.valueOf(d4 - d2)).doubleValue();
			double num2 = toRad(Double.valueOf(d3 - d1)).doubleValue();
			double num3 = Math.sin(num / 2.0) * Math.sin(num / 2.0) + Math.cos(toRad(Double.valueOf(d2)).doubleValue()) * Math.cos(toRad(Double.valueOf(d4)).doubleValue()) * Math.sin(num2 / 2.0) * Math.sin(num2 / 2.0);
			double num4 = 2.0 * Math.atan2(Math.sqrt(num3), Math.sqrt(1.0f - num3));
			return EARTH_RADIUS_METER * num4;
		}

		/// <summary>
		/// Reads longitude before latitude from each element, matching the order the coordinate
		/// overload expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double distancePlacePlaceFlatEarth(IOptimizationElement ioe1, IOptimizationElement ioe2)
		{
			double longitude = ioe1.getLongitude();
			double latitude = ioe1.getLatitude();
			double longitude2 = ioe2.getLongitude();
			double latitude2 = ioe2.getLatitude();
			return distancePlacePlaceFlatEarth(longitude, latitude, longitude2, latitude2);
		}
	}
}
