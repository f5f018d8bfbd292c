/*
 * Declares one method, valueFor, which returns the java.lang.Class of an annotation type A that is
 * bounded by java.lang.annotation.Annotation.
 */
using System.Runtime.CompilerServices;

namespace com.fasterxml.jackson.annotation
{
	[global::IKVM.Attributes.SignatureAttribute("<A::Ljava/lang/annotation/Annotation;>Ljava/lang/Object;")]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface JacksonAnnotationValue
	{
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/lang/Class<TA;>;")]
		new global::java.lang.Class valueFor();
	}
}
