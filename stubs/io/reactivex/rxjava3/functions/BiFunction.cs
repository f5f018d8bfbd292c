// Stand-in for io.reactivex.rxjava3.functions.BiFunction (RxJava 3).
namespace io.reactivex.rxjava3.functions
{
	public interface BiFunction
	{
		object apply(object t1, object t2);
	}
}
