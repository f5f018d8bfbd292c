/*
 * An event node that stands for idle time tied to a node-to-node relation. It can be built from a
 * plain id, or from a relation whose master node id and first related node id are stored and
 * combined into an id of the form "IDLE_EVENT_RELATION_(master -> related)". getId adds the
 * creation time in milliseconds, so two nodes built from the same pair get different ids unless
 * they are made in the same millisecond. getShrinkedCopy builds a shortened copy with a narrowed
 * window, carries over both stored ids, and hands each constraint to the copy through
 * ConstraintAdder and addConstraintTo. The Optional getters report an empty string or a zero
 * timestamp as absent.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.relation.node2node;

namespace com.draravan.jopt.member.unit.node.@event
{
	[Serializable]
	[SourceFile("InducedIdleEventNode.java")]
	public class InducedIdleEventNode : EventNode
	{
		private const string ID_STRING = "IDLE_EVENT_";

		private string connectedMasterNodeId;

		private string connectedRelatedNodeId;

		private long creationTimeStamp;

		public const int RELATED_ELEMENT_INDEX = 0;

		private const long serialVersionUID = 5731835549799233883L;

		[LineNumberTable(new byte[] { 164, 106, 139, 217, 1, 99 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public virtual Optional getMasterNodeId()
		{
			// The constructors set this field to "", so an empty string is how "no master node" is
			// represented.
			if (java.lang.String.instancehelper_isEmpty(connectedMasterNodeId))
			{
				return Optional.empty();
			}
			return Optional.of(connectedMasterNodeId);
		}

		[LineNumberTable(new byte[] { 160, 211, 64, 203, 78 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getPartialNodeId(string str1, string str2)
		{
			// For example, getPartialNodeId("A", "B") gives "IDLE_EVENT_RELATION_(A -> B)".
			return new StringBuilder().append("IDLE_EVENT_RELATION_(").append(str1).append(" -> ").append(str2)
				.append(")")
				.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 167, 124, 139, 217, 1, 99 })]
		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public virtual Optional getRelatedNodeId()
		{
			if (java.lang.String.instancehelper_isEmpty(connectedRelatedNodeId))
			{
				return Optional.empty();
			}
			return Optional.of(connectedRelatedNodeId);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 157, 106, 107 })]
		public static void RunStaticInit()
		{
		}

		[LineNumberTable(174)]
		[HideFromJava]
		static InducedIdleEventNode()
		{
			// Runs EventNode's static setup before this type is used.
			EventNode.InitializeStatics();
		}

		[LineNumberTable(195)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMasterNodeId(string str)
		{
			connectedMasterNodeId = str;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(203)]
		public virtual void setRelatedNodeId(string str)
		{
			connectedRelatedNodeId = str;
		}

		/// <summary>
		/// The id is passed through unchanged, and both related ids start empty, so the Optional
		/// getters report them as absent until a setter is called.
		/// </summary>
		[LineNumberTable(50)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InducedIdleEventNode(string str, IOpeningHours ioh, Duration d)
			: base(str, ioh, d, 1)
		{
			connectedMasterNodeId = "";
			connectedRelatedNodeId = "";
			creationTimeStamp = 0L;
			// A nonzero stamp makes getCreationTimeStamp present and makes getId unique per
			// millisecond.
			creationTimeStamp = java.lang.System.currentTimeMillis();
		}

		/// <summary>
		/// Reads the master node and the related node at index 0. A relation with no related nodes
		/// fails in get(0).
		/// </summary>
		[LineNumberTable(new byte[] { 38, 104, 227 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InducedIdleEventNode(INode2NodeRelation innr, IOpeningHours ioh, Duration d)
			: this(getPartialNodeId(((IOptimizationElement)((INodeRelation)innr).getMasterNode()).getId(), ((IOptimizationElement)innr.getRelatedNodes().get(0)).getId()), ioh, d)
		{
			connectedMasterNodeId = ((IOptimizationElement)((INodeRelation)innr).getMasterNode()).getId();
			connectedRelatedNodeId = ((IOptimizationElement)innr.getRelatedNodes().get(0)).getId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(51)]
		public override string getId()
		{
			// For example, the base id "IDLE_EVENT_RELATION_(A -> B)" with stamp 12345 gives
			// "IDLE_EVENT_RELATION_(A -> B) CREATED::12345".
			return new StringBuilder().append(base.getId()).append(" CREATED::").append(creationTimeStamp).toString();
		}

		[LineNumberTable(new byte[] { 215, 104, 111, 111, 104, 239, 36, 51, 105, 177, 113, 110, 47, 239, 74, 12, 113, 110, 47, 239, 74, 12, 177, 95, 248, 75, 198, 112, 104, 166, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InducedIdleEventNode getShrinkedCopy(InducedIdleEventNode iien, long l1, long l2)
		{
			// When the base duration is not above l1, the same instance is returned rather than a
			// copy.
			if (iien.getBaseVisitDurationMillis() <= l1)
			{
				return iien;
			}
			IOpeningHours obj = (IOpeningHours)iien.getDutyHours().get(0);
			Instant begin = ((IDutyHours)obj).getTimeWindow().getBegin();
			// Only the first duty-hours entry is used. Its begin is kept, and its end is moved l1
			// milliseconds earlier.
			Instant value = ((IDutyHours)obj).getTimeWindow().getEnd().minusMillis(l1);
			// For example, a duration of 60000 with l1 = 20000 and l2 = 5000 gives 60000 - 20000 +
			// 5000 = 45000.
			long valueInMillis = iien.getBaseVisitDurationMillis() - l1 + l2;
			// Makes sure OpeningHours' static state is ready before the constructor below runs.
			OpeningHours.EnsureInitialized();
			OpeningHours openingHours = new OpeningHours(begin, value, ((IDutyHours)obj).getTimeWindow().getZoneId());
			string nodeId_pillar1 = "";
			string nodeId_pillar2 = "";
			Optional masterNodeId = iien.getMasterNodeId();
			Optional relatedNodeId = iien.getRelatedNodeId();
			if (masterNodeId.isPresent())
			{
				nodeId_pillar1 = (string)masterNodeId.get();
			}
			if (relatedNodeId.isPresent())
			{
				nodeId_pillar2 = (string)relatedNodeId.get();
			}
			// Missing ids stay "", which gives "IDLE_EVENT_RELATION_( -> )", and the copy's
			// getters then report them as absent.
			string partialNodeId = getPartialNodeId(nodeId_pillar1, nodeId_pillar2);
			// The copy receives its own current creation stamp, not the source's stamp.
			InducedIdleEventNode inducedIdleEventNode = new InducedIdleEventNode(partialNodeId, (IOpeningHours)openingHours, Duration.ofMillis(valueInMillis));
			inducedIdleEventNode.setMasterNodeId(nodeId_pillar1);
			inducedIdleEventNode.setRelatedNodeId(nodeId_pillar2);
			// The same constraint objects from the source are passed to the copy's addConstraint,
			// one at a time.
			if (!iien.getConstraints().isEmpty())
			{
				((Collection)iien.getConstraints()).stream().forEach((Consumer)(object)new ConstraintAdder(inducedIdleEventNode));
			}
			return inducedIdleEventNode;
		}

		[LineNumberTable(new byte[] { 208, 208, 62, 99 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HideFromJava]
		private static void addConstraintTo(InducedIdleEventNode node, IConstraint constraint)
		{
			node.addConstraint(constraint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 15, 200 })]
		public virtual void setCreationTimeStamp(long l)
		{
			creationTimeStamp = l;
		}

		[LineNumberTable(new byte[] { 30, 104, 55, 166 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		public virtual Optional getCreationTimeStamp()
		{
			// Zero means no stamp, so setCreationTimeStamp(0) makes this report empty.
			if (creationTimeStamp == 0L)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(creationTimeStamp));
		}

		[LineNumberTable(new byte[] { 48, 103, 169 })]
		public override bool hasRouteDependentVisitDuration()
		{
			return false;
		}

		[HideFromJava]
		protected InducedIdleEventNode(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[SourceFile("InducedIdleEventNode.java")]
		[EnclosingMethod("com.draravan.jopt.member.unit.node.event.InducedIdleEventNode", "getShrinkedCopy", "(Lcom/draravan/jopt/member/unit/node/event/InducedIdleEventNode;JJ)Lcom/draravan/jopt/member/unit/node/event/InducedIdleEventNode;")]
		[Signature("Ljava/lang/Object;Ljava/util/function/Consumer<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;")]
		[SpecialName]
		private sealed class ConstraintAdder : Consumer
		{
			/// <summary>
			/// The node that accept adds each constraint to, fixed when the adder is created.
			/// </summary>
			private readonly InducedIdleEventNode targetNode;

			internal ConstraintAdder(InducedIdleEventNode node)
			{
				targetNode = node;
			}

			public void accept(object constraint)
			{
				InducedIdleEventNode.addConstraintTo(targetNode, (IConstraint)constraint);
			}

			[LineNumberTable(28)]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
