/*
 * Carries one warning as a WarningCode plus a free-text description, neither reassigned after
 * construction, and serves it both as an IWarningEvent with the specific code type and as an
 * IInfoEvent with the generic IInfoCode.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.framework.codedefinition
{

	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] {
		"com.draravan.jopt.framework.codedefinition.IWarningEvent"
	})]
	public class WarningEvent : Object, IWarningEvent, IInfoEvent
	{
		private WarningCode code;
		private string description;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WarningEvent(WarningCode wc, string str)
			: base()
		{
			this.code = wc;
			this.description = str;
		}

		public virtual WarningCode getCode()
		{
			return this.code;
		}

		public virtual string getDescription()
		{
			return this.description;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Uses Java formatting, so a null code or description prints as "null", e.g.
			// WarningEvent(null, null).
			return global::java.lang.String.format("WarningEvent(%s, %s)", new object[2]
			{
				this.code,
				this.description
			});
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IInfoCode GetInfoCode()
		{
			return this.getCode();
		}

		// Satisfies IInfoEvent's getCode by routing through GetInfoCode, which returns the same
		// WarningCode widened to IInfoCode.
		IInfoCode IInfoEvent.getCode()
		{
			return this.GetInfoCode();
		}
	}
}
