/*
 * Holds node and resource lookups keyed by string and builds a third map that combines both kinds
 * for lookup by key. The two given maps are stored as they are. The combined map is a new
 * CheckedMap over a HashMap, filled in the constructor with nodes first and then resources.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;


namespace com.draravan.jopt.config.convert {

[SourceFile(null)]

public class SetupCache : java.lang.Object
{
    /// <summary>
    /// The fields are internal, so code in the same assembly can replace them directly; the
    /// properties below expose them with private setters.
    /// </summary>
    [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/node/INode;>;")]
    internal java.util.Map nodeEntries;

    [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
    internal java.util.Map resourceEntries;

    [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
    internal java.util.Map elementEntries;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/node/INode;>;Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
    public SetupCache(java.util.Map m1, java.util.Map m2) : base()
    {
        nodeEntries = m1;
        resourceEntries = m2;
        // Entries are added only here, from m1 before m2; nothing else in this class adds to the
        // combined map afterwards.
        elementEntries = new CheckedMap((java.util.Map) new java.util.HashMap());
        elementEntries.putAll(m1);
        elementEntries.putAll(m2);
    }

    [Modifiers(Modifiers.Public | Modifiers.Final)]
    public java.util.Map nodeMap
    {
        [HideFromJava] get { return nodeEntries; }
        [HideFromJava] private set { nodeEntries = value; }
    }
    [Modifiers(Modifiers.Public | Modifiers.Final)]
    public java.util.Map resourceMap
    {
        [HideFromJava] get { return resourceEntries; }
        [HideFromJava] private set { resourceEntries = value; }
    }
    [Modifiers(Modifiers.Public | Modifiers.Final)]
    public java.util.Map elementMap
    {
        [HideFromJava] get { return elementEntries; }
        [HideFromJava] private set { elementEntries = value; }
    }
}


}
