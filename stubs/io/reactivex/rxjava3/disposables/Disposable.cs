// Stand-in for io.reactivex.rxjava3.disposables.Disposable (RxJava 3).
namespace io.reactivex.rxjava3.disposables
{
	public interface Disposable
	{
		void dispose();
		bool isDisposed();
	}
}
