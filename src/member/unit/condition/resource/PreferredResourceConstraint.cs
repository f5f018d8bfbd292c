/*
 * Binding resource constraint whose default constructor marks it soft; matching, cost and the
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
	[SourceFile(null)]
	[Serializable]
	public class PreferredResourceConstraint : BindingResourceConstraint
	{
		private const long serialVersionUID = 4757807984915536923L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PreferredResourceConstraint()
			: base()
		{
			// Restates the base default of false, so the constraint stays soft even if a parent
			// constructor changes the flag.
			setIsHard(false);
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected PreferredResourceConstraint(SerializationInfo P_0, StreamingContext P_1)
			: base(P_0, P_1)
		{
		}
	}
}
