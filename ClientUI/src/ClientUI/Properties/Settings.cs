/*
 * Persists the user's output folder and the string toggles that Driver reads, where only "y" turns
 * an output on. Default is one shared, synchronized instance, and Save writes every setting, not
 * only those that changed.
 */
using System.Configuration;

namespace ClientUI.Properties
{
    /// <summary>
    /// User settings kept between sessions: the output directory and the Log menu toggles ("y"/"n").
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so it can be read from more than one thread, and every
        /// caller shares this single copy.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono's settings provider writes a setting that was never assigned as an empty value, so
        /// each one is assigned its current value before saving.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty p in Properties) this[p.Name] = this[p.Name];
            base.Save();
        }

        /// <summary>
        /// The default folder is a relative path.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue(@".\Output")]
        public string OutputDirectory
        {
            get { return (string)this["OutputDirectory"]; }
            set { this["OutputDirectory"] = value; }
        }

        /// <summary>
        /// Gates the per-step lines in the scenario log, separately from log_vhsteps.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("n")]
        public string log_vehsteps
        {
            get { return (string)this["log_vehsteps"]; }
            set { this["log_vehsteps"] = value; }
        }

        /// <summary>
        /// Gates TechPackSFx.xls, the share matrix of each vehicle's package rows.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("n")]
        public string log_techpacksfx
        {
            get { return (string)this["log_techpacksfx"]; }
            set { this["log_techpacksfx"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("n")]
        public string log_techpacksales
        {
            // Gates TechPackSales.xls, each package row's sales.
            get { return (string)this["log_techpacksales"]; }
            set { this["log_techpacksales"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("n")]
        public string log_cycleresults
        {
            // Gates CycleResults.xls, this scenario's rows of the cycle results table.
            get { return (string)this["log_cycleresults"]; }
            set { this["log_cycleresults"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("n")]
        public string summary_output_results
        {
            get { return (string)this["summary_output_results"]; }
            set { this["summary_output_results"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("n")]
        public string log_ArrayValues
        {
            // Gates ArrayValues.xls, the new and weighted CO2 and kWh/mi of each package row.
            get { return (string)this["log_ArrayValues"]; }
            set { this["log_ArrayValues"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("n")]
        public string log_results
        {
            // Gates Results.xls, this scenario's rows of the step results table.
            get { return (string)this["log_results"]; }
            set { this["log_results"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("n")]
        public string log_vhfinal
        {
            // Gates VH1.xls, one final row per vehicle.
            get { return (string)this["log_vhfinal"]; }
            set { this["log_vhfinal"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("n")]
        public string log_vhsteps
        {
            // Gates VH2.xls, one row per applied package.
            get { return (string)this["log_vhsteps"]; }
            set { this["log_vhsteps"] = value; }
        }
    }
}
