/*
 * Holds the fixed position of one gene: the route it belongs to, its index within that route, and
 * its running index across all tracked routes.
 */
namespace com.draravan.jopt.revision.@operator.a.e
{
    public class GeneLocator : global::java.lang.Object
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GeneLocator(int i1, int i2, int i3)
        {
            // Values are stored exactly as given, with no range check.
            this.routeId = i1;
            this.geneIndex = i2;
            this.globalIndex = i3;
        }

        private int routeId;

        public virtual int GetRouteId()
        {
            return this.routeId;
        }

        private int geneIndex;

        public virtual int GetGeneIndex()
        {
            return this.geneIndex;
        }

        private int globalIndex;

        public virtual int GetGlobalIndex()
        {
            return this.globalIndex;
        }
    }
}
