/*
 * Declares the serialized shape of a reduced connection between two elements: start and end
 * element ids, a length quantity and a Duration. Jackson reads and writes it as the concrete
 * ReducedNodeEdgeConnectorItem, leaves out properties that hold default values, and ignores
 * unknown properties when reading. The Schema annotations mark all four fields as required in the
 * OpenAPI model.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.nodeedge.reduced
{
	[IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(@as=typeof(ReducedNodeEdgeConnectorItem))]
	[global::com.fasterxml.jackson.databind.annotation.JsonSerialize(@as=typeof(ReducedNodeEdgeConnectorItem))]
	[global::com.fasterxml.jackson.annotation.JsonInclude(value=global::com.fasterxml.jackson.annotation.JsonInclude.Include.NON_DEFAULT)]
	[global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown=true)]
	public abstract class AbstractReducedNodeEdgeConnectorItem : global::java.lang.Object
	{
		[global::io.swagger.v3.oas.annotations.media.Schema(name="toElementId", description="The toElementId defines the element where the connections ends.", requiredMode=global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED, example="MyToElementId")]
		public abstract string toElementId();

		/// <summary>
		/// API clients see this documented as a string such as "100.0 km", although the accessor
		/// returns a javax.measure length quantity.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		[global::io.swagger.v3.oas.annotations.media.Schema(name="distance", description="The distance of the hook connection.", requiredMode=global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED, example="100.0 km", implementation=typeof(global::System.String))]
		public abstract global::javax.measure.Quantity distance();

		/// <summary>
		/// The STRING shape makes Jackson write the Duration as ISO-8601 text such as PT30M instead
		/// of a number.
		/// </summary>
		[global::io.swagger.v3.oas.annotations.media.Schema(name="time", description="The time needed to pass the hook connection.", requiredMode=global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED, example="PT30M", implementation=typeof(global::System.String))]
		[global::com.fasterxml.jackson.annotation.JsonFormat(shape=global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
		public abstract global::java.time.Duration time();

		[global::io.swagger.v3.oas.annotations.media.Schema(name="fromElementId", description="The fromElementId defines the element where the connections starts.", requiredMode=global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED, example="MyStartElementId")]
		public abstract string fromElementId();

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractReducedNodeEdgeConnectorItem()
		{
		}
	}
}
