/*
 * Forwards native primitive events for a flash job to managed subscribers through ten events that
 * share one native listener. When the shared handler_count is zero, each public event's add
 * accessor appends the delegate and obtains a listener id from CSWrap.CSNIDTS_setEventListener.
 * Each remove accessor decrements the count only if the delegate list actually changed, and
 * releases that id once the count reaches zero. Each internal _on method invokes its backing
 * delegate under lock(this), with this job as sender, and reports whether anyone was subscribed.
 * Dispose, in the other part of the class, releases a listener that is still held.
 */
namespace Calrito.Dts
{
  using System;
  internal partial class DtsFlashJobImpl :
    DtsFlashJob
  {
    /// <summary>
    /// Counts handlers across all ten events together, not per event. For example, one
    /// PrimitiveError handler plus two PrimitiveHasResult handlers give 3, and the native listener
    /// stays registered until all three are removed.
    /// </summary>
    private uint handler_count = 0;
    /// <summary>
    /// Zero means no native listener is held. Remove accessors zero it under the lock before
    /// releasing the id, and Dispose zeroes it after its own release, so each path skips an id the
    /// other has already cleared.
    /// </summary>
    private uint listener_handle = 0;
    /// <summary>
    /// Backing delegate that the public PrimitiveBufferOverflow accessors change and that
    /// _onPrimitiveBufferOverflow invokes.
    /// </summary>
    internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
    /// <summary>
    /// Returns true when at least one handler was attached and invoked, and false when the event
    /// had no subscribers. Handlers run while this object is locked, so an add or remove on another
    /// thread waits until they return.
    /// </summary>
    internal Boolean _onPrimitiveBufferOverflow (MCDDiagComPrimitive primitive, MCDLogicalLink link)
    {
      lock(this)
      {
        if (__PrimitiveBufferOverflow != null)
        {
          // The sender is this job, and primitive and link go into PrimitiveBufferOverflowArgs
          // unchanged. An exception from a handler propagates to the caller, so true is not
          // returned in that case.
          __PrimitiveBufferOverflow.Invoke(this, 
            new PrimitiveBufferOverflowArgs (primitive,link)
          );
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
    {
      add
      {
        // Adding the delegate and bumping the count happen in one locked step, so two threads
        // subscribing at once cannot both see a zero count and register two native listeners.
        lock(this)
        {
          __PrimitiveBufferOverflow += value;
          // Only the first handler across all events registers the native listener; later
          // handlers, on any of the ten events, only increment handler_count.
          if (handler_count == 0)
          {
            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
            if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
          }
          handler_count++;
        }
      }
      remove
      {
        // The id to release is captured inside the lock, but the native release runs after the
        // lock is left, so the lock is not held across that native call.
        uint? listener_to_release = null;
        lock(this)
        {
          // Removing a handler that was never added leaves the delegate unchanged and returns the
          // same reference, so the comparison with before keeps a no-op removal from lowering the
          // count. Example: add A (count 1), remove B, never added (still 1), remove A (0,
          // listener released).
          var before = __PrimitiveBufferOverflow;
          __PrimitiveBufferOverflow -= value;
          // The handler_count > 0 guard keeps the unsigned counter from wrapping below zero.
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveBufferOverflow))
          {
            handler_count--;
            if (handler_count == 0)
            {
              // listener_handle is zeroed inside the lock, so a concurrent add that now sees a
              // zero count requests a fresh listener instead of reusing the id about to be
              // released.
              listener_to_release = listener_handle;
              listener_handle = 0;
            }
          }
        }
        // A zero id means there is nothing to release, for example when Dispose has already
        // released and cleared it.
        if (listener_to_release.HasValue && listener_to_release.Value != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_to_release.Value);
          if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        }
      }
    }
    /// <summary>
    /// Same pattern as PrimitiveBufferOverflow, with only the delegate and argument types changed;
    /// it shares handler_count and listener_handle with every other event here.
    /// </summary>
    internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
    /// <summary>
    /// Takes the same primitive and link pair as _onPrimitiveBufferOverflow and wraps them in
    /// PrimitiveCanceledDuringExecutionArgs.
    /// </summary>
    internal Boolean _onPrimitiveCanceledDuringExecution (MCDDiagComPrimitive primitive, MCDLogicalLink link)
    {
      lock(this)
      {
        if (__PrimitiveCanceledDuringExecution != null)
        {
          __PrimitiveCanceledDuringExecution.Invoke(this, 
            new PrimitiveCanceledDuringExecutionArgs (primitive,link)
          );
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution
    {
      add
      {
        lock(this)
        {
          __PrimitiveCanceledDuringExecution += value;
          if (handler_count == 0)
          {
            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
            if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
          }
          handler_count++;
        }
      }
      // Removing this event's last handler releases the native listener only if no handler of any
      // other event remains, because the shared count must reach zero.
      remove
      {
        uint? listener_to_release = null;
        lock(this)
        {
          var before = __PrimitiveCanceledDuringExecution;
          __PrimitiveCanceledDuringExecution -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution))
          {
            handler_count--;
            if (handler_count == 0)
            {
              listener_to_release = listener_handle;
              listener_handle = 0;
            }
          }
        }
        if (listener_to_release.HasValue && listener_to_release.Value != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_to_release.Value);
          if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        }
      }
    }
    /// <summary>
    /// Backing delegate for PrimitiveCanceledFromQueue; its accessors below also adjust the shared
    /// count.
    /// </summary>
    internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
    internal Boolean _onPrimitiveCanceledFromQueue (MCDDiagComPrimitive primitive, MCDLogicalLink link)
    {
      lock(this)
      {
        if (__PrimitiveCanceledFromQueue != null)
        {
          __PrimitiveCanceledFromQueue.Invoke(this, 
            new PrimitiveCanceledFromQueueArgs (primitive,link)
          );
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// If another event already has a handler, adding one here does not call setEventListener
    /// again; the existing listener_handle serves both.
    /// </summary>
    public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue
    {
      add
      {
        lock(this)
        {
          __PrimitiveCanceledFromQueue += value;
          if (handler_count == 0)
          {
            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
            if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
          }
          handler_count++;
        }
      }
      remove
      {
        uint? listener_to_release = null;
        lock(this)
        {
          var before = __PrimitiveCanceledFromQueue;
          __PrimitiveCanceledFromQueue -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue))
          {
            handler_count--;
            if (handler_count == 0)
            {
              listener_to_release = listener_handle;
              listener_handle = 0;
            }
          }
        }
        if (listener_to_release.HasValue && listener_to_release.Value != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_to_release.Value);
          if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        }
      }
    }
    /// <summary>
    /// Backing delegate for PrimitiveError, the first event here whose arguments carry a third
    /// value, an MCDError.
    /// </summary>
    internal event OnPrimitiveError __PrimitiveError;
    /// <summary>
    /// The error object goes into PrimitiveErrorArgs unchanged, alongside primitive and link; the
    /// return value still reports only whether a handler existed.
    /// </summary>
    internal Boolean _onPrimitiveError (MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error)
    {
      lock(this)
      {
        if (__PrimitiveError != null)
        {
          __PrimitiveError.Invoke(this, 
            new PrimitiveErrorArgs (primitive,link,error)
          );
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveError PrimitiveError
    {
      add
      {
        lock(this)
        {
          __PrimitiveError += value;
          if (handler_count == 0)
          {
            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
            if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
          }
          handler_count++;
        }
      }
      // Uses the same reference comparison as above, so removing an unsubscribed handler from
      // PrimitiveError changes neither the count nor the listener.
      remove
      {
        uint? listener_to_release = null;
        lock(this)
        {
          var before = __PrimitiveError;
          __PrimitiveError -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveError))
          {
            handler_count--;
            if (handler_count == 0)
            {
              listener_to_release = listener_handle;
              listener_handle = 0;
            }
          }
        }
        if (listener_to_release.HasValue && listener_to_release.Value != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_to_release.Value);
          if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        }
      }
    }
    internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
    /// <summary>
    /// Carries an MCDResultState in addition to primitive and link, like _onPrimitiveHasResult and
    /// _onPrimitiveTerminated below.
    /// </summary>
    internal Boolean _onPrimitiveHasIntermediateResult (MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
    {
      lock(this)
      {
        if (__PrimitiveHasIntermediateResult != null)
        {
          __PrimitiveHasIntermediateResult.Invoke(this, 
            new PrimitiveHasIntermediateResultArgs (primitive,link,resultstate)
          );
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult
    {
      add
      {
        lock(this)
        {
          __PrimitiveHasIntermediateResult += value;
          if (handler_count == 0)
          {
            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
            if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
          }
          handler_count++;
        }
      }
      remove
      {
        uint? listener_to_release = null;
        lock(this)
        {
          var before = __PrimitiveHasIntermediateResult;
          __PrimitiveHasIntermediateResult -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult))
          {
            handler_count--;
            if (handler_count == 0)
            {
              listener_to_release = listener_handle;
              listener_handle = 0;
            }
          }
        }
        if (listener_to_release.HasValue && listener_to_release.Value != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_to_release.Value);
          if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        }
      }
    }
    internal event OnPrimitiveHasResult __PrimitiveHasResult;
    /// <summary>
    /// Same three-argument shape as the intermediate-result dispatcher, differing only in the
    /// argument type, PrimitiveHasResultArgs.
    /// </summary>
    internal Boolean _onPrimitiveHasResult (MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
    {
      lock(this)
      {
        if (__PrimitiveHasResult != null)
        {
          __PrimitiveHasResult.Invoke(this, 
            new PrimitiveHasResultArgs (primitive,link,resultstate)
          );
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveHasResult PrimitiveHasResult
    {
      add
      {
        lock(this)
        {
          __PrimitiveHasResult += value;
          if (handler_count == 0)
          {
            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
            if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
          }
          handler_count++;
        }
      }
      remove
      {
        uint? listener_to_release = null;
        lock(this)
        {
          var before = __PrimitiveHasResult;
          __PrimitiveHasResult -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasResult))
          {
            handler_count--;
            if (handler_count == 0)
            {
              listener_to_release = listener_handle;
              listener_handle = 0;
            }
          }
        }
        if (listener_to_release.HasValue && listener_to_release.Value != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_to_release.Value);
          if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        }
      }
    }
    internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
    /// <summary>
    /// The info string passes into PrimitiveJobInfoArgs as received, with no conversion or null
    /// check here.
    /// </summary>
    internal Boolean _onPrimitiveJobInfo (MCDDiagComPrimitive primitive, MCDLogicalLink link, string info)
    {
      lock(this)
      {
        if (__PrimitiveJobInfo != null)
        {
          __PrimitiveJobInfo.Invoke(this, 
            new PrimitiveJobInfoArgs (primitive,link,info)
          );
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveJobInfo PrimitiveJobInfo
    {
      add
      {
        lock(this)
        {
          __PrimitiveJobInfo += value;
          if (handler_count == 0)
          {
            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
            if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
          }
          handler_count++;
        }
      }
      remove
      {
        uint? listener_to_release = null;
        lock(this)
        {
          var before = __PrimitiveJobInfo;
          __PrimitiveJobInfo -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveJobInfo))
          {
            handler_count--;
            if (handler_count == 0)
            {
              listener_to_release = listener_handle;
              listener_handle = 0;
            }
          }
        }
        if (listener_to_release.HasValue && listener_to_release.Value != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_to_release.Value);
          if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        }
      }
    }
    internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
    /// <summary>
    /// progress is a single byte, the same type that the Progress property reads from the native
    /// job.
    /// </summary>
    internal Boolean _onPrimitiveProgressInfo (MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress)
    {
      lock(this)
      {
        if (__PrimitiveProgressInfo != null)
        {
          __PrimitiveProgressInfo.Invoke(this, 
            new PrimitiveProgressInfoArgs (primitive,link,progress)
          );
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveProgressInfo PrimitiveProgressInfo
    {
      add
      {
        lock(this)
        {
          __PrimitiveProgressInfo += value;
          if (handler_count == 0)
          {
            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
            if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
          }
          handler_count++;
        }
      }
      remove
      {
        uint? listener_to_release = null;
        lock(this)
        {
          var before = __PrimitiveProgressInfo;
          __PrimitiveProgressInfo -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveProgressInfo))
          {
            handler_count--;
            if (handler_count == 0)
            {
              listener_to_release = listener_handle;
              listener_handle = 0;
            }
          }
        }
        if (listener_to_release.HasValue && listener_to_release.Value != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_to_release.Value);
          if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        }
      }
    }
    internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
    /// <summary>
    /// A two-argument dispatcher like the buffer-overflow and cancellation ones, wrapping primitive
    /// and link in PrimitiveRepetitionStoppedArgs.
    /// </summary>
    internal Boolean _onPrimitiveRepetitionStopped (MCDDiagComPrimitive primitive, MCDLogicalLink link)
    {
      lock(this)
      {
        if (__PrimitiveRepetitionStopped != null)
        {
          __PrimitiveRepetitionStopped.Invoke(this, 
            new PrimitiveRepetitionStoppedArgs (primitive,link)
          );
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped
    {
      add
      {
        lock(this)
        {
          __PrimitiveRepetitionStopped += value;
          if (handler_count == 0)
          {
            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
            if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
          }
          handler_count++;
        }
      }
      remove
      {
        uint? listener_to_release = null;
        lock(this)
        {
          var before = __PrimitiveRepetitionStopped;
          __PrimitiveRepetitionStopped -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped))
          {
            handler_count--;
            if (handler_count == 0)
            {
              listener_to_release = listener_handle;
              listener_handle = 0;
            }
          }
        }
        if (listener_to_release.HasValue && listener_to_release.Value != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_to_release.Value);
          if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        }
      }
    }
    internal event OnPrimitiveTerminated __PrimitiveTerminated;
    /// <summary>
    /// Last of the ten dispatchers; like the others, it holds the lock for the whole invocation and
    /// returns false when PrimitiveTerminated has no subscribers.
    /// </summary>
    internal Boolean _onPrimitiveTerminated (MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
    {
      lock(this)
      {
        if (__PrimitiveTerminated != null)
        {
          __PrimitiveTerminated.Invoke(this, 
            new PrimitiveTerminatedArgs (primitive,link,resultstate)
          );
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveTerminated PrimitiveTerminated
    {
      add
      {
        lock(this)
        {
          __PrimitiveTerminated += value;
          if (handler_count == 0)
          {
            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
            if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
          }
          handler_count++;
        }
      }
      // Removing the final remaining handler of any event, including this one, is what releases
      // the shared listener.
      remove
      {
        uint? listener_to_release = null;
        lock(this)
        {
          var before = __PrimitiveTerminated;
          __PrimitiveTerminated -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveTerminated))
          {
            handler_count--;
            if (handler_count == 0)
            {
              listener_to_release = listener_handle;
              listener_handle = 0;
            }
          }
        }
        // If the release fails, the exception is thrown after the count and listener_handle have
        // already been cleared, so the managed side no longer holds that id.
        if (listener_to_release.HasValue && listener_to_release.Value != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_to_release.Value);
          if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        }
      }
    }
  }
}
