/*
 * Declares the abstract read-only metrics of a cost bucket: its items, cost, limit, fraction and
 * error, each supplied by a subclass.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
public abstract class EntityMetrics : java.lang.Object {
[MethodImpl(MethodImplOptions.NoInlining)]
public EntityMetrics()
    : base()
{

}

public abstract CostBucket Items();

public abstract double Cost();

public abstract double Limit();

public abstract double Fraction();

public abstract double Error();
}
}
