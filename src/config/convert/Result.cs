using System;
using System.Collections.Generic;
using System.Linq;
using F1=java.util.function.Function;
namespace com.draravan.jopt.config.convert {
    /*
    Represents the result of a conversion process. In order to keep going as far as possible in the presence of the errors,
    we use error objects to represent failure when trying to convert a string value to an appropriate type.
    The generic type of this is the result of a *successful* conversion, with the failures represented by strings, i.e.,
    error messages.
     */
    public abstract class Result : java.lang.Object {
        /// <summary>
        /// Calls f1 with the value for a Success or f2 with the non-empty error list for a Failure,
        /// and returns what it returns. Every other operation is built on this, so a Result is
        /// never inspected directly.
        /// </summary>
        public abstract object match(F1 f1, F1 f2);
        /// <summary>
        /// A Success returns its value and never calls f. A Failure passes its error list to f and
        /// throws the result, so f must return an Exception.
        /// </summary>
        public abstract object orThrow(F1 f);
        /**
         * Convert to an Option.
         *
         * @return an Optional, filled if successful, else empty.
         */
        public java.util.Optional toOption() {
            // A Success gives an Optional holding its value, and a Failure gives an empty Optional
            // with its errors dropped. Success never holds null, so Optional.of cannot throw here.
            return (java.util.Optional)this.match(new Result.ValueToOptional(), new Result.ErrorsToEmptyOptional());
        }
        /**
         * Converts from {@code Option<R>} to {@code Result<R>}.
         *
         * @param o the Option to convert.
         * @param str the string error message to use if the Option is empty.
         * @return the converted Result.
         */
        public static Result fromOption(java.util.Optional o, string str) {
            // The failure is built before orElse runs, even when the Optional is present. A null
            // str therefore throws from ImmutableList.of whatever o holds.
            return (Result)o.map(new Result.ValueToSuccess()).orElse(failure(str));
        }
        /**
         * Convert a result {@code Result} to another {@code Result}, using the provided function,
         * if this result is successful.
         * <p>
         * This is a monadic bind operation.
         *
         * @param f the function to perform the mapping.
         * @param <T> the new type to convert it to.
         * @return the converted Result.
         */
        public Result flatMap(F1 f) {
            // f must return a Result. A Failure skips f and is rebuilt from its own error list.
            return (Result)this.match(f, new Result.ErrorsToFailureResult());
        }
        /**
         * Convert the value of this result using the provided function,
         * if this result is successful.
         *
         * @param f the function to apply on the value.
         * @param <T> the new type to convert it to.
         * @return the converted Result.
         */
        public Result map(F1 f) {
            // Wrapping f's output in a Success means a null returned by f throws
            // IllegalStateException instead of producing a Result.
            return flatMap(f.andThen(new Result.ValueToSuccessResult()));
        }
        /**
         * Factory method to create a Result.Success.
         *
         * @param obj the result of a successful conversion.
         * @param <R> the type of the converted argument.
         * @return a new Success.
         */
        public static Result.Success success(object obj) {
            return new Result.Success(obj);
        }
        /**
         * Maps the enclosed function over the results.
         * <p>
         * This is the applicative operation.
         *
         * @param r result containing the function to map.
         * @param <T> the type of the mapped value.
         * @return a new Result with the function <code>f</code> applied to this Result.
         */
        public Result ap(Result r) {
            // The function sits in r and the argument in this. Both Success gives
            // Success(f(value)). Only one failing gives that side's errors. Both failing gives r's
            // errors followed by this's errors, so no message is lost.
            return (Result)r.match(new Result.ResultBindFunction(this), new Result.ResultBindErrors(this));
        }
        /**
         * Factory method to create a failure {@code Result}.
         *
         * @param str error message.
         * @param <T> the type of the conversion (will be ignored).
         * @return a new Result.Failure value.
         */
        public static Result.Failure failure(string str) {
            // ImmutableList.of rejects a null element, so a null message throws here rather than
            // reaching the Failure constructor's own null check.
            return new Result.Failure((java.util.List)com.google.common.collect.ImmutableList.of((object)str));
        }
        /// <summary>
        /// Used by ap when the function side succeeded. It applies the function to this value, or
        /// passes on this Failure's errors unchanged.
        /// </summary>
        private Result ApplyFunction(F1 a) {
            return (Result)this.match(new Result.FunctionApplier(a), new Result.ErrorsToFailureResult());
        }
        /// <summary>
        /// Used by ap when the function side failed, with a holding its errors. Both branches
        /// produce a Failure, so the cast always holds. If this also failed, its errors go after a.
        /// </summary>
        private Result CombineErrors(java.util.List a) {
            return (Result.Failure)this.match(new Result.ErrorsToFailure(a), new Result.ErrorListConcatenator(a));
        }
        /// <summary>
        /// Same rule as CombineErrors, used by the two-result map. The errors in b from the first
        /// result always come before the second result's errors.
        /// </summary>
        private static Result CombineErrorsWith(Result a, java.util.List b) {
            return (Result.Failure)a.match(new Result.ConstantErrorsPrepender(b), new Result.ErrorsConcatenator(b));
        }
        /// <summary>
        /// b is curried and c is the first value. b is applied to c, then to a's value only if a
        /// succeeds.
        /// </summary>
        private static Result ApplyCurried(Result a, F1 b, object c) {
            return (Result)a.match(new Result.CurriedFunctionApplier(b, c), new Result.ErrorsToFailureResult());
        }
        private static Result ApplyToValue(F1 a, object b) {
            return new Result.Success((object)a.apply(b));
        }

        /// <summary>
        /// A Failure contributes no values to sequence.
        /// </summary>
        private static java.util.stream.Stream EmptyStreamForErrors(java.util.List a) {
            return java.util.stream.Stream.empty();
        }

        /// <summary>
        /// A Success contributes no errors to sequence.
        /// </summary>
        private static java.util.stream.Stream EmptyStreamForValue(object a) {
            return java.util.stream.Stream.empty();
        }

        private static Result.Failure FailureFromErrors(java.util.List a, object b) {
            return new Result.Failure(a);
        }
        /// <summary>
        /// The new list keeps the order of a, then b, and duplicate messages are kept.
        /// </summary>
        private static Result.Failure ConcatErrors(java.util.List a, java.util.List b) {
            return new Result.Failure((java.util.List)java.util.stream.Stream.concat(((java.util.Collection)a).stream(), ((java.util.Collection)b).stream()).collect(java.util.stream.Collectors.toList()));
        }
        /// <summary>
        /// Two calls are made because the function is curried: a(b) must itself return a function,
        /// which is then applied to c.
        /// </summary>
        private static Result ApplyCurriedToValues(F1 a, object b, object c) {
            return new Result.Success((object)((F1)a.apply(b)).apply(c));
        }
        private static Result.Failure FailureFromPriorErrors(java.util.List a, object b) {
            return new Result.Failure(a);
        }
        private static Result.Failure ConcatPriorErrors(java.util.List a, java.util.List b) {
            return new Result.Failure((java.util.List)java.util.stream.Stream.concat(((java.util.Collection)a).stream(), ((java.util.Collection)b).stream()).collect(java.util.stream.Collectors.toList()));
        }
        /// <summary>
        /// Gives a one-element stream for a Success and an empty stream for a Failure, so flatMap
        /// in sequence collects exactly one value per success.
        /// </summary>
        private static java.util.stream.Stream ValuesOf(Result a) {
            return (java.util.stream.Stream)a.match(new Result.ValueToSingleStream(), new Result.ErrorsToStream());
        }

        private static java.util.stream.Stream ErrorsOf(Result a) {
            return (java.util.stream.Stream)a.match(new Result.EmptyValueStream2(), new Result.ListToStream());
        }

        private static java.util.Optional EmptyOptional(java.util.List a) {
            return java.util.Optional.empty();
        }

        /**
         * Maps the enclosed function over the results.
         *
         * @param r1 first result.
         * @param r2 second result.
         * @param r3 third result.
         * @param r4 fourth result.
         * @param r5 fifth result.
         * @param f the curried function to apply on the values of the results.
         * @param <R> new value type.
         * @return the new result,
         */
        public static Result map(Result r1, Result r2, Result r3, Result r4, Result r5, F1 f) {
            // The arity chain builds left to right. Each step applies the partly applied curried
            // function to the next result, so errors come out in argument order r1..r5.
            return r5.ap(map(r1, r2, r3, r4, f));
        }

        /**
         * Maps the enclosed function over the results.
         *
         * @param r1 first result.
         * @param r2 second result.
         * @param r3 third result.
         * @param r4 fourth result.
         * @param f the curried function to apply on the values of the results.
         * @param <R> new value type.
         * @return the new result,
         */
        public static Result map(Result r1, Result r2, Result r3, Result r4, F1 f) {
            return r4.ap(map(r1, r2, r3, f));
        }

        /**
         * Maps the enclosed function over the results.
         *
         * @param r1 first result.
         * @param r2 second result.
         * @param r3 third result.
         * @param f the curried function to apply on the values of the results.
         * @param <R> new value type.
         * @return the new result,
         */
        public static Result map(Result r1, Result r2, Result r3, F1 f) {
            return r3.ap(map(r1, r2, f));
        }

        /**
         * Maps the enclosed function over the results.
         *
         * @param r1 first result.
         * @param r2 second result.
         * @param f the function to apply on the two results.
         * @param <A> first result's value type.
         * @param <B> second result's value type.
         * @param <R> new value type.
         * @return the new result,
         */
        public static Result map(Result r1, Result r2, F1 f) {
            // All arities bottom out here. f must be curried, as in a -> b -> r. Example: r1 fails
            // with ["x"] and r2 fails with ["y"], which gives Failure ["x","y"]. r1 succeeds with
            // 2 and r2 succeeds with 3, which gives Success(f(2)(3)).
            return (Result)r1.match(new Result.ResultMap2Function(r2, f), new Result.ResultMap2Errors(r2));
        }

        /**
         * Given a list of results, turn it into a single result with a list of all the values if
         * all results are successful (e.g., no failures), or a list of all the errors in the results
         * if there are <em>any</em> failures in the results.
         *
         * @param l the list of results.
         * @param <R> the type of the results.
         * @return the result.
         */
        public static Result sequence(java.util.List l) {
            // Both streams are walked over the same list. Values come only from successes and
            // errors only from failures, and each keeps list order.
            java.util.List a = (java.util.List)((java.util.Collection)l).stream().flatMap(new Result.SuccessValuesStreamSelector()).collect(java.util.stream.Collectors.toList());
            java.util.List b = (java.util.List)((java.util.Collection)l).stream().flatMap(new Result.FailureErrorsStreamSelector()).collect(java.util.stream.Collectors.toList());
            // Equal counts mean every element succeeded. An empty list gives Success of an empty
            // list. Example: three results with one failure give two values against size three, so
            // the result is Failure.
            if (a.size() == l.size()) {
                return (Result)(new Result.Success((object)a));
            }
            // At least one element failed, and every Failure holds a non-empty list, so b is
            // non-empty and the constructor cannot throw.
            return (Result)(new Result.Failure(b));
        }

        public Result() {
        }

        /**
         * Maps the enclosed function over the results.
         *
         * @param r1 first result.
         * @param r2 second result.
         * @param r3 third result.
         * @param r4 fourth result.
         * @param r5 fifth result.
         * @param r6 sixth result.
         * @param f the curried function to apply on the values of the results.
         * @param <A> first result's value type.
         * @param <B> second result's value type.
         * @param <C> third result's value type.
         * @param <D> fourth result's value type.
         * @param <E> fifth result's value type.
         * @param <F> sixth result's value type.
         * @param <R> new value type.
         * @return the new result,
         */
        public static Result map(Result r1, Result r2, Result r3, Result r4, Result r5, Result r6, F1 f) {
            // Extends the five-result map with r6. The errors of r6 are placed after those of
            // r1..r5.
            return r6.ap(map(r1, r2, r3, r4, r5, f));
        }


        /**
         * Given a stream of results, turn it into a single result with a list of all the values if
         * all results are successful (e.g., no failures), or a list of all the errors in the results
         * if there are <em>any</em> failures in the results.
         *
         * @param s the stream of results.
         * @param <R> the type of the results.
         * @return the result.
         */
        public static Result sequence(java.util.stream.Stream s) {
            // The stream is consumed once into a list, because sequence traverses it twice.
            return sequence((java.util.List)s.collect(java.util.stream.Collectors.toList()));
        }

        /*
        Successful result.
         */
        public sealed class Success : Result {
            /// <summary>
            /// Never null; the constructor rejects it.
            /// </summary>
            private object value;
            /**
             * Construct a successful result.
             *
             * @param obj the result of the successful conversion.
             * @param <R> type of successful result.
             * @throws IllegalStateException if obj is null.
             */
            public Success(object obj) {
                Result.Success a = this;
                // A null value is rejected so that Optional.of, Stream.of and the callers of match
                // never receive null from a Success.
                if (obj == null) {
                    string b = "Value in Result.Success cannot be null";
                    throw new java.lang.IllegalStateException(b);
                }
                a.value = obj;
            }
            /**
             * Returns the result value; the function is not applied.
             *
             * @param f the function that would create the exception.
             * @param <E> the type of the exception the function creates.
             * @return the result value.
             */
            public sealed override object orThrow(F1 f) {
                return (object)this.value;
            }

            /**
             * Applies {@code f1} function on the success value.
             *
             * @param f1 function to apply.
             * @param f2 function to apply in the presence of a failure.
             * @param <T> returned type from function application.
             * @return result of the function application on the successful result.
             */
            public sealed override object match(F1 f1, F1 f2) {
                // f2 is never called.
                return (object)f1.apply(this.value);
            }
        }
        /*
        Error handling.
         */
        public sealed class Failure : Result {
            /// <summary>
            /// Never null or empty. Callers of match and orThrow rely on a Failure always holding
            /// at least one message.
            /// </summary>
            private java.util.List errors;
            /**
             * Construct a failure with a list of errors.
             *
             * @param l list of error messages.
             * @param <R> class of placeholder.
             * @throws IllegalStateException if l is null or empty.
             */
            public Failure(java.util.List l) {
                Result.Failure a = this;
                if ((object)l == null) {
                    string b = "Errors in Result.Failure cannot be null";
                    throw new java.lang.IllegalStateException(b);
                }
                // An empty list is rejected because sequence and ap could otherwise produce a
                // Failure that reports no error.
                if (l.isEmpty()) {
                    string c = "Errors in Result.Failure cannot be empty";
                    throw new java.lang.IllegalStateException(c);
                }
                // The list is stored as given, without copying, so later changes by the caller
                // show through.
                a.errors = l;
            }
            public Failure(string str) {
                Result.Failure a = this;
                if (str == null) {
                    string b = "Error in Result.Failure cannot be null";
                    throw new java.lang.IllegalStateException(b);
                }
                // The single message is wrapped in an immutable one-element list.
                a.errors = com.google.common.collect.ImmutableList.of((object)str);
            }
            /**
             * Throws an exception applied to the list of the accumulated error messages.
             *
             * @param f the function to apply to the error list, which is known to be non-empty.
             * @param <E> the thrown exception type.
             * @return bottom.
             * @throws E the thrown exception.
             */
            public sealed override object orThrow(F1 f) {
                throw (Exception)f.apply((object)this.errors);
            }

            /**
             * Signals failure, so does not apply f1, and instead applies the second function to the errors in the Failure.
             *
             * @param f1 function to apply on a success.
             * @param f2 function to apply on the errors.
             * @param <T> return type of applying either function.
             * @return the result of applying the function to the errors.
             */
            public sealed override object match(F1 f1, F1 f2) {
                // f1 is never called.
                return f2.apply((object)this.errors);
            }
        }

        /// <summary>
        /// Base for the internal functions. It supplies the Java default methods compose and
        /// andThen, which map uses to chain f with ValueToSuccessResult.
        /// </summary>
        private abstract class FunctionBase : F1 {
            public abstract object apply(object a);
            public F1 compose(F1 a) {
                return F1.__DefaultMethods.compose(this, a);
            }
            public F1 andThen(F1 a) {
                return F1.__DefaultMethods.andThen(this, a);
            }
        }

        private sealed class ValueToSuccess : FunctionBase {
            internal ValueToSuccess() {
            }
            public override object apply(object a) {
                return (Result)Result.success(a);
            }
        }

        private sealed class ValueToOptional : FunctionBase {
            internal ValueToOptional() {
            }
            public override object apply(object a) {
                return java.util.Optional.of(a);
            }
        }

        private sealed class ErrorsToEmptyOptional : FunctionBase {
            internal ErrorsToEmptyOptional() {
            }
            public override object apply(object a) {
                return Result.EmptyOptional((java.util.List)a);
            }
        }

        private sealed class ValueToSuccessResult : FunctionBase {
            internal ValueToSuccessResult() {
            }
            public override object apply(object a) {
                return (Result)new Result.Success(a);
            }
        }

        private sealed class ErrorsToFailureResult : FunctionBase {
            internal ErrorsToFailureResult() {
            }
            public override object apply(object a) {
                return (Result)new Result.Failure((java.util.List)a);
            }
        }

        /// <summary>
        /// ap's success branch holds the argument Result while the function value arrives through
        /// match.
        /// </summary>
        private sealed class ResultBindFunction : FunctionBase {
            private readonly Result result;
            internal ResultBindFunction(Result a) {
                result = a;
            }
            public override object apply(object a) {
                return result.ApplyFunction((F1)a);
            }
        }

        private sealed class ResultBindErrors : FunctionBase {
            private readonly Result result;
            internal ResultBindErrors(Result a) {
                result = a;
            }
            public override object apply(object a) {
                return result.CombineErrors((java.util.List)a);
            }
        }

        /// <summary>
        /// The two-result map's success branch holds the second Result and the curried function,
        /// and receives the first value.
        /// </summary>
        private sealed class ResultMap2Function : FunctionBase {
            private readonly Result second;
            private readonly F1 function;
            internal ResultMap2Function(Result a, F1 b) {
                second = a;
                function = b;
            }
            public override object apply(object a) {
                return Result.ApplyCurried(second, function, a);
            }
        }

        private sealed class ResultMap2Errors : FunctionBase {
            private readonly Result second;
            internal ResultMap2Errors(Result a) {
                second = a;
            }
            public override object apply(object a) {
                return Result.CombineErrorsWith(second, (java.util.List)a);
            }
        }

        private sealed class SuccessValuesStreamSelector : FunctionBase {
            internal SuccessValuesStreamSelector() {
            }
            public override object apply(object a) {
                return Result.ValuesOf((Result)a);
            }
        }

        private sealed class FailureErrorsStreamSelector : FunctionBase {
            internal FailureErrorsStreamSelector() {
            }
            public override object apply(object a) {
                return Result.ErrorsOf((Result)a);
            }
        }

        private sealed class EmptyValueStream2 : FunctionBase {
            internal EmptyValueStream2() {
            }
            public override object apply(object a) {
                return Result.EmptyStreamForValue(a);
            }
        }

        private sealed class ListToStream : FunctionBase {
            internal ListToStream() {
            }
            public override object apply(object a) {
                return ((java.util.Collection)(java.util.List)a).stream();
            }
        }

        private sealed class ValueToSingleStream : FunctionBase {
            internal ValueToSingleStream() {
            }
            public override object apply(object a) {
                return java.util.stream.Stream.of(a);
            }
        }

        private sealed class ErrorsToStream : FunctionBase {
            internal ErrorsToStream() {
            }
            public override object apply(object a) {
                return Result.EmptyStreamForErrors((java.util.List)a);
            }
        }

        /// <summary>
        /// Used when the first result failed and the second succeeded. The second result's value is
        /// ignored, and only the earlier errors are kept.
        /// </summary>
        private sealed class ConstantErrorsPrepender : FunctionBase {
            private readonly java.util.List errors;
            internal ConstantErrorsPrepender(java.util.List a) {
                errors = a;
            }
            public override object apply(object a) {
                return Result.FailureFromPriorErrors(errors, a);
            }
        }

        /// <summary>
        /// Used when both results failed. The earlier errors come first.
        /// </summary>
        private sealed class ErrorsConcatenator : FunctionBase {
            private readonly java.util.List errors;
            internal ErrorsConcatenator(java.util.List a) {
                errors = a;
            }
            public override object apply(object a) {
                return Result.ConcatPriorErrors(errors, (java.util.List)a);
            }
        }

        private sealed class CurriedFunctionApplier : FunctionBase {
            private readonly F1 function;
            private readonly object value;
            internal CurriedFunctionApplier(F1 a, object b) {
                function = a;
                value = b;
            }
            public override object apply(object a) {
                return Result.ApplyCurriedToValues(function, value, a);
            }
        }

        /// <summary>
        /// Used by ap when the function side failed but this succeeded. Only the function side's
        /// errors are kept.
        /// </summary>
        private sealed class ErrorsToFailure : FunctionBase {
            private readonly java.util.List errors;
            internal ErrorsToFailure(java.util.List a) {
                errors = a;
            }
            public override object apply(object a) {
                return Result.FailureFromErrors(errors, a);
            }
        }

        private sealed class ErrorListConcatenator : FunctionBase {
            private readonly java.util.List errors;
            internal ErrorListConcatenator(java.util.List a) {
                errors = a;
            }
            public override object apply(object a) {
                return Result.ConcatErrors(errors, (java.util.List)a);
            }
        }

        private sealed class FunctionApplier : FunctionBase {
            private readonly F1 function;
            internal FunctionApplier(F1 a) {
                function = a;
            }
            public override object apply(object a) {
                return Result.ApplyToValue(function, a);
            }
        }
    }
}
