/*
 * Holds one rule linking a property to another named property: a comparison operator as text, a
 * numeric factor and an optional message. The checking code sets the violated flag and writes the
 * value it compared into the values map, keyed by the checking property's name. Only the
 * four-argument constructor, or SetHasMessage, marks a message as present.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.framework.inputplausibility.properties.validation
{
	[SourceFile(null)]
	public class RelatedProperty : Object
	{
		private string name;

		/// <summary>
		/// Read by checkSingleRelation and matched case-insensitively against "inverse", "same",
		/// "SMALLER", "SMALLEREQUAL", "BIGGER", "BIGGEREQUAL" and "EQUAL"; other text never marks a
		/// violation.
		/// </summary>
		private string relationOperator;

		/// <summary>
		/// Multiplies the checking property's own value before numeric comparisons and is ignored
		/// by the boolean operators.
		/// </summary>
		private double factor;

		private string message;

		private bool violated;

		/// <summary>
		/// Each instance starts with its own empty map.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		private Map values;

		private bool hasMessage;

		public virtual bool IsViolated()
		{
			return violated;
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		public virtual Map GetValues()
		{
			return values;
		}

		public virtual string GetOperator()
		{
			return relationOperator;
		}

		public virtual string GetName()
		{
			return name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelatedProperty(string str1, string str2, double d)
		{
			violated = false;
			values = new HashMap();
			hasMessage = false;
			SetName(str1);
			SetOperator(str2);
			SetFactor(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelatedProperty(string str1, string str2, double d, string str3)
		{
			violated = false;
			values = new HashMap();
			hasMessage = false;
			SetName(str1);
			SetOperator(str2);
			SetFactor(d);
			SetMessage(str3);
			SetHasMessage(true);
		}

		/// <summary>
		/// Set to true on violation, and nothing in these files resets it to false.
		/// </summary>
		public virtual void SetViolated(bool p0)
		{
			violated = p0;
		}

		public virtual double GetFactor()
		{
			return factor;
		}

		public virtual void SetFactor(double p0)
		{
			factor = (double)p0;
		}

		public virtual void SetOperator(string p0)
		{
			relationOperator = p0;
		}

		public virtual void SetName(string p0)
		{
			name = p0;
		}

		public virtual void SetHasMessage(bool p0)
		{
			hasMessage = p0;
		}

		public virtual void SetMessage(string p0)
		{
			message = p0;
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
		public virtual void SetValues(Map p0)
		{
			values = p0;
		}

		public virtual string GetMessage()
		{
			return message;
		}

		public virtual bool HasMessage()
		{
			return hasMessage;
		}
	}
}
