/*
 * Holds the type names a route offers. TypeConstraint fetches it from the route's qualification
 * map by class and checks that each required name is contained in getTypes. Names can be added one
 * by one, with nulls skipped, or the whole list can be replaced; duplicates are kept.
 */
using System;

using com.draravan.jopt.member.bucket.entity;
using java.util;

namespace com.draravan.jopt.member.unit.condition.type
{
	[Serializable]
	public class TypeQualification : java.lang.Object, global::com.draravan.jopt.member.unit.condition.IQualification, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		private const long serialVersionUID = -2223105598792838610L;

		/// <summary>
		/// Starts empty; an empty list makes any TypeConstraint that requires types fail, because
		/// no required name can be found in it.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private List types;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TypeQualification()
		{
			types = new java.util.ArrayList();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addType(string str)
		{
			if (str == null)
			{
				return;
			}
			types.add(str);
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getTypes()
		{
			return types;
		}

		/// <summary>
		/// Keeps the given list itself rather than a copy.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		public virtual void setTypes(List l)
		{
			types = l;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return getTypes().ToString();
		}

		public static implicit operator global::java.io.Serializable(TypeQualification a)
		{
			global::java.io.Serializable serializable;
			serializable.__ref = a;
			return serializable;
		}

		/// <summary>
		/// Serialization in both directions goes through the Java-style writeObject and readObject
		/// helpers.
		/// </summary>
		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
		{
			global::ikvm.@internal.Serialization.writeObject(this, a);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		protected TypeQualification(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
		{
			global::ikvm.@internal.Serialization.readObject(this, a);
		}
	}
}
