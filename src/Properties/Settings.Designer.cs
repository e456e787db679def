namespace program.Properties
{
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
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public string FiskalnaID
        {
            get
            {
                return ((string)(this["FiskalnaID"]));
            }
            set
            {
                this["FiskalnaID"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TrybPracy
        {
            get
            {
                return ((string)(this["TrybPracy"]));
            }
            set
            {
                this["TrybPracy"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00")]
        public string UruchomPo
        {
            get
            {
                return ((string)(this["UruchomPo"]));
            }
            set
            {
                this["UruchomPo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public string cecha
        {
            get
            {
                return ((string)(this["cecha"]));
            }
            set
            {
                this["cecha"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("tc_cenabrutto1")]
        public string cena
        {
            get
            {
                return ((string)(this["cena"]));
            }
            set
            {
                this["cena"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HasloGT
        {
            get
            {
                return ((string)(this["HasloGT"]));
            }
            set
            {
                this["HasloGT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Haslo_kieronika_maly
        {
            get
            {
                return ((string)(this["Haslo_kieronika_maly"]));
            }
            set
            {
                this["Haslo_kieronika_maly"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Haslo_kierownika
        {
            get
            {
                return ((string)(this["Haslo_kierownika"]));
            }
            set
            {
                this["Haslo_kierownika"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OperatorGT
        {
            get
            {
                return ((string)(this["OperatorGT"]));
            }
            set
            {
                this["OperatorGT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrzelewID
        {
            get
            {
                return ((string)(this["PrzelewID"]));
            }
            set
            {
                this["PrzelewID"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string baza
        {
            get
            {
                return ((string)(this["baza"]));
            }
            set
            {
                this["baza"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string grid_dokumenty
        {
            get
            {
                return ((string)(this["grid_dokumenty"]));
            }
            set
            {
                this["grid_dokumenty"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string haslo
        {
            get
            {
                return ((string)(this["haslo"]));
            }
            set
            {
                this["haslo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string kartaID
        {
            get
            {
                return ((string)(this["kartaID"]));
            }
            set
            {
                this["kartaID"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string kasa_inna
        {
            get
            {
                return ((string)(this["kasa_inna"]));
            }
            set
            {
                this["kasa_inna"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string login
        {
            get
            {
                return ((string)(this["login"]));
            }
            set
            {
                this["login"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string magazyn_inny
        {
            get
            {
                return ((string)(this["magazyn_inny"]));
            }
            set
            {
                this["magazyn_inny"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string polacz
        {
            get
            {
                return ((string)(this["polacz"]));
            }
            set
            {
                this["polacz"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string prefix
        {
            get
            {
                return ((string)(this["prefix"]));
            }
            set
            {
                this["prefix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string serwer
        {
            get
            {
                return ((string)(this["serwer"]));
            }
            set
            {
                this["serwer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ust_SerwerHaslo
        {
            get
            {
                return ((string)(this["ust_SerwerHaslo"]));
            }
            set
            {
                this["ust_SerwerHaslo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string zalogowany
        {
            get
            {
                return ((string)(this["zalogowany"]));
            }
            set
            {
                this["zalogowany"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Haslo_kieronika_malyRABAT
        {
            get
            {
                return ((int)(this["Haslo_kieronika_malyRABAT"]));
            }
            set
            {
                this["Haslo_kieronika_malyRABAT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Kasa_ID
        {
            get
            {
                return ((int)(this["Kasa_ID"]));
            }
            set
            {
                this["Kasa_ID"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MAgazyn_ID
        {
            get
            {
                return ((int)(this["MAgazyn_ID"]));
            }
            set
            {
                this["MAgazyn_ID"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OperatorGT_ID
        {
            get
            {
                return ((int)(this["OperatorGT_ID"]));
            }
            set
            {
                this["OperatorGT_ID"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int magazynGT
        {
            get
            {
                return ((int)(this["magazynGT"]));
            }
            set
            {
                this["magazynGT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int terminalId
        {
            get
            {
                return ((int)(this["terminalId"]));
            }
            set
            {
                this["terminalId"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int terminalCzas
        {
            get
            {
                return ((int)(this["terminalCzas"]));
            }
            set
            {
                this["terminalCzas"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DrukujPoZapisie
        {
            get
            {
                return ((bool)(this["DrukujPoZapisie"]));
            }
            set
            {
                this["DrukujPoZapisie"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FakturyDetaliczne
        {
            get
            {
                return ((bool)(this["FakturyDetaliczne"]));
            }
            set
            {
                this["FakturyDetaliczne"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FakturyDetaliczneKierownik
        {
            get
            {
                return ((bool)(this["FakturyDetaliczneKierownik"]));
            }
            set
            {
                this["FakturyDetaliczneKierownik"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KlawiatyraSystemowa
        {
            get
            {
                return ((bool)(this["KlawiatyraSystemowa"]));
            }
            set
            {
                this["KlawiatyraSystemowa"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ObslugaDystrybutorow
        {
            get
            {
                return ((bool)(this["ObslugaDystrybutorow"]));
            }
            set
            {
                this["ObslugaDystrybutorow"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ObslugaStoliki
        {
            get
            {
                return ((bool)(this["ObslugaStoliki"]));
            }
            set
            {
                this["ObslugaStoliki"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ObslugaZamowienia
        {
            get
            {
                return ((bool)(this["ObslugaZamowienia"]));
            }
            set
            {
                this["ObslugaZamowienia"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PrzelewBlokada
        {
            get
            {
                return ((bool)(this["PrzelewBlokada"]));
            }
            set
            {
                this["PrzelewBlokada"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StanySpeed
        {
            get
            {
                return ((bool)(this["StanySpeed"]));
            }
            set
            {
                this["StanySpeed"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StanySubiekt
        {
            get
            {
                return ((bool)(this["StanySubiekt"]));
            }
            set
            {
                this["StanySubiekt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StanySubiektOdlozony
        {
            get
            {
                return ((bool)(this["StanySubiektOdlozony"]));
            }
            set
            {
                this["StanySubiektOdlozony"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Zwroty
        {
            get
            {
                return ((bool)(this["Zwroty"]));
            }
            set
            {
                this["Zwroty"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ZwrotyKierownik
        {
            get
            {
                return ((bool)(this["ZwrotyKierownik"]));
            }
            set
            {
                this["ZwrotyKierownik"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool dokumentyOperatora
        {
            get
            {
                return ((bool)(this["dokumentyOperatora"]));
            }
            set
            {
                this["dokumentyOperatora"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool informatorCenaSrednia
        {
            get
            {
                return ((bool)(this["informatorCenaSrednia"]));
            }
            set
            {
                this["informatorCenaSrednia"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool inneMagIkasa
        {
            get
            {
                return ((bool)(this["inneMagIkasa"]));
            }
            set
            {
                this["inneMagIkasa"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool kontrahenciOperatora
        {
            get
            {
                return ((bool)(this["kontrahenciOperatora"]));
            }
            set
            {
                this["kontrahenciOperatora"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool logowanie
        {
            get
            {
                return ((bool)(this["logowanie"]));
            }
            set
            {
                this["logowanie"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool lpg
        {
            get
            {
                return ((bool)(this["lpg"]));
            }
            set
            {
                this["lpg"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool lpgA
        {
            get
            {
                return ((bool)(this["lpgA"]));
            }
            set
            {
                this["lpgA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool on
        {
            get
            {
                return ((bool)(this["on"]));
            }
            set
            {
                this["on"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool onA
        {
            get
            {
                return ((bool)(this["onA"]));
            }
            set
            {
                this["onA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool pb95
        {
            get
            {
                return ((bool)(this["pb95"]));
            }
            set
            {
                this["pb95"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool pb95A
        {
            get
            {
                return ((bool)(this["pb95A"]));
            }
            set
            {
                this["pb95A"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool pb98
        {
            get
            {
                return ((bool)(this["pb98"]));
            }
            set
            {
                this["pb98"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool pb98A
        {
            get
            {
                return ((bool)(this["pb98A"]));
            }
            set
            {
                this["pb98A"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool sprawdzDostepPrzedZapisem
        {
            get
            {
                return ((bool)(this["sprawdzDostepPrzedZapisem"]));
            }
            set
            {
                this["sprawdzDostepPrzedZapisem"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool stacja
        {
            get
            {
                return ((bool)(this["stacja"]));
            }
            set
            {
                this["stacja"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool zZamowieniaAktualizuj
        {
            get
            {
                return ((bool)(this["zZamowieniaAktualizuj"]));
            }
            set
            {
                this["zZamowieniaAktualizuj"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool v_lic
        {
            get
            {
                return ((bool)(this["v_lic"]));
            }
            set
            {
                this["v_lic"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool v_ust
        {
            get
            {
                return ((bool)(this["v_ust"]));
            }
            set
            {
                this["v_ust"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool v_receptury
        {
            get
            {
                return ((bool)(this["v_receptury"]));
            }
            set
            {
                this["v_receptury"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font czcionka_dokumenty
        {
            get
            {
                return ((global::System.Drawing.Font)(this["czcionka_dokumenty"]));
            }
            set
            {
                this["czcionka_dokumenty"] = value;
            }
        }
    }
}
