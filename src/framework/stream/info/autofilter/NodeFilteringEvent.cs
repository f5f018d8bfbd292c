/*
 * Event that pairs a status code with a list of node filter reasons. The list reference is stored
 * as given, so later changes made through that reference show up in getFilterReasons and toString.
 * toString turns each reason into text with ReasonStringifier and joins the results. The status
 * code is also exposed as an IInfoCode through the IInfoEvent interface.
 */
using System;

namespace com.draravan.jopt.framework.stream.info.autofilter
{
	using StatusCode = com.draravan.jopt.framework.codedefinition.StatusCode;
	using IInfoCode = com.draravan.jopt.framework.codedefinition.IInfoCode;
	using IInfoEvent = com.draravan.jopt.framework.codedefinition.IInfoEvent;
	using INodeFilterReason = com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason;
	using Collectors = java.util.stream.Collectors;

	public class NodeFilteringEvent : java.lang.Object, IInfoEvent
	{
		private readonly StatusCode code;

		private readonly java.util.List filterReasons;

		public NodeFilteringEvent(StatusCode sc, java.util.List l)
		{
			code = sc;
			filterReasons = l;
		}

		public virtual StatusCode getCode()
		{
			return code;
		}

		private static string toReasonString(INodeFilterReason f)
		{
			return f.ToString();
		}

		public virtual java.util.List getFilterReasons()
		{
			return filterReasons;
		}

		public override string toString()
		{
			// Each reason is converted with ToString() and the texts are joined with commas only.
			// For example, reasons that print as A and B give NodeFilteringEvent(code, A,B), and
			// an empty list gives NodeFilteringEvent(code, ).
			java.util.List list = (java.util.List) this.filterReasons.stream().map(new ReasonStringifier()).collect(Collectors.toList());
			return java.lang.String.format("NodeFilteringEvent(%s, %s)", new object[] { this.code, java.lang.String.join(java.lang.CharSequence.Cast(","), list) });
		}

		public virtual IInfoCode GetInfoCode()
		{
			return getCode();
		}

		/// <summary>
		/// Explicit implementation, so IInfoEvent callers receive the code typed as IInfoCode while
		/// the public getCode keeps the StatusCode type.
		/// </summary>
		IInfoCode IInfoEvent.getCode()
		{
			return GetInfoCode();
		}

		/// <summary>
		/// Function adapter used by the map step in toString. compose and andThen forward to the
		/// interface's default implementations.
		/// </summary>
		private sealed class ReasonStringifier : java.util.function.Function
		{
			public object apply(object obj)
			{
				return NodeFilteringEvent.toReasonString((INodeFilterReason)obj);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
