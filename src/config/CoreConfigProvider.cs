/*
 * Wires up the core configuration. The only constructor hands OptimizationConverter a new
 * CoreExtensionManifest and the CoreConfig class, and this class adds nothing beyond that base
 * setup.
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using com.draravan.jopt.config.types;
using com.draravan.jopt.config.types.ext;
namespace com.draravan.jopt.config
{
    [Signature("Lcom/draravan/jopt/config/a<Lcom/draravan/jopt/framework/body/IOptimization;Lcom/draravan/jopt/config/types/CoreConfig;>;")]
    public class CoreConfigProvider : OptimizationConverter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CoreConfigProvider() : base(new CoreExtensionManifest(), ClassLiteral<CoreConfig>.Value)
        {
        }
    }
}
