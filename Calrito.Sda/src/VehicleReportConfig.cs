/*
 * Holds the options for producing a vehicle report, including identifying strings, the report
 * type, upload settings, project details and flash session data, and orders these option sets
 * through CompareTo. The comparison follows declaration order, except that CustomID is checked
 * before ReturnContent. String results are tested by sign with >= 0 and > 0, so any magnitude from
 * string.CompareTo is handled without Math.Sign. Enum, bool, length and nested results are tested
 * for exactly -1 and 1.
 */
using System;


namespace Calrito.Sda
{
    public class VehicleReportConfig : IComparable
    {
        /// <summary>
        /// String options start empty so CompareTo can call CompareTo on them; a null value on this
        /// instance makes that call throw NullReferenceException.
        /// </summary>
        public string ModelRange {get; set;} = "";
        public string VehicleReportNumber {get; set;} = "";
        /// <summary>
        /// Starts as VehicleReportType.In; CompareTo orders this property by the enum's underlying
        /// numeric value.
        /// </summary>
        public VehicleReportType ReportType {get; set;} = VehicleReportType.In;
        public string Comment {get; set;} = "";
        public bool Upload {get; set;}
        public string ToolName {get; set;} = "";
        public string ToolVersion {get; set;} = "";
        public string CustomReportType {get; set;} = "";
        /// <summary>
        /// CompareTo places a null configuration before a non-null one; both null counts as a tie.
        /// </summary>
        public UploadReportConfiguration UploadConfiguration {get; set;}
        public ProjectDetails ProjectDetails {get; set;}
        public string ToolUser {get; set;} = "";
        /// <summary>
        /// Null and empty differ: CompareTo places a null array before any array, including an
        /// empty one.
        /// </summary>
        public FlashSessionInfo[] FlashSessionInfos {get; set;}
        public bool ReturnContent {get; set;}
        public string CustomID {get; set;} = "";
        public string FileName {get; set;} = "";

        /// <summary>
        /// Returns only -1, 0 or 1. A null argument returns 1, and an argument that is not a
        /// VehicleReportConfig throws.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as VehicleReportConfig;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            // string.CompareTo compares by the current culture. A null o.ModelRange gives a
            // positive result, so the method returns 1.
            tmp = ModelRange.CompareTo(o.ModelRange);
            // The next field is consulted only when this result is zero.
            if (tmp >= 0)
            {
                // Testing > 0 instead of == 1 means that a string result such as 5 still returns 1
                // rather than falling through as a tie.
                if (tmp > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = VehicleReportNumber.CompareTo(o.VehicleReportNumber);
            if (tmp >= 0)
            {
                if (tmp > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // The enum comparison is tested for exactly -1 and 1, unlike the string properties
            // around it.
            tmp = ReportType.CompareTo(o.ReportType);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Comment.CompareTo(o.Comment);
            if (tmp >= 0)
            {
                if (tmp > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // bool.CompareTo puts false before true, so a config without Upload sorts first when
            // the earlier properties tie.
            tmp = Upload.CompareTo(o.Upload);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = ToolName.CompareTo(o.ToolName);
            if (tmp >= 0)
            {
                if (tmp > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = ToolVersion.CompareTo(o.ToolVersion);
            if (tmp >= 0)
            {
                if (tmp > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = CustomReportType.CompareTo(o.CustomReportType);
            if (tmp >= 0)
            {
                if (tmp > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            if (UploadConfiguration == null)
            {
                if (o.UploadConfiguration != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.UploadConfiguration == null)
                {
                    return 1;
                }
                // Only exactly -1 or 1 ends the comparison here; any other nested result counts as
                // a tie.
                tmp = UploadConfiguration.CompareTo(o.UploadConfiguration);
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
            }

            if (ProjectDetails == null)
            {
                if (o.ProjectDetails != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.ProjectDetails == null)
                {
                    return 1;
                }
                tmp = ProjectDetails.CompareTo(o.ProjectDetails);
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            tmp = ToolUser.CompareTo(o.ToolUser);
            if (tmp >= 0)
            {
                if (tmp > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            if (FlashSessionInfos == null)
            {
                if (o.FlashSessionInfos != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.FlashSessionInfos == null)
                {
                    return 1;
                }
                // Length decides before contents, so one flash session sorts before two.
                tmp = FlashSessionInfos.Length.CompareTo(o.FlashSessionInfos.Length);
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
                for (var i1 = 0; i1 < FlashSessionInfos.Length; i1++)
                {
                    // Equal lengths keep the index in range. A null element in this array throws
                    // NullReferenceException, while a null element on the other side is passed to
                    // the element's CompareTo.
                    tmp = FlashSessionInfos[i1].CompareTo(o.FlashSessionInfos[i1]);
                    if (tmp != -1)
                    {
                        if (tmp == 1)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            // CustomID is compared before ReturnContent even though it is declared after it, so a
            // CustomID difference outranks ReturnContent.
            tmp = CustomID.CompareTo(o.CustomID);
            if (tmp >= 0)
            {
                if (tmp > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = ReturnContent.CompareTo(o.ReturnContent);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // FileName is the final key and decides only when every other compared property ties.
            tmp = FileName.CompareTo(o.FileName);
            if (tmp >= 0)
            {
                if (tmp > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // Reached only when every property, including both nested objects and the array,
            // compares equal.
            return 0;
        }
    }
}
