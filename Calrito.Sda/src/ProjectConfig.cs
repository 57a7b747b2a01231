using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Net.Http.Headers;

namespace Calrito.Sda {
  ///<summary>
  ///This struct describes the parameters that can be edited by the end user in the project dialog (e.g. characteristics, includes, simulation).
  ///@warning		Only for internal use by Calrito
  ///	</summary>
  public class ProjectConfig : NamedItem {
    ///<summary>	Logical and regular expression filter for VehicleInformations.
    ///	This value is empty by default.
    ///	</summary>
    public string ModelRange { get; set; } = "";
    ///<summary>	List of target filter rules. 	</summary>
    public TargetFilter[] TargetFilters { get; set; }
    ///<summary>	Preselection of the session initialisation mode. 	</summary>
    public InitMode SessionInitMode { get; set; }
    ///<summary>	ECUs circuit description. 	</summary>
    public TargetConfig[] Ecus { get; set; }
    ///<summary>	List of service filter rules. 	</summary>
    public ServiceFilter[] ServiceFilters { get; set; }
    ///<summary>	Preselected vehicle information. 	</summary>
    public string[] VehicleInformations { get; set; }
    ///<summary>	Preselected characteristics. 	</summary>
    public uint Characteristic { get; set; }
    ///<summary>	Display name for preselected characteristics. 	</summary>
    public string CharacteristicDisplayName { get; set; } = "";
    ///<summary>	List of included simulation files. 	</summary>
    public string[] SimFiles { get; set; }
    ///<summary>	Active simulation file. 	</summary>
    public string ActiveSimFile { get; set; } = "";
    ///<summary>	Canlink timeout. 	</summary>
    public int CanLinkTimeout { get; set; } = -1;
    ///<summary>	Canlink repeat. 	</summary>
    public int CanLinkRepetition { get; set; } = -1;
    ///<summary>	Measurement value caching. 	</summary>
    public bool MeasurementValueInfoCaching { get; set; } = true;
    ///<summary>	Hides/displays the ECU order editor page Config Settings of the project settings dialog. 	</summary>
    public bool HasEcuOrder { get; set; }
    ///<summary>	Creates additional simulation files for tester (not ECU) specific requests. 	</summary>
    public bool WriteSimFile { get; set; }
    ///<summary>	If set to true the simulation files are written in append mode. 	</summary>
    public bool SimFileAppend { get; set; }

        /// <summary>
        /// Implements the IComparable interface and is used to sort SDA structs
        /// </summary>
        /// <param name="obj">reference to the other SDA struct.</param>
        /// <returns>-1: smaller, 0: equal, 1:greater</returns>
        /// <exception cref="Exception">if 'obj' is no reference to an SDA struct.</exception>
        public override int CompareTo(object obj)
        {
            // A null argument sorts first, so any config compares greater than null.
            if (obj == null)
            {
                return 1;
            }
            // Base fields decide first. The cast to ProjectConfig happens afterwards, so a plain
            // NamedItem or a Target whose base fields differ is ordered without an exception. The
            // exception is thrown only when all four base fields match.
            int result = base.CompareTo(obj);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }

            ProjectConfig otherObj = obj as ProjectConfig;
            if (otherObj == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            // Priority after the base fields is target filters, session init mode, ECUs, service
            // filters, vehicle informations, model range, characteristic, its display name,
            // simulation files, active simulation file, then four flags. ModelRange is declared
            // first but is compared only after all filter and ECU arrays match.
            if (TargetFilters == null)
            {
                if(otherObj.TargetFilters != null)
                    return -1;
            }
            else
            {
                if(otherObj.TargetFilters == null)
                    return 1;
                // Filter lists are compared by length first, then position by position, so the
                // same two rules in swapped order compare unequal. A null list sorts before an
                // empty one.
                result = TargetFilters.Length.CompareTo(otherObj.TargetFilters.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < TargetFilters.Length; i++) 
                {
                    // Each filter on this side must be non-null. A null filter on the other side
                    // makes this one compare greater.
                    result = TargetFilters[i].CompareTo(otherObj.TargetFilters[i]);
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            result = SessionInitMode.CompareTo(otherObj.SessionInitMode);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            if (Ecus == null)
            {
                if(otherObj.Ecus != null)
                    return -1;
            }
            else
            {
                if(otherObj.Ecus == null)
                    return 1;
                result = Ecus.Length.CompareTo(otherObj.Ecus.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < Ecus.Length; i++) 
                {
                    // ECU entries on this side must not be null. Their order in the array affects
                    // the result.
                    result = Ecus[i].CompareTo(otherObj.Ecus[i]);
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            if (ServiceFilters == null)
            {
                if(otherObj.ServiceFilters != null)
                    return -1;
            }
            else
            {
                if(otherObj.ServiceFilters == null)
                    return 1;
                result = ServiceFilters.Length.CompareTo(otherObj.ServiceFilters.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < ServiceFilters.Length; i++) 
                {
                    result = ServiceFilters[i].CompareTo(otherObj.ServiceFilters[i]);
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            // Vehicle information strings are compared with the current culture, and entries on
            // this side must not be null.
            if (VehicleInformations == null)
            {
                if(otherObj.VehicleInformations != null)
                    return -1;
            }
            else
            {
                if(otherObj.VehicleInformations == null)
                    return 1;
                result = VehicleInformations.Length.CompareTo(otherObj.VehicleInformations.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < VehicleInformations.Length; i++) 
                {
                    result = Math.Sign(VehicleInformations[i].CompareTo(otherObj.VehicleInformations[i]));
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            result = Math.Sign(ModelRange.CompareTo(otherObj.ModelRange));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // Characteristic is compared as a number before its display name, so the display name
            // only separates configs with equal values.
            result = Characteristic.CompareTo(otherObj.Characteristic);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(CharacteristicDisplayName.CompareTo(otherObj.CharacteristicDisplayName));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // A null list of simulation files sorts before an empty list.
            if (SimFiles == null)
            {
                if(otherObj.SimFiles != null)
                    return -1;
            }
            else
            {
                if(otherObj.SimFiles == null)
                    return 1;
                result = SimFiles.Length.CompareTo(otherObj.SimFiles.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < SimFiles.Length; i++) 
                {
                    result = Math.Sign(SimFiles[i].CompareTo(otherObj.SimFiles[i]));
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            result = Math.Sign(ActiveSimFile.CompareTo(otherObj.ActiveSimFile));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // For each flag, false sorts before true. MeasurementValueInfoCaching defaults to
            // true, so when all earlier fields match, a default config sorts after one with
            // caching switched off.
            result = MeasurementValueInfoCaching.CompareTo(otherObj.MeasurementValueInfoCaching);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = HasEcuOrder.CompareTo(otherObj.HasEcuOrder);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = WriteSimFile.CompareTo(otherObj.WriteSimFile);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = SimFileAppend.CompareTo(otherObj.SimFileAppend);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // CanLinkTimeout and CanLinkRepetition are not compared, so two configs that differ
            // only there return 0.
            return 0;
        }
  } //class ProjectConfig
} // namespace Calrito.Sda
