/*
 * Pairs a WeightItem with a desired contribution value, both supplied by subclasses, and applies
 * that value to a PropertyProviderHelper through the item.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.inputplausibility.properties;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
    public abstract class WeightedContribution : global::java.lang.Object
    {
        public abstract WeightItem WeightItem();

        public abstract double DesiredContribution();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeightedContribution() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ApplyTo(PropertyProviderHelper pph) {
            this.WeightItem().ApplyValue(pph, this.DesiredContribution());
        }
    }
}
