/*
 * Binding resource constraint whose default constructor marks it hard; matching, cost and the
 * "BINDING RESOURCE" title come from BindingResourceConstraint.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.resource;
using java.io;

namespace com.draravan.jopt.member.unit.condition.resource
{
	[Serializable]
	[SourceFile(null)]
	public class MandatoryResourceConstraint : BindingResourceConstraint
	{
		private const long serialVersionUID = 3928640062176649191L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MandatoryResourceConstraint()
			: base()
		{
			setIsHard(true);
		}

		/// <summary>
		/// Hardness comes back from the serialized state, because the constructor's setIsHard call
		/// does not run here.
		/// </summary>
		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected MandatoryResourceConstraint(SerializationInfo P_0, StreamingContext P_1)
			: base(P_0, P_1)
		{
		}
	}
}
