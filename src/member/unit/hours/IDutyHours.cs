/*
 * Defines the contract for duty-hour entries, which are serializable, comparable to one another,
 * and expose a TimeWindow, a copy operation, a flavour and a preferred-hour flag. The nested
 * DutyHoursFlavour is a Java-style enum with exactly two constants, both created in its static
 * constructor.
 */
namespace com.draravan.jopt.member.unit.hours
{
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;

	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;

	using IKVM.Attributes;
	using java.io;
	using java.lang;

	///  <seealso cref= TimeWindow </seealso>
	[Signature("Ljava/lang/Object;Ljava/io/Serializable;Ljava/lang/Comparable<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;"), Implements(new string[]{ "java.io.Serializable", "java.lang.Comparable" })]
	public interface IDutyHours : Serializable.__Interface, Comparable
	{
		[global::System.Serializable, Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/hours/IDutyHours$DutyHoursFlavour;>;")]
		public sealed class DutyHoursFlavour : Enum
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static DutyHoursFlavour WohFlavourInstance;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static DutyHoursFlavour OphFlavourInstance;

			/// <summary>
			/// Holds both constants in ordinal order; values hands out copies of it.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static DutyHoursFlavour[] FlavourValues;

			[Signature("()V")]
			private DutyHoursFlavour(string b, int c) : base(b, c)
			{
				global::System.GC.KeepAlive(this);
			}

			/// <summary>
			/// Returns a clone, so a caller that changes the returned array leaves the shared order
			/// intact.
			/// </summary>
			public static DutyHoursFlavour[] values()
			{
				return (DutyHoursFlavour[])FlavourValues.Clone();
			}

			/// <summary>
			/// Matches the constant name exactly: "OPH_FLAVOUR" yields OPH_FLAVOUR, and an unknown
			/// name makes Java's Enum.valueOf throw IllegalArgumentException.
			/// </summary>
			public static DutyHoursFlavour valueOf(string str)
			{
				return (DutyHoursFlavour)Enum.valueOf(ikvm.@internal.ClassLiteral<DutyHoursFlavour>.Value, str);
			}

			/// <summary>
			/// The constants must be built before FlavourValues is filled, and the ordinals 0 and 1
			/// match their positions in that array.
			/// </summary>
			static DutyHoursFlavour()
			{
				WohFlavourInstance = new DutyHoursFlavour("WOH_FLAVOUR", 0);
				OphFlavourInstance = new DutyHoursFlavour("OPH_FLAVOUR", 1);
				FlavourValues = new DutyHoursFlavour[]
				{
					WohFlavourInstance,
					OphFlavourInstance
				};
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static DutyHoursFlavour WOH_FLAVOUR
			{
				[HideFromJava]
				get
				{
					return WohFlavourInstance;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static DutyHoursFlavour OPH_FLAVOUR
			{
				[HideFromJava]
				get
				{
					return OphFlavourInstance;
				}
			}
		}

		// Supplies the begin and end milliseconds that DutyHoursOrderings sorts by.
		TimeWindow getTimeWindow();

		IDutyHours Copy();

		DutyHoursFlavour getFlavour();

		void setIsPrefferedHour(bool b);

		bool isPrefferedHour();
	}

}
