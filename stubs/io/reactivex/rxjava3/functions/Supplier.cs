// Stand-in for io.reactivex.rxjava3.functions.Supplier (RxJava 3).
namespace io.reactivex.rxjava3.functions
{
	public interface Supplier
	{
		object get();
	}
}
