// Stand-in for java.util.stream.Collectors (Java class library).
using System.Collections.Generic;
using java.util.function;

namespace java.util.stream
{
	public static class Collectors
	{
		public static Collector toList() => Of(() => new ArrayList(), (c, t) => ((List)c).add(t));
		public static Collector toSet() => Of(() => new HashSet(), (c, t) => ((Set)c).add(t));
		public static Collector toCollection(Supplier factory) => Of(factory.get, (c, t) => ((Collection)c).add(t));

		public static Collector toMap(Function keyMapper, Function valueMapper) => Of(() => new HashMap(), (c, t) =>
		{
			var map = (Map)c;
			object k = keyMapper.apply(t), v = valueMapper.apply(t) ?? throw new java.lang.NullPointerException();
			var u = map.putIfAbsent(k, v);
			if (u != null) throw new java.lang.IllegalStateException("Duplicate key " + Str(k) + " (attempted merging values " + Str(u) + " and " + Str(v) + ")");
		});

		public static Collector toMap(Function keyMapper, Function valueMapper, BinaryOperator merge) => toMap(keyMapper, valueMapper, merge, null);

		/// <summary>
		/// A null mapFactory gives a HashMap here; in Java the collector throws
		/// NullPointerException when it runs.
		/// </summary>
		public static Collector toMap(Function keyMapper, Function valueMapper, BinaryOperator merge, Supplier mapFactory) =>
			Of(mapFactory == null ? () => new HashMap() : mapFactory.get, (c, t) => ((Map)c).merge(keyMapper.apply(t), valueMapper.apply(t), merge));

		public static Collector groupingBy(Function classifier) => groupingBy(classifier, toList());
		public static Collector groupingBy(Function classifier, Collector downstream)
		{
			var supply = downstream.supplier();
			var add = downstream.accumulator();
			var finish = downstream.finisher();
			return Of(() => new HashMap(), (c, t) =>
			{
				var map = (Map)c;
				var key = classifier.apply(t) ?? throw new java.lang.NullPointerException("element cannot be mapped to a null key");
				var box = map.get(key);
				if (box == null) map.put(key, box = supply.get());
				add.accept(box, t);
			}, c =>
			{
				var map = (Map)c;
				foreach (var key in map.keySet().toArray()) map.put(key, finish.apply(map.get(key)));
				return map;
			});
		}

		public static Collector mapping(Function mapper, Collector downstream)
		{
			var add = downstream.accumulator();
			return Of(downstream.supplier().get, (c, t) => add.accept(c, mapper.apply(t)), downstream.finisher().apply);
		}

		public static Collector joining(java.lang.CharSequence delimiter)
		{
			string d = delimiter.toString();
			return Of(() => new List<string>(), (c, t) => ((List<string>)c).Add(Str(java.lang.CharSequence.Cast(t).ToObject())), c => string.Join(d, (List<string>)c));
		}

		public static Collector summingLong(ToLongFunction mapper) =>
			Of(() => new long[1], (c, t) => ((long[])c)[0] += mapper.applyAsLong(t), c => java.lang.Long.valueOf(((long[])c)[0]));

		private static string Str(object o) => o == null ? "null" : java.lang.Object.instancehelper_toString(o);

		// A Collector from three delegates (also for other stand-ins that hand out collectors).
		internal static Collector Of(System.Func<object> supplier, System.Action<object, object> accumulator, System.Func<object, object> finisher = null) =>
			new Impl(supplier, accumulator, finisher ?? (c => c));

		/// <summary>
		/// Java's combiner and characteristics are absent; Stream.collect here folds into one
		/// container on the calling thread.
		/// </summary>
		private sealed class Impl : java.lang.Object, Collector, Supplier, BiConsumer, Function
		{
			private readonly System.Func<object> supply;
			private readonly System.Action<object, object> add;
			private readonly System.Func<object, object> finish;

			internal Impl(System.Func<object> supply, System.Action<object, object> add, System.Func<object, object> finish)
			{
				this.supply = supply;
				this.add = add;
				this.finish = finish;
			}

			public Supplier supplier() => this;
			public BiConsumer accumulator() => this;
			public Function finisher() => this;
			public object get() => supply();
			public void accept(object container, object t) => add(container, t);
			public object apply(object container) => finish(container);
		}
	}
}
