/*
 * Defines a three-argument function with composition: apply maps three objects to a result, and
 * AndThen returns a new function that passes that result through a java.util.function.Function.
 * DefaultAndThen holds the shared composition step, which wraps both parts in ComposedTriFunction.
 * Each further AndThen adds one wrapping layer.
 */
namespace com.draravan.jopt.framework.Combinators {
    [global::IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;B:Ljava/lang/Object;C:Ljava/lang/Object;R:Ljava/lang/Ob" +
        "ject;>Ljava/lang/Object;")]
    [global::IKVM.Attributes.SourceFileAttribute(null)]
    [global::java.lang.FunctionalInterfaceAttribute(new object[] {
            ((byte)(64)),
            "Ljava/lang/FunctionalInterface;"})]
    public interface ITriFunction {
        // The recorded signature types the inputs as A, B and C and the result as R, but every
        // value here is a plain object.
        [global::IKVM.Attributes.SignatureAttribute("(TA;TB;TC;)TR;")]
        object apply(object first, object second, object third);
        
        // Per its signature, the returned function keeps the inputs A, B and C and changes the
        // result type to V.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public)]
        [global::IKVM.Attributes.SignatureAttribute("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TR;+TV;>;)Lcom/draravan/" +
            "jopt/framework/Combinators/ITriFunction<TA;TB;TC;TV;>;")]
        global::com.draravan.jopt.framework.Combinators.ITriFunction AndThen(global::java.util.function.Function after);

        // The body of the default AndThen: after is applied to the function's result.
        public static global::com.draravan.jopt.framework.Combinators.ITriFunction DefaultAndThen(global::com.draravan.jopt.framework.Combinators.ITriFunction function, global::java.util.function.Function after)
        {
            // Objects.requireNonNull throws NullPointerException, so a null after fails when
            // composing, not on a later apply; function itself is not checked.
            global::java.util.Objects.requireNonNull(after);
            return new ComposedTriFunction(function, after);
        }

        private sealed class ComposedTriFunction : global::com.draravan.jopt.framework.Combinators.ITriFunction {
            private readonly global::com.draravan.jopt.framework.Combinators.ITriFunction function;
            private readonly global::java.util.function.Function after;

            internal ComposedTriFunction(global::com.draravan.jopt.framework.Combinators.ITriFunction function, global::java.util.function.Function after) { this.function = function; this.after = after; }

            /// <summary>
            /// Example: f.AndThen(g).AndThen(h) applied to (a, b, c) yields h(g(f(a, b, c))), since
            /// the outer layer's function is the inner composed object.
            /// </summary>
            public object apply(object first, object second, object third) => after.apply(function.apply(first, second, third));

            public global::com.draravan.jopt.framework.Combinators.ITriFunction AndThen(global::java.util.function.Function next) => DefaultAndThen(this, next);
        }
    }
}
