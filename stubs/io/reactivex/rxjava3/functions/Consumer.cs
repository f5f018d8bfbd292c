// Stand-in for io.reactivex.rxjava3.functions.Consumer (RxJava 3).
namespace io.reactivex.rxjava3.functions
{
	public interface Consumer
	{
		void accept(object t);
	}
}
