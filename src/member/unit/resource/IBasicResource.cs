/*
 * Declares the settings of a comparable, serializable resource. These cover limits on working time
 * and distance with acceptable and strict overrun margins, fixed, per-hour and per-kilometer
 * costs, average speed, a destination given as a position or coordinates, flex time, and
 * qualifications. Limits are mostly set through Duration or Quantity arguments. Most getters
 * return plain doubles, and many of them name their unit, such as meter or seconds.
 */
using System;
using java.io;
using com.draravan.jopt.member.unit.pnd.capacity;
using java.time;
using javax.measure;
using javax.measure.quantity;
using com.draravan.jopt.config.types;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.relation;
using java.util;

namespace com.draravan.jopt.member.unit.resource
{
		public interface IBasicResource : IOptimizationElement, java.io.Serializable.__Interface, java.lang.Comparable
		{
			double getAcceptableOverdistanceMeter();

			double getAcceptableOvertimeSeconds();

			double getMaxDistance();

			double getMaxHours();

			java.util.Optional getFlexTimeMillis();

			double getFixCost();

			double getPerHourProductionCost();

			bool isEmptyAtEndOfRoute();

			/// <summary>
			/// setCost takes three doubles by position. The separate setFixCost, setPerHourCost and
			/// setPerKilometerCost each set a single value.
			/// </summary>
			void setCost(double d1, double d2, double d3);

			[System.Obsolete]
			int getDestinationDistMatrixId();

			bool hasAlternateDestination();

			/// <summary>
			/// This is marked obsolete, as are the skill-efficiency pair and
			/// setAcceptableOvertimeSeconds. Duration-based setters such as setMaxWorkingTime and
			/// setAcceptableOvertime exist alongside them.
			/// </summary>
			[System.Obsolete]
			void setMaxHours(double d);

			void setMaxWorkingTime(java.time.Duration d);

			void setMaxDistance(double d);

			/// <summary>
			/// setAvgSpeed has overloads for a plain double and for a Quantity. getAvgSpeed returns
			/// a double, while getAverageSpeed returns a Quantity.
			/// </summary>
			void setAvgSpeed(double d);

			double getAvgSpeed();

			[System.Obsolete]
			void setSkillEfficiencyFactor(double d);

			[System.Obsolete]
			double getSkillEfficiencyFactor();

			void setDestinationLatitude(double d);

			double getDestinationLatitude();

			void setDestinationLongitude(double d);

			double getDestinationLongitude();

			void setAlternateDestination(bool b);

			[System.Obsolete]
			void setAcceptableOvertimeSeconds(double d);

			void setAcceptableOvertime(java.time.Duration d);

			void resetAcceptableOvertime();

			void setStrictOvertimeLimit(java.time.Duration d);

			double getStrictOvertimeLimitSeconds();

			void setAcceptableOverdistance(javax.measure.Quantity q);

			void setStrictOverdistanceLimit(javax.measure.Quantity q);

			double getStrictOverdistanceLimitMeter();

			double getPerKilometerCost();

			double getPerHourCost();

			void setFixCost(double d);

			void setPerHourCost(double d);

			void setPerKilometerCost(double d);

			void addQualification(com.draravan.jopt.member.unit.condition.IQualification iq);

			java.util.Map getQualifications();

			/// <summary>
			/// Unlike the other setters, setFlexTime returns a bool, so callers should check its
			/// result.
			/// </summary>
			bool setFlexTime(java.time.Duration d);

			void setMaxWorkingDistance(javax.measure.Quantity q);

			void setAvgSpeed(javax.measure.Quantity q);

			javax.measure.Quantity getMaxWorkingDistance();

			java.time.Duration getMaxWorkingTime();

			javax.measure.Quantity getAverageSpeed();

			void setDestinationPosition(com.draravan.jopt.config.types.Position p);

			com.draravan.jopt.config.types.Position getDestinationPosition();

			void setPerHourProductionCost(double d);
		}
}
