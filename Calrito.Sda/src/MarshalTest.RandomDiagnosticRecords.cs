/*
 * Generates randomly filled instances of the diagnostic record types: errors, DTC and coding
 * results, targets, project configs, service and parameter descriptions, monitoring items and
 * server info. Each random factory creates its record and fills every scalar field with a draw
 * from the shared RandomGenerator, then builds child records by calling the matching factory.
 * Child arrays get 0 to 4 entries, or none when norecursives is true, so nesting stops after one
 * array level. Single optional children are null about half the time. All draws come from one
 * generator in statement order, so moving an assignment changes which draw every later field
 * receives.
 */
namespace Calrito.Sda
{
	partial class MarshalTest
	{
		/// <summary>
		/// Draws 0 to 4. A draw of 0 yields an empty string and any other draw yields "rnd string "
		/// plus that number, e.g. 3 gives "rnd string 3", so there are exactly five possible values
		/// and null never occurs.
		/// </summary>
		private static string getRandomString()
		{
			int anonymous = RandomGenerator.Next(0, 5);
			if (anonymous == 0)
			{
				return "";
			}
			return "rnd string " + anonymous;
		}

		/// <summary>
		/// Builds an error record with two optional nested errors and a list of name/value pairs.
		/// norecursives only affects that list. The MVCI and negative-response parts are still
		/// chosen independently, each null on a draw of 0.
		/// </summary>
		public static SdaError randomSdaError(bool norecursives = false)
		{
			SdaError random = new SdaError();
			random.Message = getRandomString();
			random.Source = getRandomString();
			// Next(0, 50_000) returns 0 to 49,999 and never a negative number, so the uint cast
			// keeps the value unchanged; the same holds for every uint field filled this way
			// below.
			random.Line = (uint)RandomGenerator.Next(0, 50_000);
			// Passing false makes no difference here, since randomMvciServerError builds only flat
			// fields and has no child arrays.
			random.MVCIServerError = RandomGenerator.Next(0, 2) == 0 ? null : randomMvciServerError(false);
			random.NegativeResponse = RandomGenerator.Next(0, 2) == 0 ? null : randomNegativeResponse(false);
			// With norecursives true the count is forced to 0. Otherwise it is 0 to 4; for example
			// a draw of 3 creates three NameValue entries, and a draw of 0 takes the same
			// empty-array branch as the flag.
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.AdditionalInformation = new NameValue[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					// Children are built with true so that they add no arrays of their own, which
					// caps the nesting at this one level.
					random.AdditionalInformation[i] = randomNameValue(true);
				}
			}
			else
			{
				// An empty array rather than null is assigned, so AdditionalInformation is never
				// null on a generated error; every gated array below follows the same rule.
				random.AdditionalInformation = new NameValue[0];
			}

			return random;
		}

		/// <summary>
		/// Builds a variant identification result from two strings and an optional error. When the
		/// error is present it comes from randomSdaError(false), so it may still carry up to four
		/// name/value pairs.
		/// </summary>
		public static VariantIdentResult randomVariantIdentResult(bool norecursives = false)
		{
			VariantIdentResult random = new VariantIdentResult();
			random.Variant = getRandomString();
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			random.Target = getRandomString();

			return random;
		}

		/// <summary>
		/// Builds a DTC read result. Its CurrentDtcs entries come from randomDtcResult(true), so
		/// each entry keeps its scalar fields but has empty EnvironmentValues, SnapshotValues and
		/// SpecialDataGroups.
		/// </summary>
		public static ReadDtcResult randomReadDtcResult(bool norecursives = false)
		{
			ReadDtcResult random = new ReadDtcResult();
			random.Target = getRandomString();
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.CurrentDtcs = new DtcResult[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.CurrentDtcs[i] = randomDtcResult(true);
				}
			}
			else
			{
				random.CurrentDtcs = new DtcResult[0];
			}

			// Booleans throughout are Next(0, 2) == 1, so a draw of 1 means true and 0 means
			// false, about an even split.
			random.DtcSupported = RandomGenerator.Next(0, 2) == 1;
			return random;
		}

		/// <summary>
		/// Builds a record of four strings with no children; each string may independently come out
		/// empty.
		/// </summary>
		public static NamedItem randomNamedItem(bool norecursives = false)
		{
			NamedItem random = new NamedItem();
			random.Name = getRandomString();
			random.DisplayName = getRandomString();
			random.Description = getRandomString();
			random.DisplayNameId = getRandomString();

			return random;
		}

		/// <summary>
		/// Builds a target. Only Variants is gated by norecursives. The Targets string list and the
		/// optional LinkInfo are drawn whatever the flag is.
		/// </summary>
		public static Target randomTarget(bool norecursives = false)
		{
			Target random = new Target();
			random.Name = getRandomString();
			random.DisplayName = getRandomString();
			random.Description = getRandomString();
			random.DisplayNameId = getRandomString();
			random.AccessKey = getRandomString();
			random.LongName = getRandomString();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Variants = new VariantInfo[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					// Variants are built with true so that they stop nesting one level down.
					random.Variants[i] = randomVariantInfo(true);
				}
			}
			else
			{
				random.Variants = new VariantInfo[0];
			}

			// This string list is sized by its own draw and ignores norecursives, so it holds 0 to
			// 4 strings even when the flag is true; strings cannot nest further.
			random.Targets = new string[RandomGenerator.Next(0, 5)];
			for (int i = 0; i < random.Targets.Length; ++i)
			{
				random.Targets[i] = getRandomString();
			}

			random.Role = getRandomString();
			random.CurrentVariant = getRandomString();
			random.LogicalAddress = (uint)RandomGenerator.Next(0, 50_000);
			random.LastSeenVariant = getRandomString();
			random.Temporary = RandomGenerator.Next(0, 2) == 1;
			// LinkInfo is null on a draw of 0. Otherwise it comes from randomLinkInfo(false), the
			// same half-null pattern used for every optional child record.
			random.LinkInfo = RandomGenerator.Next(0, 2) == 0 ? null : randomLinkInfo(false);

			return random;
		}

		/// <summary>
		/// Builds a DTC result with three gated child arrays. Each array has its own count draw, so
		/// for example EnvironmentValues may get 4 entries while SnapshotValues gets 0. Each child
		/// is built with true and therefore has no nested arrays of its own.
		/// </summary>
		public static DtcResult randomDtcResult(bool norecursives = false)
		{
			DtcResult random = new DtcResult();
			random.DtcNumber = (uint)RandomGenerator.Next(0, 50_000);
			random.DisplayName = getRandomString();
			random.Text = getRandomString();
			random.Status = (uint)RandomGenerator.Next(0, 50_000);
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.EnvironmentValues = new ParameterResult[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.EnvironmentValues[i] = randomParameterResult(true);
				}
			}
			else
			{
				random.EnvironmentValues = new ParameterResult[0];
			}

			// This second, separate draw sizes SnapshotValues independently of EnvironmentValues.
			int snapshotValuesLength = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (snapshotValuesLength > 0)
			{
				random.SnapshotValues = new ParameterResult[snapshotValuesLength];
				for (uint i2 = 0; i2 < snapshotValuesLength; i2++)
				{
					random.SnapshotValues[i2] = randomParameterResult(true);
				}
			}
			else
			{
				random.SnapshotValues = new ParameterResult[0];
			}

			random.StatusText = getRandomString();
			random.TestComplete = getRandomString();
			int specialDataGroupsLength = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (specialDataGroupsLength > 0)
			{
				random.SpecialDataGroups = new SpecialDataGroup[specialDataGroupsLength];
				for (uint i3 = 0; i3 < specialDataGroupsLength; ++i3)
				{
					random.SpecialDataGroups[i3] = randomSpecialDataGroup(true);
				}
			}
			else
			{
				random.SpecialDataGroups = new SpecialDataGroup[0];
			}

			// Level is drawn last, after all the child arrays, so any change to how many children
			// are generated shifts the value it receives from the generator.
			random.Level = (uint)RandomGenerator.Next(0, 50_000);
			return random;
		}

		/// <summary>
		/// Builds a project config with three gated child arrays: TargetFilters, Ecus and
		/// ServiceFilters. It also has two ungated string lists, VehicleInformations and SimFiles,
		/// along with timeouts and flags.
		/// </summary>
		public static ProjectConfig randomProjectConfig(bool norecursives = false)
		{
			ProjectConfig random = new ProjectConfig();
			random.Name = getRandomString();
			random.DisplayName = getRandomString();
			random.Description = getRandomString();
			random.DisplayNameId = getRandomString();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.TargetFilters = new TargetFilter[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.TargetFilters[i] = randomTargetFilter(true);
				}
			}
			else
			{
				random.TargetFilters = new TargetFilter[0];
			}

			// snapshotValuesLength here sizes the Ecus array of TargetConfig entries.
			int snapshotValuesLength = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (snapshotValuesLength > 0)
			{
				random.Ecus = new TargetConfig[snapshotValuesLength];
				for (uint i2 = 0; i2 < snapshotValuesLength; i2++)
				{
					random.Ecus[i2] = randomTargetConfig(true);
				}
			}
			else
			{
				random.Ecus = new TargetConfig[0];
			}

			// specialDataGroupsLength here sizes ServiceFilters.
			int specialDataGroupsLength = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (specialDataGroupsLength > 0)
			{
				random.ServiceFilters = new ServiceFilter[specialDataGroupsLength];
				for (uint i3 = 0; i3 < specialDataGroupsLength; ++i3)
				{
					random.ServiceFilters[i3] = randomServiceFilter(true);
				}
			}
			else
			{
				random.ServiceFilters = new ServiceFilter[0];
			}

			// Like SimFiles below, this string list ignores norecursives and always gets 0 to 4
			// entries.
			random.VehicleInformations = new string[RandomGenerator.Next(0, 5)];
			for (int i4 = 0; i4 < random.VehicleInformations.Length; ++i4)
			{
				random.VehicleInformations[i4] = getRandomString();
			}

			random.ModelRange = getRandomString();
			random.Characteristic = (uint)RandomGenerator.Next(0, 50_000);
			random.CharacteristicDisplayName = getRandomString();
			random.SimFiles = new string[RandomGenerator.Next(0, 5)];
			for (int i5 = 0; i5 < random.SimFiles.Length; ++i5)
			{
				random.SimFiles[i5] = getRandomString();
			}

			random.ActiveSimFile = getRandomString();
			// These two fields take the int from Next directly, with no cast, in the range 0 to
			// 49,999.
			random.CanLinkTimeout = RandomGenerator.Next(0, 50_000);
			random.CanLinkRepetition = RandomGenerator.Next(0, 50_000);
			random.MeasurementValueInfoCaching = RandomGenerator.Next(0, 2) == 1;
			random.HasEcuOrder = RandomGenerator.Next(0, 2) == 1;
			random.WriteSimFile = RandomGenerator.Next(0, 2) == 1;
			random.SimFileAppend = RandomGenerator.Next(0, 2) == 1;

			return random;
		}

		/// <summary>
		/// Builds a flat filter from a pattern string, a stop flag and an address; none of its
		/// fields depend on norecursives.
		/// </summary>
		public static TargetFilter randomTargetFilter(bool norecursives = false)
		{
			TargetFilter random = new TargetFilter();
			random.RegexString = getRandomString();
			random.Stop = RandomGenerator.Next(0, 2) == 1;
			random.LogicalAddress = (uint)RandomGenerator.Next(0, 50_000);

			return random;
		}

		/// <summary>
		/// Builds a flat record of two strings, either of which may be empty.
		/// </summary>
		public static TargetConfig randomTargetConfig(bool norecursives = false)
		{
			TargetConfig random = new TargetConfig();
			random.PreselectedVariant = getRandomString();
			random.Name = getRandomString();

			return random;
		}

		/// <summary>
		/// Builds a flat server error. The codes and the line number are each drawn from 0 to
		/// 49,999 independently, so no relation between them holds.
		/// </summary>
		public static MvciServerError randomMvciServerError(bool norecursives = false)
		{
			MvciServerError random = new MvciServerError();
			random.ErrorCode = (uint)RandomGenerator.Next(0, 50_000);
			random.ErrorText = getRandomString();
			random.VendorCode = (uint)RandomGenerator.Next(0, 50_000);
			random.VendorCodeText = getRandomString();
			random.Source = getRandomString();
			random.Line = (uint)RandomGenerator.Next(0, 50_000);

			return random;
		}

		/// <summary>
		/// Builds a service description with three gated child arrays: Responses, Parameters and
		/// FunctionalClasses. Each has its own 0-to-4 count, and each child is built with true.
		/// </summary>
		public static ServiceInfo randomServiceInfo(bool norecursives = false)
		{
			ServiceInfo random = new ServiceInfo();
			random.Name = getRandomString();
			random.DisplayName = getRandomString();
			random.Description = getRandomString();
			random.DisplayNameId = getRandomString();
			random.SupportsPdu = RandomGenerator.Next(0, 2) == 1;
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Responses = new ResponseInfo[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					// Responses built with true carry empty Parameters arrays.
					random.Responses[i] = randomResponseInfo(true);
				}
			}
			else
			{
				random.Responses = new ResponseInfo[0];
			}

			int snapshotValuesLength = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (snapshotValuesLength > 0)
			{
				random.Parameters = new ParameterInfo[snapshotValuesLength];
				for (uint i2 = 0; i2 < snapshotValuesLength; i2++)
				{
					random.Parameters[i2] = randomParameterInfo(true);
				}
			}
			else
			{
				random.Parameters = new ParameterInfo[0];
			}

			random.Semantic = getRandomString();
			int specialDataGroupsLength = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (specialDataGroupsLength > 0)
			{
				random.FunctionalClasses = new NamedItem[specialDataGroupsLength];
				for (uint i3 = 0; i3 < specialDataGroupsLength; ++i3)
				{
					random.FunctionalClasses[i3] = randomNamedItem(true);
				}
			}
			else
			{
				random.FunctionalClasses = new NamedItem[0];
			}

			// The optional error comes from randomSdaError(false), so even under norecursives true
			// a service can carry an error with name/value pairs.
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			random.ServiceID = (uint)RandomGenerator.Next(0, 50_000);
			random.DataID = (uint)RandomGenerator.Next(0, 50_000);
			random.DataIDLength = (uint)RandomGenerator.Next(0, 50_000);

			return random;
		}

		/// <summary>
		/// Builds a parameter description that nests itself. Its Parameters array is filled by
		/// randomParameterInfo(true), which gives one level of sub-parameters whose own Parameters
		/// are empty. Those sub-parameters still draw their optional error, constraints and unit
		/// from false calls.
		/// </summary>
		public static ParameterInfo randomParameterInfo(bool norecursives = false)
		{
			ParameterInfo random = new ParameterInfo();
			random.Name = getRandomString();
			random.DisplayName = getRandomString();
			random.Description = getRandomString();
			random.DisplayNameId = getRandomString();
			random.Unit = getRandomString();
			random.LowerLimit = getRandomString();
			random.UpperLimit = getRandomString();
			random.DefaultValue = getRandomString();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Parameters = new ParameterInfo[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.Parameters[i] = randomParameterInfo(true);
				}
			}
			else
			{
				random.Parameters = new ParameterInfo[0];
			}

			random.Semantic = getRandomString();
			// ValueList is sized by its own draw and ignores norecursives.
			random.ValueList = new string[RandomGenerator.Next(0, 5)];
			for (int i = 0; i < random.ValueList.Length; ++i)
			{
				random.ValueList[i] = getRandomString();
			}

			random.SupportsCoded = RandomGenerator.Next(0, 2) == 1;
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			random.Const = RandomGenerator.Next(0, 2) == 1;
			// The length and position fields below are drawn independently, with no ordering
			// enforced, so a result such as MinLength 40,000 with MaxLength 12 can occur.
			random.MinLength = RandomGenerator.Next(0, 50_000);
			random.MaxLength = RandomGenerator.Next(0, 50_000);
			random.ByteLength = RandomGenerator.Next(0, 50_000);
			random.BytePosition = RandomGenerator.Next(0, 50_000);
			random.BitPosition = RandomGenerator.Next(0, 50_000);
			random.BitLength = RandomGenerator.Next(0, 50_000);
			random.McdType = RandomGenerator.Next(0, 50_000);
			random.DecimalPlaces = (uint)RandomGenerator.Next(0, 50_000);
			// Next(0, 255) yields 0 to 254, so the byte cast never changes the value and a Radix
			// of 255 is never produced.
			random.Radix = (byte)RandomGenerator.Next(0, 255);
			// The physical and internal constraints are decided by two separate draws, so any of
			// the four present/null combinations can appear.
			random.PhysicalConstraint = RandomGenerator.Next(0, 2) == 0 ? null : randomConstraintInfo(false);
			random.InternalConstraint = RandomGenerator.Next(0, 2) == 0 ? null : randomConstraintInfo(false);
			random.Path = getRandomString();
			random.SwitchKeyParam = getRandomString();
			random.HasDefaultValue = RandomGenerator.Next(0, 2) == 1;
			random.UnitDimension = RandomGenerator.Next(0, 2) == 0 ? null : randomUnitInfo(false);
			random.Service = getRandomString();

			return random;
		}

		/// <summary>
		/// Builds a quick test result made of a gated error list, six optional sub-results, and
		/// three gated lists of service results. Errors are built with true and so have empty
		/// AdditionalInformation. The optional sub-results are built with false and fill their own
		/// arrays.
		/// </summary>
		public static QuickTestResult randomQuickTestResult(bool norecursives = false)
		{
			QuickTestResult random = new QuickTestResult();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Errors = new SdaError[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.Errors[i] = randomSdaError(true);
				}
			}
			else
			{
				random.Errors = new SdaError[0];
			}

			random.Target = getRandomString();
			// For example, a present CurrentDtcResult can hold up to four DTC entries, and each of
			// those has empty nested arrays because it was built with true.
			random.CurrentDtcResult = RandomGenerator.Next(0, 2) == 0 ? null : randomReadDtcResult(false);
			random.IdentValuesResult = RandomGenerator.Next(0, 2) == 0 ? null : randomIdentValuesResult(false);
			random.SupportedDtcResult = RandomGenerator.Next(0, 2) == 0 ? null : randomSupportedDtcResult(false);
			random.CodingResult = RandomGenerator.Next(0, 2) == 0 ? null : randomCodingResult(false);
			random.VariantIdentResult = RandomGenerator.Next(0, 2) == 0 ? null : randomVariantIdentResult(false);
			random.ClearAllDtcsResult = RandomGenerator.Next(0, 2) == 0 ? null : randomClearDtcResult(false);
			random.UsedTime = (uint)RandomGenerator.Next(0, 50_000);

			int snapshotValuesLength = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (snapshotValuesLength > 0)
			{
				random.AdditionalServicesResult = new ServiceResult[snapshotValuesLength];
				for (uint i2 = 0; i2 < snapshotValuesLength; i2++)
				{
					random.AdditionalServicesResult[i2] = randomServiceResult(true);
				}
			}
			else
			{
				random.AdditionalServicesResult = new ServiceResult[0];
			}

			// Fields of type ulong draw from 0 to 499,999, a ten times wider range than the uint
			// fields; the same holds for the other ulong timestamps and handles below.
			random.ExecutionTime = (ulong)RandomGenerator.Next(0, 500_000);
			random.LocationName = getRandomString();
			random.EcuName = getRandomString();
			random.LocationAccessKey = getRandomString();
			random.VehicleData = RandomGenerator.Next(0, 2) == 0 ? null : randomVehicleData(false);
			// PreActionResults and PostActionResults each get their own 0-to-4 count. Their
			// ServiceResult entries, built with true, have empty Responses but can still carry an
			// error and a request.
			int specialDataGroupsLength = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (specialDataGroupsLength > 0)
			{
				random.PreActionResults = new ServiceResult[specialDataGroupsLength];
				for (uint i3 = 0; i3 < specialDataGroupsLength; ++i3)
				{
					random.PreActionResults[i3] = randomServiceResult(true);
				}
			}
			else
			{
				random.PreActionResults = new ServiceResult[0];
			}

			int anonymous4 = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous4 > 0)
			{
				random.PostActionResults = new ServiceResult[anonymous4];
				for (uint i4 = 0; i4 < anonymous4; i4++)
				{
					random.PostActionResults[i4] = randomServiceResult(true);
				}
			}
			else
			{
				random.PostActionResults = new ServiceResult[0];
			}

			return random;
		}

		/// <summary>
		/// Builds a parameter result with one level of nested ParameterResult children, plus an
		/// optional error and a random raw byte payload.
		/// </summary>
		public static ParameterResult randomParameterResult(bool norecursives = false)
		{
			ParameterResult random = new ParameterResult();
			random.Name = getRandomString();
			random.DisplayName = getRandomString();
			random.Description = getRandomString();
			random.DisplayNameId = getRandomString();
			random.Value = getRandomString();
			random.Unit = getRandomString();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Parameters = new ParameterResult[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.Parameters[i] = randomParameterResult(true);
				}
			}
			else
			{
				random.Parameters = new ParameterResult[0];
			}

			random.Semantic = getRandomString();
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			random.CodedValue = getRandomString();
			// RawValue holds 0 to 999 bytes. Each byte comes from Next(0, 256), so it covers the
			// full 0 to 255 range and the cast never truncates.
			random.RawValue = new byte[RandomGenerator.Next(0, 1000)];
			for (int i2 = 0; i2 < random.RawValue.Length; ++i2)
			{
				random.RawValue[i2] = (byte)RandomGenerator.Next(0, 256);
			}

			random.Radix = (byte)RandomGenerator.Next(0, 255);
			random.McdType = RandomGenerator.Next(0, 50_000);

			return random;
		}

		/// <summary>
		/// Builds a coding result. Its CodingStrings are built with true, so each has empty
		/// SymbolicValues but may still carry its own error.
		/// </summary>
		public static CodingResult randomCodingResult(bool norecursives = false)
		{
			CodingResult random = new CodingResult();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.CodingStrings = new CodingString[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.CodingStrings[i] = randomCodingString(true);
				}
			}
			else
			{
				random.CodingStrings = new CodingString[0];
			}

			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			random.Target = getRandomString();

			return random;
		}

		/// <summary>
		/// Builds a quick test configuration from an optional DTC read config, a stage list of 0 to
		/// 4 entries and a limit.
		/// </summary>
		public static QuicktestConfig randomQuicktestConfig(bool norecursives = false)
		{
			QuicktestConfig random = new QuicktestConfig();
			random.DtcConfig = RandomGenerator.Next(0, 2) == 0 ? null : randomDtcReadConfig(false);
			random.Stage = new QuickTestStage[RandomGenerator.Next(0, 5)];
			for (int i = 0; i < random.Stage.Length; ++i)
			{
				// Next(0, 1) can only return 0, so every Stage entry is the QuickTestStage value
				// numbered 0. Only the length of the array varies.
				random.Stage[i] = (QuickTestStage)RandomGenerator.Next(0, 1);
			}

			random.ParallelLimit = (uint)RandomGenerator.Next(0, 50_000);
			return random;
		}

		/// <summary>
		/// Builds an identification result whose IdentificationValues are parameter results without
		/// nested parameters.
		/// </summary>
		public static IdentValuesResult randomIdentValuesResult(bool norecursives = false)
		{
			IdentValuesResult random = new IdentValuesResult();
			random.Variant = getRandomString();
			random.Target = getRandomString();
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.IdentificationValues = new ParameterResult[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.IdentificationValues[i] = randomParameterResult(true);
				}
			}
			else
			{
				random.IdentificationValues = new ParameterResult[0];
			}

			return random;
		}

		/// <summary>
		/// Builds a supported-DTC result. It has the same shape as the DTC read result, but without
		/// its supported flag.
		/// </summary>
		public static SupportedDtcResult randomSupportedDtcResult(bool norecursives = false)
		{
			SupportedDtcResult random = new SupportedDtcResult();
			random.Target = getRandomString();
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.DtcInfos = new DtcResult[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.DtcInfos[i] = randomDtcResult(true);
				}
			}
			else
			{
				random.DtcInfos = new DtcResult[0];
			}

			return random;
		}

		/// <summary>
		/// Builds a PDU monitoring item with a random message of 0 to 999 bytes and an optional
		/// MVCI error. It has no gated arrays, so norecursives has no effect on it.
		/// </summary>
		public static PduMonitoringItem randomPduMonitoringItem(bool norecursives = false)
		{
			PduMonitoringItem random = new PduMonitoringItem();
			random.Message = new byte[RandomGenerator.Next(0, 1000)];
			for (int i = 0; i < random.Message.Length; ++i)
			{
				random.Message[i] = (byte)RandomGenerator.Next(0, 256);
			}

			random.MvciError = RandomGenerator.Next(0, 2) == 0 ? null : randomMvciServerError(false);
			random.Source = getRandomString();
			random.Service = getRandomString();
			random.Timestamp = (ulong)RandomGenerator.Next(0, 500_000);
			random.AdditionalError = getRandomString();
			return random;
		}

		/// <summary>
		/// Builds a response description whose Parameters are built with true, leaving each of them
		/// with empty sub-parameters.
		/// </summary>
		public static ResponseInfo randomResponseInfo(bool norecursives = false)
		{
			ResponseInfo random = new ResponseInfo();
			random.Name = getRandomString();
			random.DisplayName = getRandomString();
			random.Description = getRandomString();
			random.DisplayNameId = getRandomString();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Parameters = new ParameterInfo[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.Parameters[i] = randomParameterInfo(true);
				}
			}
			else
			{
				random.Parameters = new ParameterInfo[0];
			}

			return random;
		}

		/// <summary>
		/// Builds a config from three booleans, each decided by its own draw, so all eight
		/// combinations can occur.
		/// </summary>
		public static DtcReadConfig randomDtcReadConfig(bool norecursives = false)
		{
			DtcReadConfig random = new DtcReadConfig();
			random.MirrorMemory = RandomGenerator.Next(0, 2) == 1;
			random.EnvData = RandomGenerator.Next(0, 2) == 1;
			random.ReadSnapshotData = RandomGenerator.Next(0, 2) == 1;
			return random;
		}

		/// <summary>
		/// Builds a coding string with up to four symbolic parameter results and an optional error.
		/// ServiceId and RecordDataIdentifier are drawn independently of each other.
		/// </summary>
		public static CodingString randomCodingString(bool norecursives = false)
		{
			CodingString random = new CodingString();
			random.Name = getRandomString();
			random.Value = getRandomString();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.SymbolicValues = new ParameterResult[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.SymbolicValues[i] = randomParameterResult(true);
				}
			}
			else
			{
				random.SymbolicValues = new ParameterResult[0];
			}

			random.SegmentNumber = getRandomString();
			random.ServiceId = (uint)RandomGenerator.Next(0, 50_000);
			random.RecordDataIdentifier = (uint)RandomGenerator.Next(0, 50_000);
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			return random;
		}

		/// <summary>
		/// Builds a minimal result of a target string and an optional error.
		/// </summary>
		public static ClearDtcResult randomClearDtcResult(bool norecursives = false)
		{
			ClearDtcResult random = new ClearDtcResult();
			random.Target = getRandomString();
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			return random;
		}

		/// <summary>
		/// Builds a service input made of a gated list of parameter inputs, a name, a raw PDU of 0
		/// to 999 bytes, a handle, a flag and a variant string.
		/// </summary>
		public static ServiceInput randomServiceInput(bool norecursives = false)
		{
			ServiceInput random = new ServiceInput();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Parameters = new ParameterInput[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.Parameters[i] = randomParameterInput(true);
				}
			}
			else
			{
				random.Parameters = new ParameterInput[0];
			}

			random.Name = getRandomString();
			random.Pdu = new byte[RandomGenerator.Next(0, 1000)];
			for (int i = 0; i < random.Pdu.Length; ++i)
			{
				random.Pdu[i] = (byte)RandomGenerator.Next(0, 256);
			}

			random.OtxWndHandle = (ulong)RandomGenerator.Next(0, 500_000);
			random.Offline = RandomGenerator.Next(0, 2) == 1;
			random.Variant = getRandomString();
			return random;
		}

		/// <summary>
		/// Builds a parameter input that nests itself one level. Its children are built with true,
		/// so each child has an empty Parameters array and only a value and a name.
		/// </summary>
		public static ParameterInput randomParameterInput(bool norecursives = false)
		{
			ParameterInput random = new ParameterInput();
			random.Value = getRandomString();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Parameters = new ParameterInput[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.Parameters[i] = randomParameterInput(true);
				}
			}
			else
			{
				random.Parameters = new ParameterInput[0];
			}

			random.Name = getRandomString();
			return random;
		}

		/// <summary>
		/// Builds a service result with gated Responses and an optional error and request. The
		/// request is built with false, so it may fill its own arrays.
		/// </summary>
		public static ServiceResult randomServiceResult(bool norecursives = false)
		{
			ServiceResult random = new ServiceResult();
			random.Name = getRandomString();
			random.DisplayName = getRandomString();
			random.Description = getRandomString();
			random.DisplayNameId = getRandomString();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Responses = new ResponseResult[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.Responses[i] = randomResponseResult(true);
				}
			}
			else
			{
				random.Responses = new ResponseResult[0];
			}

			random.Target = getRandomString();
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			random.Request = RandomGenerator.Next(0, 2) == 0 ? null : randomRequestResult(false);
			return random;
		}

		/// <summary>
		/// Builds a response result with a raw PDU and gated parameter results. Timestamp and
		/// HardwareTimestamp are drawn independently, so either may be the larger.
		/// </summary>
		public static ResponseResult randomResponseResult(bool norecursives = false)
		{
			ResponseResult random = new ResponseResult();
			random.Name = getRandomString();
			random.DisplayName = getRandomString();
			random.Description = getRandomString();
			random.DisplayNameId = getRandomString();
			random.Acknowledged = RandomGenerator.Next(0, 2) == 1;
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			random.Pdu = new byte[RandomGenerator.Next(0, 1000)];
			for (int i = 0; i < random.Pdu.Length; ++i)
			{
				random.Pdu[i] = (byte)RandomGenerator.Next(0, 256);
			}

			random.Timestamp = (ulong)RandomGenerator.Next(0, 500_000);
			random.HardwareTimestamp = (ulong)RandomGenerator.Next(0, 500_000);
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Parameters = new ParameterResult[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.Parameters[i] = randomParameterResult(true);
				}
			}
			else
			{
				random.Parameters = new ParameterResult[0];
			}

			random.AccessKey = getRandomString();
			return random;
		}

		public static ServiceFilter randomServiceFilter(bool norecursives = false)
		{
			ServiceFilter random = new ServiceFilter();
			random.RegexString = getRandomString();
			random.Stop = RandomGenerator.Next(0, 2) == 1;

			return random;
		}

		/// <summary>
		/// Builds a monitoring item. Here Error is a boolean flag, not an error record. DataLength
		/// is drawn apart from Data, so a 10-byte Data array may come with a DataLength of 30,000.
		/// </summary>
		public static MonitoringItem randomMonitoringItem(bool norecursives = false)
		{
			MonitoringItem random = new MonitoringItem();
			random.Source = getRandomString();
			random.Data = new byte[RandomGenerator.Next(0, 1000)];
			for (int i = 0; i < random.Data.Length; ++i)
			{
				random.Data[i] = (byte)RandomGenerator.Next(0, 256);
			}

			random.Timestamp = (ulong)RandomGenerator.Next(0, 500_000);
			random.Identifier = (uint)RandomGenerator.Next(0, 50_000);
			random.Receive = RandomGenerator.Next(0, 2) == 1;
			random.Error = RandomGenerator.Next(0, 2) == 1;
			random.Extended = RandomGenerator.Next(0, 2) == 1;
			random.DataLength = (uint)RandomGenerator.Next(0, 50_000);
			random.Description = getRandomString();
			// DoIPItem is null on a draw of 0. Otherwise it comes from randomDoIPItem(false).
			random.DoIPItem = RandomGenerator.Next(0, 2) == 0 ? null : randomDoIPItem(false);

			return random;
		}

		/// <summary>
		/// Builds flat server settings: a restart flag and three timeouts, each from 0 to 49,999.
		/// </summary>
		public static ServerSettings randomServerSettings(bool norecursives = false)
		{
			ServerSettings random = new ServerSettings();
			random.Restart = RandomGenerator.Next(0, 2) == 1;
			random.ValueMonitorTimeout = (uint)RandomGenerator.Next(0, 50_000);
			random.TraceMonitorTimeout = (uint)RandomGenerator.Next(0, 50_000);
			random.ClientDisconnectTimeout = (uint)RandomGenerator.Next(0, 50_000);
			return random;
		}

		/// <summary>
		/// Builds a read-data result whose Values are parameter results without nested parameters.
		/// </summary>
		public static ReadDataResult randomReadDataResult(bool norecursives = false)
		{
			ReadDataResult random = new ReadDataResult();
			random.Name = getRandomString();
			random.Target = getRandomString();
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Values = new ParameterResult[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.Values[i] = randomParameterResult(true);
				}
			}
			else
			{
				random.Values = new ParameterResult[0];
			}

			return random;
		}

		/// <summary>
		/// Builds a registration result with an optional error, a handle from 0 to 499,999, a cycle
		/// time and two strings.
		/// </summary>
		public static RegistrationResult randomRegistrationResult(bool norecursives = false)
		{
			RegistrationResult random = new RegistrationResult();
			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			random.Handle = (ulong)RandomGenerator.Next(0, 500_000);
			random.CycleTime = (uint)RandomGenerator.Next(0, 50_000);
			random.Path = getRandomString();
			random.Target = getRandomString();

			return random;
		}

		/// <summary>
		/// Builds a flat registration config. CycleTime and CollectCounter are unrelated draws.
		/// </summary>
		public static RegistrationConfig randomRegistrationConfig(bool norecursives = false)
		{
			RegistrationConfig random = new RegistrationConfig();
			random.Path = getRandomString();
			random.CycleTime = (uint)RandomGenerator.Next(0, 50_000);
			random.CollectCounter = (uint)RandomGenerator.Next(0, 50_000);
			random.Target = getRandomString();
			random.OnlyReportChanges = RandomGenerator.Next(0, 2) == 1;

			return random;
		}

		/// <summary>
		/// Builds a measurement result with up to four values, an optional error and a handle.
		/// </summary>
		public static MeasurementResult randomMeasurementResult(bool norecursives = false)
		{
			MeasurementResult random = new MeasurementResult();
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.Values = new MeasurementValueResult[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					// Building with true has no effect here, because randomMeasurementValueResult
					// has no arrays and builds its MeasurementValue with false, so each value may
					// still contain nested parameters.
					random.Values[i] = randomMeasurementValueResult(true);
				}
			}
			else
			{
				random.Values = new MeasurementValueResult[0];
			}

			random.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
			random.Handle = (ulong)RandomGenerator.Next(0, 500_000);
			return random;
		}

		public static MeasurementValueResult randomMeasurementValueResult(bool norecursives = false)
		{
			MeasurementValueResult random = new MeasurementValueResult();
			random.Timestamp = (ulong)RandomGenerator.Next(0, 500_000);
			random.HardwareTimestamp = (ulong)RandomGenerator.Next(0, 500_000);
			// A draw of 1 attaches a full parameter result, which may contain up to four nested
			// parameters.
			random.MeasurementValue = RandomGenerator.Next(0, 2) == 0 ? null : randomParameterResult(false);
			random.Target = getRandomString();

			return random;
		}

		/// <summary>
		/// Builds server info with two gated arrays, ConnectedClients and SocketBridges, each sized
		/// by its own draw.
		/// </summary>
		public static ServerInfo randomServerInfo(bool norecursives = false)
		{
			ServerInfo random = new ServerInfo();
			random.Port = (uint)RandomGenerator.Next(0, 50_000);
			int anonymous = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (anonymous > 0)
			{
				random.ConnectedClients = new ClientConnection[anonymous];
				for (uint i = 0; i < anonymous; ++i)
				{
					random.ConnectedClients[i] = randomClientConnection(true);
				}
			}
			else
			{
				random.ConnectedClients = new ClientConnection[0];
			}

			random.Address = getRandomString();
			int snapshotValuesLength = norecursives ? 0 : RandomGenerator.Next(0, 5);
			if (snapshotValuesLength > 0)
			{
				random.SocketBridges = new SocketBridgeInfo[snapshotValuesLength];
				for (uint i2 = 0; i2 < snapshotValuesLength; i2++)
				{
					random.SocketBridges[i2] = randomSocketBridgeInfo(true);
				}
			}
			else
			{
				random.SocketBridges = new SocketBridgeInfo[0];
			}

			return random;
		}

		/// <summary>
		/// Builds a flat client connection. ClientId is drawn per client from 0 to 499,999, so
		/// nothing stops two clients in one ServerInfo from getting the same id; Port and
		/// ServerPort are likewise independent.
		/// </summary>
		public static ClientConnection randomClientConnection(bool norecursives = false)
		{
			ClientConnection random = new ClientConnection();
			random.ipAddress = getRandomString();
			random.LastRequestTime = (ulong)RandomGenerator.Next(0, 500_000);
			random.Port = (uint)RandomGenerator.Next(0, 50_000);
			random.ServerPort = (uint)RandomGenerator.Next(0, 50_000);
			random.ClientId = (ulong)RandomGenerator.Next(0, 500_000);

			return random;
		}
	}
}
