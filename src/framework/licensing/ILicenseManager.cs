/*
 * Creates, reads, writes and checks licenses. ReadLicense takes a Java ObjectInputStream,
 * IsLicensed returns a bool, and GetExpiryDate returns a java.time.LocalDate.
 */
using System;
namespace com.draravan.jopt.framework.licensing
{
	[global::IKVM.Attributes.SourceFile(null)]
	public interface ILicenseManager
	{
		IRapotLicense CreateLicense(string str1, global::java.util.Date d, string str2, bool b);
		
		void ReadLicense(global::java.io.ObjectInputStream ois);
		
		void WriteLicense(IRapotLicense irl);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void SetLicenseKey(string str);
		
		bool IsLicensed();
		
		global::java.time.LocalDate GetExpiryDate();
	}
}
