/*
 * A read-only set of double metrics, int counts and one bool flag. It declares no setters, so
 * every value comes from the implementation.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.violation
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IViolationMetrics
	{
		new double MetricA();

		new double MetricB();

		new double MetricC();

		new double MetricD();

		new double MetricE();

		new double MetricH();

		new double MetricI();

		new double MetricL();

		new double MetricN();

		new double MetricP();

		new double MetricQ();

		new double MetricR();

		new double MetricS();

		new double MetricT();

		new double MetricU();

		new double MetricV();

		new double MetricW();

		new double MetricX();

		new double MetricY();

		new double MetricZ();

		new bool IsFlagged();

		new int NumViolations();

		new int CountB();

		new int CountC();

		new int CountD();

		new int CountE();

		new int CountF();

		new int CountG();

		new int CountH();

		new int CountI();

		/// <summary>
		/// CountJ, MetricF and MetricG are Obsolete, so calls to them from C# raise warnings.
		/// </summary>
		[Obsolete]
		new int CountJ();

		new int CountK();

		new int CountL();

		new int CountM();

		new double MetricN2();

		new int CountO();

		new int CountP();

		[Obsolete]
		new double MetricF();

		[Obsolete]
		new double MetricG();

		new double MetricJ();

		new double MetricK();

		new double MetricM();

		new double MetricO();

		new double MetricQ2();

		new int CountR();
	}
}
