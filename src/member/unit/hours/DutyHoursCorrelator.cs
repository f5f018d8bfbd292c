using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.hours
{
    /// <summary>
    /// Computes how far two duty hours overlap, in milliseconds. The result is negative when the
    /// two windows are apart (minus the gap between them) and 0 when they only touch.
    /// </summary>
    [System.Serializable]
    [Implements(new string[] { "com.draravan.jopt.member.unit.hours.IDutyHourCorrelator" })]
    public class DutyHoursCorrelator : java.lang.Object, IDutyHourCorrelator
    {
        private long overlap;

        public DutyHoursCorrelator()
        {
        }

        public virtual long getOverlap() => overlap;

        public virtual void setCorrelationInput(IDutyHours idh1, IDutyHours idh2)
        {
            setCorrelationInput(idh1, idh2, 0L, 0L);
        }

        // The first hours are widened by l1 before their begin and l2 after their end.
        public virtual void setCorrelationInput(IDutyHours idh1, IDutyHours idh2, long l1, long l2)
        {
            TimeWindow tw1 = idh1.getTimeWindow();
            TimeWindow tw2 = idh2.getTimeWindow();
            long begin = System.Math.Max(tw1.getHoursBeginInMillis() - l1, tw2.getHoursBeginInMillis());
            long end = System.Math.Min(tw1.getHoursEndInMillis() + l2, tw2.getHoursEndInMillis());
            overlap = end - begin;
        }
    }
}
