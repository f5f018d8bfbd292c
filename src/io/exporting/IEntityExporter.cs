/*
 * Exports an IEntityContainer to an output stream under a settable title. The exporter itself is
 * Java-serializable.
 */
using System;
using IKVM.Attributes;
using com.draravan.jopt.io.shared;

namespace com.draravan.jopt.io.exporting
{
	[Signature("Ljava/lang/Object;Lcom/draravan/jopt/io/exporting/IExporter<Lcom/draravan/jopt/io/shared/IEntityContainer;>;Ljava/io/Serializable;")]
	[Implements(new string[]{"com.draravan.jopt.io.exporting.IExporter", "java.io.Serializable"})]
	public interface IEntityExporter : com.draravan.jopt.io.exporting.IExporter, java.io.Serializable.__Interface
	{
		// Typed overload beside the inherited object-typed export.
		bool  export(com.draravan.jopt.io.shared.IEntityContainer iec, java.io.OutputStream os);
		
		void  setTitle(System.String str);
	}
}
