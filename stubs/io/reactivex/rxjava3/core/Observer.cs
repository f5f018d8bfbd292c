// Stand-in for io.reactivex.rxjava3.core.Observer (RxJava 3).
namespace io.reactivex.rxjava3.core
{
	public interface Observer
	{
		void onSubscribe(io.reactivex.rxjava3.disposables.Disposable d);
		void onNext(object t);
		void onError(System.Exception e);
		void onComplete();
	}
}
