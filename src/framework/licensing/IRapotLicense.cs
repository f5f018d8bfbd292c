/*
 * A serializable license record exposing holder, version, key, description, an expiry Date and a
 * multicore flag; only getters are declared.
 */
using System;
namespace com.draravan.jopt.framework.licensing
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	public interface IRapotLicense : global::java.io.Serializable.__Interface
	{
		bool isMulticore();
		
		global::java.util.Date getExpiringDate();
		
		string getLicenseHolder();
		
		string getVersion();
		
		string getKey();
		
		string getDescription();
	}
}
