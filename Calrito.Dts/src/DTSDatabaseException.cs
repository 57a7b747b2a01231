namespace Calrito.Dts
{
  /// <summary>
  /// implementation of Exceptions thrown by AUTOSAR API <see cref="MCDDatabaseException">MCDDatabaseException</see>
  /// This is the base class for all exceptions thrown to indicate error conditiotions by the AUTOSAR DTS API
  /// </summary>
  public abstract class DtsDatabaseException : MCDDatabaseException
  {
    /// <summary>
    /// constructor (protected)
    /// </summary>
    protected DtsDatabaseException()
    {
    }
  }
}
