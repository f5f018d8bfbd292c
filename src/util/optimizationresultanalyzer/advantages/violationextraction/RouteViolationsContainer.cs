/*
 * Holds a list of violations at route level, with no element attached. The constructor stores the
 * list and getViolations hands it back as the same object.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction {
    [SourceFile(null)]
    public class RouteViolationsContainer : java.lang.Object {
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
        private java.util.List vios;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")
        ]
        public RouteViolationsContainer(java.util.List l) {
            // Kept as passed, with no null check or copy, so the caller and this container share
            // one list.
            this.vios = l;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")
        ]
        public virtual java.util.List getViolations() {
            return this.vios;
        }
    }
}
