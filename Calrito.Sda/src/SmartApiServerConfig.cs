using System;

namespace Calrito.Sda
{
    /// <summary>
    /// The <see cref="SmartApiServerConfig">server configuration</see> holds all global settings for the Smart API Server.
    /// </summary>
    public class SmartApiServerConfig : IComparable
    {
        /// <summary>
        /// Returns all configured users build up by the username (string), password (string), rights (ORed <see cref="UserRights">APIs</see>).
        /// </summary>
        public UserInfo[] Users {get; set;}

        /// <summary>
        /// Defaults to 2. The ordering compares it as an unsigned number, after UserManagement.
        /// </summary>
        public uint ServerWatchdogCycle {get; set;} = 2;

        /// <summary>
        /// This server side script will be executed the next time the SDA Server is started.
        /// </summary>
        public string ServerStartupScript {get; set;} = "";

        /// <summary>
        /// This server side script will be executed when the SDA Server is soft-resetted via SmartApi.SoftReset().
        /// </summary>
        public string ServerShutdownScript {get; set;} = "";

        /// <summary>
        /// Defaults to false. The ordering compares it right after Users, before
        /// ServerWatchdogCycle, although it is declared later.
        /// </summary>
        public bool UserManagement {get; set;}

        /// <summary>
        /// The addresses of the SDA server, e.g. {127.0.0.1}:1988;TCP;InfoNode:Robust
        /// </summary>
        public ConnectionAddress[] ServerAddresses {get; set;}

        /// <summary>
        /// This client side script will be executed when F1 is pressed and the SDA Server was declared as active server.
        /// </summary>
        public string ServerF1Script {get; set;} = "";

        /// <summary>
        /// This client side script will be executed when F2 is pressed and the SDA Server was declared as active server.
        /// </summary>
        public string ServerF2Script {get; set;} = "";

        /// <summary>
        /// Allows to make subfolders of the Output folder accasible in PCMaster or other clients.
        /// </summary>
        public DirectoryMapping[] DirectoryMappings {get; set;}

        /// <summary>
        /// The local port where UDP and TCP unicast messages from other tools might be received, typically 61111 but might be changed due to firewall restrictions.
        /// </summary>
        public ushort OtxGuiPort {get; set;} = 61111;

        /// <summary>
        /// Orders configurations in a fixed sequence: Users, UserManagement, ServerWatchdogCycle,
        /// the startup and shutdown scripts, ServerAddresses, the F1 and F2 scripts, then
        /// DirectoryMappings. The first field that differs decides. OtxGuiPort takes no part, so
        /// configurations that differ only in it compare as equal.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            // Any instance sorts after null.
            if (obj == null)
            {
                return 1;
            }
            var o = obj as SmartApiServerConfig;
            // An object of another type can't be ordered against this one and raises a plain
            // Exception.
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            // A null Users array sorts before a non-null one, even an empty one. When both are
            // null they count as equal and the comparison moves on.
            if (Users == null)
            {
                if (o.Users != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.Users == null)
                {
                    return 1;
                }
                // Arrays are ordered by length first and by elements only when the lengths match.
                // For example, three users sort after one user, whatever the names.
                tmp = Users.Length.CompareTo(o.Users.Length);
                // The next field is consulted only when this result is neither -1 nor 1. Every
                // comparison below follows the same rule.
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
                for (var i1 = 0; i1 < Users.Length; i1++)
                {
                    // Elements are paired by index, and the first pair that differs decides. A
                    // null element in this array throws here.
                    tmp = Users[i1].CompareTo(o.Users[i1]);
                    if (tmp != -1)
                    {
                        if (tmp == 1)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            tmp = UserManagement.CompareTo(o.UserManagement);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = ServerWatchdogCycle.CompareTo(o.ServerWatchdogCycle);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // String fields use culture-sensitive comparison, so the order can change with the
            // current culture. None of the script strings may be set to null, or this call throws
            // NullReferenceException.
            tmp = Math.Sign(ServerStartupScript.CompareTo(o.ServerStartupScript));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(ServerShutdownScript.CompareTo(o.ServerShutdownScript));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // Addresses follow the same rules as Users: null first, then length, then the first
            // differing element.
            if (ServerAddresses == null)
            {
                if (o.ServerAddresses != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.ServerAddresses == null)
                {
                    return 1;
                }
                tmp = ServerAddresses.Length.CompareTo(o.ServerAddresses.Length);
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
                for (var i1 = 0; i1 < ServerAddresses.Length; i1++)
                {
                    tmp = ServerAddresses[i1].CompareTo(o.ServerAddresses[i1]);
                    if (tmp != -1)
                    {
                        if (tmp == 1)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            tmp = Math.Sign(ServerF1Script.CompareTo(o.ServerF1Script));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(ServerF2Script.CompareTo(o.ServerF2Script));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            if (DirectoryMappings == null)
            {
                if (o.DirectoryMappings != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.DirectoryMappings == null)
                {
                    return 1;
                }
                tmp = DirectoryMappings.Length.CompareTo(o.DirectoryMappings.Length);
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
                for (var i1 = 0; i1 < DirectoryMappings.Length; i1++)
                {
                    tmp = DirectoryMappings[i1].CompareTo(o.DirectoryMappings[i1]);
                    if (tmp != -1)
                    {
                        if (tmp == 1)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            // Reached only when every compared field matched.
            return 0;
        }
    }
    /// <summary>
    /// Username, Password and API rights of a client.
    /// </summary>
    public class UserInfo : IComparable
    {
        /// <summary>
        /// Both strings default to empty because the comparison calls CompareTo on them. Setting
        /// either to null makes the comparison throw.
        /// </summary>
        public string Username {get; set;} = "";
        public string Password {get; set;} = "";
        public UserRights Rights {get; set;}

        /// <summary>
        /// Orders by Username, then Password, then Rights, so the password takes part in sorting.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as UserInfo;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            tmp = Math.Sign(Username.CompareTo(o.Username));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(Password.CompareTo(o.Password));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // The enum is boxed so Enum.CompareTo(object) applies. Rights are ordered by their
            // underlying number, not by which flags are set.
            tmp = Rights.CompareTo(o.Rights);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Base type for all C# wrappers which use a SDA C++ handle.
    /// </summary>
    public class ServerHandler : IComparable
    {
        /// <summary>
        /// Every two instances compare as equal, and any instance sorts after null. Derived
        /// wrappers can override this virtual method to add their own order.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as ServerHandler;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            return 0;
        }
    }
}
