/*
 * Holds value carriers for load exchange at a visit, and an immutable wrapper around Open Location
 * Code strings. VisitLoadCapacityExchangeHelper bundles a load, a load capacity, three double
 * deltas, a time limit and a list of result codes drawn from its nested ExchangeCode enum.
 * ExchangeDepots groups a node depot and a resource depot with a list of exchange helpers. Both
 * classes keep the references they are given and expose them only through getters. OpenLocation
 * instances come from of, withCode or a staged builder that demands exactly one code, and each new
 * instance passes through validate. OpenLocationBase decodes a code into a Position at the centre
 * of its area, and encodes a Position back into a code.
 */
namespace com.draravan.jopt.member.unit.pnd.loadexchange
{
	/// <summary>
	/// Every field is set once in the constructor and has only a getter, so an instance never
	/// changes after creation; IsEmpty is the only method that combines fields.
	/// </summary>
	public class VisitLoadCapacityExchangeHelper : global::java.lang.Object
	{
		private global::com.draravan.jopt.member.unit.pnd.load.ILoad load;
		private global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity loadCapacity;
		private double loadDelta;
		private double capacityDelta;
		private double timeDelta;
		/// <summary>
		/// Holds whatever list the caller passed in, so its element type and contents are the
		/// caller's responsibility.
		/// </summary>
		private global::java.util.List exchangeCodes;
		/// <summary>
		/// Only a positive value counts as a time limit in IsEmpty; zero or a negative value is
		/// treated as unset.
		/// </summary>
		private long maxTime;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public VisitLoadCapacityExchangeHelper(global::com.draravan.jopt.member.unit.pnd.load.ILoad load, global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity loadCapacity, double loadDelta, double capacityDelta, double timeDelta, long maxTime, global::java.util.List exchangeCodes)
		{
			
			this.loadDelta = default(double);
			this.capacityDelta = default(double);
			this.timeDelta = default(double);
			this.exchangeCodes = new global::java.util.ArrayList();
			this.maxTime = default(long);
			this.load = load;
			this.loadCapacity = loadCapacity;
			this.loadDelta = loadDelta;
			this.capacityDelta = capacityDelta;
			this.timeDelta = timeDelta;
			this.maxTime = maxTime;
			// The caller's list is stored by reference, not copied, so later changes made through
			// either reference show up in ExchangeCodes().
			this.exchangeCodes = exchangeCodes;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool IsEmpty()
		{
			// False as soon as any delta is non-zero or maxTime is positive; a maxTime of zero or
			// less counts the same as no limit.
			return ((CapacityDelta() != 0.0 || this.LoadDelta() != 0.0 || this.TimeDelta() != 0.0 || this.MaxTime() > 0L) ? false : true);
		}
		
		public virtual global::com.draravan.jopt.member.unit.pnd.load.ILoad Load()
		{
			return load;
		}
		
		public virtual global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity LoadCapacity()
		{
			return loadCapacity;
		}
		
		public virtual double LoadDelta()
		{
			return loadDelta;
		}
		
		public virtual double CapacityDelta()
		{
			return capacityDelta;
		}
		
		public virtual double TimeDelta()
		{
			return timeDelta;
		}
		
		public virtual long MaxTime()
		{
			return maxTime;
		}
		
		public virtual global::java.util.List ExchangeCodes()
		{
			return exchangeCodes;
		}
		
		/// <summary>
		/// Java-style enum with seven exchange results whose ordinals follow declaration order,
		/// from OK at 0 to MAXTIME at 6; the upper-case strings passed to the constructor are the
		/// names valueOf matches.
		/// </summary>
		[global::System.Serializable]
		public sealed class ExchangeCode : global::java.lang.Enum
		{
			internal static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode okCode;
			internal static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode totalOverloadCode;
			internal static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode overloadCode;
			internal static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode underloadCode;
			internal static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode noMatchUnderloadCode;
			internal static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode noMatchOverloadCode;
			internal static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode maxTimeCode;
			/// <summary>
			/// Master array in ordinal order; it stays private so that values() can hand out copies
			/// instead.
			/// </summary>
			private static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode[] allCodes;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static void InitializeTypes()
			{
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private ExchangeCode(string name, int ordinal) : base(name, ordinal)
			{
				global::System.GC.KeepAlive(this);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode[] values()
			{
				// Returns a clone, so a caller that overwrites entries in the returned array
				// cannot change allCodes or what later calls to values() return.
				return ((global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode[]) allCodes.Clone());
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode valueOf(string str)
			{
				// Looks up the constant by its exact, case-sensitive name through
				// java.lang.Enum.valueOf. For example, "OVERLOAD" yields OVERLOAD, while
				// "overload" or an unknown name throws IllegalArgumentException.
				return ((global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode) global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode>.Value, str));
			}
			
			static ExchangeCode()
			{
				okCode = new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode("OK", 0);
				totalOverloadCode = new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode("TOTAL_OVERLOAD", 1);
				overloadCode = new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode("OVERLOAD", 2);
				underloadCode = new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode("UNDERLOAD", 3);
				noMatchUnderloadCode = new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode("NO_MATCH_UNDERLOAD", 4);
				noMatchOverloadCode = new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode("NO_MATCH_OVERLOAD", 5);
				maxTimeCode = new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode("MAXTIME", 6);
				// Built only after all seven constants exist, so no entry is null; its order must
				// stay aligned with the ordinals passed above.
				allCodes = new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode[]{okCode, totalOverloadCode, overloadCode, underloadCode, noMatchUnderloadCode, noMatchOverloadCode, maxTimeCode};
			}
			
			/// <summary>
			/// This property and the six after it return the same singletons as the static fields,
			/// so identity comparison between codes holds.
			/// </summary>
			public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode OK
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return okCode;
				}
				
			}
			
			public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode TOTAL_OVERLOAD
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return totalOverloadCode;
				}
				
			}
			
			public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode OVERLOAD
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return overloadCode;
				}
				
			}
			
			public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode UNDERLOAD
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return underloadCode;
				}
				
			}
			
			public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode NO_MATCH_UNDERLOAD
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return noMatchUnderloadCode;
				}
				
			}
			
			public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode NO_MATCH_OVERLOAD
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return noMatchOverloadCode;
				}
				
			}
			
			public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode MAXTIME
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return maxTimeCode;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Pairs one node depot and one resource depot with a list of exchange helpers; like the helper
	/// class, it is read-only after construction.
	/// </summary>
	public class ExchangeDepots : global::java.lang.Object
	{
		private global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot resourceDepot;
		private global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot nodeDepot;
		private global::java.util.List exchangeHelpers;
		
		public virtual global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ResourceDepot()
		{
			return resourceDepot;
		}
		
		/// <summary>
		/// The node depot comes first in the parameter list and the resource depot second. The
		/// helper list is kept by reference, so the caller's later edits remain visible through
		/// ExchangeHelpers().
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ExchangeDepots(global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot nodeDepot, global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot resourceDepot, global::java.util.List exchangeHelpers)
		{
			
			this.exchangeHelpers = new global::java.util.ArrayList();
			this.resourceDepot = resourceDepot;
			this.nodeDepot = nodeDepot;
			this.exchangeHelpers = exchangeHelpers;
		}
		
		public virtual global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot NodeDepot()
		{
			return nodeDepot;
		}
		
		public virtual global::java.util.List ExchangeHelpers()
		{
			return exchangeHelpers;
		}
	}
}


namespace com.draravan.jopt.member.unit.converter.openlocation
{
	/// <summary>
	/// Base for OpenLocation that holds the conversion logic: subclasses supply only code(), and
	/// toPos() and the static helpers convert between code strings and Positions.
	/// </summary>
	public abstract class OpenLocationBase : global::java.lang.Object
	{
		public abstract string code();
		
		/// <summary>
		/// A round trip through from and then to returns the centre of the encoded cell rather than
		/// the original point, so the two positions differ slightly.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.Position to(global::com.draravan.jopt.member.unit.converter.openlocation.OpenLocation ol)
		{
			// Decodes the stored code; latitude and longitude are the centre of the decoded area,
			// so a code that cannot be decoded fails here rather than yielding a position.
			global::com.google.openlocationcode.OpenLocationCode.CodeArea codeArea = global::com.google.openlocationcode.OpenLocationCode.decode(ol.code());
			return com.draravan.jopt.config.types.Position.builder().latitude(codeArea.getCenterLatitude()).longitude(codeArea.getCenterLongitude()).build();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpenLocationBase()
		{
			
		}
		
		/// <summary>
		/// Validation hook that validate calls on every new OpenLocation. It is empty and
		/// OpenLocation does not override it, so any non-null string is accepted, and a malformed
		/// code only fails later when to decodes it.
		/// </summary>
		protected internal virtual void check()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.config.types.Position toPos()
		{
			// Casts this to OpenLocation, so calling it on any other subclass of OpenLocationBase
			// throws at the cast.
			return to((OpenLocation) this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string from(global::com.draravan.jopt.config.types.Position p)
		{
			// Encodes with the library's default code length, so the result depends on the
			// position alone.
			return global::com.google.openlocationcode.OpenLocationCode.encode(p.latitude(), p.longitude());
		}
	}
	
	/// <summary>
	/// Immutable value type around a single code string; equality, hashing and toString all depend
	/// only on that string.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefault()]
	[global::javax.annotation.CheckReturnValue()]
	public sealed class OpenLocation : global::com.draravan.jopt.member.unit.converter.openlocation.OpenLocationBase
	{
		/// <summary>
		/// Non-null on every creation path: of and withCode reject null, and build refuses to run
		/// until code() has stored a non-null value.
		/// </summary>
		private string codeValue;
		
		public override string code()
		{
			return codeValue;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private OpenLocation(OpenLocation original, string codeValue)
		{
			
			this.codeValue = codeValue;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private OpenLocation(string codeValue)
		{
			
			// Used only by of, so of(null) throws NullPointerException with the message "code"
			// before validate runs.
			this.codeValue = ((string) global::java.util.Objects.requireNonNull((object) codeValue, "code"));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static OpenLocation.ICodeStep builder()
		{
			// Returns the builder typed as ICodeStep, so callers must supply code before the build
			// method becomes reachable.
			return new OpenLocation.Builder((OpenLocation.AccessMarker) null);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(int synthetic, OpenLocation another)
		{
			// Ordinal, case-sensitive string comparison, so two codes that differ only in letter
			// case are not equal.
			return global::System.String.Equals(codeValue, another.codeValue);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static OpenLocation validate(OpenLocation instance)
		{
			// Runs the check hook and then returns the same instance, so every factory path can
			// end with a single return validate(...).
			instance.check();
			return instance;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpenLocation withCode(string str)
		{
			// Null is rejected before the comparison, so codeValue.Equals never sees a null argument.
			string newValue = ((string) global::java.util.Objects.requireNonNull((object) str, "code"));
			// Returns the current instance when the code is unchanged, which avoids an allocation
			// and keeps reference identity.
			if (codeValue.Equals(newValue))
			{
				return this;
			}
			return validate(new OpenLocation(this, newValue));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals([global::javax.annotation.Nullable()] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			// Only an OpenLocation can be equal, and only if its code string matches; for other
			// types the short-circuit skips equalTo, so no cast is attempted.
			return (((obj is OpenLocation) && this.equalTo(0, (OpenLocation) obj)) ? true : false);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Starting from 5381, h becomes 5381 + (5381 << 5) = 5381 + 172192 = 177573, plus the
			// Java hash of the code. Equal codes therefore give equal hashes, which matches
			// equals.
			int h = 5381;
			h += (h << 5) + global::java.lang.String.instancehelper_hashCode(codeValue);
			return h;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Guava's helper produces text of the form OpenLocation{code=...}; omitNullValues has
			// no effect here because codeValue is never null.
			return global::com.google.common.@base.MoreObjects.toStringHelper("OpenLocation").omitNullValues().@add("code", (object) codeValue).ToString();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static OpenLocation of(string str)
		{
			return validate(new OpenLocation(str));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static OpenLocation copyOf(global::com.draravan.jopt.member.unit.converter.openlocation.OpenLocationBase instance)
		{
			// An existing OpenLocation is returned as is, because it is immutable; any other
			// OpenLocationBase is rebuilt from its code.
			if (instance is OpenLocation)
			{
				return (OpenLocation) instance;
			}
			// The cast to Builder exposes the public code method directly, and that method throws
			// NullPointerException if the source returns a null code.
			return ((OpenLocation.Builder) OpenLocation.builder()).code(instance.code()).build();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal OpenLocation(OpenLocation original, string codeValue, OpenLocation.AccessMarker marker) : this(original, codeValue)
		{
			
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static OpenLocation Finish(OpenLocation instance)
		{
			return validate(instance);
		}
		
		/// <summary>
		/// AccessMarker's only constructor is private and no instance is created in this code, so
		/// null is the only value that ever reaches the marker parameters; the marker serves only
		/// to give the internal overloads a distinct signature.
		/// </summary>
		internal class AccessMarker : global::java.lang.Object
		{
			private AccessMarker()
			{
			}
		}
		
		/// <summary>
		/// Final stage of the staged builder: it is reached only through ICodeStep.code and offers
		/// nothing but build.
		/// </summary>
		public interface IBuildStep
		{
			global::com.draravan.jopt.member.unit.converter.openlocation.OpenLocation build();
		}
		
		/// <summary>
		/// Strict, single-use builder: each attribute may be set once, and build checks that all
		/// required attributes were set before it creates the instance.
		/// </summary>
		public sealed class Builder : global::java.lang.Object, global::com.draravan.jopt.member.unit.converter.openlocation.OpenLocation.IBuildStep, global::com.draravan.jopt.member.unit.converter.openlocation.OpenLocation.ICodeStep
		{
			private const long INIT_BIT_CODE = 1L;
			/// <summary>
			/// One bit per required attribute that is still missing. It starts at 1, with bit 0 for
			/// code, and reaches 0 once code has been set.
			/// </summary>
			private long initBits;
			[global::javax.annotation.Nullable()]
			private string codeValue;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Builder(OpenLocation.AccessMarker marker) : this()
			{
				
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public OpenLocation build()
			{
				this.checkRequiredAttributes();
				// Passes null for both the original and the marker, then routes the new instance
				// through Finish so that it is validated like every other path.
				return OpenLocation.Finish(new OpenLocation((OpenLocation) null, codeValue, (OpenLocation.AccessMarker) null));
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public OpenLocation.Builder code(string str)
			{
				// Setting code a second time throws IllegalStateException instead of silently
				// replacing the first value.
				OpenLocation.Builder.checkNotIsSet(this.codeIsSet(), "code");
				codeValue = ((string) global::java.util.Objects.requireNonNull((object) str, "code"));
				// -2L has every bit set except bit 0, so 1 & -2 = 0. This clears the code bit and
				// leaves any other bit untouched.
				initBits &= -2L;
				return this;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				this.initBits = 1L;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string name)
			{
				int e = ((isSet) ? 1 : 0);
				if (e != 0)
				{
					throw new global::java.lang.IllegalStateException("Builder of OpenLocation is strict, attribute is already set: " + name);
				}
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				// Any remaining bit means a required attribute was never set; with code unset,
				// initBits is still 1 and build throws.
				if (this.initBits != 0)
				{
					throw new global::java.lang.IllegalStateException(this.formatRequiredAttributesMessage());
				}
			}
			
			private bool codeIsSet()
			{
				return ((initBits & 1L) == 0L);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList attributes = new global::java.util.ArrayList();
				if (!this.codeIsSet())
				{
					attributes.add("code");
				}
				// With code missing, the message ends in [code], from ArrayList.toString listing
				// the unset attribute names.
				return "Cannot build OpenLocation, some of required attributes are not set " + attributes.toString();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public OpenLocation.IBuildStep CodeBridge(string str)
			{
				return this.code(str);
			}
			
			/// <summary>
			/// Explicit implementation of the first stage, reached only through ICodeStep
			/// references such as the one builder() returns; it moves the caller on to the build
			/// stage.
			/// </summary>
			OpenLocation.IBuildStep OpenLocation.ICodeStep.code(string str)
			{
				return CodeBridge(str);
			}
		}
		
		/// <summary>
		/// First stage of the staged builder: its single method is the only way to reach
		/// IBuildStep, so a code must be provided before build.
		/// </summary>
		public interface ICodeStep
		{
			global::com.draravan.jopt.member.unit.converter.openlocation.OpenLocation.IBuildStep code(string str);
		}
	}
}
