/*
 * Imports optimizations from an input stream in one of two ways. read gives an Optional result,
 * and the update overloads take an existing optimization and return a bool.
 */
using IKVM.Attributes;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.unit.nodeedge;
using java.util;

namespace com.draravan.jopt.io.importing
{
	[Signature("Ljava/lang/Object;Lcom/draravan/jopt/io/importing/IImporter<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
	[Implements(new string[]{"com.draravan.jopt.io.importing.IImporter"})]
	public interface IOptimizationImporter : com.draravan.jopt.io.importing.IImporter
	{
		// Hides IImporter.read; the Optional carries an IOptimization.
		[Signature("(Ljava/io/InputStream;)Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
        new Optional read(java.io.InputStream @is);
		
		// The shortest update form; the longer overloads add flags, a connector Optional and
		// Properties.
		bool update(java.io.InputStream @is, com.draravan.jopt.framework.body.IOptimization io);
		
		bool update(java.io.InputStream @is, com.draravan.jopt.framework.body.IOptimization io, bool b);
		
		// o is an Optional of INodeEdgeConnector, so a caller can pass an empty one instead of
		// null.
		[Signature("(Ljava/io/InputStream;Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;>;Ljava/util/Properties;Z)Z")]
		bool update(java.io.InputStream @is, com.draravan.jopt.framework.body.IOptimization io, Optional o, Properties p, bool b);
		
		// Same as the overload above with a second flag.
		[Signature("(Ljava/io/InputStream;Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;>;Ljava/util/Properties;ZZ)Z")]
		bool update(java.io.InputStream @is, com.draravan.jopt.framework.body.IOptimization io, Optional o, Properties p, bool b1, bool b2);
	}
}
