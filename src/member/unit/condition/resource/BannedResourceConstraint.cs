/*
 * Excluding resource constraint with the title "BANNED RESOURCE", whose default constructor marks
 * it hard; map handling, matching and cost come from ExcludingResourceConstraint.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.resource;
using java.io;
using java.lang;

namespace com.draravan.jopt.member.unit.condition.resource
{
	[SourceFile(null)]
	[Serializable]
	public class BannedResourceConstraint : ExcludingResourceConstraint
	{
		private const long serialVersionUID = -3601257561300778143L;

		public const string MY_TITLE = "BANNED RESOURCE";

		public override string getTitle()
		{
			return "BANNED RESOURCE";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BannedResourceConstraint()
			: base()
		{
			setIsHard(true);
		}

		/// <summary>
		/// A deserialized instance gets its hard flag from the stored state, because setIsHard is
		/// not called on this path.
		/// </summary>
		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected BannedResourceConstraint(SerializationInfo P_0, StreamingContext P_1)
			: base(P_0, P_1)
		{
		}
	}
}
