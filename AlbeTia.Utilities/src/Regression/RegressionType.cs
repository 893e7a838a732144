namespace AlbeTia.Utilities.Regression
{
    /// <summary>
    /// Regression analysis.
    /// </summary>
    public enum RegressionType
    {
        /// <summary>
        /// Linear is zero, so an unset RegressionType means Linear.
        /// </summary>
        Linear,
        Logarithmic,
        Power,
    }
}
