/*
 * Records why one optimization element was filtered or protected: a description, a reason code,
 * the element, a violation quotient and optional extra text. toString turns these into a labelled
 * multi-line report.
 */
using System.Text;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.filter.auto.reason
{
	public class NodeFilterReason : global::java.lang.Object, global::com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason
	{
		private string description;

		private double quotient;

		private global::com.draravan.jopt.member.unit.IOptimizationElement node;

		private bool protectedFlag;

		private string extraInfo;

		private string reasonCode;

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NodeFilterReason(string str1, global::com.draravan.jopt.member.unit.IOptimizationElement ioe, string str2)
		{
			// The arguments overwrite the defaults right away, so description and reasonCode take
			// whatever is passed, null included; extraInfo stays empty and quotient stays 0.0
			// until they are set.
			description = "";
			protectedFlag = false;
			extraInfo = "";
			reasonCode = "";
			description = str1;
			node = ioe;
			reasonCode = str2;
		}

		public virtual bool isProtected()
		{
			return protectedFlag;
		}

		public virtual string GetReasonCode()
		{
			return reasonCode;
		}

		public virtual void setExtraInfo(string str)
		{
			extraInfo = str;
		}

		public virtual global::com.draravan.jopt.member.unit.IOptimizationElement getNode()
		{
			return node;
		}

		public virtual void setQuotient(double d)
		{
			quotient = d;
		}

		public virtual double getQuotient()
		{
			return quotient;
		}

		public virtual string getDescription()
		{
			return description;
		}

		/// <summary>
		/// One-way switch: nothing here clears it, and once it is set toString shows PROTECTED
		/// instead of FILTERED.
		/// </summary>
		public virtual void setProtected()
		{
			protectedFlag = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			string s = "";
			s = new global::java.lang.StringBuilder().append(s).append("\n STATUS             : ").append((!isProtected()) ? "FILTERED" : "PROTECTED")
				.toString();
			// Needs a non-null element, because its id is read here.
			s = new global::java.lang.StringBuilder().append(s).append("\n Element            : ").append(node.getId())
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\n Reason             : ").append(description)
				.toString();
			s = new global::java.lang.StringBuilder().append(s).append("\n Violation quotient : ").append(quotient)
				.toString();
			// The Extra Info line appears only when extraInfo is non-empty, so the default empty
			// string leaves it out.
			if (!global::java.lang.String.instancehelper_isEmpty(extraInfo))
			{
				s = new global::java.lang.StringBuilder().append(s).append("\n Extra Info : ").append(extraInfo)
					.toString();
			}
			return s;
		}
	}
}
