namespace branoVio
{
    /// <summary>
    /// Mode of a CRSTreeBRANOVIO; only the member the tree uses is named.
    /// </summary>
    public enum HorizonAdjustModeCLR
    {
        LOCAL_HORIZONADJ = 0
    }
}
