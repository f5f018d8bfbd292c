/*
 * Extends ILoad with a maximum transport time in milliseconds, which appears in JSON as
 * maxTransportTimeMillis.
 */
using System;

namespace com.draravan.jopt.member.unit.pnd.load.timed
{
	public interface ITimedLoad : com.draravan.jopt.member.unit.pnd.load.ILoad
	{
		[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTransportTimeMillis" })]
		System.Int64 getMaxTransportTimeMillis();
	}
}
