/*
 * Subclass of UnPreferredResourceConstraint whose default constructor calls setIsHard(false) after
 * the parent constructor runs; deserialization passes straight to the parent.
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
	public class UnPreferredResource : UnPreferredResourceConstraint
	{
		private const long serialVersionUID = 802044745431607288L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnPreferredResource()
			: base()
		{
			// Runs after the base constructor, so any hardness the parent sets is overridden to
			// soft.
			setIsHard(false);
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected UnPreferredResource(SerializationInfo P_0, StreamingContext P_1)
			: base(P_0, P_1)
		{
		}
	}
}
