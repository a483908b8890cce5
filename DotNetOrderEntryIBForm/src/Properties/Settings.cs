using System.Configuration;

namespace DotNet.OrderEntry.IBForm.Properties
{
    /// <summary>
    /// The user settings the forms read and save; host and port point at TWS on this machine.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One instance serves the whole app; Synchronized locks each read and write, so other
        /// threads see whole values.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Mono's provider writes an empty value for every setting not assigned in this run, so each
        /// is assigned its own value first.
        /// </summary>
        public override void Save()
        {
            // Reading an unassigned setting yields its default, and writing it back marks it
            // assigned, so defaults are written too.
            foreach (SettingsProperty property in Properties) this[property.Name] = this[property.Name];
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("127.0.0.1")]
        public string host { get { return (string)this["host"]; } set { this["host"] = value; } }

        [UserScopedSetting, DefaultSettingValue("7497")]
        public int port { get { return (int)this["port"]; } set { this["port"] = value; } }

        /// <summary>
        /// TWS refuses a second connection with a client id already in use; the settings dialog
        /// caps this at 32767.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int clientid { get { return (int)this["clientid"]; } set { this["clientid"] = value; } }

        [UserScopedSetting, DefaultSettingValue("100")]
        public decimal riskpertrade { get { return (decimal)this["riskpertrade"]; } set { this["riskpertrade"] = value; } }

        [UserScopedSetting, DefaultSettingValue("50")]
        public decimal riskpertradeoptions { get { return (decimal)this["riskpertradeoptions"]; } set { this["riskpertradeoptions"] = value; } }

        /// <summary>
        /// A percentage; only the settings dialog keeps it within 0 to 100.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("50")]
        public decimal scalepercent { get { return (decimal)this["scalepercent"]; } set { this["scalepercent"] = value; } }

        /// <summary>
        /// Off by default, so a fresh profile starts disarmed.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool armed { get { return (bool)this["armed"]; } set { this["armed"] = value; } }

        /// <summary>
        /// These strings are not validated here, so every reader must cope with whatever text is
        /// stored.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1R")]
        public string risktarget { get { return (string)this["risktarget"]; } set { this["risktarget"] = value; } }

        [UserScopedSetting, DefaultSettingValue("AON")]
        public string strategy { get { return (string)this["strategy"]; } set { this["strategy"] = value; } }

        [UserScopedSetting, DefaultSettingValue("STP LMT")]
        public string ordertype { get { return (string)this["ordertype"]; } set { this["ordertype"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int groupsync { get { return (int)this["groupsync"]; } set { this["groupsync"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string defaultaccount { get { return (string)this["defaultaccount"]; } set { this["defaultaccount"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool pintopmost { get { return (bool)this["pintopmost"]; } set { this["pintopmost"] = value; } }

        [UserScopedSetting, DefaultSettingValue("5 Mins")]
        public string chart_timeframe { get { return (string)this["chart_timeframe"]; } set { this["chart_timeframe"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool charttradertopmost { get { return (bool)this["charttradertopmost"]; } set { this["charttradertopmost"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool chartvolumevisible { get { return (bool)this["chartvolumevisible"]; } set { this["chartvolumevisible"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool checklisttopmost { get { return (bool)this["checklisttopmost"]; } set { this["checklisttopmost"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool checklist_expandgreeks { get { return (bool)this["checklist_expandgreeks"]; } set { this["checklist_expandgreeks"] = value; } }
    }
}
