/*
 * Creates and checks license keys, where a key is a four-digit random prefix followed by the
 * decimal digits of a product of large integers built from a salt, the prefix, the expiry time,
 * the holder, the version and the multicore flag. CreateLicense fills a RapoptLicense with such a
 * key. IsLicensed rejects a license with no expiry date or one that has expired, then recomputes
 * the key from the license's fields and its stored prefix and compares the result with the stored
 * key. A license can be supplied as an object, as a Java object stream, or as a key string that
 * the loader resolves.
 */
namespace com.draravan.jopt.framework.licensing
{
    public sealed class LicenseValidator : java.lang.Object, ILicenseManager
    {
        private ILicenseLoader licenseLoader;
        private string salt;
        private string buildKey;
        private string licenseKey;
        private IRapotLicense license;
        private java.io.ObjectInputStream licenseStream;
        /// <summary>
        /// Set as a side effect of validation; stays null until a validation converts an expiry
        /// date.
        /// </summary>
        private java.time.LocalDate expiryDate;

        /// <summary>
        /// Each part becomes a non-negative integer from its UTF-8 bytes and all are multiplied, so
        /// every field affects the digits; the prefix is then prepended as text. Example: prefix
        /// "1234" and a product of 987 give "1234987".
        /// </summary>
        private string ComputeKey(string holder, java.util.Date expiringDate, string version, bool multicore, string prefix)
        {
            java.math.BigInteger prefixNumber;
            prefixNumber = ToBigInteger(prefix);
            java.math.BigInteger holderNumber;
            holderNumber = ToBigInteger(holder);
            java.math.BigInteger versionNumber;
            versionNumber = ToBigInteger(version);
            java.math.BigInteger dateNumber;
            // The date enters as the decimal text of its epoch milliseconds, so two dates one
            // millisecond apart give different keys.
            dateNumber = ToBigInteger(java.lang.Long.toString(expiringDate.getTime()));
            java.math.BigInteger product;
            product = ToBigInteger(salt).multiply(prefixNumber).multiply(dateNumber);
            product = product.multiply(holderNumber);
            product = product.multiply(versionNumber);
            if (multicore)
            {
                product = product.multiply(ToBigInteger("MulticoreAllowed"));
            }
            else
            {
                product = product.multiply(ToBigInteger("MulticoreNOTAllowed"));
            }
            string digits;
            digits = new java.lang.StringBuilder().append((object)product).append("").toString();
            return new java.lang.StringBuilder().append(prefix).append(digits).toString();
        }

        /// <summary>
        /// Uses the system default time zone, so the same instant can fall on different calendar
        /// days on machines set to different zones.
        /// </summary>
        private static java.time.LocalDate ToLocalDate(java.util.Date date)
        {
            java.time.LocalDate result;
            result = java.time.Instant.ofEpochMilli(date.getTime()).atZone(java.time.ZoneId.systemDefault()).toLocalDate();
            return result;
        }

        public java.time.LocalDate GetExpiryDate()
        {
            return expiryDate;
        }

        private bool Validate(IRapotLicense license)
        {
            if (license.getExpiringDate() == null)
            {
                return false;
            }
            java.time.LocalDate current;
            current = java.time.LocalDate.now();
            // Stored for GetExpiryDate even when the check below then fails.
            expiryDate = ToLocalDate(license.getExpiringDate());
            // Only a current date strictly after the expiry date fails, so a license whose expiry
            // date is today still passes.
            if (current.isAfter(GetExpiryDate()))
            {
                return false;
            }
            string oldKey;
            oldKey = license.getKey();
            string prefix;
            // Cuts back out the four digits that CreateKeyPrefix produced; a key shorter than four
            // characters makes substring throw.
            prefix = java.lang.String.instancehelper_substring(oldKey, 0, 4);
            string key;
            key = ComputeKey(license.getLicenseHolder(), license.getExpiringDate(), license.getVersion(), license.isMulticore(), prefix);
            return java.lang.String.instancehelper_equals(oldKey, key);
        }

        /// <summary>
        /// Reads one object, casts it and closes the stream before validating it; an unknown class
        /// or an I/O error counts as unlicensed.
        /// </summary>
        private bool Validate(java.io.ObjectInputStream ois)
        {
            try
            {
                object licenseObject;
                licenseObject = ois.readObject();

                IRapotLicense lic;
                lic = (IRapotLicense)licenseObject;
                ois.close();
                return Validate(lic);
            }
            catch (java.lang.ClassNotFoundException)
            {
            }
            catch (java.io.IOException)
            {
            }
            return false;
        }

        /// <summary>
        /// Asks the loader to turn the key string into a license, then validates that license like
        /// any other.
        /// </summary>
        private bool Validate(string key)
        {
            IRapotLicense lic;
            lic = licenseLoader.Resolve(key);
            expiryDate = ToLocalDate(lic.getExpiringDate());
            return Validate(lic);
        }

        private string GetLicenseKey()
        {
            return licenseKey;
        }

        private static java.math.BigInteger ToBigInteger(string str)
        {
            java.math.BigInteger result;
            try
            {
                // The sign argument 1 reads the bytes as a positive magnitude, so every factor is
                // non-negative.
                result = new java.math.BigInteger(1, java.lang.String.instancehelper_getBytes(str, "UTF-8"));
            }
            catch (java.io.UnsupportedEncodingException)
            {
                result = new java.math.BigInteger("24554a4sd21324rasd3234");
            }
            return result;
        }

        private IRapotLicense GetLicense()
        {
            return license;
        }

        private java.io.ObjectInputStream GetLicenseStream()
        {
            return licenseStream;
        }

        /// <summary>
        /// nextInt(8999) yields 0 to 8998, so adding 1000 gives 1000 to 9998, always four digits,
        /// which is what Validate relies on when it reads the prefix back.
        /// </summary>
        private string CreateKeyPrefix()
        {
            java.util.Random rnd;
            rnd = new java.security.SecureRandom();
            int prefix;
            prefix = rnd.nextInt(8999);
            prefix = prefix + 1000;
            return java.lang.Integer.toString(prefix);
        }

        /// <summary>
        /// Refuses construction unless the argument equals buildKey: it waits 20 seconds, restoring
        /// the interrupt flag if woken early, then throws in either case; only an accepted instance
        /// gets a loader, which receives this validator.
        /// </summary>
        public LicenseValidator(string str)
        {
            salt = "LICENSE_SALT_PLACEHOLDER";
            buildKey = "BUILD_KEY_PLACEHOLDER";
            licenseKey = "";
            expiryDate = null;
            if (!java.lang.String.instancehelper_equals(str, buildKey))
            {
                try
                {
                    java.util.concurrent.TimeUnit.SECONDS.sleep(20L);
                }
                catch (java.lang.InterruptedException)
                {
                    java.lang.Thread.currentThread().interrupt();
                }
                throw new java.lang.IllegalStateException("License Key for intial building is wrong. The Manager was blocking JOpt for 20 seconds.");
            }
            licenseLoader = new LicenseResolver(this);
        }

        [System.Obsolete]
        public void SetLicenseKey(string str)
        {
            licenseKey = str;
        }

        public void WriteLicense(IRapotLicense irl)
        {
            license = irl;
        }

        public void ReadLicense(java.io.ObjectInputStream ois)
        {
            licenseStream = ois;
        }

        /// <summary>
        /// Checks each source in turn and keeps only the last result, so a key string overrides the
        /// stream and the stream overrides the object; with no source set it returns false.
        /// </summary>
        public bool IsLicensed()
        {
            bool licensed;
            licensed = false;
            if (GetLicense() != null)
            {
                licensed = Validate(GetLicense());
            }
            if (GetLicenseStream() != null)
            {
                licensed = Validate(GetLicenseStream());
            }
            if (!java.lang.String.instancehelper_isEmpty(GetLicenseKey()))
            {
                licensed = Validate(GetLicenseKey());
            }
            return licensed;
        }

        /// <summary>
        /// Fields of the returned license must stay as set, since validation recomputes the key
        /// from them.
        /// </summary>
        public IRapotLicense CreateLicense(string licenseHolderName, java.util.Date expiringDate, string version, bool multicore)
        {
            RapoptLicense result;
            result = new RapoptLicense();
            string key;
            key = ComputeKey(licenseHolderName, expiringDate, version, multicore, CreateKeyPrefix());
            result.setKey(key);
            result.setExpiringDate(expiringDate);
            result.setIsMulticore(multicore);
            result.setLicenseHolder(licenseHolderName);
            result.setVersion(version);
            return result;
        }
    }
}
