/*
 * Keeps an ordered list of ICluster elements that the clustering code fills and reads back.
 * Elements go in through AddElement and come out through Elements, which returns the live list, so
 * changes made through that list change the cluster. Membership tests compare by reference, and
 * ToString writes the elements in list order.
 */
using com.draravan.jopt.util.cluster.Clusters;

namespace com.draravan.jopt.util.cluster.clustering
{
	public class Cluster
	{
		/// <summary>
		/// Keeps insertion order and accepts duplicates; nothing in this class removes entries.
		/// </summary>
		private java.util.List elements;

		public Cluster()
		{
			elements = new java.util.ArrayList();
		}

		/// <summary>
		/// The flag is never read, nothing is deduplicated, and the result is always true.
		/// </summary>
		public virtual bool AddElement(ICluster element, bool b)
		{
			elements.add(element);
			return true;
		}

		public virtual java.util.List Elements()
		{
			return elements;
		}

		/// <summary>
		/// True only if a stored element is the very same object as the argument; an equal but
		/// separate object does not match.
		/// </summary>
		public virtual bool ContainsElement(ICluster element)
		{
			return elements.stream().anyMatch(new SameElementFilter(element));
		}

		private static bool IsSame(ICluster element, ICluster candidate)
		{
			return candidate == element;
		}

		private static void AppendElement(java.lang.StringBuilder builder, ICluster element)
		{
			builder.append(new java.lang.StringBuilder().append((object)element).append(", ").ToString());
		}

		/// <summary>
		/// A comma and a space follow each element, so elements printing as A and B give "A, B, "
		/// and an empty cluster gives an empty string.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuilder builder = new java.lang.StringBuilder();
			Elements().forEach(new ElementFormatter(builder));
			return builder.ToString();
		}

		private sealed class SameElementFilter : java.util.function.Predicate
		{
			private readonly ICluster element;

			internal SameElementFilter(ICluster element)
			{
				this.element = element;
			}

			public bool test(object candidate)
			{
				return Cluster.IsSame(element, (ICluster)candidate);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		private sealed class ElementFormatter : java.util.function.Consumer
		{
			private readonly java.lang.StringBuilder builder;

			internal ElementFormatter(java.lang.StringBuilder builder)
			{
				this.builder = builder;
			}

			public void accept(object element)
			{
				Cluster.AppendElement(builder, (ICluster)element);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
