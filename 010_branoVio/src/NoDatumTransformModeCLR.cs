namespace branoVio
{
    /// <summary>
    /// Mode of a CRSTreeBRANOVIO; only the member the tree uses is named.
    /// </summary>
    public enum NoDatumTransformModeCLR
    {
        GEOCENTRIC_ECEF = 0
    }
}
