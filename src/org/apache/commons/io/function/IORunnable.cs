/*
 * Declares a runnable whose run may throw java.io.IOException, and a RunnableAdapter that exposes
 * one as a java.lang.Runnable by delegating run to gpl.acxs with the wrapped instance. __Methods
 * forwards noop for C# callers.
 */
using System.Runtime.CompilerServices;

namespace org.apache.commons.io.function
{
	[IKVM.Attributes.SourceFile(null)]
	[java.lang.FunctionalInterface()]
	public partial interface IORunnable
	{
		[IKVM.Attributes.HideFromJava()]
		public static class __Methods
		{
			public static global::org.apache.commons.io.function.IORunnable noop()
			{
				return global::org.apache.commons.io.function.IORunnable.noop();
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private sealed class RunnableAdapter : global::java.lang.Runnable
		{
			private readonly global::org.apache.commons.io.function.IORunnable runnable;
			
			internal RunnableAdapter(org.apache.commons.io.function.IORunnable runnable)
			{
				this.runnable = runnable;
			}
			
			public void run()
			{
				global::org.apache.commons.io.function.IORunnable.gpl.acxs(runnable);
			}
		}
		
		/// <summary>
		/// The Throws attribute records that run may raise java.io.IOException, which the plain
		/// java.lang.Runnable.run does not declare.
		/// </summary>
		[IKVM.Attributes.Throws("java.io.IOException")]
		void run();
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		global::java.lang.Runnable asRunnable();
	}
}
