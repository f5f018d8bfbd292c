/*
 * Reads an IEntityContainer from an input stream into a java.util.Optional and offers a container
 * getter. Every member is marked Obsolete.
 */
using System;
using IKVM.Attributes;
using com.draravan.jopt.io.shared;
using java.util;

namespace com.draravan.jopt.io.importing
{
	[Signature("Ljava/lang/Object;Lcom/draravan/jopt/io/importing/IImporter<Lcom/draravan/jopt/io/shared/IEntityContainer;>;Ljava/io/Serializable;")]
	[Obsolete]
	[Implements(new string[]{"com.draravan.jopt.io.importing.IImporter", "java.io.Serializable"})]
	public interface IEntityImporter : com.draravan.jopt.io.importing.IImporter, java.io.Serializable.__Interface
	{
		
		// new hides IImporter.read, which has the same erased signature, so calls through
		// IEntityImporter bind here. The Optional carries an IEntityContainer.
		[Obsolete]
		[Signature("(Ljava/io/InputStream;)Ljava/util/Optional<Lcom/draravan/jopt/io/shared/IEntityContainer;>;")]
        new Optional read(java.io.InputStream @is);
		
		[Obsolete]
		com.draravan.jopt.io.shared.IEntityContainer getEntityContainer();
	}
}
