/*
 * A soft form of ExcludingResourceConstraint that adds no state of its own and only marks itself
 * as not hard when constructed, so all checking and costing come from the base class.
 */
using System;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using java.util;

namespace com.draravan.jopt.member.unit.condition.resource
{
	[Serializable]
	public class UnPreferredResourceConstraint : ExcludingResourceConstraint
	{
		private const long serialVersionUID = 3118256247788370083L;

		/// <summary>
		/// setIsHard(false) runs after the base constructor, so an instance made here starts soft
		/// whatever the base set.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnPreferredResourceConstraint()
		{
			setIsHard(false);
		}

		/// <summary>
		/// Deserialization passes straight to the base, and setIsHard is not called on this path.
		/// </summary>
		protected UnPreferredResourceConstraint(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
			: base(a, b)
		{
		}
	}
}
