/*
 * Serves as the fallback element-to-element connector. It computes distance with the flat-earth
 * formula in NodeEdgeConnector and returns it in metres, and it computes duration from that
 * distance and the resource's average speed. A flag fixed at construction is exposed through
 * isRecalculateElement2ElementDuration, and serialization goes through the IKVM runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

using IKVM.Attributes;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using global::java.io;
using global::java.time;
using global::javax.measure;

namespace com.draravan.jopt.member.unit.nodeedge.backupconnector
{
	    [System.Serializable]
    [SourceFile((string) null)]
    [Implements(new string[] { "com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector" })]
	public class DefaultFlatEarthAverageSpeedBackupElementConnector : java.lang.Object, IBackupElementConnector, Serializable.__Interface, ISerializable
{	private const long serialVersionUID = -7443642819610325580L;
// Only the constructor sets it, and there is no setter. AbstractNodeEdgeConnector's default
// constructor passes true.
private bool doRecalculateElement2ElementDuration;

	[MethodImpl(MethodImplOptions.NoInlining)]
public DefaultFlatEarthAverageSpeedBackupElementConnector(bool b)
{
// The field is first set to true and then overwritten, so it always ends up equal to b.
int doRecalculateElement2ElementDuration = b ? 1 : 0;
this.doRecalculateElement2ElementDuration = true;
this.doRecalculateElement2ElementDuration = doRecalculateElement2ElementDuration != 0;
}

public virtual bool isRecalculateElement2ElementDuration()
{
return this.doRecalculateElement2ElementDuration;
}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/lang/String;DDLjava/lang/String;DDLcom/draravan/jopt/member/unit/resource/IResource;)Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
	public virtual Quantity getElement2ElementDistance(string str1, double d1, double d2, string str2, double d3, double d4, IResource ir)
{
// The two strings and the resource are not used; only the four doubles reach the flat-earth
// formula.
double distance = (double) NodeEdgeConnector.distancePlacePlaceFlatEarth((double) d1, (double) d2, (double) d3, (double) d4);
return tec.units.ri.quantity.Quantities.getQuantity((java.lang.Number) java.lang.Double.valueOf(distance), tec.units.ri.unit.Units.METRE);
}

// Result is d divided by the resource's average speed, times 1000, as milliseconds. For example, d
// = 1000 and speed 10 give 100000 ms. The resource must be an IBasicResource or the cast fails.
// IKVM's d2l follows Java rules: fractions are cut toward zero, NaN gives 0, and infinity, such as
// from zero speed, clamps to Long.MAX_VALUE.
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual Duration getElement2ElementDuration(string str1, string str2, double d, com.draravan.jopt.member.unit.resource.IResource ir)
{
long millis = IKVM.Runtime.ByteCodeHelper.d2l((double) d / ((IBasicResource) ir).getAvgSpeed() * 1000);
return (Duration) Duration.ofMillis((long) millis);
}

	// Wraps the instance in IKVM's Serializable struct for Java code that expects
	// java.io.Serializable.
	[HideFromJava]
	public static implicit operator Serializable(DefaultFlatEarthAverageSpeedBackupElementConnector connector)
{
Serializable result = default(Serializable);
result.__ref = connector;
return result;
}

	[SecurityCritical]
	[HideFromJava]
	protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
{
ikvm.@internal.Serialization.writeObject(this, info);
}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
{
this.GetObjectData(info, context);
}

	[HideFromJava]
	protected DefaultFlatEarthAverageSpeedBackupElementConnector(SerializationInfo info, StreamingContext context)
{
ikvm.@internal.Serialization.readObject(this, info);
}
}
}
