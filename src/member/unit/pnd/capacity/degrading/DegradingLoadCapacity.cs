/*
 * A load capacity whose maximum shrinks by a fixed amount when a load that is not a request is
 * visited, unless that would take it to or below a minimal value. visit signs the load value by
 * its kind and flags underload or overload against the current load and the undegraded maximum. It
 * returns the load state together with a new SimpleLoadCapacity that holds the reduced maximum.
 * Because the result is a SimpleLoadCapacity, the reduction happens once and later visits on it do
 * not degrade. merge keeps the degradation settings and adds the current loads.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.pnd.capacity.degrading
{
	[SourceFile(null)]
	[global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[]
	{
		(byte)64,
		"Lcom/fasterxml/jackson/annotation/JsonTypeName;",
		"value",
		"DegradingLoadCapacity"
	})]
	public class DegradingLoadCapacity : global::com.draravan.jopt.member.unit.pnd.capacity.AbstractLoadCapacity
	{
		// The base constructor validates the id, maximum and current load before the degradation
		// values are stored.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonCreator;"
		})]
		public DegradingLoadCapacity([global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"loadCapacityId"
		})] string str, [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"maxCapacityValue"
		})] int i1, [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"currentLoad"
		})] int i2, [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"capacityDegradationPerStop"
		})] int i3, [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"minimalTotaDegradatedCapacity"
		})] int i4) : base(str, i1, i2)
		{
			this.capacityDegradationPerStop = (double)i3;
			this.minimalTotaDegradatedCapacity = (double)i4;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"capacityDegradationPerStop"
		})]
		public virtual double getCapacityDegradationPerStop()
		{
			return this.capacityDegradationPerStop;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"minimalTotaDegradatedCapacity"
		})]
		public virtual double getMinimalTotaDegradatedCapacity()
		{
			return this.minimalTotaDegradatedCapacity;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"typeName"
		})]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"The typeName of the object",
			"name",
			"typeName",
			"required",
			true,
			"defaultValue",
			"DegradingLoadCapacity",
			"example",
			"DegradingLoadCapacity"
		})]
		public override string typeName()
		{
			return DegradingLoadCapacity.TYPE_NAME;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;")]
		public override global::java.util.Optional merge(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc)
		{
			// The other capacity contributes only its current load. The sum is truncated by d2i
			// and checked by the base constructor, so loads of 6 and 5 against a maximum of 10
			// throw IllegalStateException.
			return global::java.util.Optional.of(new global::com.draravan.jopt.member.unit.pnd.capacity.degrading.DegradingLoadCapacity(this.getId(), ByteCodeHelper.d2i(this.getMaximalIndividualLoadCapacity()), ByteCodeHelper.d2i(this.getCurrentLoad() + ilc.getCurrentLoad()), ByteCodeHelper.d2i(this.getCapacityDegradationPerStop()), ByteCodeHelper.d2i(this.getMinimalTotaDegradatedCapacity())));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper visit(global::com.draravan.jopt.member.unit.pnd.load.ILoad il, global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird, double d, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, long l)
		{
			int underloaded = 0;
			double underload = 0.0;
			int overloaded = 0;
			double overload = 0.0;
			// A request keeps the load value positive (direction 1) and any other load has it
			// negated (direction -1), so the checks below compare the current load minus one
			// signed value.
			int isRequest = (!(bool)il.isRequest()) ? 0 : 1;
			int direction = 1;
			if (isRequest == 0)
			{
				direction = -1;
			}
			double adjustedLoadValue = (double)(direction * il.getAdjustedLoadValue(this));
			double degradation = 0.0;
			if (!(bool)il.isRequest())
			{
				// The value subtracted from the maximum is the per-stop amount.
				// For example, maximum 10 and per-stop 2 give a new maximum of 8.
				degradation = this.getCapacityDegradationPerStop();
				// If the degraded maximum would reach or fall below the minimal capacity, degradation
				// is reset to 0. With maximum 10, per-stop 2 and minimal 3, 8 > 3, so the maximum becomes 8.
				if ((double)this.getMaximalIndividualLoadCapacity() - degradation <= this.getMinimalTotaDegradatedCapacity())
				{
					// Degradation is dropped, not clamped: with maximum 4, per-stop 2 and minimal
					// 3, 4 - 2 = 2 <= 3, so the maximum stays 4 instead of becoming 3.
					degradation = 0.0;
				}
			}
			double exchangedLoad = adjustedLoadValue;
			// For a request of 5 with current load 3, 3 - 5 = -2 < 0: a fuzzy visit exchanges 3
			// and reports underload -2, and a strict one exchanges 0 and reports 5.
			if ((double)this.getCurrentLoad() - adjustedLoadValue < 0.0)
			{
				underloaded = 1;
				if ((bool)il.isFuzzyVisit())
				{
					exchangedLoad = (double)this.getCurrentLoad();
					underload = (double)this.getCurrentLoad() - adjustedLoadValue;
				}
				else
				{
					exchangedLoad = 0.0;
					underload = adjustedLoadValue;
				}
			}
			// This is checked against the maximum before degradation. Since that maximum is never
			// negative, this condition and the underload one cannot both hold, so at most one
			// branch replaces exchangedLoad.
			if ((double)this.getCurrentLoad() - adjustedLoadValue > (double)this.getMaximalIndividualLoadCapacity())
			{
				overloaded = 1;
				if ((bool)il.isFuzzyVisit())
				{
					exchangedLoad = (double)this.getMaximalIndividualLoadCapacity() - (double)this.getCurrentLoad();
					overload = (double)this.getCurrentLoad() - adjustedLoadValue - (double)this.getMaximalIndividualLoadCapacity();
				}
				else
				{
					exchangedLoad = 0.0;
					overload = adjustedLoadValue;
				}
			}
			// For a request the new load is the current load minus the exchanged amount, e.g. 3 -
			// 3 = 0 after the fuzzy underload above. Values are truncated by d2i, and the
			// constructor throws IllegalStateException if the new load exceeds the reduced
			// maximum.
			global::com.draravan.jopt.member.unit.pnd.capacity.simple.SimpleLoadCapacity loadCapacity = new global::com.draravan.jopt.member.unit.pnd.capacity.simple.SimpleLoadCapacity(this.getId(), ByteCodeHelper.d2i((double)this.getMaximalIndividualLoadCapacity() - degradation), ByteCodeHelper.d2i((double)this.getCurrentLoad() - (double)direction * exchangedLoad));
			// The exchanged amount and the time l go to the load, and the load state it returns is
			// what the result reports.
			global::com.draravan.jopt.member.unit.pnd.load.ILoad visitedLoad = il.visited(this, exchangedLoad, l);
			global::java.util.ArrayList codes = new global::java.util.ArrayList();
			if (underloaded != 0)
			{
				((global::java.util.List)codes).add(global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.underloadCode);
			}
			if (overloaded != 0)
			{
				((global::java.util.List)codes).add(global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.totalOverloadCode);
			}
			// okCode is added only when no flag was set, so the list is never empty; an overload
			// is reported as totalOverloadCode.
			if (((global::java.util.List)codes).isEmpty())
			{
				((global::java.util.List)codes).add(global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.okCode);
			}
			// Depot overload and time overrun are always 0 here because this visit checks neither
			// the depot nor the transport time.
			return new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper(visitedLoad, loadCapacity, underload, overload, 0.0, 0L, codes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder();
			// The degradation settings are not part of the text.
			stringBuilder.append(new global::java.lang.StringBuilder().append("Type: ").append(this.typeName()).append(" /").toString());
			stringBuilder.append(new global::java.lang.StringBuilder().append(" Id: ").append(this.getId()).append(" /").toString());
			stringBuilder.append(new global::java.lang.StringBuilder().append(" Load: ").append(this.getCurrentLoad()).append(" /").toString());
			stringBuilder.append(new global::java.lang.StringBuilder().append(" maxCapacity: ").append(this.getMaximalIndividualLoadCapacity()).append(" /").toString());
			return stringBuilder.toString();
		}

		public const string TYPE_NAME = "DegradingLoadCapacity";

		// Subtracted from the maximum of the returned capacity on each visit of a non-request
		// load, subject to the minimal check.
		private double capacityDegradationPerStop;

		// The degraded maximum must stay above this value, otherwise no degradation is applied.
		private double minimalTotaDegradatedCapacity;
	}
}
