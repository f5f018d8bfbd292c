/*
 * Declares opening hours as comparable IDutyHours that carry a solo-access flag and a list of
 * service-hour offsets.
 */
using com.draravan.jopt.member.unit.condition.workinghour.zone;
using org.apache.commons.lang3.tuple;
using java.util;
using System;
using System.Collections.Generic;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.hours
{
    /// <summary>
    /// Opening hours of a node.
    /// </summary>
    public interface IOpeningHours : IDutyHours, java.io.Serializable.__Interface, java.lang.Comparable
    {
        bool isSoloAccessHour();

        /// <summary>
        /// Per its signature each list entry is a Pair of Long values.
        /// </summary>
        [Signature("()Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Long;Ljava/lang/Long;>;>;")]
        java.util.List getServiceHoursOffsets();

    }
}
