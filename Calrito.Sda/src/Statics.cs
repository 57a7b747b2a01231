using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Reflection;
using System.IO;

namespace Calrito.Sda
{
public class Statics
{
  [DllImport("kernel32.dll", SetLastError = true)]
  private static extern bool SetDllDirectory(
    string lpPathName);

  [DllImport("kernel32.dll", SetLastError = true)]
  private static extern int GetDllDirectory(
    int nBufferLength,
    StringBuilder lpPathName);

  /// <summary>
  /// Returns a remote connection instance based on the connection handle
   /// </summary>
  /// <param name="handle">
  /// The connection handle
  /// </param>
  /// <returns>
  /// The remote connection instance.
  /// </returns>
  public static SmartApi getRemoteConnectionByHandle(ulong handle)
  {
    ObjectInfo_Struct info;
    // A non-zero return is a native error object, and it is turned into the exception thrown here.
    IntPtr ptr = CFunctions.getRemoteConnectionByHandle(
      out info,
      handle);

    if (ptr != IntPtr.Zero)
    {
      throw CFunctions.createException(ptr);
    }

    // This is null when the handle is zero or maps to something other than a SmartApi.
    return ObjectMapper.createObject(info) as SmartApi;  
  }

  /// <summary>
  /// Returns an instance of the SmartAPI used to control the
  /// connections with SMART interface devices.
  /// </summary>
  /// <returns>
  /// The SmartAPI instance.
  /// </returns>
  public static SmartApi getSmartApi()
  {
    Assembly assembly = Assembly.GetExecutingAssembly();
    Uri accessedUri = new Uri(assembly.EscapedCodeBase);
    // LocalPath undoes the URI escaping, for example %20 back to a space.
    String assemblyFolder = accessedUri.LocalPath;
    // A process can load native DLLs only of its own bitness, so the folder follows the bitness.
    String x86x64 = Environment.Is64BitProcess ? "x64" : "x86";
    
    // Assume that native dlls are in the path structure <this-assembly-path>/COS/x86 or x64/bin.
    String dllFolderName = System.IO.Path.GetDirectoryName(assemblyFolder);
    dllFolderName = System.IO.Path.Combine(dllFolderName, "COS", x86x64, "bin");

    // Save current dll path.
    StringBuilder currentDllPath = new StringBuilder(10240);
    GetDllDirectory(10240, currentDllPath);
    
    // Change current dll path.
    if (File.Exists(System.IO.Path.Combine(dllFolderName, "sda_cswrap.dll")))
      SetDllDirectory(dllFolderName);

    // The search folder was changed only if sda_cswrap.dll exists there. Otherwise this call finds
    // the native libraries through the default search order.
    ObjectInfo_Struct info;
    IntPtr ptr = CFunctions.getSmartApi(out info);

    if (ptr != IntPtr.Zero)
    {
      throw CFunctions.createException(ptr);
    }

    // The previous search directory is put back only when it was non-empty. Otherwise the folder
    // set above stays in effect.
    SmartApi smartApi = ObjectMapper.createObject(info) as SmartApi;

    // Restore current dll path.
    if (currentDllPath.Length > 0)
      SetDllDirectory(currentDllPath.ToString());

    return smartApi;
  }

  /// <summary>
  /// Runs the marshalling test for a single named type.
  /// </summary>
  ///
  public static void marshalTestSingle(string name)
  {
    MarshalTest.PerformMarshalTestSingle(name);
  }

  /// <summary>
  /// Runs the marshalling tests.
  /// </summary>
  ///
  public static void marshalTest()
  {
    MarshalTest.PerformMarshalTest();
  }

  // expected version
  public const string CurrentApiVersion = "1.10.008";
};
} // namespace
