/*
 * Models one configurable property: its name and default value, the alias keys that can name it,
 * the value type it expects, and optional allowed values, numeric range and rules tying it to
 * other properties. An item is first filled through the add methods. Input is then checked in
 * steps: calculateBestMatch scores an input key against the aliases, checkDataValue turns a raw
 * value into validatedPropertyValue, checkUsesableRange clamps it, and checkPropertyRelations
 * tests it against other items. Each step records its outcome in a flag that callers read
 * afterwards. Between inputs, reset clears only the key-matching state.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.framework.inputplausibility.properties.validation
{
	[SourceFile(null)]
	public class PropertyItem : Object, Cloneable.__Interface
	{
		/// <summary>
		/// Category codes 0 to 11 for setCategoryIdent; a new item has category 0, CATEGORY_MISC.
		/// </summary>
		public const int CATEGORY_MISC = 0;

		public const int CATEGORY_SYSTEM = 1;

		public const int CATEGORY_OPTIMIZATION_GENERAL_SETUP = 2;

		public const int CATEGORY_OPTIMIZATION_CONSTRUCTION = 3;

		public const int CATEGORY_OPTIMIZATION_PRE_OPTIMIZATION_SETUP = 4;

		public const int CATEGORY_OPTIMIZATION_GENETIC_SETUP = 5;

		public const int CATEGORY_OPTIMIZATION_2OPT = 6;

		public const int CATEGORY_OPTIMIZATION_WEIGHTS = 7;

		public const int CATEGORY_OPTIMIZATION_AUTOFILTER = 8;

		public const int CATEGORY_OPTIMIZATION_CO_SETUP = 9;

		public const int CATEGORY_OPTIMIZATION_DEPRECATED = 10;

		public const int CATEGORY_INJECTION = 11;

		private string validatedPropName;

		private string validatedPropertyValue;

		/// <summary>
		/// Raw key and raw value as last passed to calculateBestMatch and checkDataValue, kept
		/// beside the corrected values.
		/// </summary>
		private string unvalidatedPropname;

		private string unvalidatedPropertyValue;

		private string expectedValueType;

		[Signature("Ljava/util/ArrayList<Ljava/lang/String;>;")]
		private ArrayList allowedValues;

		private bool allowedValuesFlag;

		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/a;>;")]
		private Map relatedPropsMap;

		private bool hasRelatedProps;

		private bool relationErrorFlag;

		/// <summary>
		/// Type names compared case-insensitively against expectedValueType; the literals "int" and
		/// "String" are used directly in the checks instead.
		/// </summary>
		private string doubleIdent;

		private string booleanIdent;

		private const string FALSE_TAG = "FALSE";

		/// <summary>
		/// Every alias key added through addKey maps to the same value, validatedPropName; only the
		/// keys are read, as the candidates in calculateBestMatch.
		/// </summary>
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Ljava/lang/String;>;")]
		private HashMap propNameMap;

		private string propDescription;

		private bool propDescriptionFlag;

		/// <summary>
		/// Starts at Integer.MAX_VALUE so that the first computed distance is always lower and
		/// replaces it.
		/// </summary>
		private int minEditDistanceObject;

		private bool exactMatchPropnameFlag;

		private bool wrongValueTypeFlag;

		private bool rangeProblemToBigFlag;

		private bool rangeProblemToSmallFlag;

		private bool hasIntRange;

		private int intMin;

		private int intMax;

		private bool hasDoubleRange;

		private double doubleMin;

		private double doubleMax;

		private string defaultValue;

		private string actualValue;

		private bool isHiddenProperty;

		private int categoryIdent;

		private bool allowCheckingDataValues;

		/// <summary>
		/// Together these track the shortest alias added so far, which toString prints.
		/// </summary>
		internal bool isFirstKeyAdd;

		internal string shortestKey;

		/// <summary>
		/// Optional lookup from property name to a current value, read by getSyncedValue.
		/// </summary>
		[Signature("Ljava/util/function/Function<Ljava/lang/String;Ljava/lang/String;>;")]
		private Function getterFunction;

		[HideFromJava]
		public static implicit operator Cloneable(PropertyItem value)
		{
			Cloneable result;
			result.__ref = value;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyItem()
		{
			allowedValues = new ArrayList();
			allowedValuesFlag = false;
			relatedPropsMap = new HashMap();
			hasRelatedProps = false;
			relationErrorFlag = false;
			doubleIdent = "double";
			booleanIdent = "boolean";
			propNameMap = new HashMap();
			propDescriptionFlag = false;
			minEditDistanceObject = 2147483647;
			exactMatchPropnameFlag = false;
			wrongValueTypeFlag = false;
			rangeProblemToBigFlag = false;
			rangeProblemToSmallFlag = false;
			hasIntRange = false;
			hasDoubleRange = false;
			actualValue = "";
			isHiddenProperty = false;
			categoryIdent = 0;
			allowCheckingDataValues = true;
			isFirstKeyAdd = true;
			shortestKey = "";
		}

		/// <summary>
		/// Sets the name and default, and makes actualValue start as the default.
		/// validatedPropertyValue stays null until checkDataValue runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyItem(string str1, string str2)
		{
			allowedValues = new ArrayList();
			allowedValuesFlag = false;
			relatedPropsMap = new HashMap();
			hasRelatedProps = false;
			relationErrorFlag = false;
			doubleIdent = "double";
			booleanIdent = "boolean";
			propNameMap = new HashMap();
			propDescriptionFlag = false;
			minEditDistanceObject = 2147483647;
			exactMatchPropnameFlag = false;
			wrongValueTypeFlag = false;
			rangeProblemToBigFlag = false;
			rangeProblemToSmallFlag = false;
			hasIntRange = false;
			hasDoubleRange = false;
			actualValue = "";
			isHiddenProperty = false;
			categoryIdent = 0;
			allowCheckingDataValues = true;
			isFirstKeyAdd = true;
			shortestKey = "";
			validatedPropName = str1;
			defaultValue = str2;
			setActualValue(defaultValue);
		}

		/// <summary>
		/// Marks the item as having allowed values. Duplicates are kept, and list order decides
		/// ties in checkDataValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addAllowedValues(string str)
		{
			setHasAllowedValues(true);
			((List)allowedValues).add((object)str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addDescription(string str)
		{
			setHasPropDescription(true);
			setPropDescription(str);
		}

		public virtual void addExpectedValueDataType(string str)
		{
			expectedValueType = str;
		}

		/// <summary>
		/// Registers an alias mapped to the current validatedPropName, so it must be called after
		/// the name is set. The shortest alias is kept with a strict comparison: for "maxIter" then
		/// "maxIt" then "maxIx", "maxIt" wins and the later equal-length "maxIx" does not replace
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addKey(string str)
		{
			if (isFirstKeyAdd)
			{
				isFirstKeyAdd = false;
				shortestKey = str;
			}
			else if (String.instancehelper_length(shortestKey) > String.instancehelper_length(str))
			{
				shortestKey = str;
			}
			((Map)propNameMap).put((object)str, (object)validatedPropName);
		}

		public virtual void addRangeDouble(double double1, double double2)
		{
			hasDoubleRange = true;
			doubleMin = (double)double1;
			doubleMax = (double)double2;
		}

		public virtual void addRangeInt(int int1, int int2)
		{
			hasIntRange = true;
			intMin = int1;
			intMax = int2;
		}

		/// <summary>
		/// Relations are keyed by the related property's name, so a second relation to the same
		/// property replaces the first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addRelatedProp(string str1, string str2, double double1)
		{
			((Map)getRelatedPropsMap()).put((object)str1, (object)new RelatedProperty(str1, str2, (double)double1));
			hasRelatedProps = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addRelatedProp(string str1, string str2, double double1, string str3)
		{
			((Map)getRelatedPropsMap()).put((object)str1, (object)new RelatedProperty(str1, str2, (double)double1, str3));
			hasRelatedProps = true;
		}

		/// <summary>
		/// Computes the lowest case-insensitive edit distance between the input and any alias and
		/// stops early on an exact match. The minimum is only lowered here, never raised, so reset
		/// must run before scoring a new input. Otherwise an earlier low score stays. HashMap
		/// iteration order does not change the result, because only the minimum is kept.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void calculateBestMatch(string str)
		{
			setUnvalidatedPropname(str);
			global::java.util.Iterator iterator = propNameMap.entrySet().iterator();
			while (true)
			{
				if (!((global::java.util.Iterator)iterator).hasNext())
				{
					break;
				}
				Map.Entry entry = (Map.Entry)((global::java.util.Iterator)iterator).next();
				string text = (string)((Map.Entry)entry).getKey();
				int num = minEditDistance(text, str);
				// A distance of 0 means the input equals an alias ignoring case, for example
				// "POPSIZE" against "popSize".
				if (num == 0)
				{
					setHasExactMatchPropname(true);
					setMinEditDistanceOfItem(num);
					break;
				}
				if (num < getMinEditDistanceOfItem())
				{
					setMinEditDistanceOfItem(num);
				}
			}
		}

		/// <summary>
		/// Turns the raw value into validatedPropertyValue according to expectedValueType. Int and
		/// double values are reformatted, "String" and "boolean" values are snapped to the nearest
		/// allowed value, and unparsable numbers fall back to the default. Any other type only sets
		/// the wrong-type flag and leaves the validated value unchanged. A success does not clear a
		/// wrong-type flag left by an earlier call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void checkDataValue(string str)
		{
			if (allowCheckingDataValues)
			{
				setUnvalidatedPropertyValue(str);
				if (String.instancehelper_equalsIgnoreCase(expectedValueType, "int"))
				{
					try
					{
						// Re-formatting normalises the text, so "007" becomes "7"; "7.5" fails to
						// parse and falls back to the default.
						int num = Integer.parseInt(str);
						setValidatedPropertyValue(Integer.toString(num));
						return;
					}
					catch (Exception)
					{
					}
					setHasWrongValueType(true);
					setValidatedPropertyValue(defaultValue);
					return;
				}
				if (String.instancehelper_equalsIgnoreCase(expectedValueType, doubleIdent))
				{
					try
					{
						// Double.toString normalises, so "1" becomes "1.0" and "1e3" becomes
						// "1000.0".
						double num = Double.parseDouble(str);
						setValidatedPropertyValue(Double.toString(num));
						return;
					}
					catch (Exception)
					{
					}
					setHasWrongValueType(true);
					setValidatedPropertyValue(defaultValue);
					return;
				}
				// Both types use the allowed-values list. The flag is set first and cleared only
				// when an allowed value matches exactly, ignoring case.
				if (String.instancehelper_equalsIgnoreCase(expectedValueType, "String") || String.instancehelper_equalsIgnoreCase(expectedValueType, booleanIdent))
				{
					setHasWrongValueType(true);
					if (!((AbstractCollection)allowedValues).isEmpty())
					{
						// Nearest allowed value wins; with the strict comparison, the earlier list
						// entry wins a tie.
						int num = 2147483647;
						string text = "";
						global::java.util.Iterator iterator = ((AbstractCollection)allowedValues).iterator();
						while (true)
						{
							if (!((global::java.util.Iterator)iterator).hasNext())
							{
								break;
							}
							string text2 = (string)((global::java.util.Iterator)iterator).next();
							int num2 = minEditDistance(text2, str);
							if (num2 < num)
							{
								num = num2;
								text = text2;
								if (num == 0)
								{
									setValidatedPropertyValue(text);
									setHasWrongValueType(false);
									break;
								}
							}
						}
						// For booleans, "0" or "1" can override the nearest allowed value. Example
						// with allowed values TRUE and FALSE and input "0": "true" scores 4 and
						// "false" 5, so TRUE is nearest. But "0" scores 0, lower than 4 and lower
						// than the 1 scored against "1", so FALSE is chosen. After an exact match
						// the best score is 0, so neither override can apply.
						if (String.instancehelper_equalsIgnoreCase(expectedValueType, booleanIdent))
						{
							if (num > minEditDistance("0", str) && minEditDistance("0", str) < minEditDistance("1", str))
							{
								text = "FALSE";
							}
							else if (num > minEditDistance("1", str) && minEditDistance("1", str) < minEditDistance("0", str))
							{
								text = "TRUE";
							}
						}
						setValidatedPropertyValue(text);
					}
					else
					{
						// With no allowed values to compare against, the default is used.
						setValidatedPropertyValue(defaultValue);
					}
				}
				else
				{
					setHasWrongValueType(true);
				}
			}
			else
			{
				// When checking is disabled, the raw text is accepted as-is and reported as
				// well-typed.
				setHasWrongValueType(false);
				setValidatedPropertyValue(str);
			}
		}

		/// <summary>
		/// Each related property is looked up first in m1 and then in m2. An m1 hit is compared by
		/// its validated value and an m2 hit by its default, as the third argument of
		/// checkSingleRelation selects. Names found in neither map are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;)V")]
		public virtual void checkPropertyRelations(Map m1, Map m2)
		{
			if (hasRelatedProps)
			{
				global::java.util.Iterator iterator = getRelatedPropsMap().entrySet().iterator();
				while (true)
				{
					if (!((global::java.util.Iterator)iterator).hasNext())
					{
						break;
					}
					Map.Entry entry = (Map.Entry)((global::java.util.Iterator)iterator).next();
					string key = (string)((Map.Entry)entry).getKey();
					if (m1.containsKey((object)key))
					{
						PropertyItem pi = (PropertyItem)m1.get((object)key);
						RelatedProperty relatedProperty = (RelatedProperty)entry.getValue();
						checkSingleRelation(relatedProperty, pi, true);
					}
					else if (m2.containsKey((object)key))
					{
						PropertyItem pi = (PropertyItem)m2.get((object)key);
						RelatedProperty relatedProperty = (RelatedProperty)entry.getValue();
						checkSingleRelation(relatedProperty, pi, false);
					}
				}
			}
		}

		/// <summary>
		/// Clamps the validated value into the configured range and flags which side was exceeded.
		/// An int range takes precedence over a double range. Parsing throws NumberFormatException
		/// if the validated value is not numeric or is still null, so this belongs after
		/// checkDataValue. Example: with range 1 to 100, "0" becomes "1" and the too-small flag is
		/// set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void checkUsesableRange()
		{
			if (hasIntRange)
			{
				int num;
				// The literal text "Integer.MAX_VALUE" is accepted as an int value equal to
				// 2147483647.
				if (String.instancehelper_equals(getValidatedPropertyValue(), (object)"Integer.MAX_VALUE"))
				{
					num = 2147483647;
				}
				else
				{
					num = Integer.parseInt(getValidatedPropertyValue());
				}
				if (num > intMax || num < intMin)
				{
					if (num < intMin)
					{
						setHasRangeProblemToSmall(true);
						num = intMin;
						setValidatedPropertyValue(String.valueOf(num));
					}
					if (num > intMax)
					{
						setHasRangeProblemToBig(true);
						num = intMax;
						setValidatedPropertyValue(String.valueOf(num));
					}
				}
			}
			else if (hasDoubleRange)
			{
				// Unlike the int branch, no symbolic text is accepted here, so the value must
				// parse as a double.
				double num2 = Double.parseDouble(getValidatedPropertyValue());
				if (num2 > doubleMax || num2 < doubleMin)
				{
					if (num2 < doubleMin)
					{
						setHasRangeProblemToSmall(true);
						num2 = (double)doubleMin;
						setValidatedPropertyValue(String.valueOf(num2));
					}
					if (num2 > doubleMax)
					{
						setHasRangeProblemToBig(true);
						num2 = (double)doubleMax;
						setValidatedPropertyValue(String.valueOf(num2));
					}
				}
			}
		}

		/// <summary>
		/// Object.clone makes a shallow copy, so the copy shares the allowed-values list, the key
		/// map and the relations map with this item.
		/// </summary>
		[Throws(new string[] { "java.lang.CloneNotSupportedException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object copy()
		{
			return base.clone();
		}

		public virtual void disableCheckDataValue()
		{
			allowCheckingDataValues = false;
		}

		public virtual string getActualValue()
		{
			return actualValue;
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getAllowedValues()
		{
			return allowedValues;
		}

		public virtual int getCategoryIdent()
		{
			return categoryIdent;
		}

		public virtual string getDefaultValue()
		{
			return defaultValue;
		}

		public virtual int getMinEditDistanceOfItem()
		{
			return minEditDistanceObject;
		}

		public virtual string getPropDescription()
		{
			return propDescription;
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/a;>;")]
		public virtual Map getRelatedPropsMap()
		{
			return relatedPropsMap;
		}

		public virtual string getUnvalidatedPropertyValue()
		{
			return unvalidatedPropertyValue;
		}

		public virtual string getUnvalidatedPropname()
		{
			return unvalidatedPropname;
		}

		public virtual string getValidatedPropName()
		{
			return validatedPropName;
		}

		public virtual string getValidatedPropertyName()
		{
			return validatedPropName;
		}

		public virtual string getValidatedPropertyValue()
		{
			return validatedPropertyValue;
		}

		public virtual bool hasAllowedValues()
		{
			return allowedValuesFlag;
		}

		public virtual bool hasAtLeastOneRelationError()
		{
			return relationErrorFlag;
		}

		public virtual bool hasExactMatchPropname()
		{
			return exactMatchPropnameFlag;
		}

		public virtual bool hasPropDescription()
		{
			return propDescriptionFlag;
		}

		public virtual bool hasRangeProblemToBig()
		{
			return rangeProblemToBigFlag;
		}

		public virtual bool hasRangeProblemToSmall()
		{
			return rangeProblemToSmallFlag;
		}

		public virtual bool hasWrongValueType()
		{
			return wrongValueTypeFlag;
		}

		/// <summary>
		/// Clears only the key-matching state from calculateBestMatch; the value, range and
		/// relation flags keep their earlier results.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void reset()
		{
			setMinEditDistanceOfItem(2147483647);
			setHasExactMatchPropname(false);
		}

		public virtual void setActualValue(string str)
		{
			actualValue = str;
		}

		public virtual void setCategoryIdent(int i)
		{
			categoryIdent = i;
		}

		public virtual void setHasAllowedValues(bool b)
		{
			allowedValuesFlag = b;
		}

		public virtual void setHasAtLeastOneRelationError(bool b)
		{
			relationErrorFlag = b;
		}

		public virtual void setHasExactMatchPropname(bool b)
		{
			exactMatchPropnameFlag = b;
		}

		public virtual void setHasPropDescription(bool b)
		{
			propDescriptionFlag = b;
		}

		public virtual void setHasRangeProblemToBig(bool b)
		{
			rangeProblemToBigFlag = b;
		}

		public virtual void setHasRangeProblemToSmall(bool b)
		{
			rangeProblemToSmallFlag = b;
		}

		public virtual void setHasWrongValueType(bool b)
		{
			wrongValueTypeFlag = b;
		}

		public virtual void setHidden(bool b)
		{
			isHiddenProperty = b;
		}

		public virtual void setMinEditDistanceOfItem(int i)
		{
			minEditDistanceObject = i;
		}

		public virtual void setPropDescription(string str)
		{
			propDescription = str;
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/a;>;)V")]
		public virtual void setRelatedPropsMap(Map m)
		{
			relatedPropsMap = m;
		}

		public virtual void setUnvalidatedPropertyValue(string str)
		{
			unvalidatedPropertyValue = str;
		}

		public virtual void setUnvalidatedPropname(string str)
		{
			unvalidatedPropname = str;
		}

		public virtual void setValidatedPropertyValue(string str)
		{
			validatedPropertyValue = str;
		}

		/// <summary>
		/// Prints the shortest alias with the actual value, for example maxIter = "50". The key is
		/// empty if no alias was added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return ((StringBuilder)new StringBuilder().append(shortestKey).append(" = \"").append(actualValue)).append("\"").toString();
		}

		public virtual bool isHidden()
		{
			return isHiddenProperty;
		}

		public virtual string getDefaultKey()
		{
			return validatedPropName;
		}

		/// <summary>
		/// Falls back to a fixed text when no description has been added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDescription()
		{
			if (hasPropDescription())
			{
				return getPropDescription();
			}
			return "No description available";
		}

		[Signature("(Ljava/util/function/Function<Ljava/lang/String;Ljava/lang/String;>;)V")]
		public virtual void addGetterFunctionForSynchedStringValue(Function f)
		{
			getterFunction = f;
		}

		/// <summary>
		/// Empty when no getter was added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public virtual Optional getSyncedValue()
		{
			if (getterFunction == null)
			{
				return Optional.empty();
			}
			// The getter is called with the property name, and a null result also becomes an empty
			// Optional.
			return Optional.ofNullable(getterFunction.apply(getValidatedPropertyName()));
		}

		/// <summary>
		/// Tests one relation between this item's validated value and a value of the other item pi.
		/// When the flag is true, pi's validated value is used; otherwise pi's default is used. The
		/// value used is also stored in the relation's values map under this item's name. Boolean
		/// operators apply only when both items are boolean, and comparison operators only when
		/// both are int or double. Operators match case-insensitively, and violations are only ever
		/// set, never cleared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void checkSingleRelation(RelatedProperty relatedProperty, PropertyItem pi, bool in_LTParentValueHigherPrio)
		{
			int num = in_LTParentValueHigherPrio ? 1 : 0;
			string text = relatedProperty.GetOperator();
			double num2 = (double)relatedProperty.GetFactor();
			// 1 when the type is numeric (int or double) and 0 otherwise; the next line does the
			// same for the other item, and the two after that test for boolean.
			int num3 = ((!String.instancehelper_equalsIgnoreCase(expectedValueType, "int")) && (!String.instancehelper_equalsIgnoreCase(expectedValueType, doubleIdent))) ? 0 : 1;
			int num4 = ((!String.instancehelper_equalsIgnoreCase(pi.expectedValueType, "int")) && (!String.instancehelper_equalsIgnoreCase(pi.expectedValueType, doubleIdent))) ? 0 : 1;
			int num5 = (String.instancehelper_equalsIgnoreCase(expectedValueType, booleanIdent)) ? 1 : 0;
			int num6 = (String.instancehelper_equalsIgnoreCase(pi.expectedValueType, booleanIdent)) ? 1 : 0;
			string text2;
			if (num != 0)
			{
				text2 = pi.getValidatedPropertyValue();
				((Map)relatedProperty.GetValues()).put((object)validatedPropName, (object)pi.getValidatedPropertyValue());
			}
			else
			{
				text2 = pi.defaultValue;
				((Map)relatedProperty.GetValues()).put((object)validatedPropName, (object)pi.defaultValue);
			}
			int num7;
			int num8;
			// For "inverse", equal booleans violate the relation. Text other than TRUE or FALSE
			// counts as true, because both values start at 1.
			if (String.instancehelper_equalsIgnoreCase(text, "inverse") && num5 != 0 && num6 != 0)
			{
				num7 = 1;
				num8 = 1;
				if (String.instancehelper_equalsIgnoreCase(text2, "TRUE"))
				{
					num8 = 1;
				}
				else
				{
					if (String.instancehelper_equalsIgnoreCase(text2, "FALSE"))
					{
						num8 = 0;
					}
				}
				if (String.instancehelper_equalsIgnoreCase(getValidatedPropertyValue(), "TRUE"))
				{
					num7 = 1;
				}
				else
				{
					if (String.instancehelper_equalsIgnoreCase(getValidatedPropertyValue(), "FALSE"))
					{
						num7 = 0;
					}
				}
				if (num8 == num7)
				{
					relatedProperty.SetViolated(true);
					setHasAtLeastOneRelationError(true);
				}
			}
			else
			{
				// For "same", differing booleans violate the relation, with the same reading of
				// non-boolean text as true.
				if (String.instancehelper_equalsIgnoreCase(text, "same") && num5 != 0 && num6 != 0)
				{
					num7 = 1;
					num8 = 1;
					if (String.instancehelper_equalsIgnoreCase(text2, "TRUE"))
					{
						num8 = 1;
					}
					else
					{
						if (String.instancehelper_equalsIgnoreCase(text2, "FALSE"))
						{
							num8 = 0;
						}
					}
					if (String.instancehelper_equalsIgnoreCase(getValidatedPropertyValue(), "TRUE"))
					{
						num7 = 1;
					}
					else
					{
						if (String.instancehelper_equalsIgnoreCase(getValidatedPropertyValue(), "FALSE"))
						{
							num7 = 0;
						}
					}
					if (num8 != num7)
					{
						relatedProperty.SetViolated(true);
						setHasAtLeastOneRelationError(true);
					}
				}
			}
			// The other value is compared with this value times the factor. Example: SMALLER with
			// factor 0.5, this value 100 and other value 60 tests 60 < 50, which fails, so the
			// relation is marked violated.
			if (String.instancehelper_equalsIgnoreCase(text, "SMALLER") && num3 != 0 && num4 != 0)
			{
				if (!(Double.parseDouble(text2) < Double.parseDouble(getValidatedPropertyValue()) * num2))
				{
					relatedProperty.SetViolated(true);
					setHasAtLeastOneRelationError(true);
				}
			}
			else if (String.instancehelper_equalsIgnoreCase(text, "SMALLEREQUAL") && num3 != 0 && num4 != 0)
			{
				if (!(Double.parseDouble(text2) <= Double.parseDouble(getValidatedPropertyValue()) * num2))
				{
					relatedProperty.SetViolated(true);
					setHasAtLeastOneRelationError(true);
				}
			}
			else if (String.instancehelper_equalsIgnoreCase(text, "BIGGER") && num3 != 0 && num4 != 0)
			{
				if (!(Double.parseDouble(text2) > Double.parseDouble(getValidatedPropertyValue()) * num2))
				{
					relatedProperty.SetViolated(true);
					setHasAtLeastOneRelationError(true);
				}
			}
			else if (String.instancehelper_equalsIgnoreCase(text, "BIGGEREQUAL") && num3 != 0 && num4 != 0)
			{
				if (!(Double.parseDouble(text2) >= Double.parseDouble(getValidatedPropertyValue()) * num2))
				{
					relatedProperty.SetViolated(true);
					setHasAtLeastOneRelationError(true);
				}
			}
			else if (String.instancehelper_equalsIgnoreCase(text, "EQUAL") && num3 != 0 && num4 != 0)
			{
				// EQUAL uses exact double equality, so any rounding difference after multiplying
				// by the factor counts as a violation.
				if (!(Double.parseDouble(text2) == Double.parseDouble(getValidatedPropertyValue()) * num2))
				{
					relatedProperty.SetViolated(true);
					setHasAtLeastOneRelationError(true);
				}
			}
		}

		/// <summary>
		/// Levenshtein distance on lowercased copies, so case is ignored. It builds an (n+1) by
		/// (m+1) table where each cell holds the distance between the prefixes; an empty string
		/// scores the other string's length, and "kitten" against "sitting" scores 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int minEditDistance(string x, string y)
		{
			string text = String.instancehelper_toLowerCase(x);
			string text2 = String.instancehelper_toLowerCase(y);
			int num = text.Length;
			int num2 = text2.Length;
			// Row 0 and column 0 hold the cost of building a prefix from nothing: i deletions or j
			// insertions.
			int[][] array = new int[num + 1][];
			for (int i = 0; i <= num; i++)
			{
				array[i] = new int[num2 + 1];
				array[i][0] = i;
			}
			for (int i = 0; i <= num2; i++)
			{
				array[0][i] = i;
			}
			for (int i = 0; i < num; i++)
			{
				char c = text[i];
				int num3 = 0;
				while (true)
				{
					if (num3 >= num2)
					{
						break;
					}
					// Equal characters cost nothing, so the diagonal value carries over.
					if (c == text2[num3])
					{
						array[i + 1][num3 + 1] = array[i][num3];
					}
					else
					{
						// Otherwise one more than the cheapest of substitution (diagonal),
						// deletion (above) and insertion (left).
						int num4 = array[i][num3] + 1;
						int num5 = array[i][num3 + 1] + 1;
						int num6 = array[i + 1][num3] + 1;
						int num7 = ((num4 <= num5) ? num4 : num5);
						num7 = ((num6 <= num7) ? num6 : num7);
						array[i + 1][num3 + 1] = num7;
					}
					num3++;
				}
			}
			return array[num][num2];
		}
	}
}
