/*
 * Pairs one optimization element with a list of violations. The constructor sets both and the
 * getters return them as given. The list is kept by reference rather than copied, so whoever built
 * it shares it with this holder.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction {
    [SourceFile(null)]
    public class RouteElementViolationsContainer : java.lang.Object {
        private com.draravan.jopt.member.unit.IOptimizationElement el;
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
        private java.util.List vios;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")
        ]
        public RouteElementViolationsContainer(com.draravan.jopt.member.unit.IOptimizationElement ioe, java.util.List l) {
            this.el = ioe;
            // Stores the caller's list without a null check or copy. Later changes to that list
            // show through getViolations.
            this.vios = l;
        }

        public virtual com.draravan.jopt.member.unit.IOptimizationElement getElement() {
            return this.el;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")
        ]
        public virtual java.util.List getViolations() {
            // Returns the stored list itself, so a caller that changes it also changes what this
            // container holds.
            return this.vios;
        }
    }
}
