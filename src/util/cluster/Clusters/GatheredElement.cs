/*
 * Wraps any object for clustering and keeps a result slot that stays null until SetResult fills
 * it; ToString shows "NOT GATHERED" while the slot is still null.
 */
namespace com.draravan.jopt.util.cluster.Clusters
{
	public class GatheredElement : ICluster
	{
		private object element;
		private object result;

		public GatheredElement(object obj)
		{
			this.element = obj;
		}

		public virtual object GetResult()
		{
			return this.result;
		}

		public virtual object GetElement()
		{
			return this.element;
		}

		public virtual void SetResult(object obj)
		{
			this.result = obj;
		}

		public override string ToString()
		{
			return "" + GetElement() + " (" + (GetResult() != null ? "" + GetResult() : "NOT GATHERED") + ")";
		}
	}
}
