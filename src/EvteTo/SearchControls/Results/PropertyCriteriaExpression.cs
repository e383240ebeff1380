namespace EvteTo.SearchControls.Results {
    /// <summary>
    /// Property search criteria expression
    /// </summary>
    public enum PropertyCriteriaExpression {
        /// <summary>
        /// These are the only two combinations, so mixed And/Or grouping cannot be expressed.
        /// </summary>
        AndExpression,
        OrExpression
    }
}
