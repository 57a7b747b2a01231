namespace Calrito.Dts
{
	using System;
	using System.Text;
	/// <summary>
	/// This class wraps the unmanaged Dts system exception class
	/// </summary>
	public abstract class DtsSystemException : MCDSystemException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		protected DtsSystemException() { }

	}

	internal class DtsSystemExceptionImpl : DtsSystemException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="handle">a handle to a dtm object</param>
		public DtsSystemExceptionImpl(IntPtr handle)
		{
			// The handle must be set first, because registration maps this handle to this object.
			this.Handle = handle;
            // register this object now, because it is immediately utilized
            DTS_ObjectMapper.registerObject(this.Handle, this);
		}
		/// <summary>
		/// Partial Dispose method for system exception class
		/// </summary>
		/// <param name="disposing">disposing managed resources</param>
		protected override void Dispose(bool disposing)
		{
			if (this.Handle != IntPtr.Zero)
			{
			    DTS_ObjectMapper.unregisterObject(this.Handle);
			    this.Handle = IntPtr.Zero;
			}
		}
		/// <summary>
		/// The object finalizer will dispose unmanaged resources
		/// </summary>
		~DtsSystemExceptionImpl()
		{
			// false means only unmanaged state is released here.
			this.Dispose(false);
		}

		/// <summary>
		/// A string that summarizes the exception
		/// </summary>
		public override string Message 
		{
		    get
		    {
		        // Each part of the text comes from a native call, so reading Message can throw the
		        // exception produced by a failed call instead of returning text.
		        return ToString();   
		    }
		} // Message

 		/// <summary>
		/// Returns a string representation of the DTS exception
		/// </summary>
		/// <returns>a string representation of the DTS exception</returns>
		public override string ToString()
		{
			MCDError error = this.Error;

            StringBuilder sb = new StringBuilder();
            // The code is cast to int so the number prints rather than the enum name.
            sb.AppendLine(error.CodeDescription.ToString() + " (code = " + ((int)error.Code).ToString() + ")");
            sb.Append("Severity = "); sb.AppendLine(error.Severity.ToString());
            sb.Append("VendorCodeDescription = ");  sb.AppendLine(error.VendorCodeDescription + " (code = " + error.VendorCode.ToString() + ")");
            // A blank line separates the error details from the source location.
            sb.AppendLine("");
            // Printed as "file(line)".
            sb.Append("SourceFile = ");  sb.AppendLine(this.SourceFile + "(" + this.SourceLine.ToString() + ")");
            return sb.ToString();
		} // ToString

        /// <summary>
        /// Handle to of the mapped unmanaged object
        /// To be used with the C-Interface
        /// </summary>
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        /// <summary>
        /// Handle to of the mapped unmanaged object
        /// To be used with the C-Interface
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

		/// <summary>
		/// Returns an IMCDError object that describes the DTS Exception
		/// </summary>
		public override MCDError Error 
		{
			get	
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct outval = new ObjectInfo_Struct();
				// A non-zero return is a native error handle and means the call failed; on success
				// it is zero and the result is in outval.
				IntPtr err_handle = CSWrap.CSNIDTS_DtsException_getError(Handle,out outval);
				if(err_handle != IntPtr.Zero)
				{
					// The native failure becomes a managed exception, so this getter never returns
					// a partial result.
					throw DTS_ObjectMapper.createException(err_handle);
				}
				// The wrapper is built from the handle and type the native layer reports.
				return DTS_ObjectMapper.createObject(outval.m_handle, outval.m_type) as DtsError;
			}
		} // Error

		/// <summary>
		/// Returns the DTS implementation source code containing the method where the exception was raised
		/// </summary>
		public override string SourceFile 
		{
			get	
			{
				GC.KeepAlive(this);
				String_Struct sourceStruct = new String_Struct();
				
				IntPtr error = CSWrap.CSNIDTS_DtsException_getSourceFile(this.Handle, out sourceStruct);
				
				if(error != IntPtr.Zero) 
				{
					Exception ex = DTS_ObjectMapper.createException(error);
					throw ex;
				}
				return sourceStruct.makeString();
		
			}
		} // SourceFile

		/// <summary>
		/// Returns the source code line relative to the implementation source code
		/// </summary>
		public override uint SourceLine 
		{
			get	
			{
				GC.KeepAlive(this);
				uint val = 0;
				
				// Same convention: zero means val holds the line.
				IntPtr error = CSWrap.CSNIDTS_DtsException_getSourceLine(this.Handle, out val);
				
				if(error != IntPtr.Zero) 
				{
					Exception ex = DTS_ObjectMapper.createException(error);
					throw ex;
				}
				return val;
			}
		} // SourceLine

		/// <summary>
		/// Returns the dts object type
		/// </summary>
		public override MCDObjectType ObjectType 
		{
			get	
			{
				GC.KeepAlive(this);

				MCDObjectType type;				
				
				IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out type);

				if(error != IntPtr.Zero) 
				{
					Exception ex = DTS_ObjectMapper.createException(error);
					throw ex;
				}
				return type;
			}
		} // ObjectType
	}
}
