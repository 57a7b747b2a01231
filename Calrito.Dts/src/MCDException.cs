/*
 * Defines an abstract exception base that is also an MCDObject and disposable, plus six abstract
 * categories that callers can catch separately; every class here is abstract, so only derived
 * types can be thrown.
 */
using System;
using Calrito.Dts;

public  abstract class MCDException: System.Exception, MCDObject, System.IDisposable
{

    protected MCDException():base () {}

    public void Dispose()
        {
            Dispose(true);
        }
    /// <summary>
    /// Empty here, so Dispose has no effect unless a derived type overrides this.
    /// </summary>
    protected virtual void Dispose(bool disposing) 
{
}

    /// <summary>
    /// Each concrete exception must supply the error, its source location and its object type.
    /// </summary>
    abstract public MCDError Error {get;}
    abstract public string SourceFile {get;}
    abstract public UInt32 SourceLine {get;}
    abstract public MCDObjectType ObjectType { get;}
}

    public  abstract class MCDParameterizationException:MCDException {
        protected MCDParameterizationException():base(){}
    }
    public  abstract class MCDDatabaseException:MCDException {
        protected MCDDatabaseException():base(){}
    }
    public  abstract class MCDProgramViolationException:MCDException {
        protected MCDProgramViolationException():base(){}
    }
    public  abstract class MCDSystemException:MCDException {
        protected MCDSystemException():base(){}
    }
    public  abstract class MCDCommunicationException:MCDException {
        protected MCDCommunicationException():base(){}
    }
    public  abstract class MCDShareException:MCDException {
        protected MCDShareException():base(){}
    }
