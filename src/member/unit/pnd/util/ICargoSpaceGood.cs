/*
 * Declares a dimensioned good that computes its maximal individual loading for a given cargo
 * space, returned as an Int32.
 */
using System;


namespace com.draravan.jopt.member.unit.pnd.util
{
	public interface ICargoSpaceGood : com.draravan.jopt.member.unit.pnd.util.IDimensional
	{
		System.Int32 calculateMaxIndividualLoading(com.draravan.jopt.member.unit.pnd.util.ICargoSpace ics);
	}
}
