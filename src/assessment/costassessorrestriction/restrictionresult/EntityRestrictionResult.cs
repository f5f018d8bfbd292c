/*
 * A concrete result type that adds no state or behaviour to AbstractEntityRestrictionResult, so
 * callers get a class they can create directly. Its serialization constructor passes its arguments
 * straight to the base class, so reading an instance back goes through the base readObject call.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
namespace com.draravan.jopt.assessment.costassessorrestriction.restrictionresult
{
	[Serializable]
	public class EntityRestrictionResult : AbstractEntityRestrictionResult
	{
		private const long serialVersionUID = -3193189476622116339L;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EntityRestrictionResult()
		{
		}

		[HideFromJava]
		protected EntityRestrictionResult(System.Runtime.Serialization.SerializationInfo se1, System.Runtime.Serialization.StreamingContext se2)
			: base(se1, se2)
		{
		}
	}
}
