/*
 * Describes one parameter as a set of settable properties: type, unit, limits, default, value
 * list, nested parameters, constraints and layout positions. CompareTo orders parameters field by
 * field. The NamedItem base comparison decides first. The properties are then compared in a fixed
 * sequence, and the first non-zero result is returned. Nested parameters are compared recursively,
 * so whole parameter trees compare depth-first.
 */
using System;
namespace Calrito.Sda
{
	public class ParameterInfo : NamedItem, IComparable
	{
		public DataType Type { get; set; }

		public string Unit { get; set; } = "";

		/// <summary>
		/// Nested parameters; CompareTo calls each entry's own CompareTo, so a null entry makes the
		/// comparison throw.
		/// </summary>
		public ParameterInfo[] Parameters { get; set; }

		public string LowerLimit { get; set; } = "";

		public string UpperLimit { get; set; } = "";

		public string DefaultValue { get; set; } = "";

		public string[] ValueList { get; set; }

		public bool SupportsCoded { get; set; }

		public DataType CodedType { get; set; }

		public SdaError Error { get; set; }

		public bool Const { get; set; }

		public int MinLength { get; set; }

		public int MaxLength { get; set; }

		/// <summary>
		/// CompareTo never reads ByteLength, BytePosition, BitPosition, BitLength, McdType,
		/// MinLength, MaxLength or Radix, so two parameters that differ only in these compare as
		/// equal.
		/// </summary>
		public int ByteLength { get; set; }
		public int BytePosition { get; set; }
		public int BitPosition { get; set; }
		public int BitLength { get; set; }
		public int McdType { get; set; }

		public uint DecimalPlaces { get; set; }

		public byte Radix { get; set; }

		public ConstraintInfo PhysicalConstraint { get; set; }

		public ConstraintInfo InternalConstraint { get; set; }

		public string Semantic { get; set; } = "";

		public string Path { get; set; } = "";

		public string SwitchKeyParam { get; set; } = "";

		public bool HasDefaultValue { get; set; }

		public UnitInfo UnitDimension { get; set; }

		public string Service { get; set; } = "";

		/// <summary>
		/// A null argument returns 1, so any instance sorts after null. The argument only has to be
		/// a ParameterInfo once the base comparison ties; otherwise an Exception is thrown.
		/// </summary>
		public override int CompareTo(object obj)
		{
			if (obj == null) return 1;
			int c = base.CompareTo(obj);
			if (c != 0)
				return c;
			ParameterInfo s = obj as ParameterInfo;
			if (s == null) throw new Exception("Cannot compare these items!");

			// String properties use string.CompareTo, which is culture-sensitive. A property set
			// to null instead of its empty default throws here.
			if ((c = Unit.CompareTo(s.Unit)) != 0) return c;
			if ((c = LowerLimit.CompareTo(s.LowerLimit)) != 0) return c;
			if ((c = UpperLimit.CompareTo(s.UpperLimit)) != 0) return c;
			if ((c = Type.CompareTo(s.Type)) != 0) return c;
			if ((c = DefaultValue.CompareTo(s.DefaultValue)) != 0) return c;
			// A null array sorts before a non-null one, and two null arrays tie and fall through.
			// Non-null arrays compare by length first, so 2 entries sort before 3 whatever their
			// contents. Only arrays of equal length are compared element by element.
			if (Parameters == null) { if (s.Parameters != null) return -1; }
			else if (s.Parameters == null) return 1;
			else
			{
				if ((c = Parameters.Length.CompareTo(s.Parameters.Length)) != 0) return c;
				for (int i = 0; i < Parameters.Length; i++)
					if ((c = Parameters[i].CompareTo(s.Parameters[i])) != 0) return c;
			}
			if ((c = Semantic.CompareTo(s.Semantic)) != 0) return c;
			if (ValueList == null) { if (s.ValueList != null) return -1; }
			else if (s.ValueList == null) return 1;
			else
			{
				if ((c = ValueList.Length.CompareTo(s.ValueList.Length)) != 0) return c;
				for (int i = 0; i < ValueList.Length; i++)
					if ((c = ValueList[i].CompareTo(s.ValueList[i])) != 0) return c;
			}
			if ((c = SupportsCoded.CompareTo(s.SupportsCoded)) != 0) return c;
			if ((c = CodedType.CompareTo(s.CodedType)) != 0) return c;
			// Optional objects follow the same rule: null sorts first, both null ties, and
			// otherwise their own CompareTo decides.
			if (Error == null) { if (s.Error != null) return -1; }
			else if (s.Error == null) return 1;
			else
			{
				if ((c = Error.CompareTo(s.Error)) != 0) return c;
			}
			if ((c = Const.CompareTo(s.Const)) != 0) return c;
			if ((c = DecimalPlaces.CompareTo(s.DecimalPlaces)) != 0) return c;
			if (PhysicalConstraint == null) { if (s.PhysicalConstraint != null) return -1; }
			else if (s.PhysicalConstraint == null) return 1;
			else
			{
				if ((c = PhysicalConstraint.CompareTo(s.PhysicalConstraint)) != 0) return c;
			}
			if (InternalConstraint == null) { if (s.InternalConstraint != null) return -1; }
			else if (s.InternalConstraint == null) return 1;
			else
			{
				if ((c = InternalConstraint.CompareTo(s.InternalConstraint)) != 0) return c;
			}
			if ((c = Path.CompareTo(s.Path)) != 0) return c;
			if ((c = SwitchKeyParam.CompareTo(s.SwitchKeyParam)) != 0) return c;
			if ((c = HasDefaultValue.CompareTo(s.HasDefaultValue)) != 0) return c;
			if (UnitDimension == null) { if (s.UnitDimension != null) return -1; }
			else if (s.UnitDimension == null) return 1;
			else
			{
				if ((c = UnitDimension.CompareTo(s.UnitDimension)) != 0) return c;
			}
			if ((c = Service.CompareTo(s.Service)) != 0) return c;

			// Reached only when the base comparison and every compared property tie.
			return 0;
		}
	}
}
