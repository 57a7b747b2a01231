using System;
using System.Collections.Generic;

namespace Calrito.Sda
{
    /// <summary>
    /// object mapper of native object to managed object
    /// </summary>
    internal class ObjectMapper
    {
        /// <summary>
        /// destructor
        /// </summary>
        ~ObjectMapper()
        {
        }

        /// <summary>
        /// singelton instance
        /// </summary>
        internal ObjectMapper Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// factory to create concrete managed objects
        /// </summary>
        /// <param name="info">object info containing native object handle and object type</param>
        /// <returns>new object instance of native object</returns>
        internal static object createObject(ObjectInfo_Struct info)
        {
            return createObject(info.m_handle, info.m_type);
        }

        /// <summary>
        /// factory to create concrete managed objects
        /// </summary>
        /// <param name="objectHandle">native object handle</param>
        /// <param name="objectType">native object type</param>
        /// <returns>new object instance of native object</returns>
        internal static object createObject(IntPtr objectHandle, SdaObjectType objectType)
        {
            // A zero handle stands for no object and maps to null, never to a table entry.
            if (objectHandle == IntPtr.Zero)
                return null;

            object obj = null;

            // Lookup and insert run under one lock, so two threads asking for the same handle get
            // one wrapper.
            lock (m_objectTable)
            {
                if (m_objectTable.ContainsKey(objectHandle))
                {
                    // Entries hold weak references, so the table does not keep a wrapper alive.
                    // While the wrapper lives, the same handle returns the same instance.
                    var weakRef = m_objectTable[objectHandle];
                    if (weakRef != null)
                    {
                        object target = null;
                        if (weakRef.TryGetTarget(out target))
                        {
                            return target;
                        }
                    }
                }

                // Only the SmartApi type gets a wrapper. Any other type returns null and adds no
                // entry.
                if (objectType == SdaObjectType.SdaObjectType_SmartApi)
                {
                    obj = new SmartApiImpl(objectHandle);
                }

                if (obj != null)
                {
                    // This also replaces an entry whose wrapper has already been collected.
                    m_objectTable[objectHandle] = new System.WeakReference<object>(obj);
                    return obj;
                }
            }

            return null;
        }

        /// <summary>
        /// unregister native object from map
        /// </summary>
        /// <param name="handle">native object handle</param>
        internal static void unregisterObject(IntPtr handle)
        {
            lock (m_objectTable)
            {
                // A handle whose entry is gone (another wrapper of it, also collected, released it
                // first) is not released again.
                System.WeakReference<object> weakRef;
                if (m_objectTable.TryGetValue(handle, out weakRef) && weakRef != null)
                {
                    object target = null;
                    // Removal and native release run under the table lock, so createObject cannot
                    // hand out the wrapper of a handle while it is being released. A live target is
                    // a newer wrapper of the handle, which keeps the entry and the native object.
                    if (!weakRef.TryGetTarget(out target))
                    {
                        // the object will be deleted by dtor
                        m_objectTable.Remove(handle);

                        // release the corresponding C++ object
                        CFunctions.releaseObject(handle);
                    }
                }
            }
        }

        private static Dictionary<IntPtr, System.WeakReference<object>> m_objectTable = new Dictionary<IntPtr, System.WeakReference<object>>();
        private static ObjectMapper m_instance = new ObjectMapper();
    }
} // namespace Calrito.Sda
