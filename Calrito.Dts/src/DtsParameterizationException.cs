namespace Calrito.Dts{
    /// <summary>
    ///This is the base class for exceptions that can occur during parameterization.
    /// </summary>
    public abstract class DtsParameterizationException : MCDParameterizationException
    {
        #region Constructors

        /// <summary>
        ///This constructor is used internally. Do not use.
        /// </summary>
        protected DtsParameterizationException()
        {
        }
        #endregion
    }}
