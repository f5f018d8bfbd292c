/*
 * Holds the fields of a license (holder, version, expiry date, multicore flag, key and a free
 * description) and carries them through Java serialization, which LicenseValidator relies on when
 * it reads a license from an object stream. The key is meaningful only together with the other
 * fields, because validation recomputes it from holder, version, expiry date and multicore flag.
 */
namespace com.draravan.jopt.framework.licensing
{
    [System.Serializable]
    public class RapoptLicense : java.lang.Object, IRapotLicense, java.io.Serializable.__Interface, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Must match the value used when the license was written, or reading it from an object
        /// stream fails.
        /// </summary>
        private const long serialVersionUID = 4653399999762756370L;
        private bool multicore;
        private java.util.Date expiringDate;
        private string licenseHolder;
        private string version;
        /// <summary>
        /// The key returned by getKey and compared during validation: its first four characters are
        /// the prefix, followed by digits derived from the other fields.
        /// </summary>
        private string sharedKey;
        /// <summary>
        /// Free text, empty by default and not part of the key, so changing it does not affect
        /// validation.
        /// </summary>
        private string getLicenseDescription = "";

        public virtual java.util.Date getExpiringDate()
        {
            return expiringDate;
        }

        public virtual string getLicenseHolder()
        {
            return licenseHolder;
        }

        public virtual string getVersion()
        {
            return version;
        }

        public RapoptLicense()
        {
        }

        public virtual bool isMulticore()
        {
            return multicore;
        }

        public virtual void setIsMulticore(bool b)
        {
            multicore = b;
        }

        public virtual void setExpiringDate(java.util.Date d)
        {
            expiringDate = d;
        }

        public virtual void setLicenseHolder(string str)
        {
            licenseHolder = str;
        }

        public virtual void setVersion(string str)
        {
            version = str;
        }

        public virtual string getKey()
        {
            return sharedKey;
        }

        public virtual void setKey(string str)
        {
            sharedKey = str;
        }

        public virtual string getDescription()
        {
            return getLicenseDescription;
        }

        public virtual void setDescription(string str)
        {
            getLicenseDescription = str;
        }

        /// <summary>
        /// Prints holder, version and expiry date with a day-first pattern and 24-hour time in the
        /// default time zone; the description and the multicore flag are left out.
        /// </summary>
        public override string toString()
        {
            java.text.SimpleDateFormat dateFormat;
            dateFormat = new java.text.SimpleDateFormat("dd.MM.yyyy HH:mm:ss");
            return new java.lang.StringBuilder().append("Liceseholder: ").append(getLicenseHolder()).append(" version: ").append(getVersion()).append(" valid till: ").append(((java.text.DateFormat)dateFormat).format(getExpiringDate())).toString();
        }

        /// <summary>
        /// Writes the fields through IKVM's bridge to Java serialization; the explicit interface
        /// method below forwards here.
        /// </summary>
        [System.Security.SecurityCritical]
        protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            ikvm.@internal.Serialization.writeObject(this, info);
        }

        [System.Security.SecurityCritical]
        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            GetObjectData(info, context);
        }

        /// <summary>
        /// Deserialization counterpart of GetObjectData; readObject overwrites the fields,
        /// including the description's empty default.
        /// </summary>
        protected RapoptLicense(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            ikvm.@internal.Serialization.readObject(this, info);
        }
    }
}
