/*
 * Stores optimization properties together with the streamers that report on them. User Properties
 * go in through invokeUserProperties, and validateProperty takes two strings and yields a
 * PropertyItem. Validated results come back as PropertyItem lists or as a java.util.Properties
 * from getValidatedPropertiesAsProps. The provider also holds the error, warning, status and
 * auto-filter streamers, and an IUnassignCollector reached through setInvalidNodeBucket and
 * getInvalidNodeBucket.
 */
namespace com.draravan.jopt.framework.inputplausibility.properties
{
	[global::IKVM.Attributes.SourceFile(null)]
	public interface IPropertyProvider
	{
		global::com.draravan.jopt.framework.stream.info.autofilter.IAutoFilterStreamer getAutoFilterStreamer();
		
		global::com.draravan.jopt.framework.stream.info.IWarningStreamer getWarningStreamer();
		
		global::com.draravan.jopt.framework.stream.info.IStatusStreamer getStatusStreamer();
		
		PropertyProviderHelper getPropertyProviderHelper();
		
		global::com.draravan.jopt.framework.stream.info.IErrorStreamer getErrorStreamer();
		
		void invokeUserProperties(global::java.util.Properties p);
		
		/// <summary>
		/// Takes one string and returns one PropertyItem. The return type is not an Optional, so
		/// the interface leaves open how an unknown name is reported.
		/// </summary>
		global::com.draravan.jopt.framework.inputplausibility.properties.validation.PropertyItem getPropertyItem(string str);
		
		void setErrorStreamer(global::com.draravan.jopt.framework.stream.info.IErrorStreamer ies);
		
		void setStatusStreamer(global::com.draravan.jopt.framework.stream.info.IStatusStreamer iss);
		
		void setWarningStreamer(global::com.draravan.jopt.framework.stream.info.IWarningStreamer iws);
		
		global::java.util.Properties getValidatedPropertiesAsProps();
		
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
		global::java.util.List getValidatedUserProperties();
		
		void setAutoFilterStreamer(global::com.draravan.jopt.framework.stream.info.autofilter.IAutoFilterStreamer iafs);
		
		/// <summary>
		/// Three getters return PropertyItem lists: this one for all items, plus
		/// getValidatedUserProperties and getValidatedProperties.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
		global::java.util.List getPropertyItems();
		
		global::com.draravan.jopt.framework.inputplausibility.properties.validation.PropertyItem validateProperty(string str1, string str2);
		
		void setInvalidNodeBucket(global::com.draravan.jopt.member.unit.unassign.IUnassignCollector iuc);
		
		global::com.draravan.jopt.member.unit.unassign.IUnassignCollector getInvalidNodeBucket();
		
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
		global::java.util.List getValidatedProperties();
	}
}
