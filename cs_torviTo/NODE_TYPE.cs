namespace cs_torviTo
{
    /// <summary>
    /// Kind of a node of a value tree: a single quantity (Root), one phase or item under a
    /// quantity (Subnode), or a quantity whose phases or items are its child nodes (WithSubnodes).
    /// </summary>
    public enum NODE_TYPE
    {
        Root,
        Subnode,
        WithSubnodes
    }
}
