namespace PersonenSuchen.Properties
{
    // ... Benutzereinstellungen; Save() behält sie für den nächsten Start
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SQLServerVerwenden
        {
            get
            {
                return ((bool)(this["SQLServerVerwenden"]));
            }
            set
            {
                this["SQLServerVerwenden"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AccessVerwenden
        {
            get
            {
                return ((bool)(this["AccessVerwenden"]));
            }
            set
            {
                this["AccessVerwenden"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IntegrierteSicherheit
        {
            get
            {
                return ((bool)(this["IntegrierteSicherheit"]));
            }
            set
            {
                this["IntegrierteSicherheit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PostfachVerwenden
        {
            get
            {
                return ((bool)(this["PostfachVerwenden"]));
            }
            set
            {
                this["PostfachVerwenden"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SQLServerAdresse
        {
            get
            {
                return ((string)(this["SQLServerAdresse"]));
            }
            set
            {
                this["SQLServerAdresse"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SQLBenutzer
        {
            get
            {
                return ((string)(this["SQLBenutzer"]));
            }
            set
            {
                this["SQLBenutzer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SQLPasswort
        {
            get
            {
                return ((string)(this["SQLPasswort"]));
            }
            set
            {
                this["SQLPasswort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Datenbank
        {
            get
            {
                return ((string)(this["Datenbank"]));
            }
            set
            {
                this["Datenbank"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Postfach
        {
            get
            {
                return ((string)(this["Postfach"]));
            }
            set
            {
                this["Postfach"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int links
        {
            get
            {
                return ((int)(this["links"]));
            }
            set
            {
                this["links"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int oben
        {
            get
            {
                return ((int)(this["oben"]));
            }
            set
            {
                this["oben"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("946")]
        public int breit
        {
            get
            {
                return ((int)(this["breit"]));
            }
            set
            {
                this["breit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("407")]
        public int hoch
        {
            get
            {
                return ((int)(this["hoch"]));
            }
            set
            {
                this["hoch"] = value;
            }
        }
    }
}
