/*
 * Stores two flags, one for the master node and one for the related node, that subclasses read
 * when comparing times between the two. Both default to true, are set together through
 * setTimeComparisonJuncture, and the getters expose them read-only.
 */
using System;
namespace com.draravan.jopt.member.unit.relation.node2node.tempus
{
	[global::System.Serializable]
	[global::IKVM.Attributes.Implements(new string[]{"com.draravan.jopt.member.unit.relation.node2node.tempus.INode2NodeTempusRelation"})]
	[global::IKVM.Attributes.SourceFile(null)]
	public abstract class AbstractNode2NodeTempusRelation : com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation, com.draravan.jopt.member.unit.relation.node2node.tempus.INode2NodeTempusRelation, INode2NodeRelation, INodeRelation, java.io.Serializable.__Interface
	{
		private const long serialVersionUID = -537854074821864959L;
		private bool masterNodeWorkingStart;
		private bool relatedNodeWorkingStart;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractNode2NodeTempusRelation() : base()
		{
			// Both sides default to being measured at the start of work. The time-window subclass
			// then subtracts each item's duration from its departure time before comparing.
			this.masterNodeWorkingStart = true;
			this.relatedNodeWorkingStart = true;
		}
		
		[global::IKVM.Attributes.HideFromJava]
		protected AbstractNode2NodeTempusRelation(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		// Overwrites both flags in one call, so a caller changing only one side must pass the
		// current value of the other, e.g. setTimeComparisonJuncture(false,
		// isRelatedNodeWorkingStart()).
		public virtual void setTimeComparisonJuncture(bool isMasterAtStart, bool isRelatedAtStart)
		{
			int num = isMasterAtStart ? 1 : 0;
			int num2 = isRelatedAtStart ? 1 : 0;
			this.masterNodeWorkingStart = num != 0;
			this.relatedNodeWorkingStart = num2 != 0;
		}
		
		public virtual bool isMasterNodeWorkingStart()
		{
			return this.masterNodeWorkingStart;
		}
		
		public virtual bool isRelatedNodeWorkingStart()
		{
			return this.relatedNodeWorkingStart;
		}
	}
}
