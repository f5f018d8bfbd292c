/*
 * Exports an IOptimization to an output stream; specializes IExporter and is Java-serializable.
 */
using System;
using IKVM.Attributes;
using com.draravan.jopt.framework.body;

namespace com.draravan.jopt.io.exporting
{
	[Signature("Ljava/lang/Object;Lcom/draravan/jopt/io/exporting/IExporter<Lcom/draravan/jopt/framework/body/IOptimization;>;Ljava/io/Serializable;")]
	[Implements(new string[]{"com.draravan.jopt.io.exporting.IExporter", "java.io.Serializable"})]
	public interface IOptimizationExporter : com.draravan.jopt.io.exporting.IExporter, java.io.Serializable.__Interface
	{
		// Typed overload beside the inherited object-typed export.
		bool export(com.draravan.jopt.framework.body.IOptimization io, java.io.OutputStream os);
		// The two-argument form plus a flag.
		bool export(com.draravan.jopt.framework.body.IOptimization io, java.io.OutputStream os, bool b);
	}
}
