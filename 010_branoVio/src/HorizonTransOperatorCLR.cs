namespace branoVio
{
    /// <summary>
    /// Mode of a CRSTreeBRANOVIO; only the member the tree uses is named.
    /// </summary>
    public enum HorizonTransOperatorCLR
    {
        HORIZONADJ_PLANEGRID = 0
    }
}
