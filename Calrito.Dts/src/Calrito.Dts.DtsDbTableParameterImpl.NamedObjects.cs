/*
 * Exposes the naming and identity properties of a table parameter by reading them from a native
 * object through this wrapper's Handle. Every getter runs the same steps: call the matching CSWrap
 * function with the handle and an out slot, treat a non-zero returned pointer as failure and throw
 * the exception DTS_ObjectMapper builds from it, and otherwise return the out value. String
 * results come back as a String_Struct and go through makeString before they are returned. Nothing
 * is cached, so every read makes a fresh native call, and the handle is the only state these
 * getters share with the rest of the class.
 */
namespace Calrito.Dts
{
    using System;

    /// <summary>
    /// Implementation of a DtsDbTable Parameter
    /// </summary>
    ///
    internal partial class DtsDbTableParameterImpl
    {
        #region DtsDbObject

        /// <Summary>
        /// The characters '@', '/' and '$' are not allowed in the LongNameID
        /// </Summary>
        public string LongNameID {
            get {
                System.GC.KeepAlive(this);

                // The initial value is only a placeholder, because the native call fills it
                // through the out parameter.
                String_Struct getResult = new String_Struct();
                // The returned pointer signals the outcome rather than carrying the result, which
                // arrives in getResult.
                IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out getResult);
                // On failure getResult is never read, and the thrown exception replaces the return
                // value.
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // makeString turns the native string structure into a managed string, so callers
                // never see String_Struct.
                return getResult.makeString();
            }
        }

        /// <Summary>
        /// The characters '@', '/' and '$' are not allowed in the DescriptionID
        /// </Summary>
        public string DescriptionID {
            get {
                System.GC.KeepAlive(this);

                String_Struct getResult = new String_Struct();
                // This reads the description ID, which comes through a DtsDbObject function and is
                // distinct from the DtsNamedObject Description further down.
                IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out getResult);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return getResult.makeString();
            }
        }

        /// <Summary>
        /// This property is used as unique identifier when registering external items
        /// in an MCD environment. See all MCD.Database interfaces: @if MAKE_DCMT
        /// <ul>
        ///   <li>MCDDbDataObjectProp
        ///   <li>MCDDbDataTypeDefinition
        ///   <li>MCDDbDiagLayer
        ///   <li>MCDDbDiagService
        ///   <li>MCDDbDiagTroubleCode
        ///   <li>MCDDbEnvironmentVariable
        ///   <li>MCDDbRuntimeGroup
        ///   <li>MCDDbStandard
        ///   <li>MCDDbStructure
        ///   <li>MCDDbTable
        ///   <li>MCDDbEcu (obligatory!)
        ///   </ul>
        /// @endif MAKE_DCMT </Summary>
        public string UniqueObjectIdentifier {
            get {
                System.GC.KeepAlive(this);

                String_Struct getResult = new String_Struct();
                // This uses the same call-check-convert sequence as LongNameID, differing only in
                // the native function that is invoked.
                IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out getResult);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return getResult.makeString();
            }
        }

        /// <Summary>
        /// Returns the name of the database file, when the object was read from a database.
        /// @return A string with the database file path.
        /// 
        /// </Summary>
        public string DatabaseFile {
            get {
                System.GC.KeepAlive(this);

                String_Struct getResult = new String_Struct();
                // The returned string is whatever path the native side reports, with no checking
                // or normalising on the managed side.
                IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out getResult);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return getResult.makeString();
            }
        }

        #endregion // DtsDbObject

        #region DtsNamedObject

        public string Description {
            get {
                System.GC.KeepAlive(this);

                String_Struct getResult = new String_Struct();
                // Description, ShortName and LongName use the DtsNamedObject functions, whereas
                // the ID getters above use the DtsDbObject ones.
                IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out getResult);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return getResult.makeString();
            }
        }

        public string ShortName {
            get {
                System.GC.KeepAlive(this);

                String_Struct getResult = new String_Struct();
                // This is the same pattern, with the short name copied into getResult and
                // converted by makeString below.
                IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out getResult);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return getResult.makeString();
            }
        }

        public string LongName {
            get {
                System.GC.KeepAlive(this);

                String_Struct getResult = new String_Struct();
                // Reading this does not affect LongNameID, because each getter calls its own
                // native function and no value is shared.
                IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out getResult);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return getResult.makeString();
            }
        }

        public uint StringID {
            get {
                System.GC.KeepAlive(this);

                // Numeric results need no String_Struct, because the uint is written straight into
                // this local and returned unchanged.
                uint _method_out;
                IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out _method_out);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return _method_out;
            }
        }

        #endregion // DtsNamedObject

        #region DtsObject

        public MCDObjectType ObjectType {
            get {
                System.GC.KeepAlive(this);

                MCDObjectType _method_out;
                // The enum value is marshalled directly through the out parameter, and the managed
                // side adds no validation or mapping.
                IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out _method_out);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return _method_out;
            }
        }

        public uint ObjectID {
            get {
                System.GC.KeepAlive(this);

                uint _method_out;
                // ObjectID follows the same numeric path as StringID, calling the DtsObject
                // function instead of the DtsNamedObject one.
                IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out _method_out);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return _method_out;
            }
        }

        #endregion // DtsObject
    }
}
