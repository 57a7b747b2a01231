using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="EventReport"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct EventReport_Struct
    {
        public StructArray_Struct m_Events;

        public EventReport_Struct(EventReport managed)
        {
            SdaEvent_Struct.initObjectArray(ref m_Events, managed.Events);
        }

        /// <summary>
        /// Copies the record into a new EventReport; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public EventReport getObject(bool release)
        {
            EventReport result = new EventReport();
            result.Events = SdaEvent_Struct.getObjectArray(m_Events, release);
            return result;
        }

        public static EventReport[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (EventReport_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, EventReport[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new EventReport_Struct(v));
        }
    }
}
