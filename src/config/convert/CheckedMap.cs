/*
 * Wraps a config map so that get on an unknown id throws IllegalConfigException naming that id
 * instead of returning null; other Map calls pass through ForwardingMap to the wrapped map.
 */
using System.Runtime.CompilerServices;
namespace com.draravan.jopt.config.convert
{
	public  class CheckedMap : global::com.google.common.collect.ForwardingMap
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CheckedMap(
			global::java.util.Map m
		) : base()
		{
			
			this.inner = m;
		}
		
		private  global::java.util.Map inner;
		
		protected override global::java.util.Map @delegate()
		{
			return this.inner;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object get(
			object obj
		)
		{
			// Checking containsKey first lets a key stored with a null value return null rather
			// than throw.
			if (this.@delegate().containsKey(obj))
			{
				return this.@delegate().get(obj);
			}

			throw new global::com.draravan.jopt.config.types.IllegalConfigException(new global::java.lang.StringBuilder().append("Trying to access unknown id '").append(obj).append("' in Config").toString());
		}
	}
}
