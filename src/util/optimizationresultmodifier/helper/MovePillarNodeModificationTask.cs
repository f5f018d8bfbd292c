/*
 * Holds one move request: a list of node id strings, a target resource id, a working-hours index
 * on that resource and an optional id of the node to place them after. The constructor sets all
 * four values through private setters, and only getters are public, so the fields cannot be
 * reassigned from outside after construction.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper
{
	[global::IKVM.Attributes.SourceFile(null)]
	public class MovePillarNodeModificationTask : AbstractModificationTask
	{
		[global::IKVM.Attributes.Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private List moveNodes;

		private string newResId;

		private int newResWorkingHoursIndex;

		[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
		private Optional afterNodeId;

		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
		private void setAfterNodeId(Optional nodeId)
		{
			afterNodeId = nodeId;
		}

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		private void setMoveNodes(List nodes)
		{
			moveNodes = nodes;
		}

		private void setNewResId(string resId)
		{
			newResId = resId;
		}

		private void setNewResWorkingHoursIndex(int index)
		{
			newResWorkingHoursIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/lang/String;ILjava/util/Optional<Ljava/lang/String;>;)V")]
		public MovePillarNodeModificationTask(List l, string str, int i, Optional o)
		{
			// None of the setters validate their input, and the list is kept by reference rather
			// than copied, so later changes the caller makes to it are visible through
			// getMoveNodes.
			setMoveNodes(l);
			setNewResId(str);
			setNewResWorkingHoursIndex(i);
			setAfterNodeId(o);
		}

		public override int getTasks()
		{
			// Returns the fixed value 3 whatever the number of nodes in moveNodes.
			return 3;
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getMoveNodes()
		{
			return moveNodes;
		}

		public virtual string getNewResId()
		{
			return newResId;
		}

		public virtual int getNewResWorkingHoursIndex()
		{
			return newResWorkingHoursIndex;
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public virtual Optional getAfterNodeId()
		{
			return afterNodeId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getDescription()
		{
			// Relies on the list's own toString, so a list holding "a" and "b" gives "Move task
			// with elements: [a, b]".
			return new StringBuilder().append((string) "Move task with elements: ").append((object) moveNodes).toString();
		}
	}
}
