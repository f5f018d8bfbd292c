/*
 * Declares a correlator that is given two IDutyHours, optionally with two long values, and reports
 * their overlap as a long.
 */
using System;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.hours
{
    public interface IDutyHourCorrelator : java.io.Serializable.__Interface
    {
        long getOverlap();

        void setCorrelationInput(IDutyHours idh1, IDutyHours idh2);
        void setCorrelationInput(IDutyHours idh1, IDutyHours idh2, long l1, long l2);
    }
}
