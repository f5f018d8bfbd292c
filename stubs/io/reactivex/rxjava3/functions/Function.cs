// Stand-in for io.reactivex.rxjava3.functions.Function (RxJava 3).
namespace io.reactivex.rxjava3.functions
{
	public interface Function
	{
		object apply(object t);
	}
}
