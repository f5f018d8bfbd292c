/*
 * Pairs the clusters from a clustering run with one cluster of noise elements and renders both as
 * framed text. The constructor keeps the caller's list itself, not a copy, so later changes to
 * that list show through Clusters. ToString writes the clusters in list order and adds the noise
 * block only when noise has elements.
 */
using org.apache.commons.math3.util;

namespace com.draravan.jopt.util.cluster.clustering
{
	public class ClusteringResult
	{
		private java.util.List clusters;
		private Cluster noise;

		public virtual Cluster Noise()
		{
			return noise;
		}

		private static void AppendCluster(java.lang.StringBuilder builder, Cluster cluster)
		{
			// Each cluster gets its own header and closing rule, with its element text between
			// them.
			builder.append("\n================= CLUSTER ================\n");
			builder.append((object)cluster);
			builder.append("\n=========================================\n");
		}

		public virtual java.util.List Clusters()
		{
			return clusters;
		}

		/// <summary>
		/// MathUtils.checkNotNull throws for a null argument, so neither field is ever left holding
		/// null.
		/// </summary>
		public ClusteringResult(java.util.List clusters, Cluster noise)
		{
			this.clusters = new java.util.ArrayList();
			MathUtils.checkNotNull(clusters);
			MathUtils.checkNotNull(noise);
			this.clusters = clusters;
			this.noise = noise;
		}

		public override string ToString()
		{
			java.lang.StringBuilder builder = new java.lang.StringBuilder();
			Clusters().stream().forEach(new ClusterAppender(builder));
			if (!Noise().Elements().isEmpty())
			{
				builder.append("\n================= NOISE ================\n");
				builder.append((object)Noise());
				builder.append("\n=========================================\n");
			}
			return builder.ToString();
		}

		private sealed class ClusterAppender : java.util.function.Consumer
		{
			private readonly java.lang.StringBuilder builder;

			internal ClusterAppender(java.lang.StringBuilder builder)
			{
				this.builder = builder;
			}

			public void accept(object cluster)
			{
				ClusteringResult.AppendCluster(builder, (Cluster)cluster);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
