// Stand-in for io.reactivex.rxjava3.functions.Action (RxJava 3).
namespace io.reactivex.rxjava3.functions
{
	public interface Action
	{
		void run();
	}
}
