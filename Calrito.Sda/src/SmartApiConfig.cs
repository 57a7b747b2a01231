using System;

namespace Calrito.Sda
{
    /// <summary>
    /// Service settings with their defaults, which mix units: MeasurementValueTimeout is 30
    /// seconds, IntermediateReportTimeout 1000 ms = 1 s, and CallbackTimeout 10000 ms = 10 s.
    /// </summary>
    public class SmartApiConfig : IComparable
    {
        /// <summary>
		/// Gets or sets the flag for enabling tracing.
		/// </summary>
        public bool TraceEnabled { get; set; } = false;

        /// <summary>
		/// Gets or sets the measurement value timeout in seconds.
		/// </summary>
        public uint MeasurementValueTimeout { get; set; } = 30;

        /// <summary>
		/// Gets or sets the value of specifying whether OTX projects are going to be loaded when SmartAPI is started.
		/// </summary>
        public bool LoadOtx { get; set; } = true;

        /// <summary>
		/// Gets or sets the port of the OTX GUI.
		/// </summary>
        public ushort OtxGuiPort  { get; set; } = 29130;

        /// <summary>
		/// Gets or sets the log level of the OTX engine.
		/// </summary>
        public uint OtxLogLevel { get; set; } = 1;

        /// <summary>
		/// Gets or sets the Server config.
		/// </summary>
        public ServerConfig ServerConfig { get; set; }

        /// <summary>
		/// Gets or sets the time in ms after returning an intermediate result to the user 
		/// in long-term function calls (i.e. firmware update. identification, scanning).
		/// </summary>
        public uint IntermediateReportTimeout { get; set; } = 1000;

        /// <summary>
		/// Gets or sets the time in ms after triggering callback delegates in long-term function calls if they were not successful before.
		/// </summary>
        public uint CallbackTimeout { get; set; } = 10000;

        /// <summary>
		/// Gets or sets the number of pre-allocated background threads working for threaded function calls.
		/// </summary>
        public uint ThreadPoolSize { get; set; } = 32;

        /// <summary>
		/// Gets or sets a value indicating whether the initial value and consecutive OTX values (<c>MOTX_SetStart</c>) shall be appended by a list string of next values to reach.
		/// </summary>
        public bool LogProcessStatus { get; set; } = true;

        /// <summary>
		/// Gets or sets the maximum number of parallel ECU OTX processes. 
		/// </summary>
        public uint DefaultMaximumParallelLinks { get; set; } = 7;

        /// <summary>
		/// Gets or sets the collection of Oauth2-Configurations
		/// </summary>
        public Oauth2Config[] Oauth2Configurations { get; set; }

        /// <summary>
		/// Gets or sets the default Project name, if not set.
		/// </summary>
        public string DefaultProject { get; set; } = "";

        /// <summary>
		/// Gets or sets the default vehicle information name, if not set.
		/// </summary>
        public string DefaultVehicleInformation { get; set; } = "";

        /// <summary>
		/// Gets or sets the log timer.
		/// </summary>
        public uint LogTimer { get; set; } = 10000;

        #region // Methods

        /// <summary>
        /// The default sort implementation.
        /// </summary>
        /// <param name="obj">The compare to object.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">Cannot compare these items!;</exception>
        public virtual int CompareTo(object obj)
        {
            // Any instance sorts after null.
            if (obj == null)
            {
                return 1;
            }

            // Derived types pass this check; any other type throws System.Exception.
            var other = obj as SmartApiConfig;
            if (other == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;

            // The timeout decides first, ahead of TraceEnabled although declared after it.
            // Reordering these checks changes how configs sort.
            result = this.MeasurementValueTimeout.CompareTo(other.MeasurementValueTimeout);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // false sorts before true, so with equal timeouts, a config with tracing off sorts
            // first.
            result = this.TraceEnabled.CompareTo(other.TraceEnabled);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            result = this.LoadOtx.CompareTo(other.LoadOtx);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // Compared as a plain number; the default is 1.
            result = this.OtxLogLevel.CompareTo(other.OtxLogLevel);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // A missing server config sorts before a present one. Two missing ones tie and move on
            // to IntermediateReportTimeout.
            if (this.ServerConfig == null)
            {
                if (other.ServerConfig != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.ServerConfig == null)
                {
                    return 1;
                }

                result = this.ServerConfig.CompareTo(other.ServerConfig);
                if (result != -1)
                {
                    if (result == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
            }

            // Both timeouts are in milliseconds; the 1000 default here is one second.
            result = this.IntermediateReportTimeout.CompareTo(other.IntermediateReportTimeout);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // The 10000 default is ten seconds.
            result = this.CallbackTimeout.CompareTo(other.CallbackTimeout);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // Plain numeric order: against the default of 32, a config with 16 threads sorts
            // first.
            result = this.ThreadPoolSize.CompareTo(other.ThreadPoolSize);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            result = this.LogProcessStatus.CompareTo(other.LogProcessStatus);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // Plain numeric order; the default is 7.
            result = this.DefaultMaximumParallelLinks.CompareTo(other.DefaultMaximumParallelLinks);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // A null OAuth2 list sorts before any list, empty included. A shorter list sorts
            // before a longer one whatever its entries hold.
            if (this.Oauth2Configurations == null)
            {
                if (other.Oauth2Configurations != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Oauth2Configurations == null)
                {
                    return 1;
                }

                result = this.Oauth2Configurations.Length.CompareTo(other.Oauth2Configurations.Length);
                if (result != -1)
                {
                    if (result == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }

                // Entries compare pairwise in array order, so the same configurations listed in
                // another order do not tie.
                for (int i = 0; i < this.Oauth2Configurations.Length; i++)
                {
                    result = this.Oauth2Configurations[i].CompareTo(other.Oauth2Configurations[i]);
                    if (result != -1)
                    {
                        if (result == 1)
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

            // An empty project name, the default, sorts before any non-empty name.
            result = Math.Sign(this.DefaultProject.CompareTo(other.DefaultProject));
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            result = Math.Sign(this.DefaultVehicleInformation.CompareTo(other.DefaultVehicleInformation));
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // Last tie-breaker, reached only by configs equal in every earlier field.
            result = this.LogTimer.CompareTo(other.LogTimer);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

			return 0;
        }

        #endregion
    }
}
