/*
 * Holds the outcome of a license check as an integer status plus two texts, both of which start as
 * the empty string. The three-argument constructor gives each Optional argument a small Function
 * object, and `Optional.map` calls it only when a value is present, writing that value into the
 * matching field. `toString` joins the two texts after passing each non-empty one through
 * `LicenseHelper.Decode`, so the texts are stored encoded and shown decoded.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.framework.Licensing
{
	public class LicenseCheckResult : global::java.lang.Object
	{
		/// <summary>
		/// Has no setter, so only the constructor, through PrimaryTextMapper, can give it a value
		/// other than the empty string.
		/// </summary>
		private string primaryText;

		private string secondaryText;

		/// <summary>
		/// Stored exactly as given and not checked against the Status constants below.
		/// </summary>
		private readonly int status;

		/// <summary>
		/// In LicenseModuleBase.Wrap, 1 is returned when no pillars are counted, 3 when at least
		/// one is, and 4 when the optimization is null; 2 is not produced there.
		/// </summary>
		public const int StatusEmpty = 1;

		public const int StatusWarning = 2;

		public const int StatusOk = 3;

		public const int StatusNoOptimization = 4;

		/// <summary>
		/// Leaves the secondary text empty by passing `Optional.empty()` for it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LicenseCheckResult(global::java.util.Optional o, int i)
			: this(o, global::java.util.Optional.empty(), i)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LicenseCheckResult(global::java.util.Optional o1, global::java.util.Optional o2, int i)
		{
			// Both fields must be set before the `map` calls, because an empty Optional never runs
			// its mapper and the field then keeps this default.
			this.primaryText = "";
			secondaryText = "";
			// The value `map` returns is thrown away; the call is made only for the mapper's write
			// into this object.
			o1.map((global::java.util.function.Function)(object)new global::com.draravan.jopt.framework.Licensing.LicenseCheckResult.PrimaryTextMapper(this));
			o2.map((global::java.util.function.Function)(object)new global::com.draravan.jopt.framework.Licensing.LicenseCheckResult.SecondaryTextMapper(this));
			this.status = i;
		}

		/// <summary>
		/// Returns its argument so it can serve as the mapper's result, but that result is never
		/// used.
		/// </summary>
		private global::System.String AssignSecondaryText(global::System.String h)
		{
			secondaryText = h;
			return h;
		}

		private global::System.String AssignPrimaryText(global::System.String h)
		{
			this.primaryText = h;
			return h;
		}

		/// <summary>
		/// The only way to change a text after construction.
		/// </summary>
		public virtual void SetSecondaryText(global::System.String str)
		{
			secondaryText = str;
		}

		public virtual int GetStatus()
		{
			return this.status;
		}

		public virtual global::System.String GetPrimaryText()
		{
			return this.primaryText;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Empty texts skip Decode. A result built with no texts prints as "". One built with
			// only a primary text prints Decode(primary) followed by nothing.
			return new global::java.lang.StringBuilder().append((!global::java.lang.String.instancehelper_isEmpty(this.primaryText) ? global::com.draravan.jopt.framework.Licensing.LicenseHelper.Decode(this.primaryText) : "")).append((!global::java.lang.String.instancehelper_isEmpty(secondaryText) ? global::com.draravan.jopt.framework.Licensing.LicenseHelper.Decode(secondaryText) : "")).toString();
		}

		/// <summary>
		/// A Function passed to `Optional.map` whose `apply` casts the value to String and stores
		/// it as the owner's primary text. `compose` and `andThen` forward to Function's default
		/// implementations.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PrimaryTextMapper : global::System.Object, global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.framework.Licensing.LicenseCheckResult owner;

			internal PrimaryTextMapper(global::com.draravan.jopt.framework.Licensing.LicenseCheckResult h)
			{
				owner = h;
			}
			
			public global::System.Object apply(global::System.Object h)
			{
				return owner.AssignPrimaryText((global::System.String)h);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			global::java.util.function.Function global::java.util.function.Function.compose(global::java.util.function.Function h)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			global::java.util.function.Function global::java.util.function.Function.andThen(global::java.util.function.Function h)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Does the same as PrimaryTextMapper, but for the secondary text.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SecondaryTextMapper : global::System.Object, global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.framework.Licensing.LicenseCheckResult owner;

			internal SecondaryTextMapper(global::com.draravan.jopt.framework.Licensing.LicenseCheckResult h)
			{
				owner = h;
			}
			
			public global::System.Object apply(global::System.Object h)
			{
				return owner.AssignSecondaryText((global::System.String)h);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			global::java.util.function.Function global::java.util.function.Function.compose(global::java.util.function.Function h)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			global::java.util.function.Function global::java.util.function.Function.andThen(global::java.util.function.Function h)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
	}
}
