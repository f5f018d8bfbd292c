// Stand-in for io.reactivex.rxjava3.core.ObservableSource (RxJava 3).
namespace io.reactivex.rxjava3.core
{
	public interface ObservableSource
	{
		void subscribe(Observer observer);
	}
}
