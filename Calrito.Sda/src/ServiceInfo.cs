/*
 * Describes one service: its responses, parameters, functional classes, error, transmission mode,
 * type and identifiers. CompareTo orders services field by field. NamedItem decides first, and
 * each property is then compared in a fixed sequence, returning the first non-zero result. Array
 * entries are compared with the ResponseInfo, ParameterInfo and NamedItem comparisons, so a
 * service's order also depends on its nested parameter trees.
 */
using System;
namespace Calrito.Sda
{
	public class ServiceInfo : NamedItem, IComparable
	{
		public bool SupportsPdu { get; set; }

		public ResponseInfo[] Responses { get; set; }

		public ParameterInfo[] Parameters { get; set; }

		public string Semantic { get; set; } = "";

		public NamedItem[] FunctionalClasses { get; set; }

		public SdaError Error { get; set; }

		public TransmissionMode TransmissionMode { get; set; }

		public ServiceType ServiceType { get; set; }

		/// <summary>
		/// ServiceID, DataID and DataIDLength are the last tie-breakers in CompareTo, compared as
		/// unsigned numbers.
		/// </summary>
		public uint ServiceID { get; set; }
		public uint DataID { get; set; }
		public uint DataIDLength { get; set; }

		/// <summary>
		/// A null argument returns 1. An argument that is not a ServiceInfo throws, but only after
		/// it ties on the base comparison.
		/// </summary>
		public override int CompareTo(object obj)
		{
			if (obj == null) return 1;
			int c = base.CompareTo(obj);
			if (c != 0)
				return c;
			ServiceInfo s = obj as ServiceInfo;
			if (s == null) throw new Exception("Cannot compare these items!");
			if ((c = SupportsPdu.CompareTo(s.SupportsPdu)) != 0) return c;

			// Each array is handled the same way: null before non-null, shorter before longer,
			// then pair by pair. For example, services equal up to here with 1 and 2 responses
			// return -1 without the responses themselves being compared.
			if (Responses == null) { if (s.Responses != null) return -1; }
			else if (s.Responses == null) return 1;
			else
			{
				if ((c = Responses.Length.CompareTo(s.Responses.Length)) != 0) return c;
				for (int i = 0; i < Responses.Length; i++)
					if ((c = Responses[i].CompareTo(s.Responses[i])) != 0) return c;
			}
			if (Parameters == null) { if (s.Parameters != null) return -1; }
			else if (s.Parameters == null) return 1;
			else
			{
				if ((c = Parameters.Length.CompareTo(s.Parameters.Length)) != 0) return c;
				for (int i = 0; i < Parameters.Length; i++)
					if ((c = Parameters[i].CompareTo(s.Parameters[i])) != 0) return c;
			}
			if ((c = Semantic.CompareTo(s.Semantic)) != 0) return c;
			if (FunctionalClasses == null) { if (s.FunctionalClasses != null) return -1; }
			else if (s.FunctionalClasses == null) return 1;
			else
			{
				if ((c = FunctionalClasses.Length.CompareTo(s.FunctionalClasses.Length)) != 0) return c;
				for (int i = 0; i < FunctionalClasses.Length; i++)
					if ((c = FunctionalClasses[i].CompareTo(s.FunctionalClasses[i])) != 0) return c;
			}
			if (Error == null) { if (s.Error != null) return -1; }
			else if (s.Error == null) return 1;
			else
			{
				if ((c = Error.CompareTo(s.Error)) != 0) return c;
			}

			if ((c = this.TransmissionMode.CompareTo(s.TransmissionMode)) != 0) return c;
			if ((c = this.ServiceType.CompareTo(s.ServiceType)) != 0) return c;
			if ((c = ServiceID.CompareTo(s.ServiceID)) != 0) return c;
			if ((c = DataID.CompareTo(s.DataID)) != 0) return c;
			if ((c = DataIDLength.CompareTo(s.DataIDLength)) != 0) return c;

			// Zero means every compared property, including all nested entries, tied.
			return 0;
		}
	}
}
