/*
 * Builds the table of configuration properties the optimizer recognizes, checks user-supplied
 * properties against it, and exposes the merged result. Each entry is a PropertyItem with a
 * canonical name, alias keys, a default text value, an expected data type and, optionally, allowed
 * values, a numeric range, a relation to another property and a description. The constructor
 * registers every default, seeds each item's validated value from its actual value, and hands the
 * map to PropertyProviderHelper. invokeUserProperties matches each user key to the closest
 * default, validates the value on a copy, runs range and relation checks, swaps the copy into the
 * default map and streams warnings. The getters return the current values as a Properties object,
 * or as sorted lists that leave out category-10 items.
 */
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties.validation;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.framework.stream.info.autofilter;
using com.draravan.jopt.member.unit.unassign;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.framework.inputplausibility.properties
{
	/// <summary>
	/// Readers see user overrides only after invokeUserProperties has swapped them in, because
	/// defaultItems is the one map that holds the current item for each name. That map is read by
	/// getPropertyItem, getValidatedPropertiesAsProps and getValidatedProperties. The streamer and
	/// unassign-collector references are only stored here and handed out through setters and
	/// getters. The provider builds no messages for them except the warnings.
	/// </summary>
	public class DefaultPropertyProvider : Object, IPropertyProvider
	{
		/// <summary>
		/// Shared log4j logger, assigned in the static constructor. Within this class it is used
		/// only to record a CloneNotSupportedException thrown while validateProperty copies the
		/// matched item.
		/// </summary>
		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		/// <summary>
		/// Prepended to an item's description whenever a warning message includes that description.
		/// The leading newline puts the description on its own line under the warning text. Every
		/// message builder adds it only when hasPropDescription() is true, and appends an empty
		/// string otherwise.
		/// </summary>
		private const string DescriptionPrefix = "\nDescritpion: ";

		/// <summary>
		/// Receives the whole defaultItems map through invokePropertyItems at the end of the
		/// constructor, when it holds pure defaults. It receives the map again at the end of every
		/// ProcessUserProperties run, after user items have replaced their defaults.
		/// </summary>
		internal PropertyProviderHelper ProviderHelper;

		/// <summary>
		/// List of every registered default item in registration order, with the debug item
		/// appended last. It keeps the objects created at registration. ApplyUserPropertyItem
		/// replaces entries in defaultItems but does not touch this list, so after user input the
		/// list and the map can hold different objects for the same name.
		/// </summary>
		[SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
		internal List PropertyItems;

		/// <summary>
		/// Maps getValidatedPropName() to the current item for that name. Each registration puts
		/// its item here. If two registrations produced the same name, the later put would replace
		/// the earlier entry in this map, while PropertyItems would keep both.
		/// ApplyUserPropertyItem overwrites defaults with validated user items here, and name
		/// matching in validateProperty scans these values.
		/// </summary>
		[SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
		private Map defaultItems;

		/// <summary>
		/// Holds validated copies of user-supplied properties, keyed by the validated name each
		/// user key was matched to. When two user keys resolve to the same name, only the one
		/// enumerated last survives. ProcessUserProperties never clears this map, so items from an
		/// earlier invokeUserProperties call are checked and applied again on the next call.
		/// </summary>
		[SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
		private Map userItems;

		/// <summary>
		/// Starts out null. It is assigned only by setInvalidNodeBucket, and the provider only
		/// stores it and returns it.
		/// </summary>
		private IUnassignCollector invalidNodeBucket;

		/// <summary>
		/// Set to false in the constructor. It is internal, so other types in the same assembly can
		/// read or change it.
		/// </summary>
		internal bool ConfigurationChanged;

		/// <summary>
		/// Gate for all warnings about user properties in ApplyUserPropertyItem; the constructor
		/// sets it to true. When it is false, the user value is still applied, but no deprecated,
		/// name, value, range or relation warning is streamed.
		/// </summary>
		private bool showWarnings;

		/// <summary>
		/// A default ErrorStreamer created in the constructor. setErrorStreamer replaces it and
		/// getErrorStreamer returns it. No method in this class streams through it.
		/// </summary>
		private IErrorStreamer errorStreamer;

		/// <summary>
		/// A default StatusStreamer created in the constructor, replaceable through
		/// setStatusStreamer. No method in this class streams through it.
		/// </summary>
		private IStatusStreamer statusStreamer;

		/// <summary>
		/// Target of every warning built in this class. StreamWarning casts it to
		/// ICanStreamToOptimization, so a replacement passed to setWarningStreamer must also
		/// implement that interface. Otherwise the explicit cast throws InvalidCastException at the
		/// first warning.
		/// </summary>
		private IWarningStreamer warningStreamer;

		/// <summary>
		/// A default AutoFilterStreamer created in the constructor, replaceable through
		/// setAutoFilterStreamer and handed out by getAutoFilterStreamer.
		/// </summary>
		private IAutoFilterStreamer autoFilterStreamer;

		/// <summary>
		/// doubleType, booleanType, intType and stringType are the type labels passed to
		/// addExpectedValueDataType. They are instance fields assigned in the constructor body, so
		/// they must be set before AddDefaultProperties runs, or every item would receive a null
		/// type.
		/// </summary>
		private string doubleType;

		private string booleanType;

		private string intType;

		private string stringType;

		/// <summary>
		/// falseValue and trueValue are the upper-case literals used both as boolean default values
		/// and as the allowed values of boolean items. Most boolean items register them in TRUE,
		/// FALSE order.
		/// </summary>
		private string falseValue;

		private string trueValue;

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// The field assignments come first because AddDefaultProperties and AddDebugProperty read
		/// the type and boolean strings and write into PropertyItems and defaultItems. Calling
		/// either method earlier would register items with null strings and dereference null
		/// collections.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DefaultPropertyProvider()
		{
			ProviderHelper = new PropertyProviderHelper();
			PropertyItems = new ArrayList();
			defaultItems = new HashMap();
			userItems = new HashMap();
			ConfigurationChanged = false;
			showWarnings = true;
			errorStreamer = new ErrorStreamer();
			statusStreamer = new StatusStreamer();
			warningStreamer = new WarningStreamer();
			autoFilterStreamer = new AutoFilterStreamer();
			doubleType = "double";
			booleanType = "boolean";
			intType = "int";
			stringType = "String";
			falseValue = "FALSE";
			trueValue = "TRUE";
			// The defaults are registered before the debug item, so the debug item is the last
			// entry in PropertyItems.
			this.AddDefaultProperties();
			this.AddDebugProperty();
			// Seeds each item's validated value from getActualValue(), so every item has a
			// validated value before any user input arrives. getValidatedPropertiesAsProps and the
			// helper rely on that when no user properties are ever supplied.
			Iterator iterator = defaultItems.entrySet().iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				Map.Entry entry = (Map.Entry)(object)iterator.next();
				PropertyItem propertyItem = (PropertyItem)(object)entry.getValue();
				propertyItem.setValidatedPropertyValue(propertyItem.getActualValue());
			}
			// The helper is invoked only after the seeding loop, so it sees a validated value on
			// every item in the map.
			ProviderHelper.invokePropertyItems(defaultItems);
		}

		/// <summary>
		/// Registers one more boolean item, in category 0, with default FALSE and two keys. The
		/// method is virtual and the constructor calls it. A subclass override therefore runs
		/// before the subclass's own constructor body, when that subclass's fields assigned in its
		/// constructor are still unset.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void AddDebugProperty()
		{
			PropertyItem propertyItem = new PropertyItem("JOpt.EntityValidation.Debug", falseValue);
			propertyItem.setCategoryIdent(0);
			propertyItem.addKey("JOpt.EntityValidation.Debug");
			propertyItem.addKey("EntityValidation.Debug");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("TRUE: Post Step Manager debug mode.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
		}

		/// <summary>
		/// Wraps the warning code and message in a WarningEvent and sends it straight away. Every
		/// warning method in this class goes through here, so replacing the streamer with
		/// setWarningStreamer redirects all of them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private void StreamWarning(WarningCode code, string str1)
		{
			WarningEvent warningEvent = new WarningEvent(code, str1);
			((ICanStreamToOptimization)warningStreamer).stream(warningEvent);
		}

		/// <summary>
		/// Makes a validated user item current. It copies the validated value into the actual
		/// value, then puts the item into defaultItems under its validated name, replacing the
		/// default object. This happens before the showWarnings check, so the value takes effect
		/// even when warnings are off.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyUserPropertyItem(PropertyItem propertyItem)
		{
			propertyItem.setActualValue(propertyItem.getValidatedPropertyValue());
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			if (!showWarnings)
			{
				return;
			}
			// WarnIfDeprecated streams its own warning and also decides whether the other checks
			// run. For a category-10 item they are skipped, so a misspelled key or a bad value
			// that lands on a category-10 item produces only the deprecated warning.
			if (!WarnIfDeprecated(propertyItem))
			{
				// The four checks run in this fixed order and do not depend on each other. One
				// item can therefore produce a name warning, a value warning, up to two range
				// warnings, and one warning for each violated relation.
				this.WarnOnMisspelledName(propertyItem);
				WarnOnWrongValue(propertyItem);
				WarnOnRangeProblem(propertyItem);
				WarnOnRelationErrors(propertyItem);
			}
		}

		/// <summary>
		/// Runs in two passes. The first pass validates every user key into userItems. The second
		/// runs range and relation checks and applies each item. Because relations are checked only
		/// after the first pass has finished, checkPropertyRelations can see every user value,
		/// whatever order the keys were enumerated in.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private void ProcessUserProperties(Properties properties)
		{
			// Properties.propertyNames() also lists keys inherited from a defaults Properties
			// object, so such keys are validated like directly set ones.
			Enumeration enumeration = properties.propertyNames();
			while (true)
			{
				if (!enumeration.hasMoreElements())
				{
					break;
				}
				string str1 = (string)(object)enumeration.nextElement();
				// validateProperty returns a copy of the best-matching default with the user value
				// already checked. The key stored in userItems is the matched item's validated
				// name, not the raw user key. Two different user keys that match the same default
				// therefore share one entry, and the later one replaces the earlier one.
				PropertyItem value = validateProperty(str1, properties.getProperty(str1));
				userItems.put((object)value.getValidatedPropName(), (object)value);
			}
			Iterator iterator = userItems.entrySet().iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				Map.Entry entry = (Map.Entry)(object)iterator.next();
				PropertyItem value = (PropertyItem)(object)entry.getValue();
				// The range check runs before the relation check on each item, so whatever
				// checkUsesableRange changes on the item is what checkPropertyRelations works
				// with.
				value.checkUsesableRange();
				// Relations are resolved against userItems and defaultItems together.
				// ApplyUserPropertyItem writes into defaultItems inside this same loop, so an item
				// processed later sees earlier user items already swapped into defaultItems. An
				// item processed earlier sees later user values only through userItems.
				value.checkPropertyRelations(userItems, defaultItems);
				this.ApplyUserPropertyItem(value);
			}
			// Called once all user items have been applied, so the helper receives the merged map.
			// With an empty Properties object both loops do nothing and the helper simply receives
			// the map again.
			ProviderHelper.invokePropertyItems(defaultItems);
		}

		/// <summary>
		/// Registers the built-in catalogue. Every entry follows the same sequence: construct the
		/// item with its canonical name and default text, set the category ident, add alias keys
		/// and declare the expected type. Allowed values, a range, a relation, a description and
		/// setHidden(true) may follow. The item is then put into defaultItems under
		/// getValidatedPropName() and appended to PropertyItems. Omitting the put hides the item
		/// from name matching and lookups; omitting the add hides it from getPropertyItems.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private void AddDefaultProperties()
		{
			// Holds the decimal text of int.MaxValue. It is the default for the three NOptLimit
			// items and for the SingledepotMixedFleetPND early-arrival tolerance, so those
			// defaults sit at the very top of the int range.
			string text = "2147483647";
			// A boolean item in category 2 with three keys, down to the bare alias 'ShowWarnings'.
			// Reading its value does not set the showWarnings field in this class.
			PropertyItem propertyItem = new PropertyItem("JOpt.PropertyChecker.ShowWarnings", trueValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.PropertyChecker.ShowWarnings");
			propertyItem.addKey("PropertyChecker.ShowWarnings");
			propertyItem.addKey("ShowWarnings");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Property for enabling and disabling the output of the propertyChecker.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Registered in category 10. A user setting for this key is still applied, but it
			// triggers the deprecated warning and is left out of getValidatedProperties and
			// getValidatedUserProperties.
			propertyItem = new PropertyItem("JOpt.PropertyChecker.ReplaceWrongStatements", trueValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.PropertyChecker.ReplaceWrongStatements");
			propertyItem.addKey("PropertyChecker.ReplaceWrongStatements");
			propertyItem.addKey("ReplaceWrongStatements");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Property for enabling and disabling the replace-functionality of wrong properties of the propertyChecker.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden, category-10 boolean with default TRUE. As with every category-10 item, a
			// user setting produces only the deprecated warning.
			propertyItem = new PropertyItem("JOpt.CO.AutoWakeUp", trueValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.CO.AutoWakeUp");
			propertyItem.addKey("CO.AutoWakeUp");
			propertyItem.addKey("AutoWakeUp");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Property for enabling and disabling the autoWakeUp from idle in continuous optimization when new continuous task is injected.");
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Empty default and string type, with no allowed values and no range. This is the only
			// item in the catalogue that calls disableCheckDataValue before registration.
			propertyItem = new PropertyItem("JOpt.DebugMode", "");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.DebugMode");
			propertyItem.addKey("DebugMode");
			propertyItem.addExpectedValueDataType(stringType);
			propertyItem.addDescription("Property for setting JOPt to Debug mode. This mode is key protected because it is only for developing purpose.");
			propertyItem.disableCheckDataValue();
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// String item with default 'Windows' and two allowed values. Its shortest alias, 'os',
			// is very short, and the name matching in validateProperty uses it as one of this
			// item's keys.
			propertyItem = new PropertyItem("os.name", "Windows");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("os.name");
			propertyItem.addKey("os");
			propertyItem.addAllowedValues("Windows");
			propertyItem.addAllowedValues("Linux");
			propertyItem.addExpectedValueDataType(stringType);
			propertyItem.addDescription("Property for defining the operating system for JOpt.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// String item with an empty default and no allowed values or range, so it has no
			// restriction beyond the string type.
			propertyItem = new PropertyItem("JOpt.SystemDirectory", "");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.SystemDirectory");
			propertyItem.addKey("SystemDirectory");
			propertyItem.addExpectedValueDataType(stringType);
			propertyItem.addDescription("Property for defining the system directory of JOpt.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int flag bounded twice: the allowed values 0 and 1 plus a matching range of 0 to 1.
			// No description is added, so any warning about it ends without the description
			// suffix.
			propertyItem = new PropertyItem("JOpt.Algorithm.LimitedOX", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.Algorithm.LimitedOX");
			propertyItem.addKey("Algorithm.LimitedOX");
			propertyItem.addKey("LimitedOX");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addAllowedValues("0");
			propertyItem.addAllowedValues("1");
			propertyItem.addRangeInt(0, 1);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Boolean item in category 10 with default TRUE. Its third alias drops the leading
			// 'Timewindow' part of the name.
			propertyItem = new PropertyItem("JOpt.TimewindowIncludesServiceTime", trueValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.TimewindowIncludesServiceTime");
			propertyItem.addKey("TimewindowIncludesServiceTime");
			propertyItem.addKey("IncludesServiceTime");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Property for defining if JOPt will include the service times into the optimization or not.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Start of the weight items: category 7, double type and a numeric default text. Only
			// a few of the weights below register a range with addRangeDouble.
			propertyItem = new PropertyItem("JOptWeight.TimeWindow", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TimeWindow");
			propertyItem.addKey("TimeWindow");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'timeWindow' during the optimization. A higher value results in a higher optimization cost penalty for violating a time window of a node.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// A weight whose default is 0.0, unlike the 1.0 default of the time-window and
			// node-importance weights around it.
			propertyItem = new PropertyItem("JOptWeight.CO2Emission", "0.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.CO2Emission");
			propertyItem.addKey("CO2Emission");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'CO2Emission' during the optimization. A higher value results in a higher optimization cost penalty for using Resources with high CO2 emission.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.NodeImportance", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.NodeImportance");
			propertyItem.addKey("NodeImportance");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for nodeImportance during the optimization. A higher value results in a higher optimization cost penalty for violating nodes with higher importance.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The driving-distance radius weight has a third alias with 'Driving' removed. The
			// driving-time weight that follows uses the same pattern.
			propertyItem = new PropertyItem("JOptWeight.ResourceRadiusDrivingDistance", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.ResourceRadiusDrivingDistance");
			propertyItem.addKey("ResourceRadiusDrivingDistance");
			propertyItem.addKey("ResourceRadiusDistance");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'distance' radius during the optimization. If a maximal driving radius (distance) for a certain resource is defined as a soft constraint, a higher value of this property results in a higher cost penalty if the resource is violating its maximal allowed radius.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.ResourceRadiusDrivingTime", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.ResourceRadiusDrivingTime");
			propertyItem.addKey("ResourceRadiusDrivingTime");
			propertyItem.addKey("ResourceRadiusTime");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'driving time' radius during the optimization.If a maximal driving radius (time) for a certain resource is defined as a soft constraint, a higher value of this property results in a higher cost penalty if the resource is violating its maximal allowed radius.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Weight with default 0.0 and three keys. The shortest alias, 'DistanceVariation',
			// drops the 'Pattern' suffix.
			propertyItem = new PropertyItem("JOptWeight.DistanceVariationPattern", "0.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.DistanceVariationPattern");
			propertyItem.addKey("DistanceVariationPattern");
			propertyItem.addKey("DistanceVariation");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOpt weight for 'distance variation pattern'. A higher value, triggers a higher importance of matching a desired distance pattern of each individual route.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden weight with default 1000.0 inside a range of 0 to 10000.0. The float literal
			// 0f is widened to double when it is passed as the lower bound.
			propertyItem = new PropertyItem("JOptWeight.TimeWindow.AfterEndPillarAnchor", "1000.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TimeWindow.AfterEndPillarAnchor");
			propertyItem.addKey("TimeWindow.AfterEndPillarAnchor");
			propertyItem.addKey("AfterEndPillarAnchor");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.setHidden(true);
			propertyItem.addRangeDouble(0f, 10000.0);
			propertyItem.addDescription("JOPt weight for preventing elements are place after an endanchor pillar.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden weight with default 2.0, bounded to 1 through 100. A user value below 1 is
			// reported by the too-small branch of WarnOnRangeProblem.
			propertyItem = new PropertyItem("JOptWeight.TimeWindow.OfferedNodeCostMulitplier", "2.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TimeWindow.OfferedNodeCostMulitplier");
			propertyItem.addKey("TimeWindow.OfferedNodeCostMulitplier");
			propertyItem.addKey("OfferedNodeCostMulitplier");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(1f, 100.0);
			propertyItem.setHidden(true);
			propertyItem.addDescription("JOPt global OfferedNodeCostMulitplier for TimeWindows. If an offered node's timewindow is violated the usual optimization cost is multiplied by this multiplier.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The second key drops the 'TimeWindow' segment ('JOptWeight.TimeWindowEarlyFactor'),
			// so either spelling matches exactly. The late factor, flex-time factor, service-hours
			// weight and first-node early factor use the same pattern.
			propertyItem = new PropertyItem("JOptWeight.TimeWindow.TimeWindowEarlyFactor", "10.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TimeWindow.TimeWindowEarlyFactor");
			propertyItem.addKey("JOptWeight.TimeWindowEarlyFactor");
			propertyItem.addKey("TimeWindowEarlyFactor");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'TimeWindowEarlyFactor' during the optimization. If a resource is early at a node (creating idle time) an optimzation cost is assgined taking this value as cost multiplier.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Default 100.0 is ten times the 10.0 default of the early factor registered just
			// before it.
			propertyItem = new PropertyItem("JOptWeight.TimeWindow.TimeWindowLateFactor", "100.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TimeWindow.TimeWindowLateFactor");
			propertyItem.addKey("JOptWeight.TimeWindowLateFactor");
			propertyItem.addKey("TimeWindowLateFactor");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'TimeWindowLateFactor' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Default 0.0 and no range, so the user value is bounded only by the double type.
			propertyItem = new PropertyItem("JOptWeight.TimeWindow.FlexTimePenalizeFactor", "0.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TimeWindow.FlexTimePenalizeFactor");
			propertyItem.addKey("JOptWeight.FlexTimePenalizeFactor");
			propertyItem.addKey("FlexTimePenalizeFactor");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("FlexTimePenalizeFactor during the optimization. Flex time will get penalized to motivate the Optimizer to start the route close to the official working hours start");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.TimeWindow.ServiceHours", "10.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TimeWindow.ServiceHours");
			propertyItem.addKey("JOptWeight.ServiceHours");
			propertyItem.addKey("ServiceHours");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for meeting 'ServiceHours' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Default 1.0, matching the plain TimeWindow weight rather than the 10.0 of the
			// general early factor.
			propertyItem = new PropertyItem("JOptWeight.TimeWindow.TimeWindowEarlyFactorAtFirstNode", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TimeWindow.TimeWindowEarlyFactorAtFirstNode");
			propertyItem.addKey("JOptWeight.TimeWindowEarlyFactorAtFirstNode");
			propertyItem.addKey("TimeWindowEarlyFactorAtFirstNode");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'TimeWindowEarlyFactorAtFirstNode' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Weight with default 100.0 and two keys, the canonical name and the bare
			// 'Relationships' alias.
			propertyItem = new PropertyItem("JOptWeight.Relationships", "100.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.Relationships");
			propertyItem.addKey("Relationships");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'Relationships' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The distance weights follow. TotalDistance and RouteDistance default to 1.0,
			// DistanceExceeded to 10.0 and TimeExceeded to 100.0, none with a range.
			propertyItem = new PropertyItem("JOptWeight.TotalDistance", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TotalDistance");
			propertyItem.addKey("TotalDistance");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'TotalDistance' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Capacity weight with default 50.0. ColorCapacity, registered further on, uses 10.0.
			propertyItem = new PropertyItem("JOptWeight.Capacity", "50.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.Capacity");
			propertyItem.addKey("Capacity");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'Capacity' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Weight with default 1.0 and two keys, the canonical name and its last segment.
			propertyItem = new PropertyItem("JOptWeight.UselessUnloadAllVisitation", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.UselessUnloadAllVisitation");
			propertyItem.addKey("UselessUnloadAllVisitation");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'UselessUnloadAllVisitation' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.RouteDistance", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.RouteDistance");
			propertyItem.addKey("RouteDistance");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'RouteDistance' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Default 10.0 for the distance exceedance weight. The time exceedance weight that
			// follows uses 100.0.
			propertyItem = new PropertyItem("JOptWeight.DistanceExceeded", "10.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.DistanceExceeded");
			propertyItem.addKey("DistanceExceeded");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for exceedance of 'RouteDistance' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.TimeExceeded", "100.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TimeExceeded");
			propertyItem.addKey("TimeExceeded");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for exceedance of 'TimeExceeded' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Weight with default 0.0 and no range. Its long description makes any warning about
			// it long as well.
			propertyItem = new PropertyItem("JOptWeight.ResourceLocationBias", "0.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.ResourceLocationBias");
			propertyItem.addKey("ResourceLocationBias");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'ResourceLocationBias' during the optimization. For, the last element of a previous route and the first element of the current route the distanceis extracted. The higher this distance is, the more cost will be assigned. Therefore,a global clustering (over different route of the same resource) is motivated.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.RouteTime", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.RouteTime");
			propertyItem.addKey("RouteTime");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'RouteTime' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.TotalTime", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.TotalTime");
			propertyItem.addKey("TotalTime");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'TotalTime' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.ColorCapacity", "10.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.ColorCapacity");
			propertyItem.addKey("ColorCapacity");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'ColorCapacity' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden item in category 10 whose description is marked deprecated. The category is
			// what makes WarnIfDeprecated report it.
			propertyItem = new PropertyItem("JOptWeight.Break", "1.0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptWeight.Break");
			propertyItem.addKey("Break");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("DEPRECATED JOPt weight for 'Break' during the optimization. DEPRECATED");
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Category 10 without setHidden. It is listed in PropertyItems like any other item,
			// but a user setting yields only the deprecated warning, and both validated lists
			// leave it out.
			propertyItem = new PropertyItem("JOptWeight.ResourceLoadBalance", "0.0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptWeight.ResourceLoadBalance");
			propertyItem.addKey("ResourceLoadBalance");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOpt weight for 'ResourceLoadBalance' during the optimization. Use JOptWeight.ResourceWorkingTimeBalance and JOptWeight.ResourceActive instead.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Weights with default 0.0 and no range. The second one adds a shorter
			// 'WorkingTimeBalance' alias.
			propertyItem = new PropertyItem("JOptWeight.ResourceActive", "0.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.ResourceActive");
			propertyItem.addKey("ResourceActive");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'ResourceActive' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.ResourceWorkingTimeBalance", "0.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.ResourceWorkingTimeBalance");
			propertyItem.addKey("ResourceWorkingTimeBalance");
			propertyItem.addKey("WorkingTimeBalance");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOpt weight for 'ResourceWorkingTimeBalance' during the optimization. A higher value will lead to a higher balance in terms of the working time for each route.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.NodeType", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.NodeType");
			propertyItem.addKey("NodeType");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'NodeType' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Preference weights with default 1.0. MandatoryResource, registered further on, uses
			// category 10 and setHidden(true) instead of category 7.
			propertyItem = new PropertyItem("JOptWeight.ExpertiseLevelPreference", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.ExpertiseLevelPreference");
			propertyItem.addKey("ExpertiseLevelPreference");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'ExpertiseLevelPreference' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.PreferableResource", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.PreferableResource");
			propertyItem.addKey("PreferableResource");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'PreferableResource' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.UnPreferableResource", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.UnPreferableResource");
			propertyItem.addKey("UnPreferableResource");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'UnPreferableResource' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Category 10 and hidden, although its description is not marked deprecated.
			// WarnIfDeprecated goes only by the category.
			propertyItem = new PropertyItem("JOptWeight.MandatoryResource", "1.0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptWeight.MandatoryResource");
			propertyItem.addKey("MandatoryResource");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'MandatoryResource' during the optimization.");
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// WorkingTime weight with default 5.0, one of the few weight defaults that is neither
			// a power of ten nor 0.0.
			propertyItem = new PropertyItem("JOptWeight.WorkingTime", "5.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.WorkingTime");
			propertyItem.addKey("WorkingTime");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'WorkingTime' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptWeight.CompactingFactor", "1.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.CompactingFactor");
			propertyItem.addKey("CompactingFactor");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'CompactingFactor' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Default 0.0 inside a range of 0 to 100.0. A negative user value can therefore
			// trigger the too-small range warning.
			propertyItem = new PropertyItem("JOptWeight.NodeCompactingFactor", "0.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.NodeCompactingFactor");
			propertyItem.addKey("NodeCompactingFactor");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(0f, 100.0);
			propertyItem.addDescription("JOPt weight for 'NodeCompactingFactor' during the optimization. In case a node is visited in time but not at the beginning of its opening hours a cost is arising the later it is visited.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// ZoneCode weight with default 10.0 and no range.
			propertyItem = new PropertyItem("JOptWeight.ZoneCode", "10.0");
			propertyItem.setCategoryIdent(7);
			propertyItem.addKey("JOptWeight.ZoneCode");
			propertyItem.addKey("ZoneCode");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("JOPt weight for 'ZoneCode' during the optimization. A higher value results in a higher optimization cost penalty for violating a ZoneCode of a node.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden string item in category 10 with three allowed values. The default 'DAILY' is
			// the first of them.
			propertyItem = new PropertyItem("JOpt.OptimizationRule", "DAILY");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.OptimizationRule");
			propertyItem.addKey("OptimizationRule");
			propertyItem.addAllowedValues("DAILY");
			propertyItem.addAllowedValues("WEEKLY");
			propertyItem.addAllowedValues("AUTOBREAKS");
			propertyItem.addExpectedValueDataType(stringType);
			propertyItem.addDescription("DEPRECATED The 'OptimizationRule' during the optimization.");
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// String item with allowed values CLOSED and OPEN and default CLOSED. Both values are
			// upper case, so a lower-case 'open' counts as a match only if checkDataValue ignores
			// case.
			propertyItem = new PropertyItem("JOpt.RouteType", "CLOSED");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.RouteType");
			propertyItem.addKey("RouteType");
			propertyItem.addAllowedValues("CLOSED");
			propertyItem.addAllowedValues("OPEN");
			propertyItem.addExpectedValueDataType(stringType);
			propertyItem.addDescription("The 'RouteType' during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The name parts are kept in variables because text3 is reused: it is an alias here,
			// the default of JOptExitCondition.Type, and part of the description of the
			// convergency item. The composed name 'JOptExitCondition.JOptGenerationCount' is also
			// the target of the relation registered on the convergency item.
			string text2 = "JOptExitCondition";
			string text3 = "JOptGenerationCount";
			propertyItem = new PropertyItem(text2 + "." + text3, "5000");
			propertyItem.setCategoryIdent(5);
			propertyItem.addKey(text2 + "." + text3);
			propertyItem.addKey(text3);
			propertyItem.addKey("GenerationCount");
			propertyItem.addExpectedValueDataType(intType);
			// Bounded 0 to int.MaxValue, so only negative values trigger a range warning. The
			// default is 5000.
			propertyItem.addRangeInt(0, int.MaxValue);
			propertyItem.addDescription("After a certain number of generation JOPT terminates the Optinization");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Range 0 to 1 with default 1.0, so the default sits exactly on the upper bound. 0.5
			// is accepted, while 2.0 would trigger the too-big warning.
			propertyItem = new PropertyItem("JOpt.Algorithm.GE.OnProgressOutPercentage", "1.0");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.GE.OnProgressOutPercentage");
			propertyItem.addKey("Algorithm.GE.OnProgressOutPercentage");
			propertyItem.addKey("GE.OnProgressOutPercentage");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(0f, 1f);
			propertyItem.addDescription("By default the optimization reports an onProgress after 1.0% of progress. Setting this property to 0.1, will causethe optimizer to report at every 0.1% percentage of progress.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The clustering utilization items are in category 3, with doubles 80.0 and 200.0 and
			// no range.
			propertyItem = new PropertyItem("JOpt.Clustering.MaxDurationUtilization", "80.0");
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.Clustering.MaxDurationUtilization");
			propertyItem.addKey("Clustering.MaxDurationUtilization");
			propertyItem.addKey("MaxDurationUtilization");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("During clustering, cluster refuse accepting new elements above this value.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.Clustering.MaxDistanceUtilization", "200.0");
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.Clustering.MaxDistanceUtilization");
			propertyItem.addKey("Clustering.MaxDistanceUtilization");
			propertyItem.addKey("MaxDistanceUtilization");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("During clustering, cluster refuse accepting new elements above this value.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Boolean item with four keys, down to 'doUseDistanceDivider'. The many aliases give
			// name matching several exact targets.
			propertyItem = new PropertyItem("JOpt.Clustering.JointVisitDuration.doUseDistanceDivider", falseValue);
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.Clustering.JointVisitDuration.doUseDistanceDivider");
			propertyItem.addKey("Clustering.JointVisitDuration.doUseDistanceDivider");
			propertyItem.addKey("JointVisitDuration.doUseDistanceDivider");
			propertyItem.addKey("doUseDistanceDivider");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("If true, nodes of a joint visit duration cluster are splitting their distances during clustering construction.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The AutoFilter and AutoForceFilter margin items are int items in category 8 with
			// default 0 and no range. The four arrival margins have no description, so their
			// warnings carry no description suffix.
			propertyItem = new PropertyItem("JOpt.AutoFilter.LateArrivalMargin", "0");
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.LateArrivalMargin");
			propertyItem.addKey("AutoFilter.LateArrivalMargin");
			propertyItem.addKey("LateArrivalMargin");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.AutoForceFilter.LateArrivalMargin", "0");
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoForceFilter.LateArrivalMargin");
			propertyItem.addKey("AutoForceFilter.LateArrivalMargin");
			propertyItem.addKey("ForceLateArrivalMargin");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.AutoFilter.EarlyArrivalMargin", "0");
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.EarlyArrivalMargin");
			propertyItem.addKey("AutoFilter.EarlyArrivalMargin");
			propertyItem.addKey("EarlyArrivalMargin");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.AutoForceFilter.EarlyArrivalMargin", "0");
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoForceFilter.EarlyArrivalMargin");
			propertyItem.addKey("AutoForceFilter.EarlyArrivalMargin");
			propertyItem.addKey("ForceEarlyArrivalMargin");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.AutoFilter.WorkingHoursExceedMargin", "0");
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.WorkingHoursExceedMargin");
			propertyItem.addKey("AutoFilter.WorkingHoursExceedMargin");
			propertyItem.addKey("WorkingHoursExceedMargin");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addDescription("Margin for overtime in seconds");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The two PillarDropper booleans are the only items in category 11. Both default to
			// TRUE.
			propertyItem = new PropertyItem("JOpt.PillarDropper.AllowRescheduleWorkingHoursExceeded", trueValue);
			propertyItem.setCategoryIdent(11);
			propertyItem.addKey("JOpt.PillarDropper.AllowRescheduleWorkingHoursExceeded");
			propertyItem.addKey("PillarDropper.AllowRescheduleWorkingHoursExceeded");
			propertyItem.addKey("AllowRescheduleWorkingHoursExceeded");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("An injection of a pillar can cause overtime of rescheduled elements on a route. If false, only the acceptable overtime is accepted.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.PillarDropper.AllowRescheduleMaximalRouteDistanceExceeded", trueValue);
			propertyItem.setCategoryIdent(11);
			propertyItem.addKey("JOpt.PillarDropper.AllowRescheduleMaximalRouteDistanceExceeded");
			propertyItem.addKey("PillarDropper.AllowRescheduleMaximalRouteDistanceExceeded");
			propertyItem.addKey("AllowRescheduleMaximalRouteDistanceExceeded");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("An injection of a pillar can cause overdistance of rescheduled elements on a route. If false, only the acceptable overtime is accepted.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// AutoForceFilter working-hours margin: int, default 0, no range. Its description
			// names the unit as seconds.
			propertyItem = new PropertyItem("JOpt.AutoForceFilter.WorkingHoursExceedMargin", "0");
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoForceFilter.WorkingHoursExceedMargin");
			propertyItem.addKey("AutoForceFilter.WorkingHoursExceedMargin");
			propertyItem.addKey("ForceWorkingHoursExceedMargin");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addDescription("Margin for AutoForceFilter overtime in seconds");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The route-distance margins are int items, default 0 and no range, with descriptions
			// naming the unit as meters.
			propertyItem = new PropertyItem("JOpt.AutoFilter.RouteDistanceExceedMargin", "0");
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.RouteDistanceExceedMargin");
			propertyItem.addKey("AutoFilter.RouteDistanceExceedMargin");
			propertyItem.addKey("RouteDistanceExceedMargin");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addDescription("Margin for overdistance in meter");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.AutoForceFilter.RouteDistanceExceedMargin", "0");
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoForceFilter.RouteDistanceExceedMargin");
			propertyItem.addKey("AutoForceFilter.RouteDistanceExceedMargin");
			propertyItem.addKey("ForceRouteDistanceExceedMargin");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addDescription("Margin for AutoForceFilter overdistance in meter");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The selective AutoFilter switch and each of its violation flags below are booleans
			// in category 8 with default FALSE, so none is active until a user sets it.
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter");
			propertyItem.addKey("SelectiveAutoFilter");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Turns on or off the selective AutoFilter. The selective AutoFilter is able to sort out nodes that are violating the optimization to often. In addition to this property the desired violations that should be considered need to be defined.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter.TimeWindow.Early", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter.TimeWindow.Early");
			propertyItem.addKey("SelectiveAutoFilter.TimeWindow.Early");
			propertyItem.addKey("Filter.TimeWindow.Early");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Nodes that are visited to early in too many optimization steps are filtered out.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter.TimeWindow.Late", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter.TimeWindow.Late");
			propertyItem.addKey("SelectiveAutoFilter.TimeWindow.Late");
			propertyItem.addKey("Filter.TimeWindow.Late");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Nodes that are visited to late in too many optimization steps are filtered out.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter.DoubleBooking", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter.DoubleBooking");
			propertyItem.addKey("SelectiveAutoFilter.DoubleBooking");
			propertyItem.addKey("Filter.DoubleBooking");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Nodes that are potentially double booked in to many optimization steps are filtered out.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter.ResourceMismatch", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter.ResourceMismatch");
			propertyItem.addKey("SelectiveAutoFilter.ResourceMismatch");
			propertyItem.addKey("AutoFilter.ResourceMismatch");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Nodes that are visited to often by wrong resources (either prefered or mandatory) are filtered out.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter.NodeType", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter.NodeType");
			propertyItem.addKey("SelectiveAutoFilter.NodeType");
			propertyItem.addKey("AutoFilter.NodeType");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Nodes that are visited by the worng type of resource are filtered out.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter.RelationShip", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter.RelationShip");
			propertyItem.addKey("SelectiveAutoFilter.RelationShip");
			propertyItem.addKey("AutoFilter.RelationShip");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Nodes that have wrong relations to other nodes.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter.CapacityOverload", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter.CapacityOverload");
			propertyItem.addKey("SelectiveAutoFilter.CapacityOverload");
			propertyItem.addKey("AutoFilter.CapacityOverload");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Nodes that are causing an overload of the resources are filtered out.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter.WorkingHoursExceeded", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter.WorkingHoursExceeded");
			propertyItem.addKey("SelectiveAutoFilter.WorkingHoursExceeded");
			propertyItem.addKey("AutoFilter.WorkingHoursExceeded");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Nodes that are causing a working hours exceedance of a resource are filtered out.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter.MaximalRouteDistanceExceeded", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter.MaximalRouteDistanceExceeded");
			propertyItem.addKey("SelectiveAutoFilter.MaximalRouteDistanceExceeded");
			propertyItem.addKey("AutoFilter.MaximalRouteDistanceExceeded");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Nodes that are causing the maximal allowed route distace to be exceeded are filtered out.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.SelectiveAutoFilter.AfterEndAnchor", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.SelectiveAutoFilter.AfterEndAnchor");
			propertyItem.addKey("SelectiveAutoFilter.AfterEndAnchor");
			propertyItem.addKey("AutoFilter.AfterEndAnchor");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Nodes which are positioned after an end anchor are filtered out.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Default 4, with a lower bound of 1. A user value of 0 is reported as too small.
			propertyItem = new PropertyItem("JOpt.NumCPUCores", "4");
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.NumCPUCores");
			propertyItem.addKey("NumCPUCores");
			propertyItem.addKey("CPUCores");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(1, int.MaxValue);
			propertyItem.addDescription("NumCPUCores defines the number of cores JOPT will use.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden int item in category 2 with default 0. It has no range and no description.
			propertyItem = new PropertyItem("JOpt.FuzzyDemand", "0");
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.FuzzyDemand");
			propertyItem.addKey("FuzzyDemand");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Start of the assisted-mode tuning items. All of them are in category 10 and have no
			// description, so each user setting yields only the deprecated warning.
			propertyItem = new PropertyItem("JOptAssistedMode.MultidepotMixedFleet.EarlyArrivalTimeTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.MultidepotMixedFleet.EarlyArrivalTimeTolerance");
			propertyItem.addKey("MultidepotMixedFleet.EarlyArrivalTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.MultidepotMixedFleet.LateArrivalTimeTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.MultidepotMixedFleet.LateArrivalTimeTolerance");
			propertyItem.addKey("MultidepotMixedFleet.LateArrivalTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Default is text, the int.MaxValue string, and no range is set.
			propertyItem = new PropertyItem("JOptAssistedMode.MultidepotMixedFleet.NOptLimit", text);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.MultidepotMixedFleet.NOptLimit");
			propertyItem.addKey("MultidepotMixedFleet.NOptLimit");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.MultidepotMixedFleet.Clustering", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.MultidepotMixedFleet.Clustering");
			propertyItem.addKey("MultidepotMixedFleet.Clustering");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.TraceLevel", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleetPND.TraceLevel");
			propertyItem.addKey("SingledepotMixedFleetPND.TraceLevel");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int flags bounded both by allowed values 0 and 1 and by a range of 0 to 1, each with
			// default 1.
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.EvaluateRoute", "1");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleetPND.EvaluateRoute");
			propertyItem.addKey("SingledepotMixedFleetPND.EvaluateRoute");
			propertyItem.addAllowedValues("0");
			propertyItem.addAllowedValues("1");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, 1);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.UseNOpt", "1");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleetPND.UseNOpt");
			propertyItem.addKey("SingledepotMixedFleetPND.UseNOpt");
			propertyItem.addAllowedValues("0");
			propertyItem.addAllowedValues("1");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, 1);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Default 300 with a lower bound of 1. This item registers its range before its type,
			// which the other items do the other way round.
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.SegmentationRate", "300");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleetPND.SegmentationRate");
			propertyItem.addKey("SingledepotMixedFleetPND.SegmentationRate");
			propertyItem.addRangeInt(1, int.MaxValue);
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Unlike the other arrival tolerances, which default to "0", this one defaults to
			// text, the int.MaxValue string.
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.EarlyArrivalTimeTolerance", text);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleetPND.EarlyArrivalTimeTolerance");
			propertyItem.addKey("SingledepotMixedFleetPND.EarlyArrivalTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.EarlyArrivalTimeToleranceWhenLoaded", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleetPND.EarlyArrivalTimeToleranceWhenLoaded");
			propertyItem.addKey("SingledepotMixedFleetPND.EarlyArrivalTimeToleranceWhenLoaded");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.LateArrivalTimeTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleetPND.LateArrivalTimeTolerance");
			propertyItem.addKey("SingledepotMixedFleetPND.LateArrivalTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.CapacityTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleetPND.CapacityTolerance");
			propertyItem.addKey("SingledepotMixedFleetPND.CapacityTolerance");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.MaxTimeTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleetPND.MaxTimeTolerance");
			propertyItem.addKey("SingledepotMixedFleetPND.MaxTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleet.TraceLevel", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleet.TraceLevel");
			propertyItem.addKey("SingledepotMixedFleet.TraceLevel");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Double-typed cutoff with default 0.0 and no range. The strict variants registered
			// further on repeat it as hidden items.
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleet.CutoffDistance", "0.0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleet.CutoffDistance");
			propertyItem.addKey("SingledepotMixedFleet.CutoffDistance");
			propertyItem.addExpectedValueDataType(doubleType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleet.EarlyArrivalTimeTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleet.EarlyArrivalTimeTolerance");
			propertyItem.addKey("SingledepotMixedFleet.EarlyArrivalTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleet.LateArrivalTimeTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleet.LateArrivalTimeTolerance");
			propertyItem.addKey("SingledepotMixedFleet.LateArrivalTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.SingledepotMixedFleet.NOptLimit", text);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.SingledepotMixedFleet.NOptLimit");
			propertyItem.addKey("SingledepotMixedFleet.NOptLimit");
			propertyItem.addExpectedValueDataType(intType);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The strict-mode tuning items repeat the non-strict keys under a 'Strict' prefix, and
			// each one is also hidden.
			propertyItem = new PropertyItem("JOptAssistedMode.StrictMultidepotMixedFleet.EarlyArrivalTimeTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.StrictMultidepotMixedFleet.EarlyArrivalTimeTolerance");
			propertyItem.addKey("StrictMultidepotMixedFleet.EarlyArrivalTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.StrictMultidepotMixedFleet.LateArrivalTimeTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.StrictMultidepotMixedFleet.LateArrivalTimeTolerance");
			propertyItem.addKey("StrictMultidepotMixedFleet.LateArrivalTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.StrictMultidepotMixedFleet.NOptLimit", text);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.StrictMultidepotMixedFleet.NOptLimit");
			propertyItem.addKey("StrictMultidepotMixedFleet.NOptLimit");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.StrictMultidepotMixedFleet.TraceLevel", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.StrictMultidepotMixedFleet.TraceLevel");
			propertyItem.addKey("StrictMultidepotMixedFleet.TraceLevel");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.StrictSingledepotMixedFleet.CutoffDistance", "0.0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.StrictSingledepotMixedFleet.CutoffDistance");
			propertyItem.addKey("StrictSingledepotMixedFleet.CutoffDistance");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.StrictSingledepotMixedFleet.EarlyArrivalTimeTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.StrictSingledepotMixedFleet.EarlyArrivalTimeTolerance");
			propertyItem.addKey("StrictSingledepotMixedFleet.EarlyArrivalTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.StrictSingledepotMixedFleet.LateArrivalTimeTolerance", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.StrictSingledepotMixedFleet.LateArrivalTimeTolerance");
			propertyItem.addKey("StrictSingledepotMixedFleet.LateArrivalTimeTolerance");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptAssistedMode.StrictMultidepotMixedFleet.CutoffDistance", "0.0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptAssistedMode.StrictMultidepotMixedFleet.CutoffDistance");
			propertyItem.addKey("StrictMultidepotMixedFleet.CutoffDistance");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.setHidden(true);
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Range 0 to 1 with default 0.1. Per its description, a value of 0.25 means a quarter
			// of the individuals.
			propertyItem = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.Ratio", "0.1");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.Algorithm.PreOptimization.SA.Ratio");
			propertyItem.addKey("Algorithm.PreOptimization.SA.Ratio");
			propertyItem.addKey("SA.Ratio");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(0f, 1f);
			propertyItem.addDescription("SA.Ratio defines the number of individuums that are obtained from simulated annealing in percent from the total number of individuums.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Same range and description as the GE progress item, but with its own keys and
			// category 4.
			propertyItem = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.OnProgressOutPercentage", "1.0");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.PreOptimization.SA.OnProgressOutPercentage");
			propertyItem.addKey("Algorithm.PreOptimization.SA.OnProgressOutPercentage");
			propertyItem.addKey("SA.OnProgressOutPercentage");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(0f, 1f);
			propertyItem.addDescription("By default the optimization reports an onProgress after 1.0% of progress. Setting this property to 0.1, will causethe optimizer to report at every 0.1% percentage of progress.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int with default 150000 and only a lower bound of 0.
			propertyItem = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.NumIterations", "150000");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.PreOptimization.SA.NumIterations");
			propertyItem.addKey("Algorithm.PreOptimization.SA.NumIterations");
			propertyItem.addKey("SA.NumIterations");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, int.MaxValue);
			propertyItem.addDescription("SA.NumIterations defines the number of iterations for simulated annealing.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Four keys including '2Opt.Threshold'. The bare '2Opt' key belongs to a different
			// item, JOptSmoothing.2Opt, registered further down.
			propertyItem = new PropertyItem("JOpt.Algorithm.Operator.2Opt.Threshold", "10");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.Operator.2Opt.Threshold");
			propertyItem.addKey("Algorithm.Operator.2Opt.Threshold");
			propertyItem.addKey("Operator.2Opt.Threshold");
			propertyItem.addKey("2Opt.Threshold");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, int.MaxValue);
			propertyItem.addDescription("Defines the threshold for the 2Opt Operator. As the 2Opt Operator is quite performance hungry, the numberof elements that are invoked in a common execution is limited to the 'Threshold'. A higher value, is that the default of value of 10 is beneficial in problems where the average number of nodes in a route is high. For example, a lot of nodes with short durations and short driving times.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int with default 100 and a lower bound of 0, so 0 is accepted and only negative
			// values trigger a range warning.
			propertyItem = new PropertyItem("JOpt.Algorithm.Relation.NestingLimit", "100");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.Relation.NestingLimit");
			propertyItem.addKey("Algorithm.Relation.NestingLimit");
			propertyItem.addKey("Relation.NestingLimit");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, int.MaxValue);
			propertyItem.addDescription("During the evaluation of Network relations, a maximal nesting limit can be set (default 100). In case an illegal cycle occurs, or the relation nesting is simply too deep, the limit kicks in.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Boolean in category 4 with default TRUE. The reselect flags that follow default to
			// FALSE.
			propertyItem = new PropertyItem("JOpt.Algorithm.Operator.RequireHoursOverlap", trueValue);
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.Operator.RequireHoursOverlap");
			propertyItem.addKey("Algorithm.Operator.RequireHoursOverlap");
			propertyItem.addKey("Operator.RequireHoursOverlap");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Operators only allow moves of nodes to different resources, if the workinghours of the target resource and the opening hours of the nodes is overlapping.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.Algorithm.Operator.SA.doForceReselect", falseValue);
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.Operator.SA.doForceReselect");
			propertyItem.addKey("Algorithm.Operator.SA.doForceReselect");
			propertyItem.addKey("Operator.SA.doForceReselect");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("True: If an operator during SA phase does not modify an existing solution another operator will be selected additionally. ");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Range 0 to 100 with default 5, while the GE counterpart uses 0 to 20 with default 3.
			// A user value of 50 is accepted here but reported as too big for the GE item.
			propertyItem = new PropertyItem("JOpt.Algorithm.Operator.SA.numReselects", "5");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.Operator.SA.numReselects");
			propertyItem.addKey("Algorithm.Operator.SA.numReselects");
			propertyItem.addKey("Operator.SA.numReselects");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, 100);
			propertyItem.addDescription("Number of operator reselects (if reselect is allowed) during SA phase.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.Algorithm.Operator.GE.doForceReselect", falseValue);
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.Operator.GE.doForceReselect");
			propertyItem.addKey("Algorithm.Operator.GE.doForceReselect");
			propertyItem.addKey("Operator.GE.doForceReselect");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("True: If an operator during GE phase does not modify an existing solution another operator will be selected additionally. ");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.Algorithm.Operator.GE.numReselects", "3");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.Operator.GE.numReselects");
			propertyItem.addKey("Algorithm.Operator.GE.numReselects");
			propertyItem.addKey("Operator.GE.numReselects");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, 20);
			propertyItem.addDescription("Number of operator reselects (if reselect is allowed) during GE phase.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Five keys down to 'StartingTemperature'. The upper bound 2.147483647E+09 is
			// int.MaxValue written as a double, and the lower bound 0.1 excludes zero.
			propertyItem = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.StartingTemperature", "10.0");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.PreOptimization.SA.StartingTemperature");
			propertyItem.addKey("Algorithm.PreOptimization.SA.StartingTemperature");
			propertyItem.addKey("PreOptimization.SA.StartingTemperature");
			propertyItem.addKey("SA.StartingTemperature");
			propertyItem.addKey("StartingTemperature");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(0.1, 2.147483647E+09);
			propertyItem.addDescription("SA.StartingTemperature defines the starting temperature for simulated annealing.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The default 0.1 equals the lower bound of the range, so any smaller user value is
			// reported as too small.
			propertyItem = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.StartingTemperatureLoadedSnapshot", "0.1");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.PreOptimization.SA.StartingTemperatureLoadedSnapshot");
			propertyItem.addKey("Algorithm.PreOptimization.SA.StartingTemperatureLoadedSnapshot");
			propertyItem.addKey("PreOptimization.SA.StartingTemperatureLoadedSnapshot");
			propertyItem.addKey("SA.StartingTemperatureLoadedSnapshot");
			propertyItem.addKey("StartingTemperatureLoadedSnapshot");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(0.1, 2.147483647E+09);
			propertyItem.addDescription("SA.StartingTemperatureLoadedSnapshot defines the starting temperature for simulated annealing after snapshot loading.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The range keeps the rate strictly between 0 and 1. The default 0.999985 lies inside
			// it, and a user value of 1.0 is above the 0.999999999999 upper bound.
			propertyItem = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.CoolingRate", "0.999985");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.PreOptimization.SA.CoolingRate");
			propertyItem.addKey("Algorithm.PreOptimization.SA.CoolingRate");
			propertyItem.addKey("PreOptimization.SA.CoolingRate");
			propertyItem.addKey("SA.CoolingRate");
			propertyItem.addKey("CoolingRate");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(1E-10, 0.999999999999);
			propertyItem.addDescription("SA.CoolingRate defines the cooling of simulated annealing after each iteration.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Master AutoFilter switch, default FALSE. Its finer options below are separate items
			// in category 8 with their own defaults.
			propertyItem = new PropertyItem("JOpt.AutoFilter", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter");
			propertyItem.addKey("AutoFilter");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Turns on or off the AutoFilter. The AutoFilter is able to sort out nodes that are violating the optimization too often.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The second key has the form 'JOpt.<option>' without the 'AutoFilter' segment. The
			// next two items follow the same pattern.
			propertyItem = new PropertyItem("JOpt.AutoFilter.useStrictFilterOnLastExecution", trueValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.useStrictFilterOnLastExecution");
			propertyItem.addKey("JOpt.useStrictFilterOnLastExecution");
			propertyItem.addKey("useStrictFilterOnLastExecution");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Enables the strict mode for the last execution of the autoFilter.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.AutoFilter.usePostOptimizationAfterStrictFiltering", trueValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.usePostOptimizationAfterStrictFiltering");
			propertyItem.addKey("JOpt.usePostOptimizationAfterStrictFiltering");
			propertyItem.addKey("usePostOptimizationAfterStrictFiltering");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("When false, jumps to the end of the currently running optimization algorithm after strict filtering.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.AutoFilter.canDisableNodeProtection", trueValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.canDisableNodeProtection");
			propertyItem.addKey("JOpt.canDisableNodeProtection");
			propertyItem.addKey("canDisableNodeProtection");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("The AutoFitler is allowed to remove the AutoFilterProtection of the nodes after the number of protected exectuios is reached.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Boolean items in category 8 with defaults FALSE, TRUE, FALSE and FALSE in
			// registration order.
			propertyItem = new PropertyItem("JOpt.AutoFilter.tryAvoidSplittingJoinedClusters", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.tryAvoidSplittingJoinedClusters");
			propertyItem.addKey("AutoFilter.tryAvoidSplittingJoinedClusters");
			propertyItem.addKey("tryAvoidSplittingJoinedClusters");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("The AutoFilter will try to keep nodes that are marked with joined visit duration, and part of a cluster, in the Optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.AutoFilter.tryGracefulNodeFiltering", trueValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.tryGracefulNodeFiltering");
			propertyItem.addKey("AutoFilter.tryGracefulNodeFiltering");
			propertyItem.addKey("tryGracefulNodeFiltering");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("After finding nodes to be filtered, the AutoFilter checks if already unassigning a subset is sufficient to solve a violation => this way, the number of nodes getting unassigned can be reduced.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.AutoFilter.beforeFilteringResult", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.beforeFilteringResult");
			propertyItem.addKey("AutoFilter.beforeFilteringResult");
			propertyItem.addKey("beforeFilteringResult");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Throw a result before attempting to filter nodes.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.AutoFilter.afterFilteringResult", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.afterFilteringResult");
			propertyItem.addKey("AutoFilter.afterFilteringResult");
			propertyItem.addKey("afterFilteringResult");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Throw a result after filtering nodes.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int with default 5 and no range or allowed values, so any int passes the value
			// check.
			propertyItem = new PropertyItem("JOpt.AutoFilter.collectivePenalization.maxImportance", "5");
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.AutoFilter.collectivePenalization.maxImportance");
			propertyItem.addKey("AutoFilter.collectivePenalization.maxImportance");
			propertyItem.addKey("collectivePenalization.maxImportance");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addDescription("In case of WorkingHours Exceedanceand MaxDistance Exceedance, all nodes of a route can be penalized, which leads to a higher probability of not being assigned. For nodes with Importance above collectivePenalization.maxImportance this penalty is not added..");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Cost-assessment booleans in category 2. The first defaults to TRUE, the second to
			// FALSE.
			propertyItem = new PropertyItem("JOpt.CostAssessment.suppressInactiveFinalizedRouteCosts", trueValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.CostAssessment.suppressInactiveFinalizedRouteCosts");
			propertyItem.addKey("CostAssessment.suppressInactiveFinalizedRouteCosts");
			propertyItem.addKey("suppressInactiveFinalizedRouteCosts");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Finalized/Inactive route-costs (only for restrictions on route and node level) does not account to the global total entity cost if true.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.CostAssessment.useAverageCost", falseValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.CostAssessment.useAverageCost");
			propertyItem.addKey("CostAssessment.useAverageCost");
			propertyItem.addKey("useAverageCost");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("The fitness cost of the Optimization is based on the average cost of all routes, instead of the sum if true.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Algorithm toggles placed in category 8 alongside the AutoFilter items. Both default
			// to FALSE.
			propertyItem = new PropertyItem("JOpt.Algorithm.tryUseCluster2Opt", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.Algorithm.tryUseCluster2Opt");
			propertyItem.addKey("Algorithm.tryUseCluster2Opt");
			propertyItem.addKey("tryUseCluster2Opt");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("In case joined-visit-nodes are in use, a special cluster2Opt Algorithm can be used. This algorithm gives better results but uses comparable high computational effort. However, if no joined-visit-nodes are present this Operator is deactivated automatically.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int with default 30 and no range registered, so the '>0' in the description is not
			// enforced by this item.
			propertyItem = new PropertyItem("JOpt.Clustering.ResourceSplitValue", "30");
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.Clustering.ResourceSplitValue");
			propertyItem.addKey("Clustering.ResourceSplitValue");
			propertyItem.addKey("ResourceSplitValue");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addDescription("The split value defines the maximal number of resources that can be part of a single cluster during the clustering construction. This number should be as high as possible (default 30). If the clustering seems to be stuck, this number should be reduced (>0).");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Same shape as the resource split value, with default 10 and no range.
			propertyItem = new PropertyItem("JOpt.Clustering.ResourceDutyHoursSplitValue", "10");
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.Clustering.ResourceDutyHoursSplitValue");
			propertyItem.addKey("Clustering.ResourceDutyHoursSplitValue");
			propertyItem.addKey("ResourceDutyHoursSplitValue");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addDescription("The split value defines the maximal number of dutyhours that can be part of a single deputy resource inside a cluster during the clustering construction. This number should be as high as possible (default 10). If the clustering seems to be stuck, this number should be reduced (>0).");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.Algorithm.tryUseClusterInsertion", falseValue);
			propertyItem.setCategoryIdent(8);
			propertyItem.addKey("JOpt.Algorithm.tryUseClusterInsertion");
			propertyItem.addKey("Algorithm.tryUseClusterInsertion");
			propertyItem.addKey("tryUseClusterInsertion");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("In case joined-visit-nodes are in use, a special cluster insertion Algorithm can be used. This algorithm gives better results but uses comparable high computational effort. . However, if no joined-visit-nodes are present this Operator is deactivated automatically.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// JOpt.Assisted defaults to TRUE and JOpt.PerformanceMode to FALSE. Both are in
			// category 3.
			propertyItem = new PropertyItem("JOpt.Assisted", trueValue);
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.Assisted");
			propertyItem.addKey("Assisted");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Turns on or off the assisted constructor. The assisted construtor is creating a starting solution for JOPt.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.PerformanceMode", falseValue);
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.PerformanceMode");
			propertyItem.addKey("PerformanceMode");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Turns on or off the perfromance mode.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Zone-related clustering options. The zone crossing flag and its multiplier are in
			// category 2, and the clustering ones in category 3.
			propertyItem = new PropertyItem("JOpt.Clustering.AutoZoneCodeClusters", falseValue);
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.Clustering.AutoZoneCodeClusters");
			propertyItem.addKey("Clustering.AutoZoneCodeClusters");
			propertyItem.addKey("AutoZoneCodeClusters");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("When using Clustering algorithms for construction, found clusters are automatically transformed to Zones.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.Clustering.PenlalizeZoneCodeCrossing", falseValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.Clustering.PenlalizeZoneCodeCrossing");
			propertyItem.addKey("Clustering.PenlalizeZoneCodeCrossing");
			propertyItem.addKey("PenlalizeZoneCodeCrossing");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("When nodes of different Zones are visited in direct succession are visited a penalty might be assigned.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.Clustering.PenlalizeZoneCodeCrossingMultiplier", "1.0");
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.Clustering.PenlalizeZoneCodeCrossingMultiplier");
			propertyItem.addKey("Clustering.PenlalizeZoneCodeCrossingMultiplier");
			propertyItem.addKey("PenlalizeZoneCodeCrossingMultiplier");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addDescription("When nodes of different Zones are visited in direct succession are visited a penalty might be assigned. PenlalizeZoneCodeCrossingMultiplier acts as factor for the assigned penalty cost.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.Clustering.AutoZoneCodeClusters.isHard", falseValue);
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.Clustering.AutoZoneCodeClusters.isHard");
			propertyItem.addKey("Clustering.AutoZoneCodeClusters.isHard");
			propertyItem.addKey("AutoZoneCodeClusters.isHard");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("When using Clustering algorithms for construction, and automatically transformation to Zones is enabled, either Zones can be hard ord soft constrained.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Two keys only and no bare alias. Its neighbor ReassignOrphanedNodes is built the
			// same way.
			propertyItem = new PropertyItem("JOpt.Clustering.ShowDebugOutput", falseValue);
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.Clustering.ShowDebugOutput");
			propertyItem.addKey("Clustering.ShowDebugOutput");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("When using Clustering algorithms for construction, debug output will be show as status event when enabling with true.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.Clustering.ReassignOrphanedNodes", trueValue);
			propertyItem.setCategoryIdent(3);
			propertyItem.addKey("JOpt.Clustering.ReassignOrphanedNodes");
			propertyItem.addKey("Clustering.ReassignOrphanedNodes");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("When using Clustering algorithms for construction, nodes that are orphaned after construction are reassigned.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Event-node and idle-time booleans in category 2 with two keys each.
			propertyItem = new PropertyItem("JOpt.UnlocatedIdleTime", falseValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.UnlocatedIdleTime");
			propertyItem.addKey("UnlocatedIdleTime");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("True: Idlem time is not arising at particular node.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.MovingEventNodes", trueValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.MovingEventNodes");
			propertyItem.addKey("MovingEventNodes");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("True: Any EventNode (a node without a geo location) can move between nodes to avoid latness and idle time.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.KeepZeroDriveForEventNodes", falseValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.KeepZeroDriveForEventNodes");
			propertyItem.addKey("KeepZeroDriveForEventNodes");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("True: When an EventNode is allowed to move, distance and drivingtime stays at the subsequent node.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// String item with sixteen allowed values, whose default SINGLEDEPOT_MIXEDFLEET is one
			// of them. The item is in category 10, so a user setting is applied but reported only
			// as deprecated.
			propertyItem = new PropertyItem("JOpt.AssistedMode", "SINGLEDEPOT_MIXEDFLEET");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.AssistedMode");
			propertyItem.addKey("AssistedMode");
			propertyItem.addExpectedValueDataType(stringType);
			propertyItem.addAllowedValues("SINGLEDEPOT");
			propertyItem.addAllowedValues("SINGLEDEPOT_MIXEDFLEET");
			propertyItem.addAllowedValues("STRICT_SINGLEDEPOT_MIXEDFLEET");
			propertyItem.addAllowedValues("STRICT_MULTIDEPOT_MIXEDFLEET");
			propertyItem.addAllowedValues("STRICT_MIXEDFLEET_XOR_RELATIONSHIPS");
			propertyItem.addAllowedValues("SINGLEDEPOT_MIXEDFLEET_PND");
			propertyItem.addAllowedValues("MULTIDEPOT_MIXEDFLEET_ARC_BASED");
			propertyItem.addAllowedValues("MULTIDEPOT_MIXEDFLEET");
			propertyItem.addAllowedValues("SINGLEDEPOT_MIXEDFLEET_PND_FUZZY");
			propertyItem.addAllowedValues("FUZZY_SINGLEDEPOT_MIXEDFLEET_PND");
			propertyItem.addAllowedValues("STRICT_SINGLEDEPOT_MIXEDFLEET_PND");
			propertyItem.addAllowedValues("STRICT_MULTIDEPOT_MIXEDFLEET_V2");
			propertyItem.addAllowedValues("DIGITAL_RESOURCES_MIXEDFLEET");
			propertyItem.addAllowedValues("CUSTOM");
			propertyItem.addAllowedValues("MULTIDEPOT");
			propertyItem.addAllowedValues("AUTO");
			propertyItem.addDescription("AssistedMode defines the algorithm that is used for creating a starting solution.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Four keys down to 'IncludeStrictAlgorithms'. It is hidden and in category 10.
			propertyItem = new PropertyItem("JOpt.AssistedMode.Auto.IncludeStrictAlgorithms", falseValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.AssistedMode.Auto.IncludeStrictAlgorithms");
			propertyItem.addKey("AssistedMode.Auto.IncludeStrictAlgorithms");
			propertyItem.addKey("Auto.IncludeStrictAlgorithms");
			propertyItem.addKey("IncludeStrictAlgorithms");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("When using the AssistedMode in AutoMode by default strict algorithms are excluded. We recomend to use the AutoFilter option instead. Anyway, if desired with this option the strict algorithms can be included. Please keep in mind that potentially nodes are placed (and stay!) unassigned before the actual optimization starts.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Lower bound 1, so 0 is reported as too small. The default is 100.
			propertyItem = new PropertyItem("JOpt.JOptPopulationSize", "100");
			propertyItem.setCategoryIdent(5);
			propertyItem.addKey("JOpt.JOptPopulationSize");
			propertyItem.addKey("JOptPopulationSize");
			propertyItem.addKey("PopulationSize");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(1, int.MaxValue);
			propertyItem.addDescription("PopulationSize defines the fixed number of individuums that will be used during the optimization.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden category-10 boolean with default TRUE.
			propertyItem = new PropertyItem("JOpt.JOptIntelliMode", trueValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.JOptIntelliMode");
			propertyItem.addKey("JOptIntelliMode");
			propertyItem.addKey("IntelliMode");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("DEPRECATED In Intelli mode JOpt will try to adjust its paramerters based on the user problem.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int with default 7110 and four keys, including the very short alias 'Port'. No range
			// is registered.
			propertyItem = new PropertyItem("JOptLicense.InstanceCheckerPort", "7110");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptLicense.InstanceCheckerPort");
			propertyItem.addKey("InstanceCheckerPort");
			propertyItem.addKey("CheckerPort");
			propertyItem.addKey("Port");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addDescription("The port for the license server.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptLicense.CheckAutoLicensce", trueValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptLicense.CheckAutoLicensce");
			propertyItem.addKey("CheckAutoLicensce");
			propertyItem.addKey("AutoLicensce");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Shell Jopt check for the Mac address and create a potential valid key out of it?");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int flag with allowed values 0 and 1 and a matching range. The default is 1.
			propertyItem = new PropertyItem("JOpt.Multicore", "1");
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.Multicore");
			propertyItem.addKey("Multicore");
			propertyItem.addKey("Core");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addAllowedValues("0");
			propertyItem.addAllowedValues("1");
			propertyItem.addRangeInt(0, 1);
			propertyItem.addDescription("Enables or disables the JOPt multicore functionality. Enabling multicore only works if the used license is supporting this.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden booleans in category 2. The capacity check item has four keys, from the full
			// name down to 'doCapacityCheck'.
			propertyItem = new PropertyItem("JOpt.plausibility.doInputCheck", trueValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.plausibility.doInputCheck");
			propertyItem.addKey("JOpt.doInputCheck");
			propertyItem.addKey("doInputCheck");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("Property to turn on the structural integrity of the system created or user provided intial solution.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.plausibility.doInputCheck.doCapacityCheck", trueValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.plausibility.doInputCheck.doCapacityCheck");
			propertyItem.addKey("JOpt.plausibility.doCapacityCheck");
			propertyItem.addKey("JOpt.doCapacityCheck");
			propertyItem.addKey("doCapacityCheck");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("In case doInputCheck is true this setting can disable the capactiy check of the available workingHours vs. the necessary total duration of all nodes.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Default is text3, 'JOptGenerationCount', one of the two allowed values. The
			// description is built by concatenation, so its text follows the literal fragments
			// exactly.
			propertyItem = new PropertyItem("JOptExitCondition.Type", text3);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptExitCondition.Type");
			propertyItem.addKey("JOptExitCondition");
			propertyItem.addKey("ExitCondition.Type");
			propertyItem.addExpectedValueDataType(stringType);
			propertyItem.addAllowedValues("JOptCostConvergency");
			propertyItem.addAllowedValues("JOptGenerationCount");
			propertyItem.addDescription("Use external cost converger instead." + "DEPRECATED: JOPt will stop the optimization after a certain number of iterations (" + text3 + ")\n" + "or when a convergency criteria is satisfied (JOptCostConvergency).");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The only addRelatedProp call in this catalogue. It links this item to the
			// generation-count item with the operator text 'BIGGEREQUAL' and the factor 1.0, which
			// checkPropertyRelations evaluates and WarnOnRelationErrors reports.
			propertyItem = new PropertyItem("JOptExitCondition.JOptConvergencyCount", "100");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptExitCondition.JOptConvergencyCount");
			propertyItem.addKey("JOptConvergencyCount");
			propertyItem.addKey("ConvergencyCount");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, int.MaxValue);
			propertyItem.addRelatedProp("JOptExitCondition.JOptGenerationCount", "BIGGEREQUAL", 1.0);
			propertyItem.addDescription("If 'convergencyCount > JOptConvergencyCount / " + text3 + "*100.0' \n" + "where convergecyCount is iterated if the lowest cost from a previous iteration in the optimization is higher than the cost from the next iteration.\n" + "If the cost is not decreasing or is even getting higher convergencCount is set back to zero.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden double bounded 1 through 10000000.0, so 0.5 is reported as too small. The
			// second key uses a different wording from the canonical name.
			propertyItem = new PropertyItem("JOpt.IntialPopulationSizeMultiplier", "1.0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.IntialPopulationSizeMultiplier");
			propertyItem.addKey("JOpt.JOptStartingPopulationSizeMultiplier");
			propertyItem.addKey("StartingPopulationSizeMultiplier");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(1f, 10000000.0);
			propertyItem.setHidden(true);
			propertyItem.addDescription("For the first population JOPt can create more individuums than defined in PopulationSize.JOptStartingPopulationSizeMultiplier*PopulationSize is the number individuums that are used for the first population.JOPt than selects the best individuums from this starting population until it reached the PopulationSize.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden boolean in category 10 with two keys.
			propertyItem = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.MultipleInitialIndividuums", trueValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.Algorithm.PreOptimization.SA.MultipleInitialIndividuums");
			propertyItem.addKey("MultipleInitialIndividuums");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("Turn on or off the SA.MultipleInitialIndividuums option.\nIf set to true the simulated annealing algorithm will give back multiple solutions instead of one.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden int items with a lower bound of 1 and default 1, so 0 is reported as too
			// small.
			propertyItem = new PropertyItem("JOpt.ContinuousOptimization.MinNodeCount", "1");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.ContinuousOptimization.MinNodeCount");
			propertyItem.addKey("ContinuousOptimization.MinNodeCount");
			propertyItem.addKey("MinNodeCount");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(1, int.MaxValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("By default JOpt starts in listener mode in ContininousOptimization.\nThe 'real' optimization will be started when at least a certain number of nodes and resources are present.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.ContinuousOptimization.MinResCount", "1");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.ContinuousOptimization.MinResCount");
			propertyItem.addKey("ContinuousOptimization.MinResCount");
			propertyItem.addKey("MinResCount");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(1, int.MaxValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("By default JOpt starts in listener mode in ContininousOptimization.\nThe 'real' optimization will be started when at least a certain number of nodes and resources are present.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Boolean in category 2 with default FALSE. Its shortest alias is
			// 'Stage.ThrowResults'.
			propertyItem = new PropertyItem("JOpt.IntermediateStage.ThrowResults", falseValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.IntermediateStage.ThrowResults");
			propertyItem.addKey("IntermediateStage.ThrowResults");
			propertyItem.addKey("Stage.ThrowResults");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("Do we want to have a result after each optimization stage?");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden boolean in category 2 with default TRUE.
			propertyItem = new PropertyItem("JOpt.Lockdown.LockdownUnchangedRoutes", trueValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.Lockdown.LockdownUnchangedRoutes");
			propertyItem.addKey("Lockdown.LockdownUnchangedRoutes");
			propertyItem.addKey("LockdownUnchangedRoutes");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("TRUE: The Optimizer attempts to lockdown unchanged routes, also the lockdowntime did not change.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden int offsets with default 0 and no range, so negative values pass the range
			// check.
			propertyItem = new PropertyItem("JOpt.Lockdown.Blockpillar.startOffset", "0");
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.Lockdown.Blockpillar.startOffset");
			propertyItem.addKey("Lockdown.Blockpillar.startOffset");
			propertyItem.addKey("Blockpillar.startOffset");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.setHidden(true);
			propertyItem.addDescription("During block pillar creation the start is shifted by this value (millis).");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.Lockdown.Blockpillar.endOffset", "0");
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.Lockdown.Blockpillar.endOffset");
			propertyItem.addKey("Lockdown.Blockpillar.endOffset");
			propertyItem.addKey("Blockpillar.endOffset");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.setHidden(true);
			propertyItem.addDescription("During block pillar creation the end is shifted by this value (millis).");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Boolean in category 2 with default FALSE. Its description contains an embedded
			// newline.
			propertyItem = new PropertyItem("JOpt.CapacityDegradation.TreatSameLocationsAsOne", falseValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.CapacityDegradation.TreatSameLocationsAsOne");
			propertyItem.addKey("CapacityDegradation.TreatSameLocationsAsOne");
			propertyItem.addKey("TreatSameLocationsAsOne");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("TRUE: If multiple nodes are within the same route and sharing the same location (same matrix ID)\n the capacity degradation will be calculated as if it only one node.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Double with a range from 0 up to double.MaxValue, so only negative values are
			// rejected. The default is 10.0.
			propertyItem = new PropertyItem("JOpt.JointVisitDuration.maxRadiusMeter", "10.0");
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.JointVisitDuration.maxRadiusMeter");
			propertyItem.addKey("JointVisitDuration.maxRadiusMeter");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(0f, double.MaxValue);
			propertyItem.addDescription("Below the maxRadius a joint visitDuration is triggered if this concept is enabled for a Node.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Double bounded 0 to 100.0 with default 0.0.
			propertyItem = new PropertyItem("JOpt.JointVisitDuration.routeTimeBonusFactor", "0.0");
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.JointVisitDuration.routeTimeBonusFactor");
			propertyItem.addKey("JointVisitDuration.routeTimeBonusFactor");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(0f, 100.0);
			propertyItem.addDescription("IIf a joint node is successfully scheduled, decrease usual RouteTimeCost by routeTimeFactor.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Plausibility guard switches, all defaulting to TRUE. The property checker switch is
			// in category 2, and the two element checker items are in category 10.
			propertyItem = new PropertyItem("JOpt.PlausibilityGuard.PropertyChecker.Active", trueValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.PlausibilityGuard.PropertyChecker.Active");
			propertyItem.addKey("PlausibilityGuard.PropertyChecker.Active");
			propertyItem.addKey("PropertyChecker.Active");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("TRUE: The propertychecker is activated. This is the default behaviour.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.PlausibilityGuard.OptimizationElementChecker.Active", trueValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.PlausibilityGuard.OptimizationElementChecker.Active");
			propertyItem.addKey("PlausibilityGuard.OptimizationElementChecker.Active");
			propertyItem.addKey("OptimizationElementChecker.Active");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("TRUE: The OptimizationElementChecker is activated. This is the default behaviour.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.PlausibilityGuard.OptimizationElementChecker.AllowResourceCloning", trueValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.PlausibilityGuard.OptimizationElementChecker.AllowResourceCloning");
			propertyItem.addKey("PlausibilityGuard.OptimizationElementChecker.AllowResourceCloning");
			propertyItem.addKey("OptimizationElementChecker.AllowResourceCloning");
			propertyItem.addKey("AllowResourceCloning");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("TRUE: It is allowed to clone a resource.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int with a lower bound of 0 and default 0, so negative margins are reported as too
			// small.
			propertyItem = new PropertyItem("JOpt.FlexibleWorkingHours.Margin", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.FlexibleWorkingHours.Margin");
			propertyItem.addKey("FlexibleWorkingHours.Margin");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, int.MaxValue);
			propertyItem.addDescription("All resouces are effected by this property. The working hours are allowed to be shifted by this margin defined in seconds.\n At the moment this feature is experimantal.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The absolute improvement is an int with a lower bound of 0. The percentage variant
			// that follows is a double bounded 0 to 100.0.
			propertyItem = new PropertyItem("JOptExitCondition.JOptMinCostImprovement", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptExitCondition.JOptMinCostImprovement");
			propertyItem.addKey("JOptMinCostImprovement");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, int.MaxValue);
			propertyItem.addDescription("In JOpt the base unit of cost is defined in meters. For beeing considered to be an improved route this minimal cost improvement has to be performed otherwise JOptjudges the route as not improved and easier converges.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOptExitCondition.JOptMinCostImprovementPercentage", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptExitCondition.JOptMinCostImprovementPercentage");
			propertyItem.addKey("JOptMinCostImprovementPercentage");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(0f, 100.0);
			propertyItem.addDescription("In JOpt the base unit of cost is defined in meters. For beeing considered to be an improved route this minimal cost improvement has to be performed otherwise JOptjudges the route as not improved and easier converges.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Category-10 boolean with four keys and default FALSE.
			propertyItem = new PropertyItem("JOpt.HardConstraint.ExternalWorkorder.EveryEventNodeIsExternalWorkorder", falseValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.HardConstraint.ExternalWorkorder.EveryEventNodeIsExternalWorkorder");
			propertyItem.addKey("HardConstraint.ExternalWorkorder.EveryEventNodeIsExternalWorkorder");
			propertyItem.addKey("ExternalWorkorder.EveryEventNodeIsExternalWorkorder");
			propertyItem.addKey("EveryEventNodeIsExternalWorkorder");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("DEPRECATED - TRUE: An enventNode will be treated as external work order.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden int bounded 0 to 5. The second and third addKey calls pass the same string.
			propertyItem = new PropertyItem("JOpt.HardConstraint.ExternalWorkorder.EventNodeHcResolveMode", "0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.HardConstraint.ExternalWorkorder.EventNodeHcResolveMode");
			propertyItem.addKey("ExternalWorkorder.EventNodeHcResolveMode");
			propertyItem.addKey("ExternalWorkorder.EventNodeHcResolveMode");
			propertyItem.addKey("EventNodeHcResolveMode");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, 5);
			propertyItem.setHidden(true);
			propertyItem.addDescription("DEPRECATED This will control the behaviour how an arrising hard constraint violation is resolved for all eventNodes that were set to be external workOrders => Only makes sense together with property 'EveryEventNodeIsExternalWorkorder' = TRUE.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Category-10 boolean with four keys and default FALSE.
			propertyItem = new PropertyItem("JOpt.ResourceCalendar.ResourceCalendarItem.TransformEventNodeIntoCalendarEvent", falseValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.ResourceCalendar.ResourceCalendarItem.TransformEventNodeIntoCalendarEvent");
			propertyItem.addKey("ResourceCalendar.ResourceCalendarItem.TransformEventNodeIntoCalendarEvent");
			propertyItem.addKey("ResourceCalendarItem.TransformEventNodeIntoCalendarEvent");
			propertyItem.addKey("TransformEventNodeIntoCalendarEvent");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("DEPRECATED TRUE: An enventNode will be treated as calendar event.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden category-10 string items. AssessorType allows FULL and SELECTIVE.
			// SearchStrategy allows FULL, LOCAL and DEACTIVATE, with default LOCAL.
			propertyItem = new PropertyItem("JOpt.CostAssessment.AssessorType", "FULL");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.CostAssessment.AssessorType");
			propertyItem.addKey("CostAssessment.AssessorType");
			propertyItem.addKey("AssessorType");
			propertyItem.addExpectedValueDataType(stringType);
			propertyItem.addAllowedValues("FULL");
			propertyItem.addAllowedValues("SELECTIVE");
			propertyItem.setHidden(true);
			propertyItem.addDescription("DEPRECATED AssessorType defines the way the CA works.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.ResourceCalendar.SearchStrategy", "LOCAL");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.ResourceCalendar.SearchStrategy");
			propertyItem.addKey("ResourceCalendar.SearchStrategy");
			propertyItem.addKey("SearchStrategy");
			propertyItem.addExpectedValueDataType(stringType);
			propertyItem.addAllowedValues("FULL");
			propertyItem.addAllowedValues("LOCAL");
			propertyItem.addAllowedValues("DEACTIVATE");
			propertyItem.setHidden(true);
			propertyItem.addDescription("DEPRECATED Search Strategy for CalnedarItemEvents.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int with a lower bound of 1 and default 1, so 0 repetitions is reported as too
			// small.
			propertyItem = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.NumRepetions", "1");
			propertyItem.setCategoryIdent(4);
			propertyItem.addKey("JOpt.Algorithm.PreOptimization.SA.NumRepetions");
			propertyItem.addKey("Algorithm.PreOptimization.SA.NumRepetions");
			propertyItem.addKey("SA.NumRepetions");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(1, int.MaxValue);
			propertyItem.addDescription("SA.NumRepetions defines the number of cycles for simulated annealing.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// The two CO booleans are the only items in category 9. Both are hidden and default to
			// FALSE.
			propertyItem = new PropertyItem("JOpt.CO.AutoSyncJoptTime", falseValue);
			propertyItem.setCategoryIdent(9);
			propertyItem.addKey("JOpt.CO.AutoSyncJoptTime");
			propertyItem.addKey("CO.AutoSyncJoptTime");
			propertyItem.addKey("AutoSyncJoptTime");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("Property for enabling and disabling the autoUpdate of the JOpt time and the underlaying 'now' time.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			propertyItem = new PropertyItem("JOpt.CO.ActiveTimeTrigger", falseValue);
			propertyItem.setCategoryIdent(9);
			propertyItem.addKey("JOpt.CO.ActiveTimeTrigger");
			propertyItem.addKey("CO.ActiveTimeTrigger");
			propertyItem.addKey("ActiveTimeTrigger");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("Property for enabling and disabling the execution of time managers.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden double with a lower bound of 1 and upper bound double.MaxValue. The default
			// is 14.0.
			propertyItem = new PropertyItem("JOpt.ExternalStay.StayFreeHours", "14.0");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.ExternalStay.StayFreeHours");
			propertyItem.addKey("ExternalStay.StayFreeHours");
			propertyItem.addKey("StayFreeHours");
			propertyItem.addExpectedValueDataType(doubleType);
			propertyItem.addRangeDouble(1f, double.MaxValue);
			propertyItem.setHidden(true);
			propertyItem.addDescription("If a resource is not going back to a base there is a certain time it can stay at the external point before costs are arising. By default this is 14 hours of free time. After staying longer overtime costs is assumed. This should avoid e.g. a case in which a resource arrives at Friday at a Hotel and stays there until Monday.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Boolean in category 2 with default TRUE.
			propertyItem = new PropertyItem("JOpt.DebugMode.NodeChecking", trueValue);
			propertyItem.setCategoryIdent(2);
			propertyItem.addKey("JOpt.DebugMode.NodeChecking");
			propertyItem.addKey("DebugMode.NodeChecking");
			propertyItem.addKey("NodeChecking");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("If set to true this property is highly spoiling the perfromance of JOpt. When ever a new generation iscreated each individuum is checked afterwards concerning its length.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Boolean in category 10 whose second key is the bare '2Opt', distinct from the
			// '2Opt.Threshold' alias of the operator threshold item.
			propertyItem = new PropertyItem("JOptSmoothing.2Opt", trueValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptSmoothing.2Opt");
			propertyItem.addKey("2Opt");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("TRUE: Use 2Opt as post optimization step.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Int bounded 5 to 500 with default 30. A user value of 4 is reported as too small,
			// and 501 as too big.
			propertyItem = new PropertyItem("JOptSmoothing.JOptAverageRouteSize", "30");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptSmoothing.JOptAverageRouteSize");
			propertyItem.addKey("Smoothing.JOptAverageRouteSize");
			propertyItem.addKey("JOptAverageRouteSize");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(5, 500);
			propertyItem.addDescription("Number of maximum iterations that will be performed in 2Opt step.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Integer.toString(int.MaxValue) produces the same text as text, so the default equals
			// the upper bound of the 0 to int.MaxValue range.
			propertyItem = new PropertyItem("JOptSmoothing.Max2OptIterations", Integer.toString(int.MaxValue));
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOptSmoothing.Max2OptIterations");
			propertyItem.addKey("Smoothing.Max2OptIterations");
			propertyItem.addKey("Max2OptIterations");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.addRangeInt(0, int.MaxValue);
			propertyItem.addDescription("Number of maximum iterations that will be performed in 2Opt step.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Boolean in category 10 with default FALSE.
			propertyItem = new PropertyItem("JOpt.PillarGeneration.AutoCreateIdlePillars", falseValue);
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.PillarGeneration.AutoCreateIdlePillars");
			propertyItem.addKey("PillarGeneration.AutoCreateIdlePillars");
			propertyItem.addKey("AutoCreateIdlePillars");
			propertyItem.addExpectedValueDataType(booleanType);
			propertyItem.addAllowedValues(trueValue);
			propertyItem.addAllowedValues(falseValue);
			propertyItem.addDescription("TRUE: The Optimizer can create idle time pillars on the fly if neccessary.");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
			// Hidden category-10 int with a single key and an empty description string.
			propertyItem = new PropertyItem("JOpt.DEPRECATEDTESTPROP", "1");
			propertyItem.setCategoryIdent(10);
			propertyItem.addKey("JOpt.DEPRECATEDTESTPROP");
			propertyItem.addExpectedValueDataType(intType);
			propertyItem.setHidden(true);
			propertyItem.addDescription("");
			defaultItems.put((object)propertyItem.getValidatedPropName(), (object)propertyItem);
			PropertyItems.add((object)propertyItem);
		}

		/// <summary>
		/// Warns only when the user key did not exactly match any key of the matched item. If
		/// 'GenerationCont' was matched to the generation-count item, for example, the message
		/// quotes 'GenerationCont' and then that item's validated name, followed by its description
		/// when it has one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private void WarnOnMisspelledName(PropertyItem propertyItem)
		{
			if (!propertyItem.hasExactMatchPropname())
			{
				string text = "Warning property name: The property name '" + propertyItem.getUnvalidatedPropname() + "' is misspelled or not known.\nThe property name was set to '" + propertyItem.getValidatedPropName() + "'." + (!propertyItem.hasPropDescription() ? "" : DescriptionPrefix + propertyItem.getPropDescription());
				StreamWarning(WarningCode.PGuardPropertyCheckerMisspelledPropertyCode, text);
			}
		}

		/// <summary>
		/// Returns true for any item in category 10 and streams the deprecated warning for it. The
		/// message quotes the raw user key rather than the validated name. ApplyUserPropertyItem
		/// uses the return value to skip all other checks.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private bool WarnIfDeprecated(PropertyItem propertyItem)
		{
			bool isDeprecated = false;
			if (propertyItem.getCategoryIdent() == 10)
			{
				string text = "Warning property " + propertyItem.getUnvalidatedPropname() + " is deprecated";
				StreamWarning(WarningCode.PGuardPropertyCheckerDeprecatedCode, text);
				isDeprecated = true;
			}
			return isDeprecated;
		}

		/// <summary>
		/// Reports a value that failed the type or spelling check. There are two message variants:
		/// items without allowed values get the plain text, and items with allowed values also get
		/// getAllowedValues(). For example, if 'CLOSD' for RouteType fails, the text names 'CLOSD',
		/// the validated value, the default 'CLOSED' and the allowed list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private void WarnOnWrongValue(PropertyItem propertyItem)
		{
			string text = "Warning property value: The value '";
			string str = "'.\nThe default value would be '";
			string text2;
			if (propertyItem.hasWrongValueType())
			{
				if (!propertyItem.hasAllowedValues())
				{
					text2 = text + propertyItem.getUnvalidatedPropertyValue() + "' for Property '" + propertyItem.getValidatedPropName() + "' is not correct or misspelled. \nThe value was set to '" + propertyItem.getValidatedPropertyValue() + str + propertyItem.getDefaultValue() + "'." + (!propertyItem.hasPropDescription() ? "" : DescriptionPrefix + propertyItem.getPropDescription());
					StreamWarning(WarningCode.PGuardPropertyCheckerMisspelledCodeValueCode, text2);
				}
				else
				{
					text2 = text + propertyItem.getUnvalidatedPropertyValue() + "' for Property '" + propertyItem.getValidatedPropName() + "' is not correct or misspelled. \nThe value was set to '" + propertyItem.getValidatedPropertyValue() + str + propertyItem.getDefaultValue() + "'.\nPossible values are: " + propertyItem.getAllowedValues() + "." + (!propertyItem.hasPropDescription() ? "" : DescriptionPrefix + propertyItem.getPropDescription());
					StreamWarning(WarningCode.PGuardPropertyCheckerMisspelledCodeValueCode, text2);
				}
			}
		}

		/// <summary>
		/// The two range checks are independent ifs rather than if/else. If both flags were set,
		/// two warnings would be streamed. For the SA numReselects item (range 0 to 100, default
		/// 5), a flagged value of 150 yields a message quoting '150', the validated value and the
		/// default '5'.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private void WarnOnRangeProblem(PropertyItem propertyItem)
		{
			string text = "Warning property value: The value '";
			string str = "'.\nThe default value would be '";
			string text2;
			if (propertyItem.hasRangeProblemToBig())
			{
				text2 = text + propertyItem.getUnvalidatedPropertyValue() + "' for property '" + propertyItem.getValidatedPropName() + "' is too big.\nThe value was set to the maximal value of '" + propertyItem.getValidatedPropertyValue() + str + propertyItem.getDefaultValue() + "'." + (!propertyItem.hasPropDescription() ? "" : DescriptionPrefix + propertyItem.getPropDescription());
				StreamWarning(WarningCode.PGuardPropertyCheckerOutOfRangeCodeValueCode, text2);
			}
			if (propertyItem.hasRangeProblemToSmall())
			{
				text2 = text + propertyItem.getUnvalidatedPropertyValue() + "' for property '" + propertyItem.getValidatedPropName() + "' is too small.\nThe value was set to the minimal value of '" + propertyItem.getValidatedPropertyValue() + str + propertyItem.getDefaultValue() + "'." + (!propertyItem.hasPropDescription() ? "" : DescriptionPrefix + propertyItem.getPropDescription());
				StreamWarning(WarningCode.PGuardPropertyCheckerOutOfRangeCodeValueCode, text2);
			}
		}

		/// <summary>
		/// Streams one warning for each violated relation of the item. For the convergency item,
		/// the text reads that 'JOptExitCondition.JOptGenerationCount has to be BIGGEREQUAL
		/// JOptExitCondition.JOptConvergencyCount'. It then gives both current values, taking the
		/// related one from relatedProperty.GetValues() keyed by this item's validated name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private void WarnOnRelationErrors(PropertyItem propertyItem)
		{
			if (propertyItem.hasAtLeastOneRelationError())
			{
				Iterator iterator = propertyItem.getRelatedPropsMap().entrySet().iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					Map.Entry entry = (Map.Entry)(object)iterator.next();
					string propName = (string)(object)entry.getKey();
					RelatedProperty relatedProperty = (RelatedProperty)(object)entry.getValue();
					if (relatedProperty.IsViolated())
					{
						string text = "Warning Relation error between " + propertyItem.getValidatedPropName() + " and " + relatedProperty.GetName() + ".\n" + relatedProperty.GetName() + " has to be " + relatedProperty.GetOperator() + " " + propertyItem.getValidatedPropName() + ".\nActual value is " + propName + " = " + (string)(object)relatedProperty.GetValues().get((object)propertyItem.getValidatedPropName()) + " and " + propertyItem.getValidatedPropName() + " = " + propertyItem.getValidatedPropertyValue() + ".";
						StreamWarning(WarningCode.PGuardPropertyCheckerRelationCodeValueCode, text);
					}
				}
			}
		}

		/// <summary>
		/// True for every category except 10. UserPropertyFilter uses it to drop deprecated items
		/// from getValidatedUserProperties.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
		private static bool IsActiveUserProperty(PropertyItem propertyItem)
		{
			return !(propertyItem.getCategoryIdent() == 10);
		}

		/// <summary>
		/// The same category rule as IsActiveUserProperty, applied through ValidatedPropertyFilter
		/// to getValidatedProperties.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
		private static bool IsActiveProperty(PropertyItem propertyItem)
		{
			return !(propertyItem.getCategoryIdent() == 10);
		}

		/// <summary>
		/// Resolves a raw key and value to a checked PropertyItem. It scans defaultItems for an
		/// exact key match and otherwise keeps the item with the smallest getMinEditDistanceOfItem.
		/// It then copies that item and runs checkDataValue on the copy, so the entry in
		/// defaultItems does not receive the user value here. The result is never null: when
		/// nothing is selected, or the copy fails, a blank PropertyItem is checked and returned
		/// instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public virtual PropertyItem validateProperty(string str1, string str2)
		{
			// Starting at int.MaxValue means any real distance replaces it. If every candidate
			// reports int.MaxValue, none is selected and the blank item is used.
			int num = int.MaxValue;
			PropertyItem propertyItem = null;
			Iterator iterator = defaultItems.entrySet().iterator();
			Map.Entry entry;
			PropertyItem propertyItem2;
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				entry = (Map.Entry)(object)iterator.next();
				propertyItem2 = (PropertyItem)(object)entry.getValue();
				// Matching state is written onto the shared objects in defaultItems, which may
				// already be user copies from an earlier call. Because the scan stops at the first
				// exact match, items after it keep the state from their last match.
				propertyItem2.reset();
				propertyItem2.calculateBestMatch(str1);
				// An exact match ends the scan at once. The name found this way depends only on
				// the keys, not on iteration order, unless two items share a key.
				if (propertyItem2.hasExactMatchPropname())
				{
					propertyItem = propertyItem2;
					break;
				}
				// The strict comparison keeps the first of several equal distances. If candidates
				// report 4, 2 and 2 in iteration order, the first 2 wins, so ties depend on
				// HashMap iteration order.
				if (propertyItem2.getMinEditDistanceOfItem() < num)
				{
					num = propertyItem2.getMinEditDistanceOfItem();
					propertyItem = propertyItem2;
				}
			}
			// Created up front so that the item checked below is never null, even when
			// propertyItem stays null or copy() throws.
			PropertyItem propertyItem3 = new PropertyItem();
			try
			{
				if (propertyItem != null)
				{
					// The copy, not the default object, is returned and later stored in userItems
					// and swapped into defaultItems, so the default object is not given the user
					// value.
					propertyItem3 = (PropertyItem)propertyItem.copy();
				}
			}
			catch (CloneNotSupportedException ex)
			{
				// Logs the exception's cause as the message object, together with the exception
				// itself, then carries on with the blank item.
				logger.error((object)ex.getCause(), ex);
			}
			// The value is checked on whichever item was chosen. For a blank item this runs with
			// no registered type, allowed values or range.
			propertyItem3.checkDataValue(str2);
			return propertyItem3;
		}

		/// <summary>
		/// Returns the same helper the constructor created. No setter replaces it.
		/// </summary>
		public virtual PropertyProviderHelper getPropertyProviderHelper()
		{
			return ProviderHelper;
		}

		/// <summary>
		/// Replaces the error streamer. A null argument is stored as is.
		/// </summary>
		public virtual void setErrorStreamer(IErrorStreamer ies)
		{
			errorStreamer = ies;
		}

		/// <summary>
		/// Replaces the auto-filter streamer. A null argument is stored as is.
		/// </summary>
		public virtual void setAutoFilterStreamer(IAutoFilterStreamer iafs)
		{
			autoFilterStreamer = iafs;
		}

		public virtual IErrorStreamer getErrorStreamer()
		{
			return errorStreamer;
		}

		public virtual void setStatusStreamer(IStatusStreamer iss)
		{
			statusStreamer = iss;
		}

		public virtual IStatusStreamer getStatusStreamer()
		{
			return statusStreamer;
		}

		/// <summary>
		/// Replaces the target of every warning. The new streamer must also implement
		/// ICanStreamToOptimization, because StreamWarning casts to it.
		/// </summary>
		public virtual void setWarningStreamer(IWarningStreamer iws)
		{
			warningStreamer = iws;
		}

		public virtual IWarningStreamer getWarningStreamer()
		{
			return warningStreamer;
		}

		public virtual IAutoFilterStreamer getAutoFilterStreamer()
		{
			return autoFilterStreamer;
		}

		/// <summary>
		/// A null Properties object is ignored without calling the helper. Any other object,
		/// including an empty one, goes through the full two-pass processing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void invokeUserProperties(Properties p)
		{
			if (p == null)
			{
				return;
			}
			ProcessUserProperties(p);
		}

		/// <summary>
		/// Exact lookup by validated name in defaultItems, with no alias or fuzzy matching. After
		/// user input has been applied it returns the user's copy. A key that is not a map key
		/// yields null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public virtual PropertyItem getPropertyItem(string str)
		{
			return (PropertyItem)(object)defaultItems.get((object)str);
		}

		/// <summary>
		/// Returns the list field itself, so a caller that changes it changes the provider's list.
		/// It holds the registration-time objects, not user copies.
		/// </summary>
		[SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
		public virtual List getPropertyItems()
		{
			return PropertyItems;
		}

		/// <summary>
		/// Builds a fresh Properties object from every item in defaultItems, mapping validated name
		/// to validated value. Unlike getValidatedProperties it keeps category-10 items, and after
		/// invokeUserProperties it contains the user values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Properties getValidatedPropertiesAsProps()
		{
			Properties properties = new Properties();
			Iterator iterator = defaultItems.entrySet().iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				Map.Entry entry = (Map.Entry)(object)iterator.next();
				PropertyItem propertyItem = (PropertyItem)(object)entry.getValue();
				properties.setProperty(propertyItem.getValidatedPropName(), propertyItem.getValidatedPropertyValue());
			}
			return properties;
		}

		/// <summary>
		/// Streams the current items in defaultItems, drops category-10 items, sorts by the natural
		/// order of getValidatedPropertyName() and collects them into a new list on each call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
		public virtual List getValidatedProperties()
		{
			return (List)(object)defaultItems.values().stream().filter((Predicate)(object)new ValidatedPropertyFilter()).sorted(Comparator.comparing((Function)(object)new PropertyNameMapper())).collect(Collectors.toList());
		}

		/// <summary>
		/// Same filter and sort as getValidatedProperties, but over userItems, so only
		/// user-supplied properties appear. These include ones kept from earlier
		/// invokeUserProperties calls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
		public virtual List getValidatedUserProperties()
		{
			return (List)(object)userItems.values().stream().filter((Predicate)(object)new UserPropertyFilter()).sorted(Comparator.comparing((Function)(object)new PropertyNameMapper())).collect(Collectors.toList());
		}

		/// <summary>
		/// Stores the collector for other components. The provider itself never reads it.
		/// </summary>
		public virtual void setInvalidNodeBucket(IUnassignCollector bucket)
		{
			invalidNodeBucket = bucket;
		}

		public virtual IUnassignCollector getInvalidNodeBucket()
		{
			return invalidNodeBucket;
		}

		/// <summary>
		/// Runs once before first use of the type and creates the log4j logger named after this
		/// class. validateProperty relies on it being set.
		/// </summary>
		static DefaultPropertyProvider()
		{
			logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<DefaultPropertyProvider>.Value);
		}

		/// <summary>
		/// Stream predicate for getValidatedProperties. test casts its argument to PropertyItem, so
		/// any other element type throws InvalidCastException.
		/// </summary>
		[SpecialName]
		private sealed class ValidatedPropertyFilter : Predicate
		{
			internal ValidatedPropertyFilter()
			{
			}

			public bool test(object t)
			{
				return IsActiveProperty((PropertyItem)t);
			}

			/// <summary>
			/// and, negate and or forward to the interface's shared default implementations, so the
			/// predicate supports composition like any other Predicate.
			/// </summary>
			[SpecialName]
			public Predicate and(Predicate t)
			{
				return Predicate.__DefaultMethods.and(this, t);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate t)
			{
				return Predicate.__DefaultMethods.or(this, t);
			}
		}

		/// <summary>
		/// Sort key for both validated lists. It reads getValidatedPropertyName(), a different
		/// accessor from the getValidatedPropName() used for map keys.
		/// </summary>
		[SpecialName]
		private sealed class PropertyNameMapper : Function
		{
			internal PropertyNameMapper()
			{
			}

			public object apply(object t)
			{
				return ((PropertyItem)t).getValidatedPropertyName();
			}

			/// <summary>
			/// compose and andThen forward to the interface's shared default implementations, so
			/// the mapper can be chained like any other Function.
			/// </summary>
			[SpecialName]
			public Function compose(Function t)
			{
				return Function.__DefaultMethods.compose(this, t);
			}

			[SpecialName]
			public Function andThen(Function t)
			{
				return Function.__DefaultMethods.andThen(this, t);
			}
		}

		/// <summary>
		/// Stream predicate for getValidatedUserProperties. It has the same category rule as
		/// ValidatedPropertyFilter but reaches it through IsActiveUserProperty.
		/// </summary>
		[SpecialName]
		private sealed class UserPropertyFilter : Predicate
		{
			internal UserPropertyFilter()
			{
			}

			public bool test(object t)
			{
				return IsActiveUserProperty((PropertyItem)t);
			}

			/// <summary>
			/// and, negate and or forward to the interface's shared default implementations, as in
			/// ValidatedPropertyFilter.
			/// </summary>
			[SpecialName]
			public Predicate and(Predicate t)
			{
				return Predicate.__DefaultMethods.and(this, t);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate t)
			{
				return Predicate.__DefaultMethods.or(this, t);
			}
		}
	}
}
