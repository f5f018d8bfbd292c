// Stand-in for com.fasterxml.jackson.core.TreeNode (Jackson core): the tree model's node type, implemented by JsonNode.
namespace com.fasterxml.jackson.core
{
    public interface TreeNode
    {
    }
}
