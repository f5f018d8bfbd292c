/*
 * Abstract pairing of a target cost bucket with a numeric weight, whose text form joins the
 * target's name and the weight.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
public abstract class NamedWeight : java.lang.Object {
public abstract CostBucket Target();

public abstract double Weight();

[MethodImpl(MethodImplOptions.NoInlining)]
public NamedWeight()
    : base()
{

}

/// <summary>
/// Joins the target's name, an underscore and the weight, e.g. a target named A with weight 2.0
/// gives A_2.0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public override string toString()
{
    return new java.lang.StringBuilder().append(this.Target().Name()).append((object) "_").append(this.Weight()).toString();
}
}
}
