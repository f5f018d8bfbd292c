/*
 * Pairs an error code with the exception that caused it, and exposes the same code through both
 * the error-event and info-event interfaces. The IInfoEvent view of getCode is routed through
 * GetInfoCode to the ErrorCode stored by the constructor, so both views return the same object.
 */
using System;
using System.ComponentModel;

namespace com.draravan.jopt.framework.codedefinition
{
	public class ErrorEvent : global::java.lang.Object, global::com.draravan.jopt.framework.codedefinition.IErrorEvent, global::com.draravan.jopt.framework.codedefinition.IInfoEvent
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ErrorEvent(global::com.draravan.jopt.framework.codedefinition.ErrorCode code, global::System.Exception cause)
		{
			this.code = code;
			this.cause = cause;
		}
		
		
		public virtual global::com.draravan.jopt.framework.codedefinition.ErrorCode getCode()
		{
			return this.code;
		}
		
		
		public virtual global::System.Exception getCause()
		{
			return this.cause;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Produces text like ErrorEvent(CODE, cause), with Java formatting printing "null"
			// when either value is null.
			return global::java.lang.String.format("ErrorEvent(%s, %s)", new object[]{ this.code, this.cause });
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::com.draravan.jopt.framework.codedefinition.IInfoCode GetInfoCode()
		{
			return this.getCode();
		}
		/// <summary>
		/// The explicit interface implementation lets IInfoEvent return IInfoCode while the public
		/// getCode keeps the more specific ErrorCode return type.
		/// </summary>
		global::com.draravan.jopt.framework.codedefinition.IInfoCode global::com.draravan.jopt.framework.codedefinition.IInfoEvent.getCode()
		{
			return this.GetInfoCode();
		}
		
		private global::com.draravan.jopt.framework.codedefinition.ErrorCode code;
		private global::System.Exception cause;
	}
}
