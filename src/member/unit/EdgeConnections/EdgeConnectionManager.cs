/*
 * Builds a directed link table between optimization elements, using a distance matrix and an
 * optional time matrix. Callers first pass in the matrices through SetPrimaryMatrix and
 * SetSecondaryMatrix. They then call SetEntityArranger or SetEntity, which gather the elements and
 * run BuildConnector. BuildConnector pairs each element with every other and asks
 * CreateConnectorItem for each link. The matrices are read only at build time, so setting them
 * later changes nothing until the next build, and before any build GetConnector returns the empty
 * connector made in the constructor.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit;

using Iterator=java.util.Iterator;
using Quantities=tec.units.ri.quantity.Quantities;
using MetricPrefix=tec.units.ri.unit.MetricPrefix;
using Units=tec.units.ri.unit.Units;

#pragma warning disable 108, 1591

namespace com.draravan.jopt.member.unit.EdgeConnections
{
	[SourceFile(null)]
	public class EdgeConnectionManager : java.lang.Object, IEdgeConnectionBuilder
	{
		/// <summary>
		/// Replaced by a newly built connector on each build rather than filled in place.
		/// </summary>
		internal INodeEdgeConnector connector;

		private double[][] distanceMatrix;

		private double[][] timeMatrix;

		/// <summary>
		/// Divisor used to estimate a travel time from the distance when the time matrix gives no
		/// usable value.
		/// </summary>
		private double defaultSpeed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EdgeConnectionManager()
		{
			connector = new NodeEdgeConnector();
			distanceMatrix = null;
			timeMatrix = null;
			defaultSpeed = 22.0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static INodeConnectorItem CreateConnectorItem(IOptimizationElement from, IOptimizationElement to, double speed, double[][] distances, double[][] times)
		{
			// Only the target side is redirected: a geo resource with an alternate destination is
			// looked up by its destination matrix index, while the source side always uses
			// getDistMatrixId.
			int toMatrixId = to.getDistMatrixId();
			if (to.getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoResourceFlavourValue && ((IBasicResource)(IResource)to).hasAlternateDestination())
			{
				toMatrixId = ((IBasicResource)(IResource)to).getDestinationDistMatrixId();
			}
			double distance = GetMatrixValue(distances, from.getDistMatrixId(), toMatrixId);
			double time = GetMatrixValue(times, from.getDistMatrixId(), toMatrixId);
			NodeEdgeConnectorItem item = new NodeEdgeConnectorItem();
			item.setFromOptimizationElement(from);
			item.setToOptimizationElement(to);
			// A negative distance means no link and yields null; this includes the -1 that
			// GetMatrixValue returns for a missing matrix or an out-of-range index.
			if ((double)distance<0.0)
			{
				return null;
			}
			else
			{
				item.setDistance(Quantities.getQuantity(java.lang.Double.valueOf(distance), MetricPrefix.KILO(Units.METRE)));
				if ((double)time < 0.0)
				{
					// With no usable time, the meter distance is divided by the speed and
					// truncated; for example, 4400 meters at speed 22 gives 200.
					time = (long)(item.getDistanceMeter() / (double)speed);
				}
				// Matrix times are truncated to whole units before scaling by 1000, so 12.7
				// becomes 12000; the estimate of 200 above becomes 200000.
				item.setTimeMillis((long)time * 1000L);
				return item;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;D[[D[[D)Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;")]
		private static INodeEdgeConnector BuildConnector(java.util.List elements, double speed, double[][] distances, double[][] times)
		{
			NodeEdgeConnector result = new NodeEdgeConnector();
			Iterator fromIterator = elements.iterator();
			while (true)
			{
				if (!fromIterator.hasNext())
				{
					break;
				}
				IOptimizationElement from = (IOptimizationElement)fromIterator.next();
				// A fresh inner iterator for each outer element visits every ordered pair, so n
				// elements give up to n*(n-1) links, and each direction is looked up separately.
				Iterator toIterator = elements.iterator();
				while (true)
				{
					if (!toIterator.hasNext())
					{
						break;
					}
					IOptimizationElement to = (IOptimizationElement)toIterator.next();
					// Reference comparison skips self-links, and a pair that CreateConnectorItem
					// rejects is simply left out.
					if (from == to)
					{
						continue;
					}
					INodeConnectorItem item = CreateConnectorItem(from, to, (double)speed, distances, times);
					if (item != null)
					{
						((INodeEdgeConnector)result).putNodeConnection(item);
					}
				}
			}
			return result;
		}

		private static double GetMatrixValue(double[][] matrix, int fromId, int toId)
		{
			// Returning -1 for a missing table makes the caller skip the link or estimate the
			// time; out-of-range or negative indexes give -1 as well, so such pairs get no
			// link.
			if (matrix == null)
			{
				return -1;
			}
			if (fromId < 0 || toId < 0)
			{
				return -1;
			}
			if (matrix.Length <= fromId)
			{
				return -1;
			}
			if (matrix[fromId].Length <= toId)
			{
				return -1;
			}
			return matrix[fromId][toId];
		}

		public virtual INodeEdgeConnector GetConnector() => connector;

		public virtual void SetPrimaryMatrix(double[][] darr)
		{
			distanceMatrix = darr;
		}

		public virtual bool IsInitialized() => distanceMatrix != null;

		public virtual void SetSecondaryMatrix(double[][] darr)
		{
			timeMatrix = darr;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetEntityArranger(IEntityArranger iea) {
			// Resources, nodes and pillars are copied into one list in that order, which only
			// affects the order in which pairs are tried. The build runs even without a distance
			// matrix; in that case every lookup returns -1 and the connector ends up empty.
			java.util.ArrayList resources = new java.util.ArrayList((java.util.Collection)iea.getResourcesSet());
			java.util.ArrayList nodes = new java.util.ArrayList((java.util.Collection)iea.getNodesSet());
			java.util.ArrayList pillars = new java.util.ArrayList((java.util.Collection)iea.getPillars());
			java.util.ArrayList elements = new java.util.ArrayList();
			elements.addAll((java.util.Collection)resources);
			elements.addAll((java.util.Collection)nodes);
			elements.addAll((java.util.Collection)pillars);
			connector = BuildConnector(elements, defaultSpeed, distanceMatrix, timeMatrix);
      }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetEntity(IEntity ie)
		{
			// Unlike SetEntityArranger, this keeps the current connector unchanged when no
			// distance matrix has been set.
			int hasDistanceMatrix = 0;
			if (distanceMatrix != null)
			{
				hasDistanceMatrix = 1;
			}
			if (hasDistanceMatrix == 0)
			{
				return;
			}
			java.util.List elements = ie.getAllEntityElements();
			connector = BuildConnector(elements, defaultSpeed, distanceMatrix, timeMatrix);
		}
	}
}
