using System;

namespace Calrito.Dts {
/// <summary>
/// Implements an MCDDbCompuScale [A_DIAG-DB.67] <p>
/// One COMPU-SCALE of a COMPU-METHOD
/// </summary>
	internal class DtsDbCompuScaleImpl :
          MappedObject,
          DtsDbCompuScale
         {
           /// <summary>
           /// Zero means no native object is mapped. It is set by the constructor and cleared by
           /// Dispose.
           /// </summary>
           protected IntPtr m_dtsHandle = IntPtr.Zero;
           /// <summary>
           /// Constructor
           /// </summary>
           /// <param name="handle">handle to native DTS block</param>
           public DtsDbCompuScaleImpl (IntPtr handle)
           : base ()  
           {
             // Handle must be set first, because registration uses it as the mapper key.
             Handle = handle;
             DTS_ObjectMapper.registerObject(Handle, this);
           }  // DtsDbCompuScaleImpl
           /// <summary>
           /// Dispose all resources
           /// </summary>
           public void Dispose ()
           {
             Dispose (true);
             GC.SuppressFinalize(this);
           }  // Dispose
           /// <summary>
           /// Dispose managed resources
           /// </summary>
           /// <param name="disposing">true to dispose managed objects</param>
           protected virtual void Dispose (bool disposing)
           {
             // The zero check makes repeated Dispose calls do nothing after the first.
             if (Handle != IntPtr.Zero)
             {
               DTS_ObjectMapper.unregisterObject(Handle);
               // Later getters pass the zero handle to the native side.
               Handle = IntPtr.Zero;
             }
           }  // Dispose
           /// <summary>
           /// Destructor - should never be called
           /// </summary>
          ~DtsDbCompuScaleImpl ()
          {
            Dispose (false);
          }

    /// <summary>
    /// Handle to DTS object
    /// </summary>
    public IntPtr Handle 
    { 
      get
      {
        return m_dtsHandle;
      }
      set
      {
        m_dtsHandle = value;
      }
    }  // property Handle

    /// <summary>
    /// The short label belongs to a COMPU-SCALE of a COMPU-METHOD. 
    /// It is showed if the COMPU-SCALE is selected.
    /// </summary>
    public string ShortLabel 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        // The getter does not check IsShortLabelValid. The label only has meaning when that flag
        // is true.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getShortLabel(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute ShortLabel

    /// <summary>
    /// if true the description of this COMPU-SCALE setting is existent and has to 
    /// be available via the ’Description’ attribute.
    /// </summary>
    public bool IsDescriptionValid 
    {
      get
      {
        GC.KeepAlive(this);

        bool outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_isDescriptionValid(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute IsDescriptionValid

    /// <summary>
    /// if true the label of this COMPU-SCALE setting is existent and has to be 
    /// available see Short Label of COMPU CONST or RATIONAL FUNCTION
    /// </summary>
    public bool IsShortLabelValid 
    {
      get
      {
        GC.KeepAlive(this);

        bool outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_isShortLabelValid(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute IsShortLabelValid

    /// <summary>
    /// A description for a COMPU-SCALE setting
    /// </summary>
    public string Description 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        // The getter does not consult IsDescriptionValid. Check that flag first.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getDescription(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute Description

    /// <summary>
    /// if true the attribute CompuInverseValue of the COMPU-SCALE element has to 
    /// be set. Otherwise the value is invalid.
    /// </summary>
    public bool IsCompuInverseValueValid 
    {
      get
      {
        GC.KeepAlive(this);

        bool outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_isCompuInverseValueValid(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute IsCompuInverseValueValid

    /// <summary>
    /// The inverted value belongs to a COMPU-SCALE of a COMPU-METHOD. 
    /// It is showed if this COMPU-SCALE is selected.<p>
    /// A COMPU-INVERSE-VALUE can be a numeric value, 
    /// mapped int the database as DtsDbCompuValue 
    /// or a textual value, mapped in the database as a DtsDbCompuValues.
    /// </summary>
    public MCDValue CompuInverseValue 
    {
      get
      {
        GC.KeepAlive(this);

        ObjectInfo_Struct outValue = new ObjectInfo_Struct();
        // The native call is made whether or not IsCompuInverseValueValid is true. Per the
        // summary, the value is invalid when that flag is false.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getCompuInverseValue(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        // createObject maps the returned handle and type to a wrapper. The as cast yields null
        // instead of throwing if that wrapper is not a DtsValue.
        MCDValue retVal = DTS_ObjectMapper.createObject(outValue.m_handle, outValue.m_type) as DtsValue;
      
        return retVal;
      }
    }  // attribute CompuInverseValue

    /// <summary>
    /// if true the attribute CompuConstValue of the COMPU-SCALE element has to be 
    /// set. Otherwise the value is invalid.
    /// </summary>
    public bool IsCompuConstValueValid 
    {
      get
      {
        GC.KeepAlive(this);

        bool outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_isCompuConstValueValid(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute IsCompuConstValueValid

    /// <summary>
    /// The constant value belongs to a COMPU-SCALE of a COMPU-METHOD. 
    /// It is showed if the COMPU-SCALE is selected.<p>
    /// A COMPU-CONST-VALUE can be a numeric value, 
    /// mapped int the database as DtsDbCompuValue 
    /// or a textual value, mapped in the database as a DtsDbCompuValues.
    /// </summary>
    public MCDValue CompuConstValue 
    {
      get
      {
        GC.KeepAlive(this);

        ObjectInfo_Struct outValue = new ObjectInfo_Struct();
        // The getter does not check IsCompuConstValueValid. Read the flag first, because the value
        // is otherwise invalid.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getCompuConstValue(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        // Null, not an exception, when the mapped object is not a DtsValue.
        MCDValue retVal = DTS_ObjectMapper.createObject(outValue.m_handle, outValue.m_type) as DtsValue;
      
        return retVal;
      }
    }  // attribute CompuConstValue

    /// <summary>
    /// if true the attribute LowerLimit of the COMPU-SCALE element has to be 
    /// set. Otherwise the value is invalid.
    /// </summary>
    public bool IsLowerLimitValid 
    {
      get
      {
        GC.KeepAlive(this);

        bool outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_isLowerLimitValid(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute IsLowerLimitValid

    /// <summary>
    /// The measurement range belongs to a COMPU-SCALE of a COMPU-Method. 
    /// It is showed if this COMPU-SCALE is selected. The measurement range 
    /// of a COMPU-SCALE is defined by a lower and upper limit.
    /// </summary>
    public DtsDbLimit LowerLimit 
    {
      get
      {
        GC.KeepAlive(this);

        ObjectInfo_Struct outValue = new ObjectInfo_Struct();
        // Made without checking IsLowerLimitValid. The result is null if the mapped object is not
        // a DtsDbLimit.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getLowerLimit(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        DtsDbLimit retVal = DTS_ObjectMapper.createObject(outValue.m_handle, outValue.m_type) as DtsDbLimit;
      
        return retVal;
      }
    }  // attribute LowerLimit

    /// <summary>
    /// if true the attribute UpperLimit of the COMPU-SCALE element has to be 
    /// set. Otherwise the value is invalid.
    /// </summary>
    public bool IsUpperLimitValid 
    {
      get
      {
        GC.KeepAlive(this);

        bool outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_isUpperLimitValid(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute IsUpperLimitValid

    /// <summary>
    /// The measurement range belongs to a COMPU-SCALE of a COMPU-Method. 
    /// It is showed if this COMPU-SCALE is selected. The measurement range 
    /// of a COMPU-SCALE is defined by a lower and upper limit.
    /// </summary>
    public DtsDbLimit UpperLimit 
    {
      get
      {
        GC.KeepAlive(this);

        ObjectInfo_Struct outValue = new ObjectInfo_Struct();
        // Made without checking IsUpperLimitValid. The result is null if the mapped object is not
        // a DtsDbLimit.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getUpperLimit(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        DtsDbLimit retVal = DTS_ObjectMapper.createObject(outValue.m_handle, outValue.m_type) as DtsDbLimit;
      
        return retVal;
      }
    }  // attribute UpperLimit

    /// <summary>
    /// The conversion formula of a rational function may be described by up to 
    /// MAX-NUMBER-OF-COEFF coefficient sets. 
    /// Each coefficient set shall consist of a numerator polynomial and a denominator 
    ///polynomial. The numerator polynomial shall be defined by MAX-NUMBER-OF-COEFF 
    /// numerator coefficients where coefficient SCALE-COEFF_NUMERATOR_i multiplies 
    /// (PhysValue/COMPU-DENOM)^i. The denominator polynomial shall be defined by 
    /// MAX-NUMBER-OF-COEFF denominator coefficients where coefficient 
    /// SCALE-COEFF_DENOMINATOR_i multiplies (PhysValue/COMPU-DENOM)^i.
    /// </summary>
    public uint CompuNumeratorCount 
    {
      get
      {
        GC.KeepAlive(this);

        uint outValue;
        // This count bounds GetCompuNumeratorAt. For example, a count of 3 allows indices 0, 1 and
        // 2, and a count of 0 allows none.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getCompuNumeratorCount(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute CompuNumeratorCount

    /// <summary>
    /// The conversion formula of a rational function may be described 
    /// by up to MAX-NUMBER-OF-COEFF coefficient sets. 
    /// Each coefficient set shall consist of a numerator polynomial and 
    /// a denominator polynomial.<p>
    /// The denominator polynomial shall be defined by MAX-NUMBER-OF-COEFF
    /// denominator coefficients where coefficient SCALE-COEFF_DENOMINATOR_i 
    /// multiplies (PhysValue/COMPU-DENOM)^i.
    /// </summary>
    public uint CompuDenominatorCount 
    {
      get
      {
        GC.KeepAlive(this);

        uint outValue;
        // This count bounds GetCompuDenominatorAt. For example, a count of 2 allows indices 0 and
        // 1.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getCompuDenominatorCount(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute CompuDenominatorCount

    /// <summary>
    /// Returns a numerator component value of the CompuScale.<p>
    /// The conversion formula of a rational function may be described 
    /// by up to MAX-NUMBER-OF-COEFFY coefficient sets. 
    /// Each coefficient set shall consist of a numerator polynomial and a 
    /// denominator polynomial. The numerator polynomial shall be defined 
    /// by MAX-NUMBER-OF-COEFFY numerator coefficients where coefficient 
    /// SCALE-COEFF_NUMERATOR_i multiplies (PhysValue/COMPU-DENOM)^i.
    /// </summary>
    /// <param name="idx">
    /// The index needs to be a value within [0, CompuNumeratorCount)
    /// </param>
    public double GetCompuNumeratorAt(uint idx)
    {
      GC.KeepAlive(this);

      double outValue;
      // idx is passed on without a range check here, so keeping it within [0, CompuNumeratorCount)
      // is up to the caller. Any error the native side reports surfaces as an MCDException. By the
      // formula above, numerators {0, 2} with denominators {1} give 2x / 1 for x =
      // PhysValue/COMPU-DENOM, so x = 3 yields 6.
      IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getCompuNumeratorAt(Handle, idx, out outValue);
      if (native_error != IntPtr.Zero) 
      {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
      }
      return outValue;
    }  // GetCompuNumeratorAt

    /// <summary>
    /// Returns a denominator component value of the CompuScale.<p>
    /// The conversion formula of a rational function may be described 
    /// by up to MAX-NUMBER-OF-COEFFS coefficient sets. 
    /// Each coefficient set shall consist of a numerator polynomial and a 
    /// denominator polynomial.<p>
    /// The denominator polynomial shall be defined by MAX-NUMBER-OF-COEFFS 
    /// denominator coefficients where coefficient SCALE-COEFF_DENOMINATOR_i 
    /// multiplies (PhysValue/COMPU-DENOM)^i.
    /// </summary>
    /// <param name="idx">
    /// The index needs to be a value within [0, CompuDenominatorCount)
    /// </param>
    public double GetCompuDenominatorAt(uint idx)
    {
      GC.KeepAlive(this);

      double outValue;
      // idx is not range-checked here and must stay within [0, CompuDenominatorCount). A native
      // error is thrown as an MCDException.
      IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getCompuDenominatorAt(Handle, idx, out outValue);
      if (native_error != IntPtr.Zero) 
      {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
      }
      return outValue;
    }  // GetCompuDenominatorAt

    /// <summary>
    /// Returns the list of denominator as string in XML format.<p>
    /// Represents enumeration as attribute 'DENOMINATOR' 
    /// in the 'COMPU-DENOMINATOR' child tag of the 'COMPU-SCALE' tag.
    /// Could be null if there's no denominator.<p>
    /// An example of the returned attribute value: 
    /// <COMPU-DENOMINATOR>
    ///   <V>1.0</V>
    ///   <V>5.3</V>
    /// </COMPU-DENOMINATOR>
    /// </summary>
    public string CompuDenominatorsAsString 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        // This returns the denominators as XML text with one V element per coefficient. For
        // example, the values 1.0 and 5.3 give two V elements. GetCompuDenominatorAt reads them
        // one at a time as doubles.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getCompuDenominatorsAsString(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute CompuDenominatorsAsString

    /// <summary>
    /// Returns the list of numerators as string in XML format. <p>
    /// Represents enumeration as attribute 'NUMERATOR' 
    /// in the 'COMPU-NUMERATOR' child tag of the 'COMPU-SCALE' tag.
    /// Could be null if there's no numerator.<p>
    /// An example of the returned attribute value: 
    /// <COMPU-NUMERATOR> // Mandatory
    ///   <V>1.0</V> // Mandatory
    ///  <V>5.3</V>
    /// </COMPU-NUMERATOR>
    /// </summary>
    public string CompuNumeratorsAsString 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        // This is the XML counterpart of GetCompuNumeratorAt. For example, numerators 1.0 and 5.3
        // give two V elements.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScale_getCompuNumeratorsAsString(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute CompuNumeratorsAsString

    /// <summary>
    /// Returns the object Type (the class of this object)
    /// </summary>
    public MCDObjectType ObjectType 
    {
      get
      {
        GC.KeepAlive(this);

        MCDObjectType outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute ObjectType

    /// <summary>
    /// Returns the Unique number of this object, unique within the given Database
    /// </summary>
    public uint ObjectID 
    {
      get
      {
        GC.KeepAlive(this);

        uint outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute ObjectID
  }  // end of DtsDbCompuScaleImpl
}  // end of namespace Calrito.Dts
