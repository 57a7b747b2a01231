/*
 * Defines the abstract program violation exception and an internal implementation whose properties
 * are read from a native exception handle. Error, SourceFile, SourceLine and ObjectType each call
 * CSWrap with the handle. Each throws the mapper-created exception when that call returns a
 * nonzero result. ToString combines these reads into a multi-line report, and Message returns that
 * report, so every read of Message triggers several native calls.
 */
using System;
using System.Text;
namespace Calrito.Dts
{
    /// <summary>
    /// <para>Base class for all Program Violation Exceptions.&#160;</para>
    /// </summary>
    public abstract class DtsProgramViolationException : MCDProgramViolationException
    {
        /// <summary>
        /// Protected, so only derived types such as the internal implementation can construct it.
        /// </summary>
        protected DtsProgramViolationException()
        {
        }
    }
    /// <summary>
    /// Wraps a native exception handle. The constructor registers it with DTS_ObjectMapper, and
    /// Dispose unregisters it, which releases the native object.
    /// </summary>
    internal class DtsProgramViolationExceptionImpl : DtsProgramViolationException
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;
        public DtsProgramViolationExceptionImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        /// <summary>
        /// Overrides the base cleanup; the disposing flag is ignored, and clearing Handle keeps
        /// unregistering to a single time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }
        ~DtsProgramViolationExceptionImpl()
        {
            Dispose(false);
        }
        public override String Message
        {
            get
            {
                return this.ToString();
            }
        }
        public override String ToString()
        {
            // Error is fetched once into a local, so the report takes its code, severity and
            // vendor fields from one native error object.
            MCDError error = this.Error;
            StringBuilder sb = new StringBuilder();
            // For example, an error whose code is 5 yields its code description followed by "
            // (code = 5)"; casting the enum to int prints the number rather than the name.
            sb.AppendLine(error.CodeDescription.ToString() + " (code = " + ((int)error.Code).ToString() + ")");
            sb.Append("Severity = ");
            sb.AppendLine(error.Severity.ToString());
            sb.Append("VendorCodeDescription = ");
            sb.AppendLine(error.VendorCodeDescription + " (code = " + error.VendorCode.ToString() + ")");
            // A blank line separates the error fields from the source location, which is printed
            // as the file name followed by the line in parentheses.
            sb.AppendLine("");
            sb.Append("SourceFile = ");
            sb.AppendLine(this.SourceFile + "(" + this.SourceLine.ToString() + ")");
            return sb.ToString();
        }
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        public override MCDError Error
        {
            get
            {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct tmp_out = new ObjectInfo_Struct();
                IntPtr retval = CSWrap.CSNIDTS_DtsException_getError(Handle, out tmp_out);
                if (retval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(retval);
                return DTS_ObjectMapper.createObject(tmp_out.m_handle, tmp_out.m_type) as DtsError;
            }
        }
        public override String SourceFile
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct tmp_out = new String_Struct();
                IntPtr retval = CSWrap.CSNIDTS_DtsException_getSourceFile(Handle, out tmp_out);
                if (retval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(retval);
                // The native call fills a String_Struct, and makeString converts it into the
                // managed string returned.
                return tmp_out.makeString();
            }
        }
        public override uint SourceLine
        {
            get
            {
                System.GC.KeepAlive(this);
                UInt32 value;
                IntPtr retval = CSWrap.CSNIDTS_DtsException_getSourceLine(Handle, out value);
                if (retval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(retval);
                return value;
            }
        }
        public override MCDObjectType ObjectType
        {
            get
            {
                System.GC.KeepAlive(this);
                MCDObjectType value;
                IntPtr retval = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out value);
                if (retval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(retval);
                return value;
            }
        }
    }
}
