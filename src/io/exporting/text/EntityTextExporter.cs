/*
 * Writes an entity as one line of text to an output stream. export rejects a null container or a
 * null entity, then prints the entity's string form through a PrintWriter and flushes it. The
 * untyped export overload casts its argument to an entity container and delegates to the typed
 * one. The remaining members let instances be serialized by both the .NET and Java serialization
 * mechanisms.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using IKVM.Attributes;

using ikvm.@internal;

using Console = System.Console;

namespace com.draravan.jopt.io.exporting.text
{
	
	
	[Implements(new string[]{"com.draravan.jopt.io.exporting.IEntityExporter"})]
	[Serializable]
	public class EntityTextExporter : java.lang.Object, com.draravan.jopt.io.exporting.IEntityExporter, com.draravan.jopt.io.exporting.IExporter, java.io.Serializable.__Interface, ISerializable
	{
		// Fixed version id recorded with serialized instances.
		private const long serialVersionUID = -8139014315030844476L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool export(com.draravan.jopt.io.shared.IEntityContainer iec, java.io.OutputStream os)
		{
			
			// A null container throws IllegalStateException before anything is written.
			if (iec == null)
			{
				System.String str = "The entity container can not be null.";
				{
					throw new java.lang.IllegalStateException(str);
				}
			}
			
			com.draravan.jopt.member.bucket.entity.IEntity entity = iec.getEntity();
			
			if (entity == null)
			{
				{
					// A container holding no entity is rejected the same way, so nothing is
					// written.
					throw new java.lang.IllegalStateException("The entity in the provided container can not be null.");
				}
			}
			
			// The writer is flushed but not closed, so os stays open and remains the caller's to
			// close.
			java.io.PrintWriter pw = new java.io.PrintWriter(os);
			pw.println(entity);
			pw.flush();
			
			// Every path that does not throw returns true.
			return true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityTextExporter() : base()
		{
		}
		public virtual void  setTitle(System.String str)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool export(System.Object obj, java.io.OutputStream os)
		{
			// A null argument passes the cast and is rejected by the null check; an argument of
			// another type makes the cast throw.
			return export((com.draravan.jopt.io.shared.IEntityContainer) obj, os);
		}
		
		[HideFromJava]
		public static implicit operator java.io.Serializable(EntityTextExporter a)
		{
			return java.io.Serializable.Cast(a);
		}
		
		[System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void  GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Serialization.writeObject(this, info);
		}

		void  ISerializable.GetObjectData(SerializationInfo arg_1, StreamingContext arg_2)
		{
			this.GetObjectData(arg_1, arg_2);
		}

		[HideFromJava]
		protected EntityTextExporter(SerializationInfo info, StreamingContext context) : base()
		{
			// Runs when an instance is deserialized, restoring its state from info.
			Serialization.readObject(this, info);
		}
	}
}
