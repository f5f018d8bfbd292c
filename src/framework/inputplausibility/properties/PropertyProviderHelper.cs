/*
 * Holds the optimizer's tuning flags, penalty weights, limits and margins, starting from defaults
 * set in the constructor. invokePropertyItems then overwrites most of them from a map of
 * PropertyItem entries keyed by property name, parsing each validated string as a boolean, int,
 * long, double or fixed upper-case tag. For most cost weights the reader also attaches a nested
 * formatter Function to the same PropertyItem. When applied, that formatter ignores its argument
 * and returns the helper's current field through Double.toString, so the item can get a string
 * that tracks later setter calls. Most setters store their value as given; the population-size
 * setter also depends on performance mode being set first.
 */
namespace com.draravan.jopt.framework.inputplausibility.properties
{
	using java.lang;
	using java.util;
	using java.util.function;
	using PropertyItem = com.draravan.jopt.framework.inputplausibility.properties.validation.PropertyItem;

	/// <summary>
	/// Each instance carries its own configuration state, and nothing here is static except
	/// FALSE_TAG, so two instances can hold different settings side by side.
	/// </summary>
	public class PropertyProviderHelper : Object
	{
		/// <summary>
		/// Exact upper-case text that the tag readers compare against for the false case, while the
		/// true case is written inline as "TRUE". A value spelled any other way, such as "false" or
		/// "False", matches neither branch and leaves the target field at its previous value.
		/// </summary>
		private const string FALSE_TAG = "FALSE";

		/// <summary>
		/// Starts at 20 and is changed only through setSampleSizeForSelection, because none of the
		/// readers assign it.
		/// </summary>
		private int sampleSizeForSelection;
		private int pReproduction;
		private int pMutation;
		private int pRecombination;
		private int pReplacement;
		private int pRecombinationArc;

		private int jOptAlgorithmType;
		private double joptResourceWorkingTimeBalance;
		private double jOptWeightDailyWorkingHours;
		private double jOptWeightEnergyEfficiency;
		private double jOptWeighBreak;
		private int weightOvertime;
		private double jOptWeightIdleTime;
		/// <summary>
		/// Assigned straight from JOpt.Algorithm.LimitedOX with Integer.parseInt, bypassing any
		/// setter; the default is 1.
		/// </summary>
		private int jOptLimitedOX;
		private int jOptFuzzyDemand;
		/// <summary>
		/// Encoded as 1 for the "TRUE" tag and 0 for FALSE_TAG. Any other string keeps the current
		/// value, which is 1 right after construction.
		/// </summary>
		private int jOptTimewindowIncludesServiceTime;
		private int jOptOptimizationRule;
		/// <summary>
		/// Encoded as 0 for "CLOSED" and 1 for "OPEN". Any other route type string leaves the
		/// previous value in place.
		/// </summary>
		private int jOptRouteType;
		private double jOptWeightMandatoryResource;
		/// <summary>
		/// Stored as 1 or 0 from the TRUE/FALSE tags of
		/// JOpt.CapacityDegradation.TreatSameLocationsAsOne, and left unchanged for any other text.
		/// </summary>
		private int joptCapacityDegradationTreatSameLocationsAsOne;
		/// <summary>
		/// Encoded as 0 for "FULL" and 1 for "SELECTIVE", and unchanged for any other text.
		/// </summary>
		private int jOptAssessorType;
		/// <summary>
		/// Both flags come from tag strings rather than Boolean.parseBoolean, so only the exact
		/// text "TRUE" or FALSE_TAG changes them; a lower-case "true" leaves them as they were.
		/// </summary>
		private bool jOptCOAutoSyncJoptTime;
		private bool jOptCOActiveTimeTrigger;
		private double jOptExternalStayFreeHoursUntilCost;
		/// <summary>
		/// Must be read before the population size, because setjOptPopulationSize consults it
		/// through isUsePerformanceMode.
		/// </summary>
		private bool joptSettingUsePerformanceMode;
		private double jOptWeightCompactAtBeginning;
		private double jOptWeightNodeCompactAtBeginning;
		private double jOptWeightTimeWindow;
		private double jOptWeightFlexTimePenalty;
		private double jOptWeightTotalDistance;
		private double jOptWeightRouteDistance;
		private double jOptWeightDistanceExceeded;
		private double jOptWeightMaxTimeExceeded;
		private double jOptWeightResourceLocationBias;
		private double jOptWeightRouteTime;
		private double jOptWeightCO2;
		private double jOptWeightColorCapacity;
		private double jOptWeightTotalTime;
		/// <summary>
		/// Read from JOptWeight.TimeWindow.OfferedNodeCostMulitplier with no formatter attached;
		/// the default is 2.0.
		/// </summary>
		private double joptOfferedNodesCostMultiplierWhenViolatingTimeWindow;
		private double jOptWeightResourceActive;
		private double jOptWeightNodeType;
		private double jOptWeightExpertiseLevelPreference;
		private double jOptWeightPreferableResource;
		private double jOptWeightUnPreferableResource;
		private double jOptWeightRelationships;
		private double jOptWeightCapacity;
		private double jOptWeightUselessUnloadAll;

		private double jOptWeightWorkingTime;
		private double weightEarlyArrival;
		private double weightLateArrival;
		private double weightServiceHours;
		private double weightEarlyArrivalFirstNode;
		private double jOptWeightResourceLocationDrivingDistance;
		private double jOptWeightResourceLocationDrivingTime;
		private double jOptWeightZoneCode;
		private double jOptWeightNodeImportance;

		/// <summary>
		/// After readInOptiValues this is at least 1, since that reader lifts zero or negative
		/// parsed counts to 1. setjOptNumCPUCores alone applies no such floor.
		/// </summary>
		private int jOptNumCPUCores;

		private int jOptGenerationCount;
		private int joptAutoFilterLateMargin;
		private int joptAutoForceFilterLateMargin;
		private int joptAutoFilterEarlyMargin;
		private int joptAutoForceFilterEarlyMargin;
		private int joptAutoFilterWorkingHoursExceedMargin;
		private int joptAutoForceFilterWorkingHoursExceedMargin;
		private int joptAutoFilterRouteDistanceExceedMargin;
		private int joptAutoForceFilterRouteDistanceExceedMargin;

		/// <summary>
		/// When true, readInOptiValues replaces the parsed core count with 1. The constructor sets
		/// it to false, and the readers never assign it.
		/// </summary>
		private bool limitMulticore;
		private double jOptWeightAfterEndAnchor;

		private int joptNumIterations;
		private double joptRate;
		private double joptT0;
		private double joptT0LoadedSnapshotWithSolution;
		private int joptNumRep;
		private double geOnProgressOutputPercentage;
		private double saOnProgressOutputPercentage;
		private int numSAOperatorReselects;
		private bool saOperatorReselect;
		private int numGEOperatorReselects;
		private bool geOperatorReselect;
		private int realtionNetworkNestingLimit;
		/// <summary>
		/// Holds 50 whenever performance mode was on at the moment setjOptPopulationSize ran;
		/// otherwise it holds the value that was passed in.
		/// </summary>
		private int jOptPopulationSize;
		private bool jOptAssisted;
		private bool operatorRequireHoursOverlap;

		private bool clusterAutoZoneCode;
		private bool clusterDebugOutput;
		private bool clusterAutoZoneCodeIsHard;
		private int clusterResourceSplitValue;
		private int clusterResourceDutyHoursSplitValue;
		private double clusterConstructionMaxDurationUtilization;
		private double clusterConstructionMaxDistanceUtilization;
		private bool clusterReassignOrphanedNodes;

		private bool joptDoPlausibilityCheck;
		private bool joptDoPlausibilityCapacityCheck;

		private bool useSelectiveAutoFilter;
		private bool useSelectiveAutoFilterEarly;
		private bool useSelectiveAutoFilterLate;
		private bool useSelectiveAutoFilterDB;
		private bool useSelectiveAutoFilterCO;
		private bool useSelectiveAutoFilterResMis;
		private bool useSelectiveAutoFilterCondition;
		private bool useSelectiveAutoFilterRelation;
		private bool useSelectiveAutoFilterWHE;
		private bool useAutoFilter;
		/// <summary>
		/// Raised to true by readInAutoFilterValues when either the full or the selective auto
		/// filter flag is set. That reader never lowers it, so it returns to false only through
		/// setGlobalAutoFilterNecessary.
		/// </summary>
		private bool globalAutoFilterNecessary;
		private bool useSelectiveAutoFilterRD;
		private bool useSelectiveAutoFilterAA;

		private bool autoFilterCanDisableNodeProtection;

		private bool autoCreateIdlePillar;

		private bool lockdownForUnchangedRoutes;

		/// <summary>
		/// Offsets are parsed with Long.parseLong and default to 0; a value with a decimal point
		/// makes the reader throw.
		/// </summary>
		private long blockPillarStartOffsetMillis;
		private long blockPillarEndOffsetMillis;
		private bool joptEntityValidationCheck;

		private bool useStrictModeInLastAutoFilterExecution;
		private bool usePostOptimizationAfterStrictFiltering;
		private bool isDelocatedIdleTime;

		private bool movingEventNodes;
		private bool keepZeroDriveForEventNodes;

		private int operator2OptThreshold;

		private double jOptWeightDistanceVariationPattern;
		private double jointVisitDurationMaxRadiusMeter;
		private double jointVisitDurationRouteTimeBonusFactor;

		private bool autoFilterTryAvoidSplittingJoinedClusters;
		private bool autoFilterTryGracefulNodeFiltering;
		/// <summary>
		/// These two fields are written by setAutoFilterThrowBeforeFilteringResult and
		/// setAutoFilterThrowAfterFilteringResult, and read back by the matching isAutoFilterThrow
		/// getters.
		/// </summary>
		private bool isBeforeNodeFilteringResult;
		private bool isAfterNodeFilteringResult;

		private bool tryUsedCluster2Opt;
		private bool tryUsedClusterInsertion;
		private bool costSuppressionForInactiveFinalizedRoutes;
		private bool useAverageCost;

		private bool pillarDropperAllowRescheduleWorkinghoursExceeded;
		private bool pillarDropperAllowRescheduleMaxDistanceExceeded;
		private int autoFilterImportanceThresholdForCollectivePenalization;

		private bool doUseJointVisitDurationDistanceDivider;
		/// <summary>
		/// The flag and its multiplier are both read from JOpt.Clustering keys spelled with
		/// "Penlalize"; the multiplier defaults to 1.0.
		/// </summary>
		private bool penlalizeZoneCodeCrossing;
		private double penlalizeZoneCodeCrossingMultiplier;

		public virtual double getJointVisitDurationMaxRadiusMeter()
		{
			return jointVisitDurationMaxRadiusMeter;
		}

		public virtual int getjOptClusterResourceSplitValue()
		{
			return clusterResourceSplitValue;
		}

		public virtual int getjOptClusterResourceDutyHoursSplitValue()
		{
			return clusterResourceDutyHoursSplitValue;
		}

		public virtual bool isInputPlausibilityCapacityCheck()
		{
			return joptDoPlausibilityCapacityCheck;
		}

		public virtual bool isInputPlausibilityCheck()
		{
			return joptDoPlausibilityCheck;
		}

		/// <summary>
		/// Changing the mode after setjOptPopulationSize has run does not alter the stored
		/// population size; only later calls to that setter see the new mode.
		/// </summary>
		public virtual void setIsUsePerformanceMode(bool value)
		{
			joptSettingUsePerformanceMode = value;
		}

		/// <summary>
		/// Sets every default in one place, so a fresh instance is usable before
		/// invokePropertyItems runs, and any field that no reader touches keeps the value given
		/// here. Several double fields take float literals such as 1.0f and 0.0f, which convert to
		/// exactly the same double values.
		/// </summary>
		public PropertyProviderHelper()
		{
			sampleSizeForSelection = 20;
			jOptAlgorithmType = 0;
			joptResourceWorkingTimeBalance = 0.0f; // resource working time balance weight
			jOptWeightDailyWorkingHours = 1.0f; // daily working hours weight
			jOptWeightEnergyEfficiency = 0.0f; // energy efficiency weight
			jOptWeighBreak = 1.0f;
			weightOvertime = 20;
			jOptWeightIdleTime = 0.0f;
			jOptLimitedOX = 1; // limited order crossover
			jOptFuzzyDemand = 0;
			jOptTimewindowIncludesServiceTime = 1;
			jOptOptimizationRule = 0;
			jOptRouteType = 0; // closed routes
			jOptWeightMandatoryResource = 1.0f; // resource preference mandatory
			joptCapacityDegradationTreatSameLocationsAsOne = 0; //in the simulation of capacity degradation, treat consecutive activities at the same locations as one
			jOptAssessorType = 0; // full solution assessment
			jOptCOAutoSyncJoptTime = false;
			jOptCOActiveTimeTrigger = false;
			// Default used until readInPopValues assigns JOpt.ExternalStay.StayFreeHours directly
			// to the field.
			jOptExternalStayFreeHoursUntilCost = 16.0;
			joptSettingUsePerformanceMode = false;
			// weights
			jOptWeightCompactAtBeginning = 1.0f; // weight compacting visits at beginning
			jOptWeightNodeCompactAtBeginning = 0.0f; // weight compacting visits at beginning
			jOptWeightTimeWindow = 1.0f; // time window violation weight
			jOptWeightFlexTimePenalty = 0.0f; 
			jOptWeightTotalDistance = 1.0f; // total route distance weight
			jOptWeightRouteDistance = 1.0f; // route distance weight
			// These exceeded-limit weights have no inline notes; readInPopValues replaces them
			// with JOptWeight.DistanceExceeded and JOptWeight.TimeExceeded.
			jOptWeightDistanceExceeded = 10.0;
			jOptWeightMaxTimeExceeded = 100.0;
			jOptWeightResourceLocationBias = 0.0f; // resource location bias weight
			jOptWeightRouteTime = 1.0f; // route time weight
			jOptWeightCO2 = 0.0f; // CO2 weight
			jOptWeightColorCapacity = 10.0; // color capacity weight
			jOptWeightTotalTime = 1.0f; // total time weight
			joptOfferedNodesCostMultiplierWhenViolatingTimeWindow = 2.0; // the cost factor which is finally added when a node is offered but starts violating its time window
			jOptWeightResourceActive = 0.0f; // resource utilization weight
			jOptWeightNodeType = 1.0f; // node type & condition weight
			jOptWeightExpertiseLevelPreference = 1.0f; // expertise level preference weight
			jOptWeightPreferableResource = 1.0f; // resource preference preferable
			jOptWeightUnPreferableResource = 1.0f; // node resource preference unpreferable
			jOptWeightRelationships = 100.0;
			jOptWeightCapacity = 50.0;
			jOptWeightUselessUnloadAll = 1.0f; // more than one consecutive "useless" unload visit

			// time related
			jOptWeightWorkingTime = 5.0; // resource working hours weight
			// Arrival and service-hour weights that readInPopValues overwrites with the
			// JOptWeight.TimeWindow.* factors, each of which then gets a formatter.
			weightEarlyArrival = 10.0;
			weightLateArrival = 100.0;
			weightServiceHours = 10.0;
			weightEarlyArrivalFirstNode = 1.0f;
			jOptWeightResourceLocationDrivingDistance = 1.0f; // maximal driving distance to resource location
			jOptWeightResourceLocationDrivingTime = 1.0f; // maximal driving time to resource location
			jOptWeightZoneCode = 10.0;
			jOptWeightNodeImportance = 1.0f;

			// Default of 4 cores, which readInOptiValues replaces with the truncated and floored
			// JOpt.NumCPUCores value.
			jOptNumCPUCores = 4;
			jOptGenerationCount = 10000;
			joptAutoFilterLateMargin = 0;
			joptAutoForceFilterLateMargin = 0;
			joptAutoFilterEarlyMargin = 0;
			joptAutoForceFilterEarlyMargin = 0;
			joptAutoFilterWorkingHoursExceedMargin = 0;
			joptAutoForceFilterWorkingHoursExceedMargin = 0;
			joptAutoFilterRouteDistanceExceedMargin = 0;
			joptAutoForceFilterRouteDistanceExceedMargin = 0;

			limitMulticore = false;
			jOptWeightAfterEndAnchor = 1000.0;

			// Defaults for the SA settings; readInSAValues overwrites every one of these except
			// jOptPopulationSize, which readInOptiValues sets.
			joptNumIterations = 500000;
			joptRate = 0.999985;
			joptT0 = 10.0;
			joptT0LoadedSnapshotWithSolution = 0.1;
			joptNumRep = 1;
			geOnProgressOutputPercentage = 1.0f;
			saOnProgressOutputPercentage = 1.0f;
			numSAOperatorReselects = 5;
			saOperatorReselect = false;
			numGEOperatorReselects = 3;
			geOperatorReselect = false;
			realtionNetworkNestingLimit = 100;
			// The population default of 300 is only the starting value; readInOptiValues passes
			// the configured size through setjOptPopulationSize, which may replace it with 50.
			jOptPopulationSize = 300;
			jOptAssisted = true;
			operatorRequireHoursOverlap = true;

			clusterAutoZoneCode = false;
			clusterDebugOutput = false;
			clusterAutoZoneCodeIsHard = false;
			clusterResourceSplitValue = 30;
			clusterResourceDutyHoursSplitValue = 10;
			clusterConstructionMaxDurationUtilization = 80.0;
			clusterConstructionMaxDistanceUtilization = 200.0;
			clusterReassignOrphanedNodes = true;

			// Both plausibility checks start enabled until JOpt.plausibility.doInputCheck and its
			// capacity sub-key are read.
			joptDoPlausibilityCheck = true;
			joptDoPlausibilityCapacityCheck = true;

			// Every auto filter flag starts off, so globalAutoFilterNecessary stays false unless a
			// reader or a setter turns a filter on.
			useSelectiveAutoFilter = false;
			useSelectiveAutoFilterEarly = false;
			useSelectiveAutoFilterLate = false;
			useSelectiveAutoFilterDB = false;
			useSelectiveAutoFilterCO = false;
			useSelectiveAutoFilterResMis = false;
			useSelectiveAutoFilterCondition = false;
			useSelectiveAutoFilterRelation = false;
			useSelectiveAutoFilterWHE = false;
			useAutoFilter = false;
			globalAutoFilterNecessary = false;
			useSelectiveAutoFilterRD = false;
			useSelectiveAutoFilterAA = false;


			autoFilterCanDisableNodeProtection = false;

			autoCreateIdlePillar = false;

			// Lockdown starts enabled, and the block pillar offsets below start at zero
			// milliseconds.
			lockdownForUnchangedRoutes = true;

			blockPillarStartOffsetMillis = 0L;
			blockPillarEndOffsetMillis = 0L;
			joptEntityValidationCheck = false;

			useStrictModeInLastAutoFilterExecution = true;
			usePostOptimizationAfterStrictFiltering = true;
			isDelocatedIdleTime = false;

			movingEventNodes = true;
			keepZeroDriveForEventNodes = false;

			operator2OptThreshold = 10;

			jOptWeightDistanceVariationPattern = 0.0f;
			jointVisitDurationMaxRadiusMeter = 10.0;
			jointVisitDurationRouteTimeBonusFactor = 0.0f;

			autoFilterTryAvoidSplittingJoinedClusters = false;
			autoFilterTryGracefulNodeFiltering = true;
			isBeforeNodeFilteringResult = false;
			isAfterNodeFilteringResult = false;

			tryUsedCluster2Opt = false;
			tryUsedClusterInsertion = false;
			costSuppressionForInactiveFinalizedRoutes = false;
			useAverageCost = false;

			pillarDropperAllowRescheduleWorkinghoursExceeded = true;
			pillarDropperAllowRescheduleMaxDistanceExceeded = true;
			// Default importance threshold of 5, replaced by the integer under
			// JOpt.AutoFilter.collectivePenalization.maxImportance.
			autoFilterImportanceThresholdForCollectivePenalization = 5;

			doUseJointVisitDurationDistanceDivider = false;
			penlalizeZoneCodeCrossing = false;
			penlalizeZoneCodeCrossingMultiplier = 1.0f;
		}

		/// <summary>
		/// Runs the five readers in a fixed order over the same map, and the order matters for
		/// shared state. readInOptiValues sets performance mode before it calls
		/// setjOptPopulationSize, and readInAutoFilterValues derives globalAutoFilterNecessary from
		/// flags it has just read. Each reader fetches its keys with Map.get, so a missing key
		/// returns null and the following getValidatedPropertyValue call throws. That stops the
		/// remaining readers and leaves the fields assigned so far already overwritten.
		/// </summary>
		public virtual void invokePropertyItems(Map m)
		{
			readInOptiValues(m);
			readInPopValues(m);
			readInSAValues(m);
			readInAutoFilterValues(m);
			readInEntityValidationManagerProperties(m);
		}

		public virtual double getWeightEarlyArrival()
		{
			return weightEarlyArrival;
		}

		public virtual double getWeightEarlyArrivalFirstNode()
		{
			return weightEarlyArrivalFirstNode;
		}

		public virtual double getWeightLateArrival()
		{
			return weightLateArrival;
		}

		public virtual int getjOptNumCPUCores()
		{
			return jOptNumCPUCores;
		}

		public virtual double getjOptWeightAfterEndAnchor()
		{
			return jOptWeightAfterEndAnchor;
		}

		public virtual double getjOptWeightCO2()
		{
			return jOptWeightCO2;
		}

		public virtual double getjOptWeightCapacity()
		{
			return jOptWeightCapacity;
		}

		public virtual double getjOptWeightColorCapacity()
		{
			return jOptWeightColorCapacity;
		}

		public virtual double getjOptWeightCompactAtBeginning()
		{
			return jOptWeightCompactAtBeginning;
		}

		public virtual double getjOptWeightDistanceVariationPattern()
		{
			return jOptWeightDistanceVariationPattern;
		}

		public virtual double getjOptWeightExpertiseLevelPreference()
		{
			return jOptWeightExpertiseLevelPreference;
		}

		public virtual double getjOptWeightFlexTimePenalty()
		{
			return jOptWeightFlexTimePenalty;
		}

		/// <summary>
		/// Backed by jOptWeightDistanceExceeded, which is read from the JOptWeight.DistanceExceeded
		/// key.
		/// </summary>
		public virtual double getjOptWeightMaxDistanceExceeded()
		{
			return jOptWeightDistanceExceeded;
		}

		public virtual double getjOptWeightMaxTimeExceeded()
		{
			return jOptWeightMaxTimeExceeded;
		}

		public virtual double getjOptWeightNodeCompactAtBeginning()
		{
			return jOptWeightNodeCompactAtBeginning;
		}

		public virtual double getjOptWeightNodeImportance()
		{
			return jOptWeightNodeImportance;
		}

		public virtual double getjOptWeightNodeType()
		{
			return jOptWeightNodeType;
		}

		public virtual double getjOptWeightPreferableResource()
		{
			return jOptWeightPreferableResource;
		}

		public virtual double getjOptWeightRelationships()
		{
			return jOptWeightRelationships;
		}

		public virtual double getjOptWeightResourceActive()
		{
			return jOptWeightResourceActive;
		}

		public virtual double getjOptWeightResourceLocationBias()
		{
			return jOptWeightResourceLocationBias;
		}

		/// <summary>
		/// Returns joptResourceWorkingTimeBalance, the field filled from
		/// JOptWeight.ResourceWorkingTimeBalance.
		/// </summary>
		public virtual double getjOptWeightResourceWorkingTimeBalance()
		{
			return joptResourceWorkingTimeBalance;
		}

		public virtual double getjOptWeightRouteDistance()
		{
			return jOptWeightRouteDistance;
		}

		public virtual double getjOptWeightRouteTime()
		{
			return jOptWeightRouteTime;
		}

		/// <summary>
		/// Returns weightServiceHours, the field filled from JOptWeight.TimeWindow.ServiceHours.
		/// </summary>
		public virtual double getjOptWeightServiceHours()
		{
			return weightServiceHours;
		}

		public virtual double getjOptWeightTimeWindow()
		{
			return jOptWeightTimeWindow;
		}

		public virtual double getjOptWeightTotalDistance()
		{
			return jOptWeightTotalDistance;
		}

		public virtual double getjOptWeightTotalTime()
		{
			return jOptWeightTotalTime;
		}

		public virtual double getjOptWeightUnPreferableResource()
		{
			return jOptWeightUnPreferableResource;
		}

		public virtual double getjOptWeightWorkingTime()
		{
			return jOptWeightWorkingTime;
		}

		public virtual double getjOptWeightZoneCode()
		{
			return jOptWeightZoneCode;
		}

		public virtual bool isUseAutoFilter()
		{
			return useAutoFilter;
		}

		public virtual bool isUsePerformanceMode()
		{
			return joptSettingUsePerformanceMode;
		}

		public virtual bool isUseSelectiveAutoFilter()
		{
			return useSelectiveAutoFilter;
		}

		/// <summary>
		/// Ignores its argument and returns the current time window weight as text, so a property
		/// written as "1e0" comes back as "1.0". TimeWindowWeightFormatter is the only caller.
		/// </summary>
		private string formatTimeWindowWeight(string value)
		{
			return Double.toString(getjOptWeightTimeWindow());
		}

		/// <summary>
		/// Returns the node importance weight through Double.toString; with the default of 1.0 that
		/// is "1.0".
		/// </summary>
		private string formatNodeImportanceWeight(string value)
		{
			return Double.toString(getjOptWeightNodeImportance());
		}

		/// <summary>
		/// Returns the capacity weight as text, which is "50.0" while the constructor default is
		/// still in place.
		/// </summary>
		private string formatCapacityWeight(string value)
		{
			return Double.toString(getjOptWeightCapacity());
		}

		/// <summary>
		/// Text form of the route distance weight. It reads the field through its getter, so the
		/// result reflects the latest setter call rather than the original property string.
		/// </summary>
		private string formatRouteDistanceWeight(string value)
		{
			return Double.toString(getjOptWeightRouteDistance());
		}

		/// <summary>
		/// Text form of the distance-exceeded weight, read via getjOptWeightMaxDistanceExceeded.
		/// For example, a stored 10.0 gives "10.0".
		/// </summary>
		private string formatMaxDistanceExceededWeight(string value)
		{
			return Double.toString(getjOptWeightMaxDistanceExceeded());
		}

		/// <summary>
		/// Returns the max-time-exceeded weight as text, "100.0" at the default.
		/// </summary>
		private string formatMaxTimeExceededWeight(string value)
		{
			return Double.toString(getjOptWeightMaxTimeExceeded());
		}

		/// <summary>
		/// Returns the resource location bias weight as text; the default of 0.0 gives "0.0".
		/// </summary>
		private string formatResourceLocationBiasWeight(string value)
		{
			return Double.toString(getjOptWeightResourceLocationBias());
		}

		/// <summary>
		/// Returns the route time weight formatted by Double.toString; the argument is not
		/// consulted.
		/// </summary>
		private string formatRouteTimeWeight(string value)
		{
			return Double.toString(getjOptWeightRouteTime());
		}

		/// <summary>
		/// Returns the CO2 weight as text; a property "0" is stored as 0.0 and returned as "0.0".
		/// </summary>
		private string formatCo2Weight(string value)
		{
			return Double.toString(getjOptWeightCO2());
		}

		/// <summary>
		/// Returns the distance variation pattern weight as text, "0.0" by default.
		/// </summary>
		private string formatDistanceVariationPatternWeight(string value)
		{
			return Double.toString(getjOptWeightDistanceVariationPattern());
		}

		/// <summary>
		/// Returns the color capacity weight as text, "10.0" at the default.
		/// </summary>
		private string formatColorCapacityWeight(string value)
		{
			return Double.toString(getjOptWeightColorCapacity());
		}

		/// <summary>
		/// Returns the total time weight as text; any change made later through
		/// setjOptWeightTotalTime shows up here.
		/// </summary>
		private string formatTotalTimeWeight(string value)
		{
			return Double.toString(getjOptWeightTotalTime());
		}

		/// <summary>
		/// Reads weightEarlyArrival through getWeightEarlyArrival; the default of 10.0 yields
		/// "10.0".
		/// </summary>
		private string formatEarlyArrivalWeight(string value)
		{
			return Double.toString(getWeightEarlyArrival());
		}

		/// <summary>
		/// Returns the resource working time balance weight as text, "0.0" by default.
		/// </summary>
		private string formatResourceWorkingTimeBalanceWeight(string value)
		{
			return Double.toString(getjOptWeightResourceWorkingTimeBalance());
		}

		/// <summary>
		/// Returns the resource active weight as text, "0.0" by default.
		/// </summary>
		private string formatResourceActiveWeight(string value)
		{
			return Double.toString(getjOptWeightResourceActive());
		}

		/// <summary>
		/// Returns the node type weight as text. The same value also seeds the resource preference
		/// weights while readInPopValues runs.
		/// </summary>
		private string formatNodeTypeWeight(string value)
		{
			return Double.toString(getjOptWeightNodeType());
		}

		/// <summary>
		/// Returns the expertise level preference weight as text, "1.0" at the default.
		/// </summary>
		private string formatExpertiseLevelPreferenceWeight(string value)
		{
			return Double.toString(getjOptWeightExpertiseLevelPreference());
		}

		/// <summary>
		/// Returns the preferable resource weight as text, which is the value parsed from
		/// JOptWeight.PreferableResource once readInPopValues has finished.
		/// </summary>
		private string formatPreferableResourceWeight(string value)
		{
			return Double.toString(getjOptWeightPreferableResource());
		}

		/// <summary>
		/// Returns the unpreferable resource weight as text in the same way as its preferable
		/// counterpart.
		/// </summary>
		private string formatUnPreferableResourceWeight(string value)
		{
			return Double.toString(getjOptWeightUnPreferableResource());
		}

		/// <summary>
		/// Returns the working time weight as text, "5.0" at the default.
		/// </summary>
		private string formatWorkingTimeWeight(string value)
		{
			return Double.toString(getjOptWeightWorkingTime());
		}

		/// <summary>
		/// Returns the compacting weight as text; the value comes from the
		/// JOptWeight.CompactingFactor key.
		/// </summary>
		private string formatCompactAtBeginningWeight(string value)
		{
			return Double.toString(getjOptWeightCompactAtBeginning());
		}

		/// <summary>
		/// Returns the node compacting weight as text, "0.0" by default; the value comes from
		/// JOptWeight.NodeCompactingFactor.
		/// </summary>
		private string formatNodeCompactAtBeginningWeight(string value)
		{
			return Double.toString(getjOptWeightNodeCompactAtBeginning());
		}

		/// <summary>
		/// Returns the zone code weight as text, "10.0" at the default.
		/// </summary>
		private string formatZoneCodeWeight(string value)
		{
			return Double.toString(getjOptWeightZoneCode());
		}

		/// <summary>
		/// Returns the late arrival weight as text; a property "1e2" is stored as 100.0 and
		/// returned as "100.0".
		/// </summary>
		private string formatLateArrivalWeight(string value)
		{
			return Double.toString(getWeightLateArrival());
		}

		/// <summary>
		/// Returns the service hours weight as text through getjOptWeightServiceHours.
		/// </summary>
		private string formatServiceHoursWeight(string value)
		{
			return Double.toString(getjOptWeightServiceHours());
		}

		/// <summary>
		/// Returns the first-node early arrival weight as text, "1.0" at the default.
		/// </summary>
		private string formatEarlyArrivalFirstNodeWeight(string value)
		{
			return Double.toString(getWeightEarlyArrivalFirstNode());
		}

		/// <summary>
		/// Returns the after-end-anchor weight as text; the default of 1000.0 is still below the
		/// Double.toString threshold for exponent form, so it reads "1000.0".
		/// </summary>
		private string formatAfterEndAnchorWeight(string value)
		{
			return Double.toString(getjOptWeightAfterEndAnchor());
		}

		/// <summary>
		/// Returns the relationships weight as text, "100.0" at the default.
		/// </summary>
		private string formatRelationshipsWeight(string value)
		{
			return Double.toString(getjOptWeightRelationships());
		}

		/// <summary>
		/// Returns the total distance weight as text; its argument is ignored like in every other
		/// format method.
		/// </summary>
		private string formatTotalDistanceWeight(string value)
		{
			return Double.toString(getjOptWeightTotalDistance());
		}

		/// <summary>
		/// Returns the flex time penalty weight as text, "0.0" by default.
		/// </summary>
		private string formatFlexTimePenaltyWeight(string value)
		{
			return Double.toString(getjOptWeightFlexTimePenalty());
		}

		/// <summary>
		/// Reads the selective and full auto filter flags, filter tuning flags and pillar dropper
		/// flags, then derives globalAutoFilterNecessary. Each boolean goes through
		/// Boolean.parseBoolean, which gives true only for "true" in any letter case, so a blank or
		/// misspelt value turns the flag off instead of failing. In contrast, the one integer here
		/// uses Integer.parseInt, which throws on non-integer text.
		/// </summary>
		private void readInAutoFilterValues(Map items)
		{
			setUseSelectiveAutoFilter(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterEarly(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter.TimeWindow.Early")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterLate(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter.TimeWindow.Late")).getValidatedPropertyValue()));
			// The CapacityOverload key feeds the field useSelectiveAutoFilterCO.
			setUseSelectiveAutoFilterCapacityOverload(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter.CapacityOverload")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterDB(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter.DoubleBooking")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterResMis(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter.ResourceMismatch")).getValidatedPropertyValue()));
			// The NodeType key feeds useSelectiveAutoFilterCondition, not a field named after node
			// types.
			setUseSelectiveAutoFilterCondition(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter.NodeType")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterRelation(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter.RelationShip")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterWHE(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter.WorkingHoursExceeded")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterRD(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter.MaximalRouteDistanceExceeded")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterAA(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.SelectiveAutoFilter.AfterEndAnchor")).getValidatedPropertyValue()));
		 
			// The full auto filter flag is read after all selective ones, but both take part
			// equally in the check at the end of this method.
			setUseAutoFilter(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.AutoFilter")).getValidatedPropertyValue()));
			setUseStrictModeInLastAutoFilterExecution(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.AutoFilter.useStrictFilterOnLastExecution")).getValidatedPropertyValue()));
			setUsePostOptimizationAfterStrictFiltering(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.AutoFilter.usePostOptimizationAfterStrictFiltering")).getValidatedPropertyValue()));
			setAutoFilterCanDisableNodeProtection(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.AutoFilter.canDisableNodeProtection")).getValidatedPropertyValue()));
			setAutoFilterTryAvoidSplittingJoinedClusters(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.AutoFilter.tryAvoidSplittingJoinedClusters")).getValidatedPropertyValue()));
			setAutoFilterTryGracefulNodeFiltering(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.AutoFilter.tryGracefulNodeFiltering")).getValidatedPropertyValue()));
			// The beforeFilteringResult and afterFilteringResult keys land in
			// isBeforeNodeFilteringResult and isAfterNodeFilteringResult through the Throw-named
			// setters.
			setAutoFilterThrowBeforeFilteringResult(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.AutoFilter.beforeFilteringResult")).getValidatedPropertyValue()));
			setAutoFilterThrowAfterFilteringResult(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.AutoFilter.afterFilteringResult")).getValidatedPropertyValue()));
			// Integer.parseInt rejects text such as "5.0" or " 5" with a NumberFormatException, so
			// this property must hold a bare integer.
			setAutoFilterImportanceThresholdForCollectivePenalization(Integer.parseInt(((PropertyItem) items.get("JOpt.AutoFilter.collectivePenalization.maxImportance")).getValidatedPropertyValue()));
			setPillarDropperAllowRescheduleWorkinghoursExceeded(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.PillarDropper.AllowRescheduleWorkingHoursExceeded")).getValidatedPropertyValue()));
			setPillarDropperAllowRescheduleMaxDistanceExceeded(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.PillarDropper.AllowRescheduleMaximalRouteDistanceExceeded")).getValidatedPropertyValue()));
			
			// Either flag alone is enough to set the result. With both false, the field keeps
			// whatever it held: false after construction, but true if an earlier call or
			// setGlobalAutoFilterNecessary raised it. For example, a first call with
			// JOpt.AutoFilter "true" sets it, and a second call with both flags "false" still
			// leaves it true.
			if (isUseAutoFilter())
			{
				setGlobalAutoFilterNecessary(true);
			}
			else if (isUseSelectiveAutoFilter())
			{
				setGlobalAutoFilterNecessary(true);
			}
		}

		/// <summary>
		/// Reads only the entity validation debug flag. It runs last in invokePropertyItems, so a
		/// failure in any earlier reader skips it.
		/// </summary>
		private void readInEntityValidationManagerProperties(Map items)
		{
			setjOptEntityValidationCheck(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.EntityValidation.Debug")).getValidatedPropertyValue()));
		}

		/// <summary>
		/// Reads general algorithm, clustering, plausibility, idle time, event node and zone
		/// crossing settings. Apart from the population-size step, every value is stored as parsed
		/// with no range checks.
		/// </summary>
		private void readInOptiValues(Map items)
		{
			// Must stay ahead of the population size. setjOptPopulationSize replaces any
			// configured size with 50 while the mode is on, so PerformanceMode "true" with
			// JOptPopulationSize "300" stores 50, while "false" stores 300.
			setIsUsePerformanceMode(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.PerformanceMode")).getValidatedPropertyValue()));

			// Integer.parseInt throws on a value like "300.0", so the population property must be
			// a plain integer.
			setjOptPopulationSize(Integer.parseInt(((PropertyItem) items.get("JOpt.JOptPopulationSize")).getValidatedPropertyValue()));
			setjOptAssisted(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Assisted")).getValidatedPropertyValue()));
			setOperatorRequireHoursOverlap(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Algorithm.Operator.RequireHoursOverlap")).getValidatedPropertyValue()));
			setjOptClusterAutoZoneCode(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Clustering.AutoZoneCodeClusters")).getValidatedPropertyValue()));
			setjOptClusterDebugOutput(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Clustering.ShowDebugOutput")).getValidatedPropertyValue()));
			setjOptClusterReassignOrphaned(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Clustering.ReassignOrphanedNodes")).getValidatedPropertyValue()));
			setjOptClusterAutoZoneCodeIsHard(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Clustering.AutoZoneCodeClusters.isHard")).getValidatedPropertyValue()));
			// The resource split value is read here, but its duty-hours counterpart is read a few
			// statements later, after the two utilization values.
			setjOptClusterResourceSplitValue(Integer.parseInt(((PropertyItem) items.get("JOpt.Clustering.ResourceSplitValue")).getValidatedPropertyValue()));

			// Double.parseDouble accepts both "80" and "80.0" and stores 80.0; text that is not a
			// number throws NumberFormatException.
			setClusterConstructionMaxDurationUtilization(Double.parseDouble(((PropertyItem) items.get("JOpt.Clustering.MaxDurationUtilization")).getValidatedPropertyValue()));
			
			setClusterConstructionMaxDistanceUtilization(Double.parseDouble(((PropertyItem) items.get("JOpt.Clustering.MaxDistanceUtilization")).getValidatedPropertyValue()));
			
			setjOptClusterResourceDutyHoursSplitValue(Integer.parseInt(((PropertyItem) items.get("JOpt.Clustering.ResourceDutyHoursSplitValue")).getValidatedPropertyValue()));
			setUseJointVisitDurationDistanceDivider(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Clustering.JointVisitDuration.doUseDistanceDivider")).getValidatedPropertyValue()));

			// Stores both plausibility switches, which isInputPlausibilityCheck and
			// isInputPlausibilityCapacityCheck then report.
			setjOptInputPlausibilityCheck(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.plausibility.doInputCheck")).getValidatedPropertyValue()));
			setjOptInputPlausibilityCapacityCheck(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.plausibility.doInputCheck.doCapacityCheck")).getValidatedPropertyValue()));

			// The JOpt.UnlocatedIdleTime key is stored in isDelocatedIdleTime and read back
			// through isUnlocatedIdleTime.
			setIsUnlocatedIdleTime(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.UnlocatedIdleTime")).getValidatedPropertyValue()));
			setIsMovingEventNodes(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.MovingEventNodes")).getValidatedPropertyValue()));
			setIsKeepZeroDriveForEventNodes(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.KeepZeroDriveForEventNodes")).getValidatedPropertyValue()));

			// The nesting limit is stored as parsed, so zero or negative integers are kept as
			// given.
			setRealtionNetworkNestingLimit(Integer.parseInt(((PropertyItem) items.get("JOpt.Algorithm.Relation.NestingLimit")).getValidatedPropertyValue()));

			// Reads the zone crossing flag and its multiplier through private setters, so outside
			// code can only read these two values.
			setIsPenlalizeZoneCodeCrossing(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Clustering.PenlalizeZoneCodeCrossing")).getValidatedPropertyValue()));
			setPenlalizeZoneCodeCrossingMultiplier(Double.parseDouble(((PropertyItem) items.get("JOpt.Clustering.PenlalizeZoneCodeCrossingMultiplier")).getValidatedPropertyValue()));
		}

		/// <summary>
		/// Reads the cost weights plus timing tags, auto filter margins, core count, lockdown, cost
		/// assessment and several other settings, so most configuration flows through here despite
		/// the name. Most weights follow one pattern: parse, store through the setter, then attach
		/// a new formatter bound to this helper to the same PropertyItem. Each such key is looked
		/// up twice, once for the value and once to attach the formatter, so both lookups must
		/// return the same item.
		/// </summary>
		private void readInPopValues(Map items)
		{
			// Assigned directly to the field rather than through a setter, as are the joint visit,
			// resource radius, break, fuzzy demand and mandatory resource values below.
			jOptLimitedOX = Integer.parseInt(((PropertyItem) items.get("JOpt.Algorithm.LimitedOX")).getValidatedPropertyValue());
			// Tag values are compared exactly, so "TRUE" sets 1, FALSE_TAG sets 0, and "true" or
			// "yes" keeps the existing value.
			string serviceTimeValue = ((PropertyItem) items.get("JOpt.TimewindowIncludesServiceTime")).getValidatedPropertyValue();

			if (String.instancehelper_equals(serviceTimeValue, "TRUE"))
			{
				jOptTimewindowIncludesServiceTime = 1;
			}

			else if (String.instancehelper_equals(serviceTimeValue, FALSE_TAG))
			{
				jOptTimewindowIncludesServiceTime = 0;
			}

			// The joint visit radius and bonus factor are parsed as doubles and stored without any
			// bounds.
			jointVisitDurationMaxRadiusMeter = Double.parseDouble(((PropertyItem) items.get("JOpt.JointVisitDuration.maxRadiusMeter")).getValidatedPropertyValue());
			jointVisitDurationRouteTimeBonusFactor = Double.parseDouble(((PropertyItem) items.get("JOpt.JointVisitDuration.routeTimeBonusFactor")).getValidatedPropertyValue());

			// The weight is stored first, so the formatter attached next reports the parsed value
			// straight away: "1.50" is stored as 1.5 and reported as "1.5".
			setjOptWeightTimeWindow(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TimeWindow")).getValidatedPropertyValue()));
			Function timeWindowFormatter = new TimeWindowWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.TimeWindow")).addGetterFunctionForSynchedStringValue(timeWindowFormatter);

			setjOptWeightNodeImportance(Double.parseDouble(((PropertyItem) items.get("JOptWeight.NodeImportance")).getValidatedPropertyValue()));
			Function nodeImportanceFormatter = new NodeImportanceWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.NodeImportance")).addGetterFunctionForSynchedStringValue(nodeImportanceFormatter);

			setWeightEarlyArrival(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TimeWindow.TimeWindowEarlyFactor")).getValidatedPropertyValue()));
			Function earlyArrivalFormatter = new EarlyArrivalWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.TimeWindow.TimeWindowEarlyFactor")).addGetterFunctionForSynchedStringValue(earlyArrivalFormatter);

			setWeightLateArrival(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TimeWindow.TimeWindowLateFactor")).getValidatedPropertyValue()));
			Function lateArrivalFormatter = new LateArrivalWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.TimeWindow.TimeWindowLateFactor")).addGetterFunctionForSynchedStringValue(lateArrivalFormatter);

			setjOptWeightServiceHours(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TimeWindow.ServiceHours")).getValidatedPropertyValue()));
			Function serviceHoursFormatter = new ServiceHoursWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.TimeWindow.ServiceHours")).addGetterFunctionForSynchedStringValue(serviceHoursFormatter);

			setWeightEarlyArrivalFirstNode(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TimeWindow.TimeWindowEarlyFactorAtFirstNode")).getValidatedPropertyValue()));
			Function earlyArrivalFirstNodeFormatter = new EarlyArrivalFirstNodeWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.TimeWindow.TimeWindowEarlyFactorAtFirstNode")).addGetterFunctionForSynchedStringValue(earlyArrivalFirstNodeFormatter);

			setjOptWeightAfterEndAnchor(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TimeWindow.AfterEndPillarAnchor")).getValidatedPropertyValue()));
			Function afterEndAnchorFormatter = new AfterEndAnchorWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.TimeWindow.AfterEndPillarAnchor")).addGetterFunctionForSynchedStringValue(afterEndAnchorFormatter);

			setjOptWeightRelationships(Double.parseDouble(((PropertyItem) items.get("JOptWeight.Relationships")).getValidatedPropertyValue()));
			Function relationshipsFormatter = new RelationshipsWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.Relationships")).addGetterFunctionForSynchedStringValue(relationshipsFormatter);

			setjOptWeightTotalDistance(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TotalDistance")).getValidatedPropertyValue()));
			Function totalDistanceFormatter = new TotalDistanceWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.TotalDistance")).addGetterFunctionForSynchedStringValue(totalDistanceFormatter);

			setjOptWeightFlexTimePenalty(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TimeWindow.FlexTimePenalizeFactor")).getValidatedPropertyValue()));
			Function flexTimePenaltyFormatter = new FlexTimePenaltyWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.TimeWindow.FlexTimePenalizeFactor")).addGetterFunctionForSynchedStringValue(flexTimePenaltyFormatter);

			setjOptWeightCapacity(Double.parseDouble(((PropertyItem) items.get("JOptWeight.Capacity")).getValidatedPropertyValue()));
			Function capacityFormatter = new CapacityWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.Capacity")).addGetterFunctionForSynchedStringValue(capacityFormatter);

			// This weight is parsed and stored like its neighbours but gets no formatter.
			setjOptWeightUselessUnloadAll(Double.parseDouble(((PropertyItem) items.get("JOptWeight.UselessUnloadAllVisitation")).getValidatedPropertyValue()));

			setjOptWeightRouteDistance(Double.parseDouble(((PropertyItem) items.get("JOptWeight.RouteDistance")).getValidatedPropertyValue()));
			Function routeDistanceFormatter = new RouteDistanceWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.RouteDistance")).addGetterFunctionForSynchedStringValue(routeDistanceFormatter);

			setjOptWeightMaxDistanceExceeded(Double.parseDouble(((PropertyItem) items.get("JOptWeight.DistanceExceeded")).getValidatedPropertyValue()));
			Function maxDistanceExceededFormatter = new MaxDistanceExceededWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.DistanceExceeded")).addGetterFunctionForSynchedStringValue(maxDistanceExceededFormatter);

			setjOptWeightMaxTimeExceeded(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TimeExceeded")).getValidatedPropertyValue()));
			Function maxTimeExceededFormatter = new MaxTimeExceededWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.TimeExceeded")).addGetterFunctionForSynchedStringValue(maxTimeExceededFormatter);

			setjOptWeightResourceLocationBias(Double.parseDouble(((PropertyItem) items.get("JOptWeight.ResourceLocationBias")).getValidatedPropertyValue()));
			Function resourceLocationBiasFormatter = new ResourceLocationBiasWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.ResourceLocationBias")).addGetterFunctionForSynchedStringValue(resourceLocationBiasFormatter);

			setjOptWeightRouteTime(Double.parseDouble(((PropertyItem) items.get("JOptWeight.RouteTime")).getValidatedPropertyValue()));
			Function routeTimeFormatter = new RouteTimeWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.RouteTime")).addGetterFunctionForSynchedStringValue(routeTimeFormatter);

			setjOptWeightCO2(Double.parseDouble(((PropertyItem) items.get("JOptWeight.CO2Emission")).getValidatedPropertyValue()));
			Function co2Formatter = new Co2WeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.CO2Emission")).addGetterFunctionForSynchedStringValue(co2Formatter);

			setjOptWeightDistanceVariationPattern(Double.parseDouble(((PropertyItem) items.get("JOptWeight.DistanceVariationPattern")).getValidatedPropertyValue()));
			Function distanceVariationPatternFormatter = new DistanceVariationPatternWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.DistanceVariationPattern")).addGetterFunctionForSynchedStringValue(distanceVariationPatternFormatter);

			setjOptWeightColorCapacity(Double.parseDouble(((PropertyItem) items.get("JOptWeight.ColorCapacity")).getValidatedPropertyValue()));
			Function colorCapacityFormatter = new ColorCapacityWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.ColorCapacity")).addGetterFunctionForSynchedStringValue(colorCapacityFormatter);

			setjOptWeightTotalTime(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TotalTime")).getValidatedPropertyValue()));
			Function totalTimeFormatter = new TotalTimeWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.TotalTime")).addGetterFunctionForSynchedStringValue(totalTimeFormatter);

			// The two resource radius weights and the break weight go straight into their fields
			// without formatters.
			jOptWeightResourceLocationDrivingDistance = Double.parseDouble(((PropertyItem) items.get("JOptWeight.ResourceRadiusDrivingDistance")).getValidatedPropertyValue());
			jOptWeightResourceLocationDrivingTime = Double.parseDouble(((PropertyItem) items.get("JOptWeight.ResourceRadiusDrivingTime")).getValidatedPropertyValue());

			jOptWeighBreak = Double.parseDouble(((PropertyItem) items.get("JOptWeight.Break")).getValidatedPropertyValue());

			setjOptWeightResourceWorkingTimeBalance(Double.parseDouble(((PropertyItem) items.get("JOptWeight.ResourceWorkingTimeBalance")).getValidatedPropertyValue()));
			Function resourceWorkingTimeBalanceFormatter = new ResourceWorkingTimeBalanceWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.ResourceWorkingTimeBalance")).addGetterFunctionForSynchedStringValue(resourceWorkingTimeBalanceFormatter);

			setjOptWeightResourceActive(Double.parseDouble(((PropertyItem) items.get("JOptWeight.ResourceActive")).getValidatedPropertyValue()));
			Function resourceActiveFormatter = new ResourceActiveWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.ResourceActive")).addGetterFunctionForSynchedStringValue(resourceActiveFormatter);

			setjOptWeightNodeType(Double.parseDouble(((PropertyItem) items.get("JOptWeight.NodeType")).getValidatedPropertyValue()));
			Function nodeTypeFormatter = new NodeTypeWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.NodeType")).addGetterFunctionForSynchedStringValue(nodeTypeFormatter);

			setjOptWeightExpertiseLevelPreference(Double.parseDouble(((PropertyItem) items.get("JOptWeight.ExpertiseLevelPreference")).getValidatedPropertyValue()));
			Function expertiseLevelPreferenceFormatter = new ExpertiseLevelPreferenceWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.ExpertiseLevelPreference")).addGetterFunctionForSynchedStringValue(expertiseLevelPreferenceFormatter);

			// Both resource preference weights and the mandatory resource weight first take the
			// node type weight just parsed. The dedicated JOptWeight.PreferableResource,
			// UnPreferableResource and MandatoryResource values parsed below then replace them, so
			// those properties determine the final values when reading succeeds.
			setjOptWeightPreferableResource(getjOptWeightNodeType());
			setjOptWeightUnPreferableResource(getjOptWeightNodeType());

			jOptWeightMandatoryResource = getjOptWeightNodeType();

			setjOptWeightPreferableResource(Double.parseDouble(((PropertyItem) items.get("JOptWeight.PreferableResource")).getValidatedPropertyValue()));
			Function preferableResourceFormatter = new PreferableResourceWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.PreferableResource")).addGetterFunctionForSynchedStringValue(preferableResourceFormatter);

			setjOptWeightUnPreferableResource(Double.parseDouble(((PropertyItem) items.get("JOptWeight.UnPreferableResource")).getValidatedPropertyValue()));
			Function unPreferableResourceFormatter = new UnPreferableResourceWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.UnPreferableResource")).addGetterFunctionForSynchedStringValue(unPreferableResourceFormatter);

			// Parsed directly into the field with no formatter.
			jOptWeightMandatoryResource = Double.parseDouble(((PropertyItem) items.get("JOptWeight.MandatoryResource")).getValidatedPropertyValue());
			// Reset to 0 on every call, whatever value the field held before.
			jOptOptimizationRule = 0;

			// "CLOSED" maps to 0 and "OPEN" maps to 1; any other text, including lower case, keeps
			// the current route type.
			string routeType = ((PropertyItem) items.get("JOpt.RouteType")).getValidatedPropertyValue();
			if (String.instancehelper_equals(routeType, "CLOSED"))
			{
				jOptRouteType = 0;
			}
			else if (String.instancehelper_equals(routeType, "OPEN"))
			{
				jOptRouteType = 1;
			}

			setjOptWeightWorkingTime(Double.parseDouble(((PropertyItem) items.get("JOptWeight.WorkingTime")).getValidatedPropertyValue()));
			Function workingTimeFormatter = new WorkingTimeWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.WorkingTime")).addGetterFunctionForSynchedStringValue(workingTimeFormatter);

			setjOptWeightCompactAtBeginning(Double.parseDouble(((PropertyItem) items.get("JOptWeight.CompactingFactor")).getValidatedPropertyValue()));
			Function compactAtBeginningFormatter = new CompactAtBeginningWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.CompactingFactor")).addGetterFunctionForSynchedStringValue(compactAtBeginningFormatter);

			setjOptWeightNodeCompactAtBeginning(Double.parseDouble(((PropertyItem) items.get("JOptWeight.NodeCompactingFactor")).getValidatedPropertyValue()));
			Function nodeCompactAtBeginningFormatter = new NodeCompactAtBeginningWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.NodeCompactingFactor")).addGetterFunctionForSynchedStringValue(nodeCompactAtBeginningFormatter);

			setjOptWeightZoneCode(Double.parseDouble(((PropertyItem) items.get("JOptWeight.ZoneCode")).getValidatedPropertyValue()));
			Function zoneCodeFormatter = new ZoneCodeWeightFormatter(this);
			((PropertyItem) items.get("JOptWeight.ZoneCode")).addGetterFunctionForSynchedStringValue(zoneCodeFormatter);

			// The generation count is read here rather than in readInSAValues, next to the GE
			// progress percentage.
			setjOptGenerationCount(Integer.parseInt(((PropertyItem) items.get("JOptExitCondition.JOptGenerationCount")).getValidatedPropertyValue()));

			setGeOnProgressOutputPercentage(Double.parseDouble(((PropertyItem) items.get("JOpt.Algorithm.GE.OnProgressOutPercentage")).getValidatedPropertyValue()));
			// The eight auto filter and force-filter margins are plain integers stored as parsed;
			// they default to 0.
			setJoptAutoFilterLateMargin(Integer.parseInt(((PropertyItem) items.get("JOpt.AutoFilter.LateArrivalMargin")).getValidatedPropertyValue()));
			setJoptAutoForceFilterLateMargin(Integer.parseInt(((PropertyItem) items.get("JOpt.AutoForceFilter.LateArrivalMargin")).getValidatedPropertyValue()));
			setJoptAutoFilterEarlyMargin(Integer.parseInt(((PropertyItem) items.get("JOpt.AutoFilter.EarlyArrivalMargin")).getValidatedPropertyValue()));
			setJoptAutoForceFilterEarlyMargin(Integer.parseInt(((PropertyItem) items.get("JOpt.AutoForceFilter.EarlyArrivalMargin")).getValidatedPropertyValue()));
			setJoptAutoFilterWorkingHoursExceedMargin(Integer.parseInt(((PropertyItem) items.get("JOpt.AutoFilter.WorkingHoursExceedMargin")).getValidatedPropertyValue()));
			setJoptAutoForceFilterWorkingHoursExceedMargin(Integer.parseInt(((PropertyItem) items.get("JOpt.AutoForceFilter.WorkingHoursExceedMargin")).getValidatedPropertyValue()));
			setJoptAutoFilterRouteDistanceExceedMargin(Integer.parseInt(((PropertyItem) items.get("JOpt.AutoFilter.RouteDistanceExceedMargin")).getValidatedPropertyValue()));
			setJoptAutoForceFilterRouteDistanceExceedMargin(Integer.parseInt(((PropertyItem) items.get("JOpt.AutoForceFilter.RouteDistanceExceedMargin")).getValidatedPropertyValue()));


			// The core count is parsed through a Double and truncated by intValue. So "4" and
			// "4.9" both give 4, and "-0.5" gives 0, which the floor below lifts to 1.
			setjOptNumCPUCores(new Double(((PropertyItem) items.get("JOpt.NumCPUCores")).getValidatedPropertyValue()).intValue());

			setAutoCreateIdlePillar(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.PillarGeneration.AutoCreateIdlePillars")).getValidatedPropertyValue()));

			setLockdownForUnchangedRoutes(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Lockdown.LockdownUnchangedRoutes")).getValidatedPropertyValue()));
			// Long.parseLong requires whole-number text, so "1000" works but "1000.0" throws.
			setLockdownBlockPillarStartOffsetMillis(Long.parseLong(((PropertyItem) items.get("JOpt.Lockdown.Blockpillar.startOffset")).getValidatedPropertyValue()));
			setLockdownBlockPillarEndOffsetMillis(Long.parseLong(((PropertyItem) items.get("JOpt.Lockdown.Blockpillar.endOffset")).getValidatedPropertyValue()));

			// Both cost assessment flags use private setters, so only this reader can change them
			// after construction.
			setCostSuppressionForInactiveFinalizedRoutes(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.CostAssessment.suppressInactiveFinalizedRouteCosts")).getValidatedPropertyValue()));
			setUseAverageCost(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.CostAssessment.useAverageCost")).getValidatedPropertyValue()));

			// This override runs after the parsed count is stored, so the setting wins over any
			// configured core count.
			if (limitMulticore)
			{
				setjOptNumCPUCores(1);
			}

			// Applied last, so the stored count is at least 1; for example "0" or "-3" ends up as
			// 1.
			if (getjOptNumCPUCores() <= 0)
			{
				setjOptNumCPUCores(1);
			}

			jOptFuzzyDemand = Integer.parseInt(((PropertyItem) items.get("JOpt.FuzzyDemand")).getValidatedPropertyValue());
			// Same tag scheme as the service-time flag: exact "TRUE" gives 1, FALSE_TAG gives 0,
			// and anything else changes nothing.
			string treatSameLocationsAsOne = ((PropertyItem) items.get("JOpt.CapacityDegradation.TreatSameLocationsAsOne")).getValidatedPropertyValue();
			if (String.instancehelper_equals(treatSameLocationsAsOne, "TRUE"))
			{
				joptCapacityDegradationTreatSameLocationsAsOne = 1;
			}
			else if (String.instancehelper_equals(treatSameLocationsAsOne, FALSE_TAG))
			{
				joptCapacityDegradationTreatSameLocationsAsOne = 0;
			}

			// "FULL" maps to 0 and "SELECTIVE" maps to 1; any other text leaves the assessor type
			// unchanged.
			string assessorType = ((PropertyItem) items.get("JOpt.CostAssessment.AssessorType")).getValidatedPropertyValue();
			if (String.instancehelper_equals(assessorType, "FULL"))
			{
				jOptAssessorType = 0;
			}
			else if (String.instancehelper_equals(assessorType, "SELECTIVE"))
			{
				jOptAssessorType = 1;
			}
			// The two CO flags use tag comparison rather than Boolean.parseBoolean, so
			// unrecognised text keeps the current value instead of turning the flag off.
			string autoSyncJoptTime = ((PropertyItem) items.get("JOpt.CO.AutoSyncJoptTime")).getValidatedPropertyValue();
			if (String.instancehelper_equals(autoSyncJoptTime, "TRUE"))
			{
				jOptCOAutoSyncJoptTime = true;
			}
			else if (String.instancehelper_equals(autoSyncJoptTime, FALSE_TAG))
			{
				jOptCOAutoSyncJoptTime = false;
			}

			string activeTimeTrigger = ((PropertyItem) items.get("JOpt.CO.ActiveTimeTrigger")).getValidatedPropertyValue();
			if (String.instancehelper_equals(activeTimeTrigger, "TRUE"))
			{
				jOptCOActiveTimeTrigger = true;
			}
			else if (String.instancehelper_equals(activeTimeTrigger, FALSE_TAG))
			{
				jOptCOActiveTimeTrigger = false;
			}

			// Assigned directly with no setter; the default is 16.0 until this runs.
			jOptExternalStayFreeHoursUntilCost = Double.parseDouble(((PropertyItem) items.get("JOpt.ExternalStay.StayFreeHours")).getValidatedPropertyValue());

			// The key is spelled "OfferedNodeCostMulitplier" and must match that spelling in the
			// map.
			setJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow(Double.parseDouble(((PropertyItem) items.get("JOptWeight.TimeWindow.OfferedNodeCostMulitplier")).getValidatedPropertyValue()));

			// Both cluster operator flags are plain booleans; any text other than "true" in some
			// letter case gives false.
			setTryUsedCluster2Opt(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Algorithm.tryUseCluster2Opt")).getValidatedPropertyValue()));
			setTryUsedClusterInsertion(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Algorithm.tryUseClusterInsertion")).getValidatedPropertyValue()));
		}

		/// <summary>
		/// Reads the SA iteration, temperature and cooling settings, the SA and GE operator
		/// reselect settings, the SA progress percentage and the 2-opt threshold. Each value goes
		/// through a setter with no cross-checks, so zero or negative numbers are stored as given.
		/// </summary>
		private void readInSAValues(Map items)
		{
			setJoptNumIterations(Integer.parseInt(((PropertyItem) items.get("JOpt.Algorithm.PreOptimization.SA.NumIterations")).getValidatedPropertyValue()));
			setJoptT0(Double.parseDouble(((PropertyItem) items.get("JOpt.Algorithm.PreOptimization.SA.StartingTemperature")).getValidatedPropertyValue()));
			// The snapshot temperature lands in joptT0LoadedSnapshotWithSolution and is read back
			// through getJoptT0LoadedSnapshotWithSolution.
			setJoptT0LoadedSnapshot(Double.parseDouble(((PropertyItem) items.get("JOpt.Algorithm.PreOptimization.SA.StartingTemperatureLoadedSnapshot")).getValidatedPropertyValue()));
			setJoptRate(Double.parseDouble(((PropertyItem) items.get("JOpt.Algorithm.PreOptimization.SA.CoolingRate")).getValidatedPropertyValue()));
			// The key is spelled "NumRepetions" and must match that spelling in the map.
			setJoptNumRep(Integer.parseInt(((PropertyItem) items.get("JOpt.Algorithm.PreOptimization.SA.NumRepetions")).getValidatedPropertyValue()));
			setJoptNumSAOperatorReselects(Integer.parseInt(((PropertyItem) items.get("JOpt.Algorithm.Operator.SA.numReselects")).getValidatedPropertyValue()));
			setJoptIsSAOperatorReselect(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Algorithm.Operator.SA.doForceReselect")).getValidatedPropertyValue()));
			setJoptNumGEOperatorReselects(Integer.parseInt(((PropertyItem) items.get("JOpt.Algorithm.Operator.GE.numReselects")).getValidatedPropertyValue()));
			setJoptIsGEOperatorReselect(Boolean.parseBoolean(((PropertyItem) items.get("JOpt.Algorithm.Operator.GE.doForceReselect")).getValidatedPropertyValue()));
			setSaOnProgressOutputPercentage(Double.parseDouble(((PropertyItem) items.get("JOpt.Algorithm.PreOptimization.SA.OnProgressOutPercentage")).getValidatedPropertyValue()));
			setOperator2OptThreshold(Integer.parseInt(((PropertyItem) items.get("JOpt.Algorithm.Operator.2Opt.Threshold")).getValidatedPropertyValue()));
		}

		public virtual void setAutoCreateIdlePillar(bool value)
		{
			autoCreateIdlePillar = value;
		}

		public virtual void setAutoFilterCanDisableNodeProtection(bool value)
		{
			autoFilterCanDisableNodeProtection = value;
		}

		public virtual void setAutoFilterImportanceThresholdForCollectivePenalization(int value)
		{
			autoFilterImportanceThresholdForCollectivePenalization = value;
		}

		/// <summary>
		/// Writes isAfterNodeFilteringResult, which isAutoFilterThrowAfterFilteringResult returns.
		/// </summary>
		public virtual void setAutoFilterThrowAfterFilteringResult(bool value)
		{
			isAfterNodeFilteringResult = value;
		}

		/// <summary>
		/// Writes isBeforeNodeFilteringResult, which isAutoFilterThrowBeforeFilteringResult
		/// returns.
		/// </summary>
		public virtual void setAutoFilterThrowBeforeFilteringResult(bool value)
		{
			isBeforeNodeFilteringResult = value;
		}

		public virtual void setAutoFilterTryAvoidSplittingJoinedClusters(bool value)
		{
			autoFilterTryAvoidSplittingJoinedClusters = value;
		}

		public virtual void setAutoFilterTryGracefulNodeFiltering(bool value)
		{
			autoFilterTryGracefulNodeFiltering = value;
		}

		public virtual void setClusterConstructionMaxDistanceUtilization(double value)
		{
			clusterConstructionMaxDistanceUtilization = value;
		}

		public virtual void setClusterConstructionMaxDurationUtilization(double value)
		{
			clusterConstructionMaxDurationUtilization = value;
		}

		private void setCostSuppressionForInactiveFinalizedRoutes(bool value)
		{
			costSuppressionForInactiveFinalizedRoutes = value;
		}

		public virtual void setGeOnProgressOutputPercentage(double value)
		{
			geOnProgressOutputPercentage = value;
		}

		/// <summary>
		/// The only way to lower the flag again after readInAutoFilterValues has raised it.
		/// </summary>
		public virtual void setGlobalAutoFilterNecessary(bool value)
		{
			globalAutoFilterNecessary = value;
		}

		public virtual void setIsKeepZeroDriveForEventNodes(bool value)
		{
			keepZeroDriveForEventNodes = value;
		}

		public virtual void setIsMovingEventNodes(bool value)
		{
			movingEventNodes = value;
		}

		private void setIsPenlalizeZoneCodeCrossing(bool value)
		{
			penlalizeZoneCodeCrossing = value;
		}

		/// <summary>
		/// Stores the flag in isDelocatedIdleTime.
		/// </summary>
		public virtual void setIsUnlocatedIdleTime(bool value)
		{
			isDelocatedIdleTime = value;
		}

		public virtual void setJoptAutoFilterEarlyMargin(int value)
		{
			joptAutoFilterEarlyMargin = value;
		}

		public virtual void setJoptAutoFilterLateMargin(int value)
		{
			joptAutoFilterLateMargin = value;
		}

		public virtual void setJoptAutoFilterRouteDistanceExceedMargin(int value)
		{
			joptAutoFilterRouteDistanceExceedMargin = value;
		}

		public virtual void setJoptAutoFilterWorkingHoursExceedMargin(int value)
		{
			joptAutoFilterWorkingHoursExceedMargin = value;
		}

		public virtual void setJoptAutoForceFilterEarlyMargin(int value)
		{
			joptAutoForceFilterEarlyMargin = value;
		}

		public virtual void setJoptAutoForceFilterLateMargin(int value)
		{
			joptAutoForceFilterLateMargin = value;
		}

		public virtual void setJoptAutoForceFilterRouteDistanceExceedMargin(int value)
		{
			joptAutoForceFilterRouteDistanceExceedMargin = value;
		}

		public virtual void setJoptAutoForceFilterWorkingHoursExceedMargin(int value)
		{
			joptAutoForceFilterWorkingHoursExceedMargin = value;
		}

		public virtual void setJoptIsGEOperatorReselect(bool value)
		{
			geOperatorReselect = value;
		}

		public virtual void setJoptIsSAOperatorReselect(bool value)
		{
			saOperatorReselect = value;
		}

		public virtual void setJoptNumGEOperatorReselects(int value)
		{
			numGEOperatorReselects = value;
		}

		public virtual void setJoptNumIterations(int value)
		{
			joptNumIterations = value;
		}

		public virtual void setJoptNumRep(int value)
		{
			joptNumRep = value;
		}

		public virtual void setJoptNumSAOperatorReselects(int value)
		{
			numSAOperatorReselects = value;
		}

		public virtual void setJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow(double value)
		{
			joptOfferedNodesCostMultiplierWhenViolatingTimeWindow = value;
		}

		public virtual void setJoptRate(double value)
		{
			joptRate = value;
		}

		public virtual void setJoptT0(double value)
		{
			joptT0 = value;
		}

		/// <summary>
		/// Stores the value in joptT0LoadedSnapshotWithSolution.
		/// </summary>
		public virtual void setJoptT0LoadedSnapshot(double value)
		{
			joptT0LoadedSnapshotWithSolution = value;
		}

		public virtual void setLockdownBlockPillarEndOffsetMillis(long value)
		{
			blockPillarEndOffsetMillis = value;
		}

		public virtual void setLockdownBlockPillarStartOffsetMillis(long value)
		{
			blockPillarStartOffsetMillis = value;
		}

		public virtual void setLockdownForUnchangedRoutes(bool value)
		{
			lockdownForUnchangedRoutes = value;
		}

		public virtual void setOperator2OptThreshold(int value)
		{
			operator2OptThreshold = value;
		}

		public virtual void setOperatorRequireHoursOverlap(bool value)
		{
			operatorRequireHoursOverlap = value;
		}

		private void setPenlalizeZoneCodeCrossingMultiplier(double value)
		{
			penlalizeZoneCodeCrossingMultiplier = value;
		}

		public virtual void setPillarDropperAllowRescheduleMaxDistanceExceeded(bool value)
		{
			pillarDropperAllowRescheduleMaxDistanceExceeded = value;
		}

		public virtual void setPillarDropperAllowRescheduleWorkinghoursExceeded(bool value)
		{
			pillarDropperAllowRescheduleWorkinghoursExceeded = value;
		}

		public virtual void setRealtionNetworkNestingLimit(int value)
		{
			realtionNetworkNestingLimit = value;
		}

		public virtual void setSaOnProgressOutputPercentage(double value)
		{
			saOnProgressOutputPercentage = value;
		}

		public virtual void setTryUsedCluster2Opt(bool value)
		{
			tryUsedCluster2Opt = value;
		}

		public virtual void setTryUsedClusterInsertion(bool value)
		{
			tryUsedClusterInsertion = value;
		}

		public virtual void setUseAutoFilter(bool value)
		{
			useAutoFilter = value;
		}

		private void setUseAverageCost(bool value)
		{
			useAverageCost = value;
		}

		public virtual void setUseJointVisitDurationDistanceDivider(bool value)
		{
			doUseJointVisitDurationDistanceDivider = value;
		}

		public virtual void setUsePostOptimizationAfterStrictFiltering(bool value)
		{
			usePostOptimizationAfterStrictFiltering = value;
		}

		public virtual void setUseSelectiveAutoFilter(bool value)
		{
			useSelectiveAutoFilter = value;
		}

		public virtual void setUseSelectiveAutoFilterAA(bool value)
		{
			useSelectiveAutoFilterAA = value;
		}

		/// <summary>
		/// Stores the value in useSelectiveAutoFilterCO.
		/// </summary>
		public virtual void setUseSelectiveAutoFilterCapacityOverload(bool value)
		{
			useSelectiveAutoFilterCO = value;
		}

		/// <summary>
		/// Stores the value in useSelectiveAutoFilterCondition, which readInAutoFilterValues fills
		/// from the NodeType key.
		/// </summary>
		public virtual void setUseSelectiveAutoFilterCondition(bool value)
		{
			useSelectiveAutoFilterCondition = value;
		}

		public virtual void setUseSelectiveAutoFilterDB(bool value)
		{
			useSelectiveAutoFilterDB = value;
		}

		public virtual void setUseSelectiveAutoFilterEarly(bool value)
		{
			useSelectiveAutoFilterEarly = value;
		}

		public virtual void setUseSelectiveAutoFilterLate(bool value)
		{
			useSelectiveAutoFilterLate = value;
		}

		public virtual void setUseSelectiveAutoFilterRD(bool value)
		{
			useSelectiveAutoFilterRD = value;
		}

		public virtual void setUseSelectiveAutoFilterRelation(bool value)
		{
			useSelectiveAutoFilterRelation = value;
		}

		public virtual void setUseSelectiveAutoFilterResMis(bool value)
		{
			useSelectiveAutoFilterResMis = value;
		}

		public virtual void setUseSelectiveAutoFilterWHE(bool value)
		{
			useSelectiveAutoFilterWHE = value;
		}

		public virtual void setUseStrictModeInLastAutoFilterExecution(bool value)
		{
			useStrictModeInLastAutoFilterExecution = value;
		}

		/// <summary>
		/// Returns its argument so a caller can assign and use the weight in one expression; the
		/// other double-returning weight setters behave the same way.
		/// </summary>
		public virtual double setWeightEarlyArrival(double value)
		{
			weightEarlyArrival = value;
			return value;
		}

		public virtual double setWeightEarlyArrivalFirstNode(double value)
		{
			weightEarlyArrivalFirstNode = value;
			return value;
		}

		public virtual double setWeightLateArrival(double value)
		{
			weightLateArrival = value;
			return value;
		}

		public virtual void setjOptAssisted(bool value)
		{
			jOptAssisted = value;
		}

		public virtual void setjOptClusterAutoZoneCode(bool value)
		{
			clusterAutoZoneCode = value;
		}

		public virtual void setjOptClusterAutoZoneCodeIsHard(bool value)
		{
			clusterAutoZoneCodeIsHard = value;
		}

		public virtual void setjOptClusterDebugOutput(bool value)
		{
			clusterDebugOutput = value;
		}

		public virtual void setjOptClusterReassignOrphaned(bool value)
		{
			clusterReassignOrphanedNodes = value;
		}

		public virtual void setjOptClusterResourceDutyHoursSplitValue(int value)
		{
			clusterResourceDutyHoursSplitValue = value;
		}

		public virtual void setjOptClusterResourceSplitValue(int value)
		{
			clusterResourceSplitValue = value;
		}

		public virtual void setjOptEntityValidationCheck(bool value)
		{
			joptEntityValidationCheck = value;
		}

		public virtual void setjOptGenerationCount(int value)
		{
			jOptGenerationCount = value;
		}

		public virtual void setjOptInputPlausibilityCapacityCheck(bool value)
		{
			joptDoPlausibilityCapacityCheck = value;
		}

		public virtual void setjOptInputPlausibilityCheck(bool value)
		{
			joptDoPlausibilityCheck = value;
		}

		/// <summary>
		/// Applies no floor: passing 0 or a negative number stores it as given, unlike the path
		/// through readInOptiValues.
		/// </summary>
		public virtual void setjOptNumCPUCores(int value)
		{
			jOptNumCPUCores = value;
		}

		/// <summary>
		/// Ignores the argument entirely while performance mode is on, storing 50 instead. For
		/// example, setjOptPopulationSize(300) stores 50 when the mode is on and 300 when it is
		/// off. Turning the mode on later does not revisit the stored size.
		/// </summary>
		public virtual void setjOptPopulationSize(int value)
		{
			if (isUsePerformanceMode())
			{
				jOptPopulationSize = 50;
			}
			else
			{
				jOptPopulationSize = value;
			}
		}

		public virtual void setjOptWeightAfterEndAnchor(double value)
		{
			jOptWeightAfterEndAnchor = value;
		}

		public virtual double setjOptWeightCO2(double value)
		{
			jOptWeightCO2 = value;
			return value;
		}

		public virtual void setjOptWeightCapacity(double value)
		{
			jOptWeightCapacity = value;
		}

		public virtual void setjOptWeightColorCapacity(double value)
		{
			jOptWeightColorCapacity = value;
		}

		public virtual void setjOptWeightCompactAtBeginning(double value)
		{
			jOptWeightCompactAtBeginning = value;
		}

		public virtual void setjOptWeightDistanceVariationPattern(double value)
		{
			jOptWeightDistanceVariationPattern = value;
		}

		public virtual void setjOptWeightExpertiseLevelPreference(double value)
		{
			jOptWeightExpertiseLevelPreference = value;
		}

		public virtual double setjOptWeightFlexTimePenalty(double value)
		{
			jOptWeightFlexTimePenalty = value;
			return value;
		}

		/// <summary>
		/// Writes jOptWeightDistanceExceeded and returns the field, which equals the argument.
		/// </summary>
		public virtual double setjOptWeightMaxDistanceExceeded(double value)
		{
			jOptWeightDistanceExceeded = value;
			return jOptWeightDistanceExceeded;
		}

		/// <summary>
		/// Returns the field after assigning it, which gives the same result as returning the
		/// argument.
		/// </summary>
		public virtual double setjOptWeightMaxTimeExceeded(double value)
		{
			jOptWeightMaxTimeExceeded = value;
			return jOptWeightMaxTimeExceeded;
		}

		public virtual void setjOptWeightNodeCompactAtBeginning(double value)
		{
			jOptWeightNodeCompactAtBeginning = value;
		}

		public virtual double setjOptWeightNodeImportance(double value)
		{
			jOptWeightNodeImportance = value;
			return value;
		}

		public virtual void setjOptWeightNodeType(double value)
		{
			jOptWeightNodeType = value;
		}

		public virtual void setjOptWeightPreferableResource(double value)
		{
			jOptWeightPreferableResource = value;
		}

		public virtual void setjOptWeightRelationships(double value)
		{
			jOptWeightRelationships = value;
		}

		public virtual void setjOptWeightResourceActive(double value)
		{
			jOptWeightResourceActive = value;
		}

		public virtual double setjOptWeightResourceLocationBias(double value)
		{
			jOptWeightResourceLocationBias = value;
			return value;
		}

		public virtual void setjOptWeightResourceWorkingTimeBalance(double value)
		{
			joptResourceWorkingTimeBalance = value;
		}

		public virtual double setjOptWeightRouteDistance(double value)
		{
			jOptWeightRouteDistance = value;
			return value;
		}

		public virtual double setjOptWeightRouteTime(double value)
		{
			jOptWeightRouteTime = value;
			return value;
		}

		public virtual double setjOptWeightServiceHours(double value)
		{
			weightServiceHours = value;
			return value;
		}

		public virtual double setjOptWeightTimeWindow(double value)
		{
			jOptWeightTimeWindow = value;
			return value;
		}

		public virtual double setjOptWeightTotalDistance(double value)
		{
			jOptWeightTotalDistance = value;
			return value;
		}

		public virtual double setjOptWeightTotalTime(double value)
		{
			jOptWeightTotalTime = value;
			return value;
		}

		public virtual void setjOptWeightUnPreferableResource(double value)
		{
			jOptWeightUnPreferableResource = value;
		}

		public virtual void setjOptWeightUselessUnloadAll(double value)
		{
			jOptWeightUselessUnloadAll = value;
		}

		public virtual void setjOptWeightWorkingTime(double value)
		{
			jOptWeightWorkingTime = value;
		}

		public virtual void setjOptWeightZoneCode(double value)
		{
			jOptWeightZoneCode = value;
		}

		/// <summary>
		/// True after readInAutoFilterValues saw either auto filter flag set, and stays true until
		/// setGlobalAutoFilterNecessary(false).
		/// </summary>
		public virtual bool isGlobalAutoFilterNecessary()
		{
			return globalAutoFilterNecessary;
		}

		public virtual bool isUseSelectiveAutoFilterWHE()
		{
			return useSelectiveAutoFilterWHE;
		}

		public virtual bool isUseSelectiveAutoFilterRD()
		{
			return useSelectiveAutoFilterRD;
		}

		public virtual bool isUseSelectiveAutoFilterAA()
		{
			return useSelectiveAutoFilterAA;
		}

		public virtual int getJoptAutoFilterWorkingHoursExceedMargin()
		{
			return joptAutoFilterWorkingHoursExceedMargin;
		}

		public virtual int getJoptAutoForceFilterWorkingHoursExceedMargin()
		{
			return joptAutoForceFilterWorkingHoursExceedMargin;
		}

		public virtual int getJoptAutoFilterRouteDistanceExceedMargin()
		{
			return joptAutoFilterRouteDistanceExceedMargin;
		}

		public virtual int getJoptAutoForceFilterRouteDistanceExceedMargin()
		{
			return joptAutoForceFilterRouteDistanceExceedMargin;
		}

		public virtual double getjOptWeightUselessUnloadAll()
		{
			return jOptWeightUselessUnloadAll;
		}

		public virtual int getJoptAutoFilterEarlyMargin()
		{
			return joptAutoFilterEarlyMargin;
		}

		public virtual int getJoptAutoForceFilterEarlyMargin()
		{
			return joptAutoForceFilterEarlyMargin;
		}

		public virtual int getJoptAutoFilterLateMargin()
		{
			return joptAutoFilterLateMargin;
		}

		public virtual int getJoptAutoForceFilterLateMargin()
		{
			return joptAutoForceFilterLateMargin;
		}

		public virtual double getJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow()
		{
			return joptOfferedNodesCostMultiplierWhenViolatingTimeWindow;
		}

		public virtual bool isjOptAssisted()
		{
			return jOptAssisted;
		}

		public virtual bool isOperatorRequireHoursOverlap()
		{
			return operatorRequireHoursOverlap;
		}

		public virtual bool isClusterAutoZoneCode()
		{
			return clusterAutoZoneCode;
		}

		public virtual bool isClusterAutoZoneCodeIsHard()
		{
			return clusterAutoZoneCodeIsHard;
		}

		public virtual bool isClusterDebugOutput()
		{
			return clusterDebugOutput;
		}

		public virtual bool isClusterReassignOrphaned()
		{
			return clusterReassignOrphanedNodes;
		}

		/// <summary>
		/// Reports doUseJointVisitDurationDistanceDivider, which is set from
		/// JOpt.Clustering.JointVisitDuration.doUseDistanceDivider.
		/// </summary>
		public virtual bool useJointVisitDurationDistanceDivider()
		{
			return doUseJointVisitDurationDistanceDivider;
		}

		public virtual double getClusterConstructionMaxDurationUtilization()
		{
			return clusterConstructionMaxDurationUtilization;
		}

		public virtual double getClusterConstructionMaxDistanceUtilization()
		{
			return clusterConstructionMaxDistanceUtilization;
		}

		public virtual bool isUseSelectiveAutoFilterCondition()
		{
			return useSelectiveAutoFilterCondition;
		}

		public virtual bool isUseSelectiveAutoFilterLate()
		{
			return useSelectiveAutoFilterLate;
		}

		public virtual bool isUseSelectiveAutoFilterDB()
		{
			return useSelectiveAutoFilterDB;
		}

		public virtual bool isUseSelectiveAutoFilterCO()
		{
			return useSelectiveAutoFilterCO;
		}

		public virtual bool isUseSelectiveAutoFilterEarly()
		{
			return useSelectiveAutoFilterEarly;
		}

		public virtual bool isUseSelectiveAutoFilterResMis()
		{
			return useSelectiveAutoFilterResMis;
		}

		public virtual bool isUseSelectiveAutoFilterRelation()
		{
			return useSelectiveAutoFilterRelation;
		}

		public virtual int getjOptPopulationSize()
		{
			return jOptPopulationSize;
		}

		/// <summary>
		/// Stays 20 unless setSampleSizeForSelection is called, since no reader assigns it.
		/// </summary>
		public virtual int getSampleSizeForSelection()
		{
			return sampleSizeForSelection;
		}

		public virtual void setSampleSizeForSelection(int value)
		{
			sampleSizeForSelection = value;
		}

		public virtual int getjOptGenerationCount()
		{
			return jOptGenerationCount;
		}

		public virtual int getJoptNumIterations()
		{
			return joptNumIterations;
		}

		public virtual double getJoptT0()
		{
			return joptT0;
		}

		public virtual double getJoptT0LoadedSnapshotWithSolution()
		{
			return joptT0LoadedSnapshotWithSolution;
		}

		public virtual double getJoptRate()
		{
			return joptRate;
		}

		public virtual int getJoptNumRep()
		{
			return joptNumRep;
		}

		public virtual int getJoptNumSAOperatorReselects()
		{
			return numSAOperatorReselects;
		}

		public virtual int getJoptNumGEOperatorReselects()
		{
			return numGEOperatorReselects;
		}

		public virtual int getRealtionNetworkNestingLimit()
		{
			return realtionNetworkNestingLimit;
		}

		public virtual bool isSAOperatorReselect()
		{
			return saOperatorReselect;
		}

		public virtual bool isGEOperatorReselect()
		{
			return geOperatorReselect;
		}

		public virtual bool isAutoCreateIdlePillar()
		{
			return autoCreateIdlePillar;
		}

		public virtual bool isLockdownForUnchangedRoutes()
		{
			return lockdownForUnchangedRoutes;
		}

		public virtual long getLockdownBlockPillarStartOffsetMillis()
		{
			return blockPillarStartOffsetMillis;
		}

		public virtual long getLockdownBlockPillarEndOffsetMillis()
		{
			return blockPillarEndOffsetMillis;
		}

		public virtual bool isjOptEntityValidationCheck()
		{
			return joptEntityValidationCheck;
		}

		public virtual bool isUseStrictModeInLastAutoFilterExecution()
		{
			return useStrictModeInLastAutoFilterExecution;
		}

		public virtual bool isUsePostOptimizationAfterStrictFiltering()
		{
			return usePostOptimizationAfterStrictFiltering;
		}

		public virtual bool isAutoFilterCanDisableNodeProtection()
		{
			return autoFilterCanDisableNodeProtection;
		}

		public virtual bool isAutoFilterTryAvoidSplittingJoinedClusters()
		{
			return autoFilterTryAvoidSplittingJoinedClusters;
		}

		public virtual bool isAutoFilterTryGracefulNodeFiltering()
		{
			return autoFilterTryGracefulNodeFiltering;
		}

		public virtual bool isAutoFilterThrowBeforeFilteringResult()
		{
			return isBeforeNodeFilteringResult;
		}

		public virtual bool isAutoFilterThrowAfterFilteringResult()
		{
			return isAfterNodeFilteringResult;
		}

		/// <summary>
		/// Reports isDelocatedIdleTime, which is filled from the JOpt.UnlocatedIdleTime key.
		/// </summary>
		public virtual bool isUnlocatedIdleTime()
		{
			return isDelocatedIdleTime;
		}

		public virtual bool isMovingEventNodes()
		{
			return movingEventNodes;
		}

		public virtual bool isKeepZeroDriveForEventNodes()
		{
			return keepZeroDriveForEventNodes;
		}

		public virtual double getjOptWeightResourceLocationDrivingDistance()
		{
			return jOptWeightResourceLocationDrivingDistance;
		}

		public virtual void setjOptWeightResourceLocationDrivingDistance(double value)
		{
			jOptWeightResourceLocationDrivingDistance = value;
		}

		public virtual double getjOptWeightResourceLocationDrivingTime()
		{
			return jOptWeightResourceLocationDrivingTime;
		}

		public virtual void setjOptWeightResourceLocationDrivingTime(double value)
		{
			jOptWeightResourceLocationDrivingTime = value;
		}

		public virtual double getGeOnProgressOutputPercentage()
		{
			return geOnProgressOutputPercentage;
		}

		public virtual double getSaOnProgressOutputPercentage()
		{
			return saOnProgressOutputPercentage;
		}

		public virtual int getOperator2OptThreshold()
		{
			return operator2OptThreshold;
		}

		public virtual double getJointVisitDurationRouteTimeBonusFactor()
		{
			return jointVisitDurationRouteTimeBonusFactor;
		}

		public virtual bool isTryUsedCluster2Opt()
		{
			return tryUsedCluster2Opt;
		}

		public virtual bool isTryUsedClusterInsertion()
		{
			return tryUsedClusterInsertion;
		}

		public virtual bool isCostSuppressionForInactiveFinalizedRoutes()
		{
			return costSuppressionForInactiveFinalizedRoutes;
		}

		public virtual bool isUseAverageCost()
		{
			return useAverageCost;
		}

		public virtual int getAutoFilterImportanceThresholdForCollectivePenalization()
		{
			return autoFilterImportanceThresholdForCollectivePenalization;
		}

		public virtual bool isPillarDropperAllowRescheduleWorkinghoursExceeded()
		{
			return pillarDropperAllowRescheduleWorkinghoursExceeded;
		}

		public virtual bool isPillarDropperAllowRescheduleMaxDistanceExceeded()
		{
			return pillarDropperAllowRescheduleMaxDistanceExceeded;
		}

		public virtual bool isPenlalizeZoneCodeCrossing()
		{
			return penlalizeZoneCodeCrossing;
		}

		public virtual double getPenlalizeZoneCodeCrossingMultiplier()
		{
			return penlalizeZoneCodeCrossingMultiplier;
		}

		/// <summary>
		/// Attached to the JOptWeight.TimeWindow item by readInPopValues. apply casts its argument
		/// to string, which throws InvalidCastException for a non-string object, then returns the
		/// helper's current time window weight as text regardless of the argument.
		/// </summary>
		private sealed class TimeWindowWeightFormatter : Function
		{
			/// <summary>
			/// Back-reference to the owning helper. The formatter reads live field values through
			/// it, so a later setter call changes what apply returns.
			/// </summary>
			private readonly PropertyProviderHelper helper;
			internal TimeWindowWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatTimeWindowWeight((string) value);
			}

			/// <summary>
			/// compose and andThen forward to the shared default implementations in
			/// Function.__DefaultMethods, passing this formatter as the receiver.
			/// </summary>
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.NodeImportance; apply yields the helper's node importance weight
		/// as text, e.g. "1.0" after a property of "1".
		/// </summary>
		private sealed class NodeImportanceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal NodeImportanceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatNodeImportanceWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.TimeWindow.TimeWindowEarlyFactor; apply returns
		/// weightEarlyArrival as text, ignoring the string it receives.
		/// </summary>
		private sealed class EarlyArrivalWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal EarlyArrivalWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatEarlyArrivalWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.TimeWindow.TimeWindowLateFactor; apply reports weightLateArrival,
		/// which is "100.0" if the property held "100".
		/// </summary>
		private sealed class LateArrivalWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal LateArrivalWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatLateArrivalWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.TimeWindow.ServiceHours; apply reports weightServiceHours through
		/// getjOptWeightServiceHours.
		/// </summary>
		private sealed class ServiceHoursWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal ServiceHoursWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatServiceHoursWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.TimeWindow.TimeWindowEarlyFactorAtFirstNode; apply reports
		/// weightEarlyArrivalFirstNode as text.
		/// </summary>
		private sealed class EarlyArrivalFirstNodeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal EarlyArrivalFirstNodeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatEarlyArrivalFirstNodeWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.TimeWindow.AfterEndPillarAnchor; apply reports the
		/// after-end-anchor weight, "1000.0" for a property of "1e3".
		/// </summary>
		private sealed class AfterEndAnchorWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal AfterEndAnchorWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatAfterEndAnchorWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.Relationships; apply reports the relationships weight from the
		/// helper it was built with.
		/// </summary>
		private sealed class RelationshipsWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal RelationshipsWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatRelationshipsWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.TotalDistance; apply returns the total distance weight as text
		/// and never uses its argument beyond the cast.
		/// </summary>
		private sealed class TotalDistanceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal TotalDistanceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatTotalDistanceWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.TimeWindow.FlexTimePenalizeFactor; apply reports the flex time
		/// penalty weight, "0.0" when the property is "0".
		/// </summary>
		private sealed class FlexTimePenaltyWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal FlexTimePenaltyWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatFlexTimePenaltyWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.Capacity; apply reports the capacity weight, so a later
		/// setjOptWeightCapacity(75) makes it return "75.0".
		/// </summary>
		private sealed class CapacityWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal CapacityWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatCapacityWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.RouteDistance; apply reports the route distance weight as text.
		/// </summary>
		private sealed class RouteDistanceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal RouteDistanceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatRouteDistanceWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.DistanceExceeded; apply reports jOptWeightDistanceExceeded
		/// through getjOptWeightMaxDistanceExceeded.
		/// </summary>
		private sealed class MaxDistanceExceededWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal MaxDistanceExceededWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatMaxDistanceExceededWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.TimeExceeded; apply reports the max-time-exceeded weight as text.
		/// </summary>
		private sealed class MaxTimeExceededWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal MaxTimeExceededWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatMaxTimeExceededWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.ResourceLocationBias; apply reports the resource location bias
		/// weight as text.
		/// </summary>
		private sealed class ResourceLocationBiasWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal ResourceLocationBiasWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatResourceLocationBiasWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.RouteTime; apply reports the route time weight as text.
		/// </summary>
		private sealed class RouteTimeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal RouteTimeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatRouteTimeWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.CO2Emission; apply reports the CO2 weight as text.
		/// </summary>
		private sealed class Co2WeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal Co2WeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatCo2Weight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.DistanceVariationPattern; apply reports that weight, "0.5" for a
		/// property of ".5".
		/// </summary>
		private sealed class DistanceVariationPatternWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal DistanceVariationPatternWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatDistanceVariationPatternWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.ColorCapacity; apply reports the color capacity weight as text.
		/// </summary>
		private sealed class ColorCapacityWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal ColorCapacityWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatColorCapacityWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.TotalTime; apply reports the total time weight as text.
		/// </summary>
		private sealed class TotalTimeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal TotalTimeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatTotalTimeWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.ResourceWorkingTimeBalance; apply reports
		/// joptResourceWorkingTimeBalance as text.
		/// </summary>
		private sealed class ResourceWorkingTimeBalanceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal ResourceWorkingTimeBalanceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatResourceWorkingTimeBalanceWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.ResourceActive; apply reports the resource active weight as text.
		/// </summary>
		private sealed class ResourceActiveWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal ResourceActiveWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatResourceActiveWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.NodeType; apply reports the node type weight, which
		/// readInPopValues also copies briefly into the resource preference weights.
		/// </summary>
		private sealed class NodeTypeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal NodeTypeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatNodeTypeWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.ExpertiseLevelPreference; apply reports the expertise level
		/// preference weight as text.
		/// </summary>
		private sealed class ExpertiseLevelPreferenceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal ExpertiseLevelPreferenceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatExpertiseLevelPreferenceWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.PreferableResource after the dedicated value has replaced the
		/// node type seed, so apply reports the parsed preferable weight.
		/// </summary>
		private sealed class PreferableResourceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal PreferableResourceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatPreferableResourceWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.UnPreferableResource; like the preferable formatter, it reports
		/// the value parsed from its own key.
		/// </summary>
		private sealed class UnPreferableResourceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal UnPreferableResourceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatUnPreferableResourceWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.WorkingTime; apply reports the working time weight, "5.0" for a
		/// property of "5".
		/// </summary>
		private sealed class WorkingTimeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal WorkingTimeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatWorkingTimeWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.CompactingFactor; apply reports jOptWeightCompactAtBeginning as
		/// text.
		/// </summary>
		private sealed class CompactAtBeginningWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal CompactAtBeginningWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatCompactAtBeginningWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.NodeCompactingFactor; apply reports
		/// jOptWeightNodeCompactAtBeginning as text.
		/// </summary>
		private sealed class NodeCompactAtBeginningWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal NodeCompactAtBeginningWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatNodeCompactAtBeginningWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Attached to JOptWeight.ZoneCode, the last weight that gets a formatter; apply reports
		/// the zone code weight as text.
		/// </summary>
		private sealed class ZoneCodeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;
			internal ZoneCodeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object value)
			{
				return helper.formatZoneCodeWeight((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}
	}

}
