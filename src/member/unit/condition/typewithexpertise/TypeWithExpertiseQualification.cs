/*
 * Holds a list of TypeWithExpertise entries, each made from a type string, a number and a flag,
 * and serves as a serializable qualification. Entries are appended through addType and read
 * through getTypes, which returns the stored list itself rather than a copy.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using com.draravan.jopt.member.unit.condition;

using ArrayList=java.util.ArrayList;
using List=java.util.List;
using Serialization = System.Runtime.Serialization;

#pragma warning disable 108, 1591

namespace com.draravan.jopt.member.unit.condition.typewithexpertise
{
	[Serializable]
	[SourceFile(null)]
	[Implements(new string[] { "com.draravan.jopt.member.unit.condition.IQualification" })]
	public class TypeWithExpertiseQualification : java.lang.Object, IQualification, java.io.Serializable.__Interface, Serialization.ISerializable
	{
		private const long serialVersionUID = -2223105598792838610L;
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;")]
		private List types;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeWithExpertiseQualification()
		{
			types = new ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addType(string str, double d, bool b)
		{
			// A null type string is ignored without an error, and no entry is added.
			if (str == null)
			{
				return;
			}
			types.add(new TypeWithExpertise(str, (double)d, b));
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;")]
		public virtual List getTypes() => types;

		// Shortcut that adds the entry with the flag set to false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addType(string str, double d)
		{
			addType(str, (double)d, false);
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;)V")]
		public virtual void setTypes(List l)
		{
			types = l;
		}

		[HideFromJava]
		public static implicit operator java.io.Serializable(TypeWithExpertiseQualification a)
		{
			java.io.Serializable a_ = default(java.io.Serializable);
			a_.__ref = (TypeWithExpertiseQualification)a;
			return a_;
		}

		[HideFromJava]
		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(Serialization.SerializationInfo a, Serialization.StreamingContext b)
		{
			ikvm.@internal.Serialization.writeObject(this, a);
		}

		void Serialization.ISerializable.GetObjectData(Serialization.SerializationInfo p0, Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected TypeWithExpertiseQualification(Serialization.SerializationInfo a, Serialization.StreamingContext b)
		{
			ikvm.@internal.Serialization.readObject(this, a);
		}
	}
}
