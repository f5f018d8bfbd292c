/*
 * Represents one violation with an int code, category, attribute and sub-attribute strings, a
 * value and a description. It also carries the optimization elements and routes involved. The type
 * is Serializable and Cloneable, and copy returns an IViolation.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.violation
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"java.io.Serializable", "java.lang.Cloneable"})]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IViolation : global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface
	{
		// The actors are a List of IOptimizationElement with a matching setter, and the routes are
		// kept apart as a List of ILogicEntityRoute.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		new global::java.util.List getViolationActors();

		new string toString();

		new int getCode();

		new string getViolationValue();

		new global::com.draravan.jopt.member.unit.violation.IViolation copy();

		// Takes two strings. getValue is Obsolete, and getViolationValue is the string getter
		// without that mark.
		new void setValue(string str1, string str2);

		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)V")]
		new void setViolationActorRoutes(global::java.util.List l);

		new string getCategory();

		new string getAttribute();

		[Obsolete]
		new string getValue();

		new string getViolationDescription();

		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		new void setViolationActors(global::java.util.List l);

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		new global::java.util.List getViolationActorRoutes();

		new string getSubAttribute();
	}
}
