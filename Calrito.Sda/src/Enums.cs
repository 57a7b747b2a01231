using System;
using Calrito.Sda;

namespace Calrito.Sda
{

    /// <summary>
    /// Helper class which provides presorting of the dtc information, so that the dtc id is unique.
    /// </summary>
    public class SupportedDtcResult : System.IComparable
    {
        /// <summary>
        /// Displays the state of the SupportedDTCs subnode you are reading the information from. ExecutionState is set to statuses listed in the Result Codes.
        /// </summary>
        public ExecutionState ExecutionState { get; set; }

        /// <summary>
        /// Contains SDA error information. See Error Messages.
        /// </summary>
        public SdaError Error { get; set; }

        /// <summary>
        /// SupportedDtcResult.DtcInfos includes the DTC status byte and DTC status bits for the Supported DTCs (UDS, OBD) subnode. Every DTC contains its unique code and related status information.
        /// For more information, see Diagnostic Trouble Codes (DTCs), UDS Status Information, UDS Freeze Frame Information, and UDS Application Data Information.
        /// </summary>
        public DtcResult[] DtcInfos { get; set; }

        /// <summary>
        /// Displays the Supported DTCs (UDS, OBD) node name.
        /// </summary>
        public string Target { get; set; } = "";

        /// <summary>
        /// Orders by ExecutionState, then Target, then Error, then DtcInfos. The first field that
        /// differs decides the result. Two results that tie on all four count as the same entry
        /// when the list is presorted.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            // Any instance sorts after a null argument, as IComparable requires, so nulls collect
            // at the front of a sorted list.
            if (obj == null)
            {
                return 1;
            }
            // The as-cast also accepts subclasses. Any other type gives null and ends in the throw
            // below instead of being ranked.
            SupportedDtcResult other = obj as SupportedDtcResult;
            if (other == null)
            {
                // The thrown type is Exception itself, so a handler for ArgumentException does not
                // see it. Array.Sort and List<T>.Sort pass it on wrapped in an
                // InvalidOperationException.
                throw (new Exception("Cannot compare these items!"));
            }
            int result;
            // Every field result is folded to exactly -1 or 1. Callers can rely on seeing only -1,
            // 0 or 1, whatever size the field comparison returns.
            result = ExecutionState.CompareTo(other.ExecutionState);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // string.CompareTo compares by the current culture, so the order of Target values can
            // change with the thread culture. The property starts as an empty string. A null set
            // later would throw NullReferenceException here.
            result = Target.CompareTo(other.Target);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // A missing Error sorts before a present one. Two missing Errors tie, and the
            // comparison moves on to DtcInfos.
            if (Error == null)
            {
                if (other.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Error == null)
                {
                    return 1;
                }
                result = Error.CompareTo(other.Error);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            // A null DtcInfos sorts before any array, including an empty one. Two null arrays tie.
            if (DtcInfos == null)
            {
                if (other.DtcInfos != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.DtcInfos == null)
                {
                    return 1;
                }
                // Length decides before content, so a result with two DTCs always sorts before one
                // with three, whatever the codes.
                result = DtcInfos.Length.CompareTo(other.DtcInfos.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                // Both lengths are equal here, so indexing other.DtcInfos cannot run past its end.
                // A null element on this side would throw NullReferenceException.
                for (int i = 0; i < DtcInfos.Length; i++)
                {
                    result = DtcInfos[i].CompareTo(other.DtcInfos[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }

                }
            }
            return 0;
        }
    }
    /// <summary>
    /// Helper class which provides presorting of the monitoring results, so that the list is unique.
    /// </summary>
    public class PduMonitoringItem : System.IComparable
    {
        /// <summary>
        /// Returns the type of the MVCI protocol message indication. This parameter is part of the PduMonitoringItem struct, which is used with the SdaMVCI.PduEventCollect method.
        /// </summary>
        public PduMonitorMessageType Type { get; set; }

        /// <summary>
        /// Returns the exact protocol message which has been sent or received. By reading this parameter, you can check exactly which messages are exchanged between ECU and diagnostic device. This parameter is part of the PduMonitoringItem struct, which is used with the SdaMVCI.PduEventCollect method.
        /// </summary>
        public byte[] Message { get; set; }

        /// <summary>
        /// Displays the MVCI server error. This parameter is part of the PduMonitoringItem struct, which is used with the SdaMVCI.PduEventCollect method.
        /// </summary>
        public MvciServerError MvciError { get; set; }

        /// <summary>
        /// Returns the timestamp of the PDU-I/O collection. The parameter is part of the <see cref="PduMonitoringItem"></see> struct which is used with the SdaMVCI.PduEventCollect method.
        /// </summary>
        public ulong Timestamp { get; set; }

        /// <summary>
        /// SDA Server Name
        /// </summary>
        public string Source { get; set; } = "";

        /// <summary>
        /// Handle of the PDU Transmit message
        /// </summary>
        public string Service { get; set; } = "";


        /// <summary>
        /// Additional Error format for client side error information
        /// </summary>
        public string AdditionalError { get; set; } = "";

        /// <summary>
        /// Orders by Type, Message, MvciError, Source, Service and AdditionalError, in that order.
        /// Timestamp takes no part, so two indications that differ only in time compare as equal
        /// and count as one item.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            PduMonitoringItem other = obj as PduMonitoringItem;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int result;
            result = Type.CompareTo(other.Type);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // Messages order in three steps: a null Message comes first, then a shorter one before
            // a longer one, then byte by byte as unsigned values. Example: {0x7F} sorts before
            // {0x01, 0x00}, because the length decides before any content, and {0x10, 0x02} sorts
            // before {0x10, 0x03}.
            int length;
            if (Message == null)
            {
                if (other.Message != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Message == null)
                {
                    return 1;
                }
                length = Message.Length;
                result = length.CompareTo(other.Message.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                for (int i = 0; i < Message.Length; i++)
                {
                    result = Message[i].CompareTo(other.Message[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            // A null MvciError sorts before a present one. The error is compared only when both
            // are set.
            if (MvciError == null)
            {
                if (other.MvciError != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.MvciError == null)
                {
                    return 1;
                }
                result = MvciError.CompareTo(other.MvciError);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }

            // Source, Service and AdditionalError are compared as culture-sensitive text and must
            // not be null. They start as empty strings.
            result = Source.CompareTo(other.Source);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Service.CompareTo(other.Service);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = AdditionalError.CompareTo(other.AdditionalError);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            return 0;
        }

    }
    /// <summary>
    /// Used in pdu-mode to get ECU and bus responses on diagnostic services called via Service calls (create) with Service Request Tag. This type describes combinations of ECU responses that should be returned to the user.
    /// If you register a response via POST /Service/response-{n}/Name=POS_RESPONSE, SDA will return true for request Tags FULL_RESPONSES, POS_RESPONSES, POS_RESPONSES_FOR_EACH_REQUEST, FIRST_POS_RESPONSE_POLL, and FIRST_POS_RESPONSE_BLOCKING.
    /// For more information, see Logging Diagnostic Requests and ECU Responses.
    /// </summary>
    public class ResponseInfo : NamedItem, System.IComparable
    {
        /// <summary>
        /// ResponseTypes
        /// </summary>
        public ResponseType Type { get; set; }

        /// <summary>
        /// Returns all parameters and values of the response to the request.
        /// </summary>
        public ParameterInfo[] Parameters { get; set; }

        /// <summary>
        /// NamedItem fields rank first, then Type, then Parameters. The null check comes before the
        /// base call, so the base comparison never receives null from here.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ResponseInfo other;
            int result = base.CompareTo(obj);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // The type check comes after the base comparison. An argument of another type reaches
            // this throw only when the base ranks the two as equal.
            other = obj as ResponseInfo;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }

            result = Type.CompareTo(other.Type);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            if (Parameters == null)
            {
                if (other.Parameters != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Parameters == null)
                {
                    return 1;
                }
                result = Parameters.Length.CompareTo(other.Parameters.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                // Parameters are compared pairwise in index order. The same parameters in a
                // different order do not tie.
                for (int i = 0; i < Parameters.Length; i++)
                {
                    result = Parameters[i].CompareTo(other.Parameters[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            return 0;
        }
    }
    /// <summary>
    /// This struct is used for additional features to configure reading of DTCs.
    /// </summary>
    public class DtcReadConfig : System.IComparable
    {
        /// <summary>
        /// StatusBits structure contains Bit definitions as bit flags used by UDS Report-DTC-By-Status-Mask (000x 19 02) for detailed DTCs. A Diagnostic Trouble Code consists of several DTCStatusBits, which remain fixed numbers. Each of them has an explicit business logic.
        /// </summary>
        public StatusBits DtcStatusBits { get; set; }

        /// <summary>
        /// Read DTC Snapshot mirror memory
        /// </summary>
        public bool MirrorMemory { get; set; }

        /// <summary>
        /// Read DTC Snapshot Environment Data
        /// </summary>
        public bool EnvData { get; set; }

        /// <summary>
        /// Read the first DTC snapshot data if available
        /// </summary>
        public bool ReadSnapshotData { get; set; }

        /// <summary>
        /// Every property takes part: DtcStatusBits first, then MirrorMemory, EnvData and
        /// ReadSnapshotData. Two configs tie only when all four match.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            DtcReadConfig other = obj as DtcReadConfig;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int result;
            result = DtcStatusBits.CompareTo(other.DtcStatusBits);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            // bool orders false before true. When the status bits tie, a config without mirror
            // memory sorts before one with it.
            result = MirrorMemory.CompareTo(other.MirrorMemory);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = EnvData.CompareTo(other.EnvData);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = ReadSnapshotData.CompareTo(other.ReadSnapshotData);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            return 0;
        }
    }
    /// <summary>
    /// Helper class which provides presorting of the coding informtation, so that the list is unique.
    /// </summary>
    public class CodingString : System.IComparable
    {
        /// <summary>
        /// CodingString.SymbolicValues displays all values for a variable segment.
        /// </summary>
        public ParameterResult[] SymbolicValues { get; set; }

        /// <summary>
        /// Displays the request Service Identifier (SID) of the Coding String service.
        /// </summary>
        public uint ServiceId { get; set; }

        /// <summary>
        /// Displays the request Data Identifier (DID) of the Coding String service.
        /// </summary>
        public uint RecordDataIdentifier { get; set; }

        /// <summary>
        /// Contains SDA error information.
        /// </summary>
        public SdaError Error { get; set; }

        /// <summary>
        /// Displays the Parameter Name of the Coding String service.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Displays the Parameter Value of the Coding String service.
        /// </summary>
        public string Value { get; set; } = "";

        /// <summary>
        /// Coding structure contains values for coding jobs.
        /// </summary>
        public string SegmentNumber { get; set; } = "";

        /// <summary>
        /// Orders by Name, Value, SymbolicValues, SegmentNumber, ServiceId, RecordDataIdentifier
        /// and finally Error. The text fields lead, so entries group by name before the service
        /// identifiers come into play.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            CodingString other = obj as CodingString;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int result = Name.CompareTo(other.Name);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Value.CompareTo(other.Value);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            int length;
            // A null SymbolicValues sorts first, then a shorter array before a longer one, then
            // element by element in index order.
            if (SymbolicValues == null)
            {
                if (other.SymbolicValues != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.SymbolicValues == null)
                {
                    return 1;
                }
                length = SymbolicValues.Length;
                result = length.CompareTo(other.SymbolicValues.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                for (int i = 0; i < SymbolicValues.Length; i++)
                {
                    result = SymbolicValues[i].CompareTo(other.SymbolicValues[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            // SegmentNumber is a string, so it is ordered as text and not as a number. "10" sorts
            // before "9" because '1' precedes '9'.
            result = SegmentNumber.CompareTo(other.SegmentNumber);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // ServiceId and RecordDataIdentifier are unsigned and compare numerically. 34 sorts
            // before 46 no matter how the value is written.
            result = ServiceId.CompareTo(other.ServiceId);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = RecordDataIdentifier.CompareTo(other.RecordDataIdentifier);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // Error is compared last, so it decides only between entries that match in every other
            // field. A missing Error sorts first.
            if (Error == null)
            {
                if (other.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Error == null)
                {
                    return 1;
                }
                result = Error.CompareTo(other.Error);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
    }
    /// <summary>
    /// Helper class which provides presorting of the dtc information, so that the dtc id is unique.
    /// </summary>
    public class ClearDtcResult : System.IComparable
    {
        /// <summary>
        /// Displays the state of the ClearDTC subnode you are reading the information from. ExecutionStates are listed in the Result Codes.
        /// </summary>
        public ExecutionState ExecutionState { get; set; }

        /// <summary>
        /// Contains SDA error information. For more information, see Error Messages.
        /// </summary>
        public SdaError Error { get; set; }

        /// <summary>
        /// Displays the Clear-DTC node name.
        /// </summary>
        public string Target { get; set; } = "";

        /// <summary>
        /// Same order as SupportedDtcResult without the DTC list: ExecutionState, then Target, then
        /// Error. A null Error sorts first.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ClearDtcResult other = obj as ClearDtcResult;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int result;
            result = ExecutionState.CompareTo(other.ExecutionState);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Target.CompareTo(other.Target);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            if (Error == null)
            {
                if (other.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Error == null)
                {
                    return 1;
                }
                result = Error.CompareTo(other.Error);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
    }
    /// <summary>
    /// Used to code the input for a diagnostic service called via Execute diagnostic service (Execute-SERVICE) or via post-service in the instance tree.
    /// Used to send custom request PDUs to an ECU.
    /// </summary>
    public class ServiceInput : System.IComparable
    {
        /// <summary>
        /// ServiceInput.Parameters structure contains Service-Input parameters stored in the EDIABAS Job-File \[FSxxxNAME\].
        /// </summary>
        public ParameterInput[] Parameters { get; set; }

        /// <summary>
        /// Displays the global service name of the job file. This parameter is part of the ServiceInput struct, which is used with the SdaMVCI.Call method.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Displays the variant used as context of execution. This parameter is part of the ServiceInput struct, which is used with the SdaMVCI.Call method.
        /// </summary>
        public string Variant { get; set; } = "";

        /// <summary>
        /// Displays the PDU that is sent to the vehicle bus. This parameter is part of the ServiceInput struct, which is used with the SdaMVCI.Call method.
        /// </summary>
        public byte[] Pdu { get; set; }

        /// <summary>
        /// If a service requires a user interaction, you can set the handle of the window, returned by the Display Window (#WIN_SHOWMESSAGE) function. This parameter is part of the ServiceInput struct, which is used with the SdaMVCI.Call method.
        /// If no user interaction is required, the value is 0, which is also the default.
        /// </summary>
        public ulong OtxWndHandle { get; set; }

        /// <summary>
        /// <c>true</c> means job offline mode.
        /// </summary>
        public bool Offline { get; set; }

        /// <summary>
        /// Orders by Parameters, Name, Pdu, Offline and Variant. OtxWndHandle takes no part, so
        /// inputs that differ only in the window handle compare as equal.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ServiceInput other = obj as ServiceInput;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int length, result;
            // Parameters lead this comparison. A null array sorts before any array, then the
            // shorter array before the longer, then element by element.
            if (Parameters == null)
            {
                if (other.Parameters != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Parameters == null)
                {
                    return 1;
                }
                length = Parameters.Length;
                result = length.CompareTo(other.Parameters.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                // Each ParameterInput comparison also walks that element's nested Parameters, so
                // the cost grows with the depth of the input tree.
                for (int i = 0; i < Parameters.Length; i++)
                {
                    result = Parameters[i].CompareTo(other.Parameters[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            result = Name.CompareTo(other.Name);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // Pdu follows the same rule as Parameters: null first, then length, then bytes as
            // unsigned values. Example: 0x80 sorts after 0x7F.
            if (Pdu == null)
            {
                if (other.Pdu != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Pdu == null)
                {
                    return 1;
                }
                length = Pdu.Length;
                result = length.CompareTo(other.Pdu.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                for (int i = 0; i < Pdu.Length; i++)
                {
                    result = Pdu[i].CompareTo(other.Pdu[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            // false sorts before true, so online inputs come before offline ones when everything
            // before ties.
            result = Offline.CompareTo(other.Offline);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            // Variant is compared last. Two inputs with the same parameters, name, PDU and mode
            // but different variants sort next to each other.
            result = Variant.CompareTo(other.Variant);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            return 0;
        }
    }
    /// <summary>
    /// Structure storing the properties of service-input parameters.
    /// </summary>
    public class ParameterInput : System.IComparable
    {
        /// <summary>
        /// If a service-input parameter is structured itself, ParameterInput.Parameters stores the values of the substructured service-input parameters.
        /// </summary>
        public ParameterInput[] Parameters { get; set; }

        /// <summary>
        /// Displays the real parameter value in the ServiceInput struct.
        /// </summary>
        public string Value { get; set; } = "";

        /// <summary>
        /// Displays the real parameter name in the ServiceInput struct.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Orders by Value, then nested Parameters, then Name. Value leads, so inputs sort by their
        /// values before their names.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ParameterInput other = obj as ParameterInput;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int result;
            result = Value.CompareTo(other.Value);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            int length;
            // A null Parameters sorts before any array. A leaf with null and one with an empty
            // array therefore do not tie.
            if (Parameters == null)
            {
                if (other.Parameters != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Parameters == null)
                {
                    return 1;
                }
                length = Parameters.Length;
                result = length.CompareTo(other.Parameters.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                // The comparison recurses into nested parameters at every depth. An input that
                // contains itself, directly or further down, recurses until the stack overflows.
                for (int i = 0; i < Parameters.Length; i++)
                {
                    result = Parameters[i].CompareTo(other.Parameters[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            result = Name.CompareTo(other.Name);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            return 0;
        }
    }
    /// <summary>
    /// Helper class which provides presorting of the job results, so that the list is unique.
    /// </summary>
    public class ServiceResult : NamedItem, System.IComparable
    {
        /// <summary>
        /// Gets the responses to a diagnosis job.
        /// </summary>
        public ResponseResult[] Responses { get; set; }

        /// <summary>
        /// Values are listed in Execution Codes.
        /// </summary>
        public ExecutionState ExecutionState { get; set; }

        /// <summary>
        /// Returns an SDA Error Message.
        /// </summary>
        public SdaError Error { get; set; }

        /// <summary>
        /// Transmitted requests of the called service.
        /// </summary>
        public RequestResult Request { get; set; }

        /// <summary>
        /// Displays the AdditionalServiceTag that has been passed with the Call.
        /// </summary>
        public AdditionalServiceTag AdditionalServiceTag { get; set; }

        /// <summary>
        /// Displays the Service Node name you are reading the information from.
        /// </summary>
        public string Target { get; set; } = "";

        /// <summary>
        /// NamedItem fields rank first, then Responses, ExecutionState, Target, Error, Request and
        /// AdditionalServiceTag.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ServiceResult other;
            int result = base.CompareTo(obj);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // As in ResponseInfo, this type check runs only after the base comparison has returned
            // 0.
            other = obj as ServiceResult;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }

            int length;
            // A null Responses sorts first, then a shorter array before a longer one. Responses
            // are then compared pairwise, so their order matters.
            if (Responses == null)
            {
                if (other.Responses != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Responses == null)
                {
                    return 1;
                }
                length = Responses.Length;
                result = length.CompareTo(other.Responses.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                for (int i = 0; i < Responses.Length; i++)
                {
                    result = Responses[i].CompareTo(other.Responses[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            result = ExecutionState.CompareTo(other.ExecutionState);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Target.CompareTo(other.Target);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            if (Error == null)
            {
                if (other.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Error == null)
                {
                    return 1;
                }
                result = Error.CompareTo(other.Error);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            // A null Request sorts before a present one. The requests are compared only when both
            // are set.
            if (Request == null)
            {
                if (other.Request != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Request == null)
                {
                    return 1;
                }
                result = Request.CompareTo(other.Request);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }

            // AdditionalServiceTag is compared last. It decides only between results that match in
            // every other field.
            result = AdditionalServiceTag.CompareTo(other.AdditionalServiceTag);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            return 0;
        }
    }
    /// <summary>
    /// Response message as described in the Response element of the job file.
    /// A response element can occur multiple times, one for each type of response defined for the job.
    /// </summary>
    public class ResponseResult : NamedItem, System.IComparable
    {
        /// <summary>
        /// Value indicates whether the response is acknowledged. Because this parameter is only significant in MVCI mode, the value is always `true` in PDU mode.
        /// </summary>
        public bool Acknowledged { get; set; }

        /// <summary>
        /// Contains a SDA error message if an error occurred during the job.
        /// </summary>
        public SdaError Error { get; set; }

        /// <summary>
        /// Displays the response message received from the ECU or a bus.
        /// </summary>
        public byte[] Pdu { get; set; }

        /// <summary>
        /// Displays a timestamp of a PDU response received from the bus. This may be the mean of the response interval.
        /// </summary>
        public ulong Timestamp { get; set; }

        /// <summary>
        /// Displays the hardware timestamp of the response message in r-bus-telegram which can be used to compute latencies and bus loads.
        /// </summary>
        public ulong HardwareTimestamp { get; set; }

        /// <summary>
        /// If a response message is a Structured Overlay Response, it contains the structured responses.
        /// </summary>
        public ParameterResult[] Parameters { get; set; }

        /// <summary>
        /// Displays the unique key of the response nodes. This parameter is part of the ResponseResult struct, which is used with the SdaMVCI.Call method.
        /// </summary>
        public string AccessKey { get; set; } = "";

        /// <summary>
        /// NamedItem fields rank first, then Acknowledged, Error, Pdu, Parameters and AccessKey.
        /// Timestamp and HardwareTimestamp take no part, so the same response received at different
        /// times compares as equal.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ResponseResult other;
            int result = base.CompareTo(obj);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // Reached only when the base comparison returns 0. An argument of another type that
            // the base already ranks is never checked here.
            other = obj as ResponseResult;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }


            // false sorts before true, so responses that are not acknowledged come first.
            result = Acknowledged.CompareTo(other.Acknowledged);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            if (Error == null)
            {
                if (other.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Error == null)
                {
                    return 1;
                }
                result = Error.CompareTo(other.Error);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }



            int length;
            // Pdu ordering: null first, then shorter before longer, then byte by byte as unsigned
            // values.
            if (Pdu == null)
            {
                if (other.Pdu != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Pdu == null)
                {
                    return 1;
                }
                length = Pdu.Length;
                result = length.CompareTo(other.Pdu.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                for (int i = 0; i < Pdu.Length; i++)
                {
                    result = Pdu[i].CompareTo(other.Pdu[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            // Parameters follow the same rule: null first, then length, then pairwise in index
            // order.
            if (Parameters == null)
            {
                if (other.Parameters != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Parameters == null)
                {
                    return 1;
                }
                length = Parameters.Length;
                result = length.CompareTo(other.Parameters.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                for (int i = 0; i < Parameters.Length; i++)
                {
                    result = Parameters[i].CompareTo(other.Parameters[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            // AccessKey is compared last, as culture-sensitive text. It must not be null and
            // starts empty.
            result = AccessKey.CompareTo(other.AccessKey);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            return 0;
        }
    }
    /// <summary>
    /// Helper class which provides presorting of the Filter information, so that the list is unique.
    /// </summary>
    public class ServiceFilter : System.IComparable
    {
        /// <summary>
        /// Service Filter definition in the Regex Pattern format. The Regex pattern separates using "\" the path definition should contain the "/Service"
        /// For more information about the pattern, see [Regular Expression Language - Quick Reference](https://docs.microsoft.com/en-us/dotnet/standard/base-types/regular-expression-language-quick-reference?f1url=%3FappId%3DDev14IDEF1%26l%3DEN-US%26k%3Dk(System.Text.RegularExpressions)%3Bk(TargetFrameworkMoniker-.NETFramework,Version%253Dv4.6)%3Bk(DevLang-csharp)%26rd%3Dtrue)
        /// </summary>
        public string RegexString { get; set; } = "";

        /// <summary>
        /// The Stop Flag guarantees that only a single regex pattern will be processed.
        /// </summary>
        public bool Stop { get; set; }

        /// <summary>
        /// The pattern is compared as plain text, not by what it matches. Two patterns that match
        /// the same paths therefore still differ. Stop decides only between identical patterns,
        /// with false first.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ServiceFilter other = obj as ServiceFilter;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int result;
            result = RegexString.CompareTo(other.RegexString);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Stop.CompareTo(other.Stop);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            return 0;
        }
    }
    /// <summary>
    /// Helper class which provides presorting of the monitoring results, so that the list is unique.
    /// CAN frames, FlexRay frames, LIN Frames, and K-LINE messages are considered.
    /// </summary>
    public class MonitoringItem : System.IComparable
    {
        /// <summary>
        /// Bus payload bytes.
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// Timestamp of CAN, LIN, or FlexRay monitoring item.
        /// </summary>
        public ulong Timestamp { get; set; }

        /// <summary>
        /// CAN or LIN identifier.
        /// </summary>
        public uint Identifier { get; set; }

        /// <summary>
        /// Observe if received or transmitted, `true` - received, `false` - transmitted.
        /// </summary>
        public bool Receive { get; set; }

        /// <summary>
        /// `true` if a CAN Error- or Overload-Frame was observed.
        /// </summary>
        public bool Error { get; set; }

        /// <summary>
        /// Observes if this is a normal or extended CAN frame.
        /// </summary>
        public bool Extended { get; set; }

        /// <summary>
        /// DLC of the received or transmitted CAN or FlexRay frame.
        /// </summary>
        public uint DataLength { get; set; }

        /// <summary>
        /// SDA Server Name
        /// </summary>
        public string Source { get; set; } = "";

        /// <summary>
        /// Used in the Wake-up routine for CAN_5 channel, describes the '33' body byte, which is used to indentify the PG_2_INITIATE message.
        /// </summary>
        public string Description { get; set; } = "";

        /// <summary>
        /// Displays the MonitoringItemType of the Monitoring Item. The Monitoring items could be of type LIN, CAN, FlexRay, K-Line, or Doip.
        /// </summary>
        public MonitoringItemType Type { get; set; }


        /// <summary>
        /// May be null. A null DoIPItem sorts before a present one, and it is compared only when
        /// both are set.
        /// </summary>
        public DoIPItem DoIPItem { get; set; }

        /// <summary>
        /// Orders by Source, Data, Identifier, Receive, Error, Extended, DataLength, Description,
        /// Type and DoIPItem. Timestamp takes no part, so the same frame seen twice at different
        /// times compares as equal and counts as one entry.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            MonitoringItem other = obj as MonitoringItem;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            // Source leads, so frames group by server name first.
            int result = Source.CompareTo(other.Source);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // Data comes before Identifier, so frames group by payload first. Example: payload
            // {0x01} on identifier 0x700 sorts before payload {0x01, 0x02} on identifier 0x100.
            int length;
            if (Data == null)
            {
                if (other.Data != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Data == null)
                {
                    return 1;
                }
                length = Data.Length;
                result = length.CompareTo(other.Data.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                for (int i = 0; i < Data.Length; i++)
                {
                    result = Data[i].CompareTo(other.Data[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            result = Identifier.CompareTo(other.Identifier);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // false sorts before true, so transmitted frames come before received ones when all
            // earlier fields tie.
            result = Receive.CompareTo(other.Receive);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Error.CompareTo(other.Error);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Extended.CompareTo(other.Extended);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // DataLength is checked only after Data ties. It decides only between frames with
            // identical payload bytes.
            result = DataLength.CompareTo(other.DataLength);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            result = Description.CompareTo(other.Description);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Type.CompareTo(other.Type);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            if (DoIPItem == null)
            {
                if (other.DoIPItem != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.DoIPItem == null)
                {
                    return 1;
                }
                result = DoIPItem.CompareTo(other.DoIPItem);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
    }
    /// <summary>
    /// Provides a possibility to re-/set the SDA Server configuration.
    /// </summary>
    public class ServerSettings : System.IComparable
    {
        /// <summary>
        ///  <c>true</c> - force SDA Server restart.
        /// </summary>
        public bool Restart { get; set; }

        /// <summary>
        /// Project file monitoring timeout.
        /// </summary>
        public uint ValueMonitorTimeout { get; set; } = 60;

        /// <summary>
        /// Trace files monitoring timeout.
        /// </summary>
        public uint TraceMonitorTimeout { get; set; } = 60;

        /// <summary>
        /// Client disconnection timeout (deprecated).
        /// </summary>
        public uint ClientDisconnectTimeout { get; set; } = 60;


        /// <summary>
        /// Orders by Restart, then the three timeouts. Each timeout starts at 60, so two objects
        /// left at their defaults tie.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ServerSettings other = obj as ServerSettings;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int result;
            // false sorts before true, so settings without a restart come first.
            result = Restart.CompareTo(other.Restart);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = ValueMonitorTimeout.CompareTo(other.ValueMonitorTimeout);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = TraceMonitorTimeout.CompareTo(other.TraceMonitorTimeout);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = ClientDisconnectTimeout.CompareTo(other.ClientDisconnectTimeout);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            return 0;
        }
    }
    /// <summary>
    /// Helper class which provides presorting of the monitoring results, so that the list is unique.
    /// </summary>
    public class ReadDataResult : System.IComparable
    {
        /// <summary>
        /// Displays the Parameter Name returned by the Read Data (C_XXXX_RDBI_OBJ) job.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Values are listed in Execution Codes.
        /// </summary>
        public ExecutionState ExecutionState { get; set; }

        /// <summary>
        /// Returns an SDA Error Message.
        /// </summary>
        public SdaError Error { get; set; }

        /// <summary>
        /// Displays the Value Node name you are reading the information from.
        /// </summary>
        public string Target { get; set; } = "";

        /// <summary>
        /// Contains parameters and values of the read data job.
        /// </summary>
        public ParameterResult[] Values { get; set; }

        /// <summary>
        /// Orders by Name, ExecutionState, Target, Error and Values. Name leads, so results group
        /// by parameter name.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ReadDataResult other = obj as ReadDataResult;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int result;
            result = Name.CompareTo(other.Name);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }

            }
            result = ExecutionState.CompareTo(other.ExecutionState);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Target.CompareTo(other.Target);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            if (Error == null)
            {
                if (other.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Error == null)
                {
                    return 1;
                }
                result = Error.CompareTo(other.Error);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            // A null Values sorts first, then a shorter array before a longer one, then element by
            // element in index order.
            if (Values == null)
            {
                if (other.Values != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Values == null)
                {
                    return 1;
                }
                result = Values.Length.CompareTo(other.Values.Length);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                for (int i = 0; i < Values.Length; i++)
                {
                    result = Values[i].CompareTo(other.Values[i]);
                    if (result != 0)
                    {
                        if (result < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }
            return 0;
        }
    }
    /// <summary>
    /// Result for a registration that succeeded or is pending
    /// </summary>
    public class RegistrationResult : System.IComparable
    {
        /// <summary>
        /// SdaError
        /// </summary>
        public SdaError Error { get; set; }

        /// <summary>
        /// Return the unique id of the registration.
        /// </summary>
        public ulong Handle { get; set; }

        /// <summary>
        /// Return the cycle time in [ms]
        /// </summary>
        public uint CycleTime { get; set; }

        /// <summary>
        /// Return the SDA tree path where the read value is located
        /// Needed to identify cyclic response data.
        /// </summary>
        public string Path { get; set; } = "";

        /// <summary>
        /// The server that registered the cyclic read value request.
        /// </summary>
        public string Target { get; set; } = "";

        /// <summary>
        /// Orders by Error, CycleTime, Path and Target. Handle takes no part, so two registrations
        /// with different handles but the same other fields compare as equal.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            RegistrationResult other = obj as RegistrationResult;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int result;
            // A null Error sorts before a present one. Because Error leads, every registration
            // without an error sorts ahead of those with one.
            if (Error == null)
            {
                if (other.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Error == null)
                {
                    return 1;
                }
                result = Error.CompareTo(other.Error);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            // CycleTime compares numerically in milliseconds: 100 sorts before 1000.
            result = CycleTime.CompareTo(other.CycleTime);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Path.CompareTo(other.Path);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Target.CompareTo(other.Target);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            return 0;
        }
    }
    /// <summary>
    /// structure for registration configuration
    /// </summary>
    public class RegistrationConfig : System.IComparable
    {
        /// <summary>
        /// Specifies the SDA tree path where the read value is located
        /// Needed to identify cyclic response data.
        /// </summary>
        public string Path { get; set; } = "";

        /// <summary>
        /// Specifies the cycle time in [ms]
        /// </summary>
        public uint CycleTime { get; set; }

        /// <summary>
        /// Specifies how many cycles data is collected before triggering a data value refresh
        /// </summary>
        public uint CollectCounter { get; set; }

        /// <summary>
        /// Specifies the server that registered the cyclic read value request.
        /// </summary>
        public string Target { get; set; } = "";

        /// <summary>
        /// If set to true, only such values will be reported that differ from the last report.
        /// </summary>
        public bool OnlyReportChanges { get; set; }

        /// <summary>
        /// Orders by Path, CycleTime, CollectCounter, Target and OnlyReportChanges. Two configs tie
        /// only when all five match.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            RegistrationConfig other = obj as RegistrationConfig;
            if (other == null)
            {
                throw (new Exception("Cannot compare these items!"));
            }
            int result;
            // Path is compared as culture-sensitive text, which also takes letter case into
            // account. Paths that differ only in case do not tie.
            result = Path.CompareTo(other.Path);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = CycleTime.CompareTo(other.CycleTime);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = CollectCounter.CompareTo(other.CollectCounter);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            result = Target.CompareTo(other.Target);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            // false sorts before true, so configs that report every value come before those that
            // report only changes.
            result = OnlyReportChanges.CompareTo(other.OnlyReportChanges);
            if (result != 0)
            {
                if (result < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            return 0;
        }
    }

}
