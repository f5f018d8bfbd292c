/*
 * Produces a successful Result holding a CoreConfig built only from builder defaults; the export
 * target passed in is never read.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.draravan.jopt.config.convert
{
	public  class ConvertCoreOptimization : global::java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Result toConfig(
			global::com.draravan.jopt.config.convert.ExportTarget et
		)
		{
            return Result.success(global::com.draravan.jopt.config.types.CoreConfig.builder()
			.build()
		);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		private ConvertCoreOptimization() : base()
		{
		}
	}
}
