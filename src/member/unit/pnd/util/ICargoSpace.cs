/*
 * Declares a dimensioned cargo space that works out an optional loading-capacity factor for a
 * given good and its maximal total loading capacity. Both can be computed with or without an
 * explicit unit.
 */
using System;


namespace com.draravan.jopt.member.unit.pnd.util
{
	public interface ICargoSpace : com.draravan.jopt.member.unit.pnd.util.IDimensional
	{
		java.util.Optional calculateLoadingCapacityFactor(com.draravan.jopt.member.unit.pnd.util.ICargoSpaceGood icsg, javax.measure.Unit u);

		java.util.Optional calculateLoadingCapacityFactor(com.draravan.jopt.member.unit.pnd.util.ICargoSpaceGood icsg);

		System.Double calculateMaxTotalLoadingCapacity();

		System.Double calculateMaxTotalLoadingCapacity(javax.measure.Unit u);
	}
}
