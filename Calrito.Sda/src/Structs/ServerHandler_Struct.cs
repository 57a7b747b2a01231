using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ServerHandler"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ServerHandler_Struct
    {

        public ServerHandler_Struct(ServerHandler managed)
        {
        }

        /// <summary>
        /// Copies the record into a new ServerHandler; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ServerHandler getObject(bool release)
        {
            ServerHandler result = new ServerHandler();
            return result;
        }

        public static ServerHandler[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ServerHandler_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ServerHandler[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ServerHandler_Struct(v));
        }
    }
}
