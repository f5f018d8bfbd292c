// Stand-in for io.reactivex.rxjava3.core.Observable (RxJava 3), handing on to System.Reactive.
using System;
using System.Collections.Generic;
using io.reactivex.rxjava3.disposables;
using io.reactivex.rxjava3.functions;
using Action = io.reactivex.rxjava3.functions.Action;
using Rx = System.Reactive.Linq.Observable;

namespace io.reactivex.rxjava3.core
{
	public abstract class Observable : java.lang.Object, ObservableSource
	{
		// The System.Reactive sequence this observable stands for.
		internal abstract IObservable<object> rx { get; }

		private static Observable of(IObservable<object> source) => new Wrapped(source);

		private static IObservable<object> from(ObservableSource source) => ((Observable)source).rx;

		public static Observable concat(java.lang.Iterable sources) => of(Rx.Concat(Each(sources)));

		private static IEnumerable<IObservable<object>> Each(java.lang.Iterable sources)
		{
			for (var it = sources.iterator(); it.hasNext();)
				yield return from((ObservableSource)it.next());
		}

		public static Observable defer(Supplier supplier) => of(Rx.Defer(() => from((ObservableSource)supplier.get())));

		public static Observable zip(ObservableSource source1, ObservableSource source2, BiFunction zipper)
			=> of(Rx.Zip(from(source1), from(source2), (a, b) => zipper.apply(a, b) ?? throw new java.lang.NullPointerException("The zipper returned a null value")));

		// Blocks the subscribing thread until the future is done, then emits its value and completes.
		public static Observable fromFuture(java.util.concurrent.Future future) => of(Rx.Create<object>(o =>
		{
			object v;
			try { v = future.get(); }
			catch (java.util.concurrent.ExecutionException e) { o.OnError((Exception)e.getCause() ?? e); return System.Reactive.Disposables.Disposable.Empty; }
			catch (Exception e) { o.OnError(e); return System.Reactive.Disposables.Disposable.Empty; }
			if (v == null) o.OnError(new java.lang.NullPointerException("The future returned a null value."));
			else { o.OnNext(v); o.OnCompleted(); }
			return System.Reactive.Disposables.Disposable.Empty;
		}));

		public Disposable subscribe() => subscribe(null, null);

		public Disposable subscribe(Consumer onNext) => subscribe(onNext, null);

		public Disposable subscribe(Consumer onNext, Consumer onError) => subscribe(onNext, onError, null);

		/// <summary>
		/// A null consumer means do nothing here, while RxJava's subscribe throws
		/// NullPointerException for a null onNext, onError or onComplete.
		/// </summary>
		public Disposable subscribe(Consumer onNext, Consumer onError, Action onComplete)
		{
			var l = new LambdaObserver(onNext, onError, onComplete);
			l.upstream.Disposable = rx.Subscribe(l);
			return l;
		}

		public void subscribe(Observer observer)
		{
			var d = new RxDisposable();
			observer.onSubscribe(d);
			// Events reach the observer directly, so disposing d in onSubscribe or while a
			// synchronous source is emitting does not stop them here as it would in RxJava.
			d.upstream.Disposable = rx.Subscribe(observer.onNext, observer.onError, observer.onComplete);
		}

		// What RxJava does with an error nobody handles: print it, never throw it at the emitter.
		internal static void undeliverable(Exception e) => Console.Error.WriteLine("io.reactivex.rxjava3.exceptions.OnErrorNotImplementedException: " + e);

		private sealed class Wrapped : Observable
		{
			private readonly IObservable<object> source;
			internal Wrapped(IObservable<object> source) { this.source = source; }
			internal override IObservable<object> rx => source;
		}

		private class RxDisposable : Disposable
		{
			internal readonly System.Reactive.Disposables.SingleAssignmentDisposable upstream = new System.Reactive.Disposables.SingleAssignmentDisposable();
			public void dispose() => upstream.Dispose();
			public bool isDisposed() => upstream.IsDisposed;
		}

		// Like RxJava's LambdaObserver: a throwing onNext cancels the subscription and goes to onError.
		private sealed class LambdaObserver : RxDisposable, IObserver<object>
		{
			private readonly Consumer next, error;
			private readonly Action complete;
			private bool done;
			internal LambdaObserver(Consumer next, Consumer error, Action complete) { this.next = next; this.error = error; this.complete = complete; }

			public void OnNext(object value)
			{
				if (done || upstream.IsDisposed) return;
				try { next?.accept(value); }
				catch (Exception e) { upstream.Dispose(); OnError(e); }
			}

			public void OnError(Exception e)
			{
				if (done) return;
				done = true;
				upstream.Dispose();
				// With no onError consumer the error is only printed here, where RxJava passes it
				// to RxJavaPlugins.onError, which also hands it to the thread's uncaught-exception
				// handler.
				if (error == null) { undeliverable(e); return; }
				try { error.accept(e); }
				catch (Exception e2) { undeliverable(new AggregateException(e, e2)); }
			}

			public void OnCompleted()
			{
				if (done) return;
				done = true;
				upstream.Dispose();
				try { complete?.run(); }
				catch (Exception e) { undeliverable(e); }
			}
		}
	}
}
