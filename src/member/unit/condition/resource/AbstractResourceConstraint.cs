/*
 * Base for resource constraints, holding a map from resource id to priority, a cached maximum
 * priority and a hard flag. Entries come in through addResource and addResources, which accept
 * only non-empty ids with priorities of at least 1 and raise the cached maximum as needed.
 * removeResource rescans the map when the removed entry held the maximum. Subclasses read the map
 * through getResPriorityMap and getPriority in their isSatisfied and assessConstraint. A new
 * instance starts empty, soft and with a maximum of 0.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using ikvm.@internal;
using IKVM.Attributes;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using java.io;
using java.lang;
using java.util;

namespace com.draravan.jopt.member.unit.condition.resource
{
	[SourceFile(null)]
	[Serializable]
	[Implements(new string[] { "com.draravan.jopt.member.unit.condition.resource.IConstraintResource" })]
	public abstract class AbstractResourceConstraint : java.lang.Object, IConstraintResource, IConstraint, Serializable.__Interface, ISerializable
	{
		private const long serialVersionUID = 5559197051691188914L;

		// Maps resource ids to priorities; through addResource every value is at least 1, but
		// setResPriorityMap can install any map.
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
		private Map resPriorityMap;

		// Backs isHard and setIsHard; the constructor starts it at false, so constraints are soft
		// unless a subclass or caller changes it.
		private bool iez;

		// Largest priority recorded by addResource, or the rescanned maximum after removeResource;
		// 0 means no entry has raised it.
		private int maxPriority;

		public abstract bool isSatisfied(IEntityCostAssessor ieca, INode @in, ILogicEntityRoute iler);

		[HideFromJava]
		public abstract IEntityRestrictionResult assessConstraint(IEntity ie, ILogicEntityRoute iler, INode @in, CostAdjuster costAdjuster, IEntityCostAssessor ieca, IPropertyProvider ipp, bool b);

		[HideFromJava]
		public abstract string getTitle();

		public virtual int getMaxPriority()
		{
			return maxPriority;
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
		public virtual Map getResPriorityMap()
		{
			return resPriorityMap;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getResourceIds()
		{
			// Copies the keys into a new list, so changing the result leaves the map alone; order
			// follows HashMap iteration and is not defined.
			return new ArrayList((Collection)getResPriorityMap().keySet());
		}

		// Rejects null ids, empty ids and priorities at or below 0, returning false. Re-adding an
		// id overwrites its priority, while maxPriority only ever rises here. For example, adding
		// "A" with 3 and then "A" with 1 stores 1 but keeps maxPriority at 3.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool addResource(string str, int i)
		{
			if (str == null)
			{
				return false;
			}
			if (java.lang.String.instancehelper_isEmpty(str))
			{
				return false;
			}
			if (i <= 0)
			{
				return false;
			}
			getResPriorityMap().put((object)str, (object)Integer.valueOf(i));
			if (getMaxPriority() < i)
			{
				setMaxPriority(i);
			}
			return true;
		}

		public virtual void setMaxPriority(int i)
		{
			maxPriority = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractResourceConstraint()
			: base()
		{
			resPriorityMap = (Map)new HashMap(5);
			iez = false;
			maxPriority = 0;
		}

		public virtual bool isHard()
		{
			return iez;
		}

		public virtual void setIsHard(bool b)
		{
			int num = (b ? 1 : 0);
			iez = num != 0;
		}

		// Pairs ids and priorities by index; null lists, empty lists or unequal sizes return false
		// before anything is added. Otherwise every pair is tried and the valid ones stay added,
		// so ["A", ""] with [2, 3] adds A and still returns false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ljava/lang/Integer;>;)Z")]
		public virtual bool addResources(List l1, List l2)
		{
			if (l1 == null || l2 == null)
			{
				return false;
			}
			if (l1.isEmpty() || l2.isEmpty())
			{
				return false;
			}
			if (l1.size() != l2.size())
			{
				return false;
			}
			int num = 1;
			int num2 = 0;
			while (true)
			{
				if (num2 < l1.size())
				{
					int num3 = (addResource((string)l1.get(num2), ((Integer)l2.get(num2)).intValue()) ? 1 : 0);
					if (num3 == 0)
					{
						num = 0;
					}
					num2++;
					continue;
				}
				break;
			}
			return num != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void removeResource(string str)
		{
			if (str == null)
			{
				return;
			}
			// An absent id reads as priority 0 before the removal, so on an empty map with
			// maxPriority 0 the rescan runs over no entries and leaves 0.
			int num = (((Integer)getResPriorityMap().getOrDefault((object)str, (object)Integer.valueOf(0)))).intValue();
			getResPriorityMap().remove((object)str);
			// A rescan is needed only when the removed priority equals the maximum. For example,
			// with {A:3, B:5} and maxPriority 5, removing B resets the maximum to 0 and the scan
			// finds 3.
			if (getMaxPriority() == num)
			{
				setMaxPriority(0);
				Iterator iterator = getResPriorityMap().keySet().iterator();
				while (true)
				{
					if (iterator.hasNext())
					{
						string text = (string)iterator.next();
						if (getMaxPriority() < ((Integer)getResPriorityMap().get((object)text)).intValue())
						{
							setMaxPriority(((Integer)getResPriorityMap().get((object)text)).intValue());
						}
						continue;
					}
					break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getPriority(string str)
		{
			// Returns -1 for an unknown id, which callers can tell apart from any priority stored
			// by addResource (at least 1).
			return (((Integer)getResPriorityMap().getOrDefault((object)str, (object)Integer.valueOf(-1)))).intValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasMembers()
		{
			return ((!getResPriorityMap().isEmpty()) ? 1u : 0u) != 0;
		}

		// Replaces the map by reference without recomputing maxPriority, so the cached maximum can
		// disagree with the new contents.
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;)V")]
		public virtual void setResPriorityMap(Map m)
		{
			resPriorityMap = m;
		}

		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo P_0, StreamingContext P_1)
		{
			global::ikvm.@internal.Serialization.writeObject((object)this, P_0);
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		void ISerializable.GetObjectData(SerializationInfo P_0, StreamingContext P_1)
		{
			GetObjectData(P_0, P_1);
		}

		// Deserialization constructor; the field initialisers in the public constructor do not
		// run, and the IKVM helper restores the map, flag and maximum.
		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected AbstractResourceConstraint(SerializationInfo P_0, StreamingContext P_1)
			: base()
		{
			global::ikvm.@internal.Serialization.readObject((object)this, P_0);
		}
	}
}
