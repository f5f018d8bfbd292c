/*
 * Turns a licence key string into a licence object. It looks the key up in fixed tables that are
 * rebuilt on every call and, on a match, asks the LicenseValidator to create a licence with that
 * table's expiry time. A key found in no table falls through to a licence created with time zero
 * and a false flag, which then gets a fixed key.
 */
using System;
using System.ComponentModel;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.draravan.jopt.framework.licensing {
    [SourceFile(null)]
    public class LicenseResolver : java.lang.Object, global::com.draravan.jopt.framework.licensing.ILicenseLoader {
        
        /// <summary>
        /// Factory for every licence this class returns; it is set once and must not be null.
        /// </summary>
        private global::com.draravan.jopt.framework.licensing.LicenseValidator licenseUtils;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LicenseResolver(global::com.draravan.jopt.framework.licensing.LicenseValidator iLicenseCreator) {
            // Rejects a missing validator at construction, so Resolve never has to check for one.
            if ((object)iLicenseCreator == null) {
                string str;
                str = "LicenseManager can not be null.";
                throw new global::java.lang.IllegalStateException(str);
            }
            this.licenseUtils = iLicenseCreator;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.draravan.jopt.framework.licensing.IRapotLicense initLicenseInternal(string key) {
            // Every entry maps to the same value, so it only matters which table holds the key.
            java.util.HashMap devLicences = new java.util.HashMap();
            string devLicence = "TMP-DRARAVAN";
            java.util.HashMap legLicences = new java.util.HashMap();
            legLicences.put("LEGACY-LICENSE-KEY-01", devLicence);
            legLicences.put("LEGACY-LICENSE-KEY-02", devLicence);
            legLicences.put("LEGACY-LICENSE-KEY-03", devLicence);
            legLicences.put("LEGACY-LICENSE-KEY-04", devLicence);
            legLicences.put("LEGACY-LICENSE-KEY-05", devLicence);
            java.util.HashMap demoLicences = new java.util.HashMap();
            demoLicences.put("DEMO-LICENSE-KEY-01:20180101", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-02:20180201", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-03:20180301", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-04:20180401", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-05:20180501", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-06:20180601", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-07:20180701", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-08:20180801", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-09:20180901", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-10:20181001", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-11:20181101", devLicence);
            demoLicences.put("DEMO-LICENSE-KEY-12:20181201", devLicence);
            // getOrDefault turns an unknown key into the default value, which the emptiness checks
            // below skip. A null key behaves the same way, because HashMap accepts null keys.
            string str = (string)devLicences.getOrDefault(key, "");
            string str1 = (string)legLicences.getOrDefault(key, "");
            string str2 = (string)demoLicences.getOrDefault(key, "");
            global::com.draravan.jopt.framework.licensing.IRapotLicense license = null;
            // Version text passed to every licence created here.
            string temp = "0.0.0";
            // The checks are not exclusive: a later match overwrites the licence from an earlier
            // one, so the last table that holds the key decides the result.
            if (!string.IsNullOrEmpty(str)) {
                java.util.Date futureDate = new java.util.Date();
                // The expiry is given in milliseconds since the epoch, as java.util.Date.setTime
                // expects; each table has its own fixed expiry.
                futureDate.setTime(50000000000000L);
                license = this.licenseUtils.CreateLicense(str, futureDate, temp, true);
            }
            if (!string.IsNullOrEmpty(str1)) {
                java.util.Date futureDate1 = new java.util.Date();
                futureDate1.setTime(1514674800000L);
                license = this.licenseUtils.CreateLicense(str, futureDate1, temp, true);
            }
            if (!string.IsNullOrEmpty(str2)) {
                java.util.Date futureDate2 = new java.util.Date();
                futureDate2.setTime(1546210800000L);
                license = this.licenseUtils.CreateLicense(str, futureDate2, temp, true);
            }
            // Fallback for when no table matched. The cast on the following line requires
            // CreateLicense to return a RapoptLicense, otherwise it throws ClassCastException.
            if (license == null) {
                java.util.Date passedDate = new java.util.Date();
                passedDate.setTime(0L);
                license = this.licenseUtils.CreateLicense("INVALID", passedDate, temp, false);
                ((global::com.draravan.jopt.framework.licensing.RapoptLicense)license).setKey("00000000000000000000000");
            }
            return license;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::com.draravan.jopt.framework.licensing.IRapotLicense Resolve(string key) {
            // Public entry point of ILicenseLoader; all the work is done in initLicenseInternal.
            return this.initLicenseInternal(key);
        }
    }
}
