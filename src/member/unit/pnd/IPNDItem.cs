/*
 * Common base for the pnd items: a string id, a typeName string and a mutable int search index
 * that is excluded from JSON.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.pnd
{
    [global::IKVM.Attributes.SourceFile(null)]
    public interface IPNDItem
    {
        /// <summary>
        /// JsonIgnore keeps the search index out of JSON, so it is not restored when deserializing
        /// and has to be set again through setSearchIndex.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonIgnore(new object[] { (byte)'@', "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
        int getSearchIndex();
        void setSearchIndex(int @int);
        string getId();
        string typeName();
    }
}
