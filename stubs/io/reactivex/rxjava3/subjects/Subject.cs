// Stand-in for io.reactivex.rxjava3.subjects.Subject (RxJava 3).
namespace io.reactivex.rxjava3.subjects
{
	public abstract class Subject : io.reactivex.rxjava3.core.Observable, io.reactivex.rxjava3.core.Observer
	{
		public abstract bool hasComplete();
		public abstract void onSubscribe(io.reactivex.rxjava3.disposables.Disposable d);
		public abstract void onNext(object t);
		public abstract void onError(System.Exception e);
		public abstract void onComplete();
	}
}
