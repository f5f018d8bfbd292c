// Stand-in for io.reactivex.rxjava3.subjects.ReplaySubject (RxJava 3), handing on to System.Reactive's ReplaySubject.
using System;

namespace io.reactivex.rxjava3.subjects
{
	public sealed class ReplaySubject : Subject
	{
		private readonly System.Reactive.Subjects.ReplaySubject<object> subject;
		private const int Active = 0, Completed = 1, Failed = 2;
		private int state;

		private ReplaySubject(System.Reactive.Subjects.ReplaySubject<object> subject) { this.subject = subject; }

		// Replays at most the last maxSize values to each new subscriber.
		public static ReplaySubject createWithSize(int maxSize)
		{
			if (maxSize <= 0) throw new java.lang.IllegalArgumentException("maxSize > 0 required but it was " + maxSize);
			return new ReplaySubject(new System.Reactive.Subjects.ReplaySubject<object>(maxSize));
		}

		internal override IObservable<object> rx => subject;

		public override bool hasComplete() => System.Threading.Volatile.Read(ref state) == Completed;

		public override void onSubscribe(io.reactivex.rxjava3.disposables.Disposable d)
		{
			if (System.Threading.Volatile.Read(ref state) != Active) d.dispose();
		}

		// Values after onComplete or onError are dropped.
		public override void onNext(object t)
		{
			if (t == null) throw new java.lang.NullPointerException("onNext called with a null value.");
			subject.OnNext(t);
		}

		public override void onError(Exception e)
		{
			if (e == null) throw new java.lang.NullPointerException("onError called with a null Throwable.");
			if (System.Threading.Interlocked.CompareExchange(ref state, Failed, Active) != Active) { undeliverable(e); return; }
			subject.OnError(e);
		}

		public override void onComplete()
		{
			if (System.Threading.Interlocked.CompareExchange(ref state, Completed, Active) == Active) subject.OnCompleted();
		}
	}
}
