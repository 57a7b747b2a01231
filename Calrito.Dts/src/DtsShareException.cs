using CSNI;
namespace Calrito.Dts{
  /// <summary>
  /// This exception provides an interface to the MCDException class which is used by
  /// exceptions of the MCD Standard for DataTransferServices 1.0
  /// </summary>
  public abstract class DtsShareException: MCDShareException{
    /// <summary>
    /// Being abstract with a protected constructor means only derived exception types can be
    /// created.
    /// </summary>
    protected DtsShareException(): base(){
    }
  }
}
