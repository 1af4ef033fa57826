namespace branoVio
{
    /// <summary>
    /// Mode of a CRSTreeBRANOVIO; only the member the tree uses is named.
    /// </summary>
    public enum VerticalTransOperatorCLR
    {
        VERTICALADJ_GEOIDGRID = 0
    }
}
