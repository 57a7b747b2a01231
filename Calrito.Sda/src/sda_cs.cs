/*
 * Defines data-transfer classes for measurement results, server and client status, events,
 * configuration and interface modules, and gives each one an ordering through the non-generic
 * IComparable. Every CompareTo follows the same scheme. A null argument sorts the instance after
 * it, and an argument of an unrelated type throws. Fields are then compared in a fixed order, and
 * the first result that is exactly -1 or 1 is returned. Null nested objects and arrays sort before
 * non-null ones, and arrays order first by length, then element by element through the element
 * type's own CompareTo. Container types such as SdaStatus, InterfaceConfiguration and
 * MeasurementResult call the CompareTo of the types they hold, so changing one ordering also
 * reorders every type that contains it.
 */
using System;

namespace Calrito.Sda
{
/// <summary>
/// Ordered by Values first and then by Error. Handle is never compared, so two results that differ
/// only in Handle compare as equal.
/// </summary>
public class MeasurementResult : IComparable
{
	public MeasurementValueResult[] Values { get; set; }
	public SdaError Error { get; set; }
	public ulong Handle { get; set; }

	/// <summary>
	/// Returning 1 for null places every instance after a null reference. A non-null argument that
	/// is neither a MeasurementResult nor a subclass makes the as-cast yield null, and a plain
	/// Exception is thrown.
	/// </summary>
	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		MeasurementResult comparedTo = obj as MeasurementResult;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		// When both Values arrays are null, the comparison is a tie and moves on to Error. When
		// only one is null, the null side sorts first.
		if(Values == null) { if(comparedTo.Values != null) return -1; }
		else
		{
			if(comparedTo.Values == null) return 1;

			// Lengths are compared before any element, so an array of 2 values sorts before an
			// array of 3 whatever their contents. Because the lengths are equal once past this
			// check, the loop below can index both arrays with the same i.
			int valuesComparedToLength = Values.Length.CompareTo(comparedTo.Values.Length);
			if(valuesComparedToLength == -1 || valuesComparedToLength == 1) return valuesComparedToLength;
			for(int i = 0; i < Values.Length; ++i)
			{
				int valuesComparedTo = Values[i].CompareTo(comparedTo.Values[i]);
				// Only exactly -1 or 1 ends the comparison, so the first differing element decides
				// the order. If every element matches, the comparison continues to Error.
				if(valuesComparedTo == -1 || valuesComparedTo == 1) return valuesComparedTo;
			}
		}

		if(Error == null) { if(comparedTo.Error != null) return -1; }
		else
		{
			if(comparedTo.Error == null) return 1;

			int errorComparedTo = Error.CompareTo(comparedTo.Error);
			if(errorComparedTo == -1 || errorComparedTo == 1) return errorComparedTo;
		}

		return 0;
	}
}

/// <summary>
/// Ordered by MeasurementValue and then by Target. Timestamp and HardwareTimestamp take no part, so
/// two readings with the same value and target taken at different times compare as equal.
/// </summary>
public class MeasurementValueResult : IComparable
{
	public ulong Timestamp { get; set; }
	public ulong HardwareTimestamp { get; set; }
	public ParameterResult MeasurementValue { get; set; }
	/// <summary>
	/// Defaults to "" so that CompareTo can call Target.CompareTo without a null check. Assigning
	/// null breaks that precondition.
	/// </summary>
	public string Target { get; set; } = "";

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		MeasurementValueResult comparedTo = obj as MeasurementValueResult;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		if(MeasurementValue == null) { if(comparedTo.MeasurementValue != null) return -1; }
		else
		{
			if(comparedTo.MeasurementValue == null) return 1;

			// The nested comparison must return exactly -1, 0 or 1 to be used. Any other value,
			// such as 2, is treated here as a tie, and the comparison moves on to Target.
			int measurementValueComparedTo = MeasurementValue.CompareTo(comparedTo.MeasurementValue);
			if(measurementValueComparedTo == -1 || measurementValueComparedTo == 1) return measurementValueComparedTo;
		}

		// String.CompareTo uses the current culture and may return any negative or positive
		// number. Math.Sign maps that to -1 or 1 so it passes the check below; without it, a
		// result of -3 would be read as equal.
		int targetComparedTo = Math.Sign(Target.CompareTo(comparedTo.Target));
		if(targetComparedTo == -1 || targetComparedTo == 1) return targetComparedTo;

		return 0;
	}
}

/// <summary>
/// Ordered by Port, then ConnectedClients, then Address, then SocketBridges. Port dominates: a
/// server on port 80 sorts before one on port 8080 regardless of its address or clients.
/// </summary>
public class ServerInfo : IComparable
{
	public uint Port { get; set; }
	public ClientConnection[] ConnectedClients { get; set; }
	public SocketBridgeInfo[] SocketBridges { get; set; }
	public string Address { get; set; } = "";

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		ServerInfo comparedTo = obj as ServerInfo;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		int portComparedTo = Port.CompareTo(comparedTo.Port);
		if(portComparedTo == -1 || portComparedTo == 1) return portComparedTo;
		if(ConnectedClients == null) { if(comparedTo.ConnectedClients != null) return -1; }
		else
		{
			if(comparedTo.ConnectedClients == null) return 1;

			// A server with fewer connected clients sorts first when the ports match. The clients
			// are only compared pair by pair when the counts are equal.
			int connectedClientsComparedToLength = ConnectedClients.Length.CompareTo(comparedTo.ConnectedClients.Length);
			if(connectedClientsComparedToLength == -1 || connectedClientsComparedToLength == 1) return connectedClientsComparedToLength;
			for(int i = 0; i < ConnectedClients.Length; ++i)
			{
				int connectedClientsComparedTo = ConnectedClients[i].CompareTo(comparedTo.ConnectedClients[i]);
				if(connectedClientsComparedTo == -1 || connectedClientsComparedTo == 1) return connectedClientsComparedTo;
			}
		}

		// Address is only consulted when the ports and the client lists tie.
		int addressComparedTo = Math.Sign(Address.CompareTo(comparedTo.Address));
		if(addressComparedTo == -1 || addressComparedTo == 1) return addressComparedTo;
		if(SocketBridges == null) { if(comparedTo.SocketBridges != null) return -1; }
		else
		{
			if(comparedTo.SocketBridges == null) return 1;

			// SocketBridges is the last key, so it only separates servers that match on port,
			// clients and address.
			int socketBridgesComparedToLength = SocketBridges.Length.CompareTo(comparedTo.SocketBridges.Length);
			if(socketBridgesComparedToLength == -1 || socketBridgesComparedToLength == 1) return socketBridgesComparedToLength;
			for(int i = 0; i < SocketBridges.Length; ++i)
			{
				int socketBridgesComparedTo = SocketBridges[i].CompareTo(comparedTo.SocketBridges[i]);
				if(socketBridgesComparedTo == -1 || socketBridgesComparedTo == 1) return socketBridgesComparedTo;
			}
		}

		return 0;
	}
}

/// <summary>
/// Ordered by ipAddress, then Port, then ServerPort. LastRequestTime and ClientId are not compared,
/// so the same endpoint seen at different times or under different ids compares as equal.
/// </summary>
public class ClientConnection : IComparable
{
	public ulong LastRequestTime { get; set; }
	public uint Port { get; set; }
	public uint ServerPort { get; set; }
	public ulong ClientId { get; set; }
	public string ipAddress { get; set; } = "";

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		ClientConnection comparedTo = obj as ClientConnection;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		int ipAddressComparedTo = Math.Sign(ipAddress.CompareTo(comparedTo.ipAddress));
		if(ipAddressComparedTo == -1 || ipAddressComparedTo == 1) return ipAddressComparedTo;
		int portComparedTo = Port.CompareTo(comparedTo.Port);
		if(portComparedTo == -1 || portComparedTo == 1) return portComparedTo;
		int serverPortComparedTo = ServerPort.CompareTo(comparedTo.ServerPort);
		if(serverPortComparedTo == -1 || serverPortComparedTo == 1) return serverPortComparedTo;

		return 0;
	}
}

/// <summary>
/// Ordered by Servers, then RestartRequested, then StopRequested, then StatusText. CallingClientId
/// takes no part in the ordering.
/// </summary>
public class SdaStatus : IComparable
{
	public ServerInfo[] Servers { get; set; }
	public bool RestartRequested { get; set; }
	public bool StopRequested { get; set; }
	public ulong CallingClientId { get; set; }
	public string StatusText { get; set; } = "";

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		SdaStatus comparedTo = obj as SdaStatus;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		if(Servers == null) { if(comparedTo.Servers != null) return -1; }
		else
		{
			if(comparedTo.Servers == null) return 1;

			// A status with fewer servers sorts first. Equal counts fall through to a pairwise
			// ServerInfo comparison, which compares ports first.
			int serversComparedToLength = Servers.Length.CompareTo(comparedTo.Servers.Length);
			if(serversComparedToLength == -1 || serversComparedToLength == 1) return serversComparedToLength;
			for(int i = 0; i < Servers.Length; ++i)
			{
				int serversComparedTo = Servers[i].CompareTo(comparedTo.Servers[i]);
				if(serversComparedTo == -1 || serversComparedTo == 1) return serversComparedTo;
			}
		}

		// Boolean.CompareTo orders false before true. So when the server lists tie, a status
		// without a requested restart sorts before one with it.
		int restartRequestedComparedTo = RestartRequested.CompareTo(comparedTo.RestartRequested);
		if(restartRequestedComparedTo == -1 || restartRequestedComparedTo == 1) return restartRequestedComparedTo;
		int stopRequestedComparedTo = StopRequested.CompareTo(comparedTo.StopRequested);
		if(stopRequestedComparedTo == -1 || stopRequestedComparedTo == 1) return stopRequestedComparedTo;
		int statusTextComparedTo = Math.Sign(StatusText.CompareTo(comparedTo.StatusText));
		if(statusTextComparedTo == -1 || statusTextComparedTo == 1) return statusTextComparedTo;

		return 0;
	}
}

/// <summary>
/// Compares all four counters in declaration order and returns at the first difference. For
/// example, A with SentBytes 100 and ReceivedBytes 5 against B with 100 and 9 ties on SentBytes.
/// ReceivedBytes then gives -1, so A sorts first and the uncompressed counters are never read.
/// </summary>
public class TransmissionValues : IComparable
{
	public ulong SentBytes { get; set; }
	public ulong ReceivedBytes { get; set; }
	public ulong SentBytesUncompressed { get; set; }
	public ulong ReceivedBytesUncompressed { get; set; }

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		TransmissionValues comparedTo = obj as TransmissionValues;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		int sentBytesComparedTo = SentBytes.CompareTo(comparedTo.SentBytes);
		if(sentBytesComparedTo == -1 || sentBytesComparedTo == 1) return sentBytesComparedTo;
		int receivedBytesComparedTo = ReceivedBytes.CompareTo(comparedTo.ReceivedBytes);
		if(receivedBytesComparedTo == -1 || receivedBytesComparedTo == 1) return receivedBytesComparedTo;
		int sentBytesUncompressedComparedTo = SentBytesUncompressed.CompareTo(comparedTo.SentBytesUncompressed);
		if(sentBytesUncompressedComparedTo == -1 || sentBytesUncompressedComparedTo == 1) return sentBytesUncompressedComparedTo;
		int receivedBytesUncompressedComparedTo = ReceivedBytesUncompressed.CompareTo(comparedTo.ReceivedBytesUncompressed);
		if(receivedBytesUncompressedComparedTo == -1 || receivedBytesUncompressedComparedTo == 1) return receivedBytesUncompressedComparedTo;

		return 0;
	}
}

/// <summary>
/// Two reports with event lists of equal length are ordered by their first differing SdaEvent. A
/// shorter list always sorts first.
/// </summary>
public class EventReport : IComparable
{
	public SdaEvent[] Events { get; set; }

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		EventReport comparedTo = obj as EventReport;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		if(Events == null) { if(comparedTo.Events != null) return -1; }
		else
		{
			if(comparedTo.Events == null) return 1;

			int eventsComparedToLength = Events.Length.CompareTo(comparedTo.Events.Length);
			if(eventsComparedToLength == -1 || eventsComparedToLength == 1) return eventsComparedToLength;
			for(int i = 0; i < Events.Length; ++i)
			{
				int eventsComparedTo = Events[i].CompareTo(comparedTo.Events[i]);
				if(eventsComparedTo == -1 || eventsComparedTo == 1) return eventsComparedTo;
			}
		}

		return 0;
	}
}

/// <summary>
/// Value is the primary key, followed by Type, TargetState, Variant, Error and Role. The sort order
/// does not match the order in which the properties are declared.
/// </summary>
public class SdaEvent : IComparable
{
	public EventType Type { get; set; }
	public TargetState TargetState { get; set; }
	public SdaError Error { get; set; }
	public string Value { get; set; } = "";
	public string Variant { get; set; } = "";
	public string Role { get; set; } = "";

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		SdaEvent comparedTo = obj as SdaEvent;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		// Events are grouped by their Value text before any other field. Two events with different
		// types but the same Value are therefore ordered by Type only after that tie.
		int valueComparedTo = Math.Sign(Value.CompareTo(comparedTo.Value));
		if(valueComparedTo == -1 || valueComparedTo == 1) return valueComparedTo;
		int typeComparedTo = Type.CompareTo(comparedTo.Type);
		if(typeComparedTo == -1 || typeComparedTo == 1) return typeComparedTo;
		int targetStateComparedTo = TargetState.CompareTo(comparedTo.TargetState);
		if(targetStateComparedTo == -1 || targetStateComparedTo == 1) return targetStateComparedTo;
		int variantComparedTo = Math.Sign(Variant.CompareTo(comparedTo.Variant));
		if(variantComparedTo == -1 || variantComparedTo == 1) return variantComparedTo;
		// Error is compared after Variant and before Role. An event with no error sorts before one
		// that carries an error once the earlier keys tie.
		if(Error == null) { if(comparedTo.Error != null) return -1; }
		else
		{
			if(comparedTo.Error == null) return 1;

			int errorComparedTo = Error.CompareTo(comparedTo.Error);
			if(errorComparedTo == -1 || errorComparedTo == 1) return errorComparedTo;
		}

		int roleComparedTo = Math.Sign(Role.CompareTo(comparedTo.Role));
		if(roleComparedTo == -1 || roleComparedTo == 1) return roleComparedTo;

		return 0;
	}
}

/// <summary>
/// Compares the paths first (ProjectPath, SystemTracePath, CurrentTracePath, JvmLocation,
/// JavaCompilerLocation), then the trace flags and DebugTraceLevel, then LoggingAddress and
/// VehicleReportPath, and TraceFileConfig last. Every property takes part.
/// </summary>
public class DtsConfig : IComparable
{
	public bool ClientCallTrace { get; set; }
	public bool PduApiTrace { get; set; }
	public bool PduApiTraceMergeMode { get; set; }
	public uint DebugTraceLevel { get; set; }
	public bool DebugTraceMergeMode { get; set; }
	public bool JavaJobTrace { get; set; }
	public bool TcpLogging { get; set; }
	public TraceFileConfig TraceFileConfig { get; set; }
	public string ProjectPath { get; set; } = "";
	public string SystemTracePath { get; set; } = "";
	public string CurrentTracePath { get; set; } = "";
	public string JvmLocation { get; set; } = "";
	public string JavaCompilerLocation { get; set; } = "";
	public string LoggingAddress { get; set; } = "";
	public string VehicleReportPath { get; set; } = "";

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		DtsConfig comparedTo = obj as DtsConfig;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		int projectPathComparedTo = Math.Sign(ProjectPath.CompareTo(comparedTo.ProjectPath));
		if(projectPathComparedTo == -1 || projectPathComparedTo == 1) return projectPathComparedTo;
		int systemTracePathComparedTo = Math.Sign(SystemTracePath.CompareTo(comparedTo.SystemTracePath));
		if(systemTracePathComparedTo == -1 || systemTracePathComparedTo == 1) return systemTracePathComparedTo;
		int currentTracePathComparedTo = Math.Sign(CurrentTracePath.CompareTo(comparedTo.CurrentTracePath));
		if(currentTracePathComparedTo == -1 || currentTracePathComparedTo == 1) return currentTracePathComparedTo;
		int jvmLocationComparedTo = Math.Sign(JvmLocation.CompareTo(comparedTo.JvmLocation));
		if(jvmLocationComparedTo == -1 || jvmLocationComparedTo == 1) return jvmLocationComparedTo;
		int javaCompilerLocationComparedTo = Math.Sign(JavaCompilerLocation.CompareTo(comparedTo.JavaCompilerLocation));
		if(javaCompilerLocationComparedTo == -1 || javaCompilerLocationComparedTo == 1) return javaCompilerLocationComparedTo;
		// Each flag orders false before true. For example, two configurations with identical paths
		// differ first at ClientCallTrace if that flag is set in only one of them.
		int clientCallTraceComparedTo = ClientCallTrace.CompareTo(comparedTo.ClientCallTrace);
		if(clientCallTraceComparedTo == -1 || clientCallTraceComparedTo == 1) return clientCallTraceComparedTo;
		int pduApiTraceComparedTo = PduApiTrace.CompareTo(comparedTo.PduApiTrace);
		if(pduApiTraceComparedTo == -1 || pduApiTraceComparedTo == 1) return pduApiTraceComparedTo;
		int pduApiTraceMergeModeComparedTo = PduApiTraceMergeMode.CompareTo(comparedTo.PduApiTraceMergeMode);
		if(pduApiTraceMergeModeComparedTo == -1 || pduApiTraceMergeModeComparedTo == 1) return pduApiTraceMergeModeComparedTo;
		// The level is compared numerically. Level 2 sorts before level 10, unlike the string
		// properties, which compare as text.
		int debugTraceLevelComparedTo = DebugTraceLevel.CompareTo(comparedTo.DebugTraceLevel);
		if(debugTraceLevelComparedTo == -1 || debugTraceLevelComparedTo == 1) return debugTraceLevelComparedTo;
		int debugTraceMergeModeComparedTo = DebugTraceMergeMode.CompareTo(comparedTo.DebugTraceMergeMode);
		if(debugTraceMergeModeComparedTo == -1 || debugTraceMergeModeComparedTo == 1) return debugTraceMergeModeComparedTo;
		int javaJobTraceComparedTo = JavaJobTrace.CompareTo(comparedTo.JavaJobTrace);
		if(javaJobTraceComparedTo == -1 || javaJobTraceComparedTo == 1) return javaJobTraceComparedTo;
		int tcpLoggingComparedTo = TcpLogging.CompareTo(comparedTo.TcpLogging);
		if(tcpLoggingComparedTo == -1 || tcpLoggingComparedTo == 1) return tcpLoggingComparedTo;
		int loggingAddressComparedTo = Math.Sign(LoggingAddress.CompareTo(comparedTo.LoggingAddress));
		if(loggingAddressComparedTo == -1 || loggingAddressComparedTo == 1) return loggingAddressComparedTo;
		int vehicleReportPathComparedTo = Math.Sign(VehicleReportPath.CompareTo(comparedTo.VehicleReportPath));
		if(vehicleReportPathComparedTo == -1 || vehicleReportPathComparedTo == 1) return vehicleReportPathComparedTo;
		// The nested trace configuration is the final key. A null TraceFileConfig sorts before a
		// present one, and two nulls tie.
		if(TraceFileConfig == null) { if(comparedTo.TraceFileConfig != null) return -1; }
		else
		{
			if(comparedTo.TraceFileConfig == null) return 1;

			int traceFileConfigComparedTo = TraceFileConfig.CompareTo(comparedTo.TraceFileConfig);
			if(traceFileConfigComparedTo == -1 || traceFileConfigComparedTo == 1) return traceFileConfigComparedTo;
		}

		return 0;
	}
}

/// <summary>
/// Orders configurations by their InterfaceProvider arrays alone: length first, then provider by
/// provider.
/// </summary>
public class InterfaceConfiguration : IComparable
{
	public InterfaceProvider[] InterfaceProvider { get; set; }

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		InterfaceConfiguration comparedTo = obj as InterfaceConfiguration;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		if(InterfaceProvider == null) { if(comparedTo.InterfaceProvider != null) return -1; }
		else
		{
			if(comparedTo.InterfaceProvider == null) return 1;

			int interfaceProviderComparedToLength = InterfaceProvider.Length.CompareTo(comparedTo.InterfaceProvider.Length);
			if(interfaceProviderComparedToLength == -1 || interfaceProviderComparedToLength == 1) return interfaceProviderComparedToLength;
			for(int i = 0; i < InterfaceProvider.Length; ++i)
			{
				int interfaceProviderComparedTo = InterfaceProvider[i].CompareTo(comparedTo.InterfaceProvider[i]);
				if(interfaceProviderComparedTo == -1 || interfaceProviderComparedTo == 1) return interfaceProviderComparedTo;
			}
		}

		return 0;
	}
}

/// <summary>
/// The base class comparison runs first, and only its exact -1 or 1 decides. A tie there leads on
/// to the Modules list.
/// </summary>
public class InterfaceProvider : InterfaceProviderDyn, IComparable
{
	public Module[] Modules { get; set; }

	public override int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		// The base CompareTo runs before this class's type check, so the base implementation
		// handles a foreign argument first. The as-cast below throws only if the base reports a
		// tie.
		int baseComparedTo = base.CompareTo(obj);
		if(baseComparedTo == -1 || baseComparedTo == 1) return baseComparedTo;

		InterfaceProvider comparedTo = obj as InterfaceProvider;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		if(Modules == null) { if(comparedTo.Modules != null) return -1; }
		else
		{
			if(comparedTo.Modules == null) return 1;

			int modulesComparedToLength = Modules.Length.CompareTo(comparedTo.Modules.Length);
			if(modulesComparedToLength == -1 || modulesComparedToLength == 1) return modulesComparedToLength;
			for(int i = 0; i < Modules.Length; ++i)
			{
				int modulesComparedTo = Modules[i].CompareTo(comparedTo.Modules[i]);
				if(modulesComparedTo == -1 || modulesComparedTo == 1) return modulesComparedTo;
			}
		}

		return 0;
	}
}

/// <summary>
/// After the base comparison, the order is ResourceAssignments, Enabled, Detected, Type, Cable,
/// Licensed, ResourceInfos and VendorModuleName. Licensed is therefore consulted only after the
/// Type and Cable strings tie.
/// </summary>
public class Module : NamedItem, IComparable
{
	public ResourceAssignment[] ResourceAssignments { get; set; }
	public bool Enabled { get; set; }
	public bool Detected { get; set; }
	public bool Licensed { get; set; }
	public ResourceInformation[] ResourceInfos { get; set; }
	public string Type { get; set; } = "";
	public string Cable { get; set; } = "";
	public string VendorModuleName { get; set; } = "";

	public override int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		// The base class result decides first. The fields declared here only break ties left by
		// the base.
		int nameComparedTo = base.CompareTo(obj);
		if(nameComparedTo == -1 || nameComparedTo == 1) return nameComparedTo;

		Module comparedTo = obj as Module;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		if(ResourceAssignments == null) { if(comparedTo.ResourceAssignments != null) return -1; }
		else
		{
			if(comparedTo.ResourceAssignments == null) return 1;

			int resourceAssignmentsComparedToLength = ResourceAssignments.Length.CompareTo(comparedTo.ResourceAssignments.Length);
			if(resourceAssignmentsComparedToLength == -1 || resourceAssignmentsComparedToLength == 1) return resourceAssignmentsComparedToLength;
			for(int i = 0; i < ResourceAssignments.Length; ++i)
			{
				int resourceAssignmentsComparedTo = ResourceAssignments[i].CompareTo(comparedTo.ResourceAssignments[i]);
				if(resourceAssignmentsComparedTo == -1 || resourceAssignmentsComparedTo == 1) return resourceAssignmentsComparedTo;
			}
		}

		// With equal assignments, a disabled module sorts before an enabled one, and an undetected
		// module sorts before a detected one.
		int enabledComparedTo = Enabled.CompareTo(comparedTo.Enabled);
		if(enabledComparedTo == -1 || enabledComparedTo == 1) return enabledComparedTo;
		int detectedComparedTo = Detected.CompareTo(comparedTo.Detected);
		if(detectedComparedTo == -1 || detectedComparedTo == 1) return detectedComparedTo;
		int typeComparedTo = Math.Sign(Type.CompareTo(comparedTo.Type));
		if(typeComparedTo == -1 || typeComparedTo == 1) return typeComparedTo;
		int cableComparedTo = Math.Sign(Cable.CompareTo(comparedTo.Cable));
		if(cableComparedTo == -1 || cableComparedTo == 1) return cableComparedTo;
		int licensedComparedTo = Licensed.CompareTo(comparedTo.Licensed);
		if(licensedComparedTo == -1 || licensedComparedTo == 1) return licensedComparedTo;
		if(ResourceInfos == null) { if(comparedTo.ResourceInfos != null) return -1; }
		else
		{
			if(comparedTo.ResourceInfos == null) return 1;

			// ResourceInfos is compared only after all scalar fields tie. A module listing fewer
			// resource infos then sorts first.
			int resourceInfosComparedToLength = ResourceInfos.Length.CompareTo(comparedTo.ResourceInfos.Length);
			if(resourceInfosComparedToLength == -1 || resourceInfosComparedToLength == 1) return resourceInfosComparedToLength;
			for(int i = 0; i < ResourceInfos.Length; ++i)
			{
				int resourceInfosComparedTo = ResourceInfos[i].CompareTo(comparedTo.ResourceInfos[i]);
				if(resourceInfosComparedTo == -1 || resourceInfosComparedTo == 1) return resourceInfosComparedTo;
			}
		}

		int vendorModuleNameComparedTo = Math.Sign(VendorModuleName.CompareTo(comparedTo.VendorModuleName));
		if(vendorModuleNameComparedTo == -1 || vendorModuleNameComparedTo == 1) return vendorModuleNameComparedTo;

		return 0;
	}
}

/// <summary>
/// Ordered by LinkType, then Resources, then DisplayName. Number is not compared, so two
/// assignments differing only in Number compare as equal.
/// </summary>
public class ResourceAssignment : IComparable
{
	public LinkType LinkType { get; set; }
	public InterfaceResource[] Resources { get; set; }
	public ushort Number { get; set; }
	public string DisplayName { get; set; } = "";

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		ResourceAssignment comparedTo = obj as ResourceAssignment;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		int linkTypeComparedTo = LinkType.CompareTo(comparedTo.LinkType);
		if(linkTypeComparedTo == -1 || linkTypeComparedTo == 1) return linkTypeComparedTo;
		if(Resources == null) { if(comparedTo.Resources != null) return -1; }
		else
		{
			if(comparedTo.Resources == null) return 1;

			// Resource lists of different lengths are ordered by count alone. Equal counts compare
			// the InterfaceResource entries pair by pair.
			int resourcesComparedToLength = Resources.Length.CompareTo(comparedTo.Resources.Length);
			if(resourcesComparedToLength == -1 || resourcesComparedToLength == 1) return resourcesComparedToLength;
			for(int i = 0; i < Resources.Length; ++i)
			{
				int resourcesComparedTo = Resources[i].CompareTo(comparedTo.Resources[i]);
				if(resourcesComparedTo == -1 || resourcesComparedTo == 1) return resourcesComparedTo;
			}
		}

		int displayNameComparedTo = Math.Sign(DisplayName.CompareTo(comparedTo.DisplayName));
		if(displayNameComparedTo == -1 || displayNameComparedTo == 1) return displayNameComparedTo;

		return 0;
	}
}

/// <summary>
/// Ordered by Protocol and then Bus. For example, a resource with Protocol "CAN" and Bus "B"
/// compared with one having "CAN" and "A" ties on Protocol, and Bus gives 1.
/// </summary>
public class InterfaceResource : IComparable
{
	public string Protocol { get; set; } = "";
	public string Bus { get; set; } = "";

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		InterfaceResource comparedTo = obj as InterfaceResource;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		int protocolComparedTo = Math.Sign(Protocol.CompareTo(comparedTo.Protocol));
		if(protocolComparedTo == -1 || protocolComparedTo == 1) return protocolComparedTo;
		int busComparedTo = Math.Sign(Bus.CompareTo(comparedTo.Bus));
		if(busComparedTo == -1 || busComparedTo == 1) return busComparedTo;

		return 0;
	}
}

/// <summary>
/// Ordered by Module and then Error. A result with no module sorts before one that has a module,
/// whatever their errors.
/// </summary>
public class ScanInterfaceResult : IComparable
{
	public Module Module { get; set; }
	public SdaError Error { get; set; }

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		ScanInterfaceResult comparedTo = obj as ScanInterfaceResult;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		if(Module == null) { if(comparedTo.Module != null) return -1; }
		else
		{
			if(comparedTo.Module == null) return 1;

			// This runs Module's full ordering, including its base class comparison and both of
			// its arrays.
			int moduleComparedTo = Module.CompareTo(comparedTo.Module);
			if(moduleComparedTo == -1 || moduleComparedTo == 1) return moduleComparedTo;
		}

		if(Error == null) { if(comparedTo.Error != null) return -1; }
		else
		{
			if(comparedTo.Error == null) return 1;

			int errorComparedTo = Error.CompareTo(comparedTo.Error);
			if(errorComparedTo == -1 || errorComparedTo == 1) return errorComparedTo;
		}

		return 0;
	}
}

/// <summary>
/// Ordered by Values, Error, Path, Target and, last, ExecutionState. ExecutionState therefore only
/// separates results that agree on everything else.
/// </summary>
public class ReadMeasurementResult : IComparable
{
	public MeasurementValueResult[] Values { get; set; }
	public SdaError Error { get; set; }
	public ExecutionState ExecutionState { get; set; }
	public string Path { get; set; } = "";
	public string Target { get; set; } = "";

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		ReadMeasurementResult comparedTo = obj as ReadMeasurementResult;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		if(Values == null) { if(comparedTo.Values != null) return -1; }
		else
		{
			if(comparedTo.Values == null) return 1;

			int valuesComparedToLength = Values.Length.CompareTo(comparedTo.Values.Length);
			if(valuesComparedToLength == -1 || valuesComparedToLength == 1) return valuesComparedToLength;
			for(int i = 0; i < Values.Length; ++i)
			{
				int valuesComparedTo = Values[i].CompareTo(comparedTo.Values[i]);
				if(valuesComparedTo == -1 || valuesComparedTo == 1) return valuesComparedTo;
			}
		}

		if(Error == null) { if(comparedTo.Error != null) return -1; }
		else
		{
			if(comparedTo.Error == null) return 1;

			int errorComparedTo = Error.CompareTo(comparedTo.Error);
			if(errorComparedTo == -1 || errorComparedTo == 1) return errorComparedTo;
		}

		// Path and Target are compared as text after the values and the error tie. Math.Sign keeps
		// their culture-dependent results within -1 and 1.
		int pathComparedTo = Math.Sign(Path.CompareTo(comparedTo.Path));
		if(pathComparedTo == -1 || pathComparedTo == 1) return pathComparedTo;
		int targetComparedTo = Math.Sign(Target.CompareTo(comparedTo.Target));
		if(targetComparedTo == -1 || targetComparedTo == 1) return targetComparedTo;
		int executionStateComparedTo = ExecutionState.CompareTo(comparedTo.ExecutionState);
		if(executionStateComparedTo == -1 || executionStateComparedTo == 1) return executionStateComparedTo;

		return 0;
	}
}

/// <summary>
/// The base class comparison decides first. Ties are broken by the parameter list: shorter lists
/// sort first, and lists of equal length are compared element by element.
/// </summary>
public class GlobalProtocolParameterSet : NamedItem, IComparable
{
	public GlobalProtocolParameter[] GlobalProtocolParameters { get; set; }

	public override int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		int nameComparedTo = base.CompareTo(obj);
		if(nameComparedTo == -1 || nameComparedTo == 1) return nameComparedTo;

		GlobalProtocolParameterSet comparedTo = obj as GlobalProtocolParameterSet;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		if(GlobalProtocolParameters == null) { if(comparedTo.GlobalProtocolParameters != null) return -1; }
		else
		{
			if(comparedTo.GlobalProtocolParameters == null) return 1;

			int globalProtocolParametersComparedToLength = GlobalProtocolParameters.Length.CompareTo(comparedTo.GlobalProtocolParameters.Length);
			if(globalProtocolParametersComparedToLength == -1 || globalProtocolParametersComparedToLength == 1) return globalProtocolParametersComparedToLength;
			for(int i = 0; i < GlobalProtocolParameters.Length; ++i)
			{
				int globalProtocolParametersComparedTo = GlobalProtocolParameters[i].CompareTo(comparedTo.GlobalProtocolParameters[i]);
				if(globalProtocolParametersComparedTo == -1 || globalProtocolParametersComparedTo == 1) return globalProtocolParametersComparedTo;
			}
		}

		return 0;
	}
}

/// <summary>
/// After the base class comparison, Active orders false before true, and Value is compared as text.
/// A Value of "10" therefore sorts before "9".
/// </summary>
public class GlobalProtocolParameter : ParameterInfo, IComparable
{
	public bool Active { get; set; }
	public string Value { get; set; } = "";

	public override int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		// The base comparison runs before this class's type check. A foreign argument reaches the
		// throw below only if the base reports a tie.
		int parameterNameComparedTo = base.CompareTo(obj);
		if(parameterNameComparedTo == -1 || parameterNameComparedTo == 1) return parameterNameComparedTo;

		GlobalProtocolParameter comparedTo = obj as GlobalProtocolParameter;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		int activeComparedTo = Active.CompareTo(comparedTo.Active);
		if(activeComparedTo == -1 || activeComparedTo == 1) return activeComparedTo;
		int valueComparedTo = Math.Sign(Value.CompareTo(comparedTo.Value));
		if(valueComparedTo == -1 || valueComparedTo == 1) return valueComparedTo;

		return 0;
	}
}

/// <summary>
/// Only CpuLoad takes part in the ordering. The byte counters, call count, memory load and times
/// are ignored, so two snapshots with equal CpuLoad compare as equal.
/// </summary>
public class SystemStatus : IComparable
{
	public ulong SentBytes { get; set; }
	public ulong ReceivedBytes { get; set; }
	public ulong SentBytesUncompressed { get; set; }
	public ulong ReceivedBytesUncompressed { get; set; }
	public ulong CallCount { get; set; }
	public uint CpuLoad { get; set; }
	public ulong MemoryLoad { get; set; }
	public ulong ServerUpTime { get; set; }
	public ulong ServerTime { get; set; }

	public virtual int CompareTo(Object obj)
	{
		if(obj == null) return 1;

		SystemStatus comparedTo = obj as SystemStatus;
		if(comparedTo == null) throw new Exception("Cannot compare these items!");

		// The load is compared numerically. For example, CpuLoad 30 against 70 returns -1, so the
		// lighter-loaded status sorts first.
		int cpuLoadComparedTo = CpuLoad.CompareTo(comparedTo.CpuLoad);
		if(cpuLoadComparedTo == -1 || cpuLoadComparedTo == 1) return cpuLoadComparedTo;

		return 0;
	}
}

} // namespace Calrito.Sda
