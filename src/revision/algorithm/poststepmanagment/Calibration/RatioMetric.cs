/*
 * Abstract numerator and denominator pair with a separate abstract Value and a concrete Ratio that
 * divides the two.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
public abstract class RatioMetric : java.lang.Object {
public abstract double Numerator();

public abstract double Denominator();

public abstract double Value();

[MethodImpl(MethodImplOptions.NoInlining)]
public RatioMetric()
    : base()
{

}

[MethodImpl(MethodImplOptions.NoInlining)]
public virtual double Ratio()
{
    // An exactly zero denominator gives 0 rather than infinity or NaN; otherwise 3 over 4 gives
    // 0.75.
    if ((double)this.Denominator() == (double)(float)0)
    {
        return (double)(float)0;
    }
    return (double)this.Numerator() / (double)this.Denominator();
}
}
}
