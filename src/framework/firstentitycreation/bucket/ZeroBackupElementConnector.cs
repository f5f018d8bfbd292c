/*
 * Supplies an IBackupElementConnector that reports no separation between elements: every distance
 * is zero metres and every duration is Duration.ZERO, whatever ids, coordinates or resource are
 * passed, and it never asks for durations to be recalculated. The class holds no state, so its
 * serialization members only route .NET serialization through the ikvm internal object writer and
 * reader.
 */
namespace com.draravan.jopt.framework.firstentitycreation.bucket
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::System.Serializable]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector"
	})]
	public class ZeroBackupElementConnector : global::java.lang.Object, global::com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// Serialization version identifier; changing it makes earlier serialized instances of this
		// class unreadable as this type.
		private const long serialVersionUID = 7656691057122730320L;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ZeroBackupElementConnector()
		{
		}
		
		// All seven parameters are ignored; the result is a Length quantity built from
		// default(double), which is 0.0, in METRE units, so any pair of elements is 0 m apart.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;DDLjava/lang/String;DDLcom/draravan/jopt/member/unit/resource/IResource;)Ljav" +
			"ax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public virtual global::javax.measure.Quantity getElement2ElementDistance(string str1, double d1, double d2, string str2, double d3, double d4, global::com.draravan.jopt.member.unit.resource.IResource ir)
		{
			return global::tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)(object)global::java.lang.Double.valueOf(default(double))), global::tec.units.ri.unit.Units.METRE);
		}
		
		// Ignores both ids, the double and the resource and returns the shared Duration.ZERO
		// instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.time.Duration getElement2ElementDuration(string str1, string str2, double d, global::com.draravan.jopt.member.unit.resource.IResource ir)
		{
			return global::java.time.Duration.ZERO;
		}
		
		// Returns false, so any caller that checks this flag does not recalculate
		// element-to-element durations for this connector.
		public virtual bool isRecalculateElement2ElementDuration()
		{
			return false;
		}
		
		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator global::java.io.Serializable(global::com.draravan.jopt.framework.firstentitycreation.bucket.ZeroBackupElementConnector connector)
		{
			global::java.io.Serializable result = global::java.io.Serializable.Cast(connector);
			return result;
		}
		// Writes this object into the supplied SerializationInfo through the ikvm internal
		// serializer; being virtual, a subclass can override it.
		[global::IKVM.Attributes.HideFromJava, global::System.Security.SecurityCritical]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}
		// The explicit interface member forwards to the protected virtual overload, so a subclass
		// override is the one that runs.
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
{
			GetObjectData(p0, p1);
		}
		
		// Deserialization constructor paired with GetObjectData; it restores the object from the
		// same SerializationInfo.
		[global::IKVM.Attributes.HideFromJava]
		protected ZeroBackupElementConnector(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
