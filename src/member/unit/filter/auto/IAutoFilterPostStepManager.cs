/*
 * Declares an IPostStepManager for auto filtering that takes entities in, releases them, receives
 * a list of Double quotients, and finishes asynchronously.
 */
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.poststepmanagment;
using java.util.concurrent;
using System;
using System.Collections.Generic;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.filter.auto
{
    public interface IAutoFilterPostStepManager : IPostStepManager
    {

        void ProcessEntity(IEntity ie);

        [Signature("(Ljava/util/List<Ljava/lang/Double;>;)V")]
        void ProcessQuotients(java.util.List l);

        void ReleaseEntity(IEntity ie);

        /// <summary>
        /// Completion is signalled by the returned CompletableFuture of Void, not by the call
        /// returning.
        /// </summary>
        [Signature("()Ljava/util/concurrent/CompletableFuture<Ljava/lang/Void;>;")]
        CompletableFuture FinishAsync();

        /// <summary>
        /// This method is marked obsolete and Java-deprecated, so calls to it compile with a
        /// warning.
        /// </summary>
        [Obsolete]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        void PrepareForAlgorithm(IOptimizationAlgorithm ioa);
    }
}
