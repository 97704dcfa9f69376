namespace NCx2.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F111checkBoxAcuteR {
            get {
                return ((bool)(this["D_F111checkBoxAcuteR"]));
            }
            set {
                this["D_F111checkBoxAcuteR"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F111checkBoxR2nd {
            get {
                return ((bool)(this["D_F111checkBoxR2nd"]));
            }
            set {
                this["D_F111checkBoxR2nd"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F111checkBoxR2ndABS {
            get {
                return ((bool)(this["D_F111checkBoxR2ndABS"]));
            }
            set {
                this["D_F111checkBoxR2ndABS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F111checkBox_ForO {
            get {
                return ((bool)(this["D_F111checkBox_ForO"]));
            }
            set {
                this["D_F111checkBox_ForO"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F114checkBox {
            get {
                return ((bool)(this["D_F114checkBox"]));
            }
            set {
                this["D_F114checkBox"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP01 {
            get {
                return ((string)(this["D_F114textBoxP01"]));
            }
            set {
                this["D_F114textBoxP01"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP02 {
            get {
                return ((string)(this["D_F114textBoxP02"]));
            }
            set {
                this["D_F114textBoxP02"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP03 {
            get {
                return ((string)(this["D_F114textBoxP03"]));
            }
            set {
                this["D_F114textBoxP03"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP04 {
            get {
                return ((string)(this["D_F114textBoxP04"]));
            }
            set {
                this["D_F114textBoxP04"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP05 {
            get {
                return ((string)(this["D_F114textBoxP05"]));
            }
            set {
                this["D_F114textBoxP05"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP06 {
            get {
                return ((string)(this["D_F114textBoxP06"]));
            }
            set {
                this["D_F114textBoxP06"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP07 {
            get {
                return ((string)(this["D_F114textBoxP07"]));
            }
            set {
                this["D_F114textBoxP07"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP08 {
            get {
                return ((string)(this["D_F114textBoxP08"]));
            }
            set {
                this["D_F114textBoxP08"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP09 {
            get {
                return ((string)(this["D_F114textBoxP09"]));
            }
            set {
                this["D_F114textBoxP09"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP10 {
            get {
                return ((string)(this["D_F114textBoxP10"]));
            }
            set {
                this["D_F114textBoxP10"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP11 {
            get {
                return ((string)(this["D_F114textBoxP11"]));
            }
            set {
                this["D_F114textBoxP11"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP12 {
            get {
                return ((string)(this["D_F114textBoxP12"]));
            }
            set {
                this["D_F114textBoxP12"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP13 {
            get {
                return ((string)(this["D_F114textBoxP13"]));
            }
            set {
                this["D_F114textBoxP13"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP14 {
            get {
                return ((string)(this["D_F114textBoxP14"]));
            }
            set {
                this["D_F114textBoxP14"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP15 {
            get {
                return ((string)(this["D_F114textBoxP15"]));
            }
            set {
                this["D_F114textBoxP15"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP16 {
            get {
                return ((string)(this["D_F114textBoxP16"]));
            }
            set {
                this["D_F114textBoxP16"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP17 {
            get {
                return ((string)(this["D_F114textBoxP17"]));
            }
            set {
                this["D_F114textBoxP17"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP18 {
            get {
                return ((string)(this["D_F114textBoxP18"]));
            }
            set {
                this["D_F114textBoxP18"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxP19 {
            get {
                return ((string)(this["D_F114textBoxP19"]));
            }
            set {
                this["D_F114textBoxP19"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS01 {
            get {
                return ((string)(this["D_F114textBoxPS01"]));
            }
            set {
                this["D_F114textBoxPS01"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS02 {
            get {
                return ((string)(this["D_F114textBoxPS02"]));
            }
            set {
                this["D_F114textBoxPS02"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS03 {
            get {
                return ((string)(this["D_F114textBoxPS03"]));
            }
            set {
                this["D_F114textBoxPS03"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS04 {
            get {
                return ((string)(this["D_F114textBoxPS04"]));
            }
            set {
                this["D_F114textBoxPS04"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS05 {
            get {
                return ((string)(this["D_F114textBoxPS05"]));
            }
            set {
                this["D_F114textBoxPS05"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS06 {
            get {
                return ((string)(this["D_F114textBoxPS06"]));
            }
            set {
                this["D_F114textBoxPS06"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS07 {
            get {
                return ((string)(this["D_F114textBoxPS07"]));
            }
            set {
                this["D_F114textBoxPS07"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS08 {
            get {
                return ((string)(this["D_F114textBoxPS08"]));
            }
            set {
                this["D_F114textBoxPS08"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS09 {
            get {
                return ((string)(this["D_F114textBoxPS09"]));
            }
            set {
                this["D_F114textBoxPS09"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS10 {
            get {
                return ((string)(this["D_F114textBoxPS10"]));
            }
            set {
                this["D_F114textBoxPS10"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS11 {
            get {
                return ((string)(this["D_F114textBoxPS11"]));
            }
            set {
                this["D_F114textBoxPS11"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS12 {
            get {
                return ((string)(this["D_F114textBoxPS12"]));
            }
            set {
                this["D_F114textBoxPS12"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS13 {
            get {
                return ((string)(this["D_F114textBoxPS13"]));
            }
            set {
                this["D_F114textBoxPS13"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS14 {
            get {
                return ((string)(this["D_F114textBoxPS14"]));
            }
            set {
                this["D_F114textBoxPS14"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS15 {
            get {
                return ((string)(this["D_F114textBoxPS15"]));
            }
            set {
                this["D_F114textBoxPS15"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS16 {
            get {
                return ((string)(this["D_F114textBoxPS16"]));
            }
            set {
                this["D_F114textBoxPS16"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS17 {
            get {
                return ((string)(this["D_F114textBoxPS17"]));
            }
            set {
                this["D_F114textBoxPS17"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS18 {
            get {
                return ((string)(this["D_F114textBoxPS18"]));
            }
            set {
                this["D_F114textBoxPS18"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F114textBoxPS19 {
            get {
                return ((string)(this["D_F114textBoxPS19"]));
            }
            set {
                this["D_F114textBoxPS19"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F115checkBoxCopy {
            get {
                return ((bool)(this["D_F115checkBoxCopy"]));
            }
            set {
                this["D_F115checkBoxCopy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F115checkBoxCopySEcomm {
            get {
                return ((bool)(this["D_F115checkBoxCopySEcomm"]));
            }
            set {
                this["D_F115checkBoxCopySEcomm"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F115checkBoxOffset {
            get {
                return ((bool)(this["D_F115checkBoxOffset"]));
            }
            set {
                this["D_F115checkBoxOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F115checkBoxPSG0203toG01 {
            get {
                return ((bool)(this["D_F115checkBoxPSG0203toG01"]));
            }
            set {
                this["D_F115checkBoxPSG0203toG01"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F115checkBoxPSxyz {
            get {
                return ((bool)(this["D_F115checkBoxPSxyz"]));
            }
            set {
                this["D_F115checkBoxPSxyz"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F115radioButton3D {
            get {
                return ((bool)(this["D_F115radioButton3D"]));
            }
            set {
                this["D_F115radioButton3D"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F115radioButtonG17 {
            get {
                return ((bool)(this["D_F115radioButtonG17"]));
            }
            set {
                this["D_F115radioButtonG17"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F115radioButtonG18 {
            get {
                return ((bool)(this["D_F115radioButtonG18"]));
            }
            set {
                this["D_F115radioButtonG18"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F115radioButtonG19 {
            get {
                return ((bool)(this["D_F115radioButtonG19"]));
            }
            set {
                this["D_F115radioButtonG19"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string D_F115textBoxCopyNum {
            get {
                return ((string)(this["D_F115textBoxCopyNum"]));
            }
            set {
                this["D_F115textBoxCopyNum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public string D_F115textBoxGEN {
            get {
                return ((string)(this["D_F115textBoxGEN"]));
            }
            set {
                this["D_F115textBoxGEN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.0")]
        public string D_F115textBoxOffset3 {
            get {
                return ((string)(this["D_F115textBoxOffset3"]));
            }
            set {
                this["D_F115textBoxOffset3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F115textBoxPBx {
            get {
                return ((string)(this["D_F115textBoxPBx"]));
            }
            set {
                this["D_F115textBoxPBx"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F115textBoxPBy {
            get {
                return ((string)(this["D_F115textBoxPBy"]));
            }
            set {
                this["D_F115textBoxPBy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F115textBoxPBz {
            get {
                return ((string)(this["D_F115textBoxPBz"]));
            }
            set {
                this["D_F115textBoxPBz"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F115textBoxPMx {
            get {
                return ((string)(this["D_F115textBoxPMx"]));
            }
            set {
                this["D_F115textBoxPMx"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F115textBoxPMy {
            get {
                return ((string)(this["D_F115textBoxPMy"]));
            }
            set {
                this["D_F115textBoxPMy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F115textBoxPMz {
            get {
                return ((string)(this["D_F115textBoxPMz"]));
            }
            set {
                this["D_F115textBoxPMz"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F115textBoxPRx {
            get {
                return ((string)(this["D_F115textBoxPRx"]));
            }
            set {
                this["D_F115textBoxPRx"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F115textBoxPRy {
            get {
                return ((string)(this["D_F115textBoxPRy"]));
            }
            set {
                this["D_F115textBoxPRy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F115textBoxPRz {
            get {
                return ((string)(this["D_F115textBoxPRz"]));
            }
            set {
                this["D_F115textBoxPRz"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.")]
        public string D_F115textBoxPSx {
            get {
                return ((string)(this["D_F115textBoxPSx"]));
            }
            set {
                this["D_F115textBoxPSx"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.")]
        public string D_F115textBoxPSy {
            get {
                return ((string)(this["D_F115textBoxPSy"]));
            }
            set {
                this["D_F115textBoxPSy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.")]
        public string D_F115textBoxPSz {
            get {
                return ((string)(this["D_F115textBoxPSz"]));
            }
            set {
                this["D_F115textBoxPSz"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F116checkBoxAxisType {
            get {
                return ((bool)(this["D_F116checkBoxAxisType"]));
            }
            set {
                this["D_F116checkBoxAxisType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F116checkBoxCopy {
            get {
                return ((bool)(this["D_F116checkBoxCopy"]));
            }
            set {
                this["D_F116checkBoxCopy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F116checkBoxCopySEcomm {
            get {
                return ((bool)(this["D_F116checkBoxCopySEcomm"]));
            }
            set {
                this["D_F116checkBoxCopySEcomm"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F116checkBoxLINEtype {
            get {
                return ((bool)(this["D_F116checkBoxLINEtype"]));
            }
            set {
                this["D_F116checkBoxLINEtype"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F116radioButtonG17 {
            get {
                return ((bool)(this["D_F116radioButtonG17"]));
            }
            set {
                this["D_F116radioButtonG17"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F116radioButtonG18 {
            get {
                return ((bool)(this["D_F116radioButtonG18"]));
            }
            set {
                this["D_F116radioButtonG18"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F116radioButtonG19 {
            get {
                return ((bool)(this["D_F116radioButtonG19"]));
            }
            set {
                this["D_F116radioButtonG19"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F116radioButtonXaxis {
            get {
                return ((bool)(this["D_F116radioButtonXaxis"]));
            }
            set {
                this["D_F116radioButtonXaxis"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F116radioButtonYaxis {
            get {
                return ((bool)(this["D_F116radioButtonYaxis"]));
            }
            set {
                this["D_F116radioButtonYaxis"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F116radioButtonZaxis {
            get {
                return ((bool)(this["D_F116radioButtonZaxis"]));
            }
            set {
                this["D_F116radioButtonZaxis"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F116textBoxP1x {
            get {
                return ((string)(this["D_F116textBoxP1x"]));
            }
            set {
                this["D_F116textBoxP1x"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F116textBoxP1y {
            get {
                return ((string)(this["D_F116textBoxP1y"]));
            }
            set {
                this["D_F116textBoxP1y"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10.")]
        public string D_F116textBoxP2x {
            get {
                return ((string)(this["D_F116textBoxP2x"]));
            }
            set {
                this["D_F116textBoxP2x"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10.")]
        public string D_F116textBoxP2yorA {
            get {
                return ((string)(this["D_F116textBoxP2yorA"]));
            }
            set {
                this["D_F116textBoxP2yorA"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F117checkBoxN {
            get {
                return ((bool)(this["D_F117checkBoxN"]));
            }
            set {
                this["D_F117checkBoxN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F117checkBoxT {
            get {
                return ((bool)(this["D_F117checkBoxT"]));
            }
            set {
                this["D_F117checkBoxT"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("、")]
        public string D_F117textBoxENDafter {
            get {
                return ((string)(this["D_F117textBoxENDafter"]));
            }
            set {
                this["D_F117textBoxENDafter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public string D_F117textBoxENDbeforeA {
            get {
                return ((string)(this["D_F117textBoxENDbeforeA"]));
            }
            set {
                this["D_F117textBoxENDbeforeA"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("，")]
        public string D_F117textBoxENDbeforeB {
            get {
                return ((string)(this["D_F117textBoxENDbeforeB"]));
            }
            set {
                this["D_F117textBoxENDbeforeB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxN {
            get {
                return ((string)(this["D_F117textBoxN"]));
            }
            set {
                this["D_F117textBoxN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxN2 {
            get {
                return ((string)(this["D_F117textBoxN2"]));
            }
            set {
                this["D_F117textBoxN2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherafterA {
            get {
                return ((string)(this["D_F117textBoxOtherafterA"]));
            }
            set {
                this["D_F117textBoxOtherafterA"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherafterB {
            get {
                return ((string)(this["D_F117textBoxOtherafterB"]));
            }
            set {
                this["D_F117textBoxOtherafterB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherafterC {
            get {
                return ((string)(this["D_F117textBoxOtherafterC"]));
            }
            set {
                this["D_F117textBoxOtherafterC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherafterD {
            get {
                return ((string)(this["D_F117textBoxOtherafterD"]));
            }
            set {
                this["D_F117textBoxOtherafterD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherafterE {
            get {
                return ((string)(this["D_F117textBoxOtherafterE"]));
            }
            set {
                this["D_F117textBoxOtherafterE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherafterF {
            get {
                return ((string)(this["D_F117textBoxOtherafterF"]));
            }
            set {
                this["D_F117textBoxOtherafterF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" ")]
        public string D_F117textBoxOtherbeforeA {
            get {
                return ((string)(this["D_F117textBoxOtherbeforeA"]));
            }
            set {
                this["D_F117textBoxOtherbeforeA"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherbeforeB {
            get {
                return ((string)(this["D_F117textBoxOtherbeforeB"]));
            }
            set {
                this["D_F117textBoxOtherbeforeB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherbeforeC {
            get {
                return ((string)(this["D_F117textBoxOtherbeforeC"]));
            }
            set {
                this["D_F117textBoxOtherbeforeC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherbeforeD {
            get {
                return ((string)(this["D_F117textBoxOtherbeforeD"]));
            }
            set {
                this["D_F117textBoxOtherbeforeD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherbeforeE {
            get {
                return ((string)(this["D_F117textBoxOtherbeforeE"]));
            }
            set {
                this["D_F117textBoxOtherbeforeE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxOtherbeforeF {
            get {
                return ((string)(this["D_F117textBoxOtherbeforeF"]));
            }
            set {
                this["D_F117textBoxOtherbeforeF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("。")]
        public string D_F117textBoxSTOPafter {
            get {
                return ((string)(this["D_F117textBoxSTOPafter"]));
            }
            set {
                this["D_F117textBoxSTOPafter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".")]
        public string D_F117textBoxSTOPbeforeA {
            get {
                return ((string)(this["D_F117textBoxSTOPbeforeA"]));
            }
            set {
                this["D_F117textBoxSTOPbeforeA"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("．")]
        public string D_F117textBoxSTOPbeforeB {
            get {
                return ((string)(this["D_F117textBoxSTOPbeforeB"]));
            }
            set {
                this["D_F117textBoxSTOPbeforeB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("　")]
        public string D_F117textBoxSafter {
            get {
                return ((string)(this["D_F117textBoxSafter"]));
            }
            set {
                this["D_F117textBoxSafter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" ")]
        public string D_F117textBoxSbefore {
            get {
                return ((string)(this["D_F117textBoxSbefore"]));
            }
            set {
                this["D_F117textBoxSbefore"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxT {
            get {
                return ((string)(this["D_F117textBoxT"]));
            }
            set {
                this["D_F117textBoxT"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F117textBoxT2 {
            get {
                return ((string)(this["D_F117textBoxT2"]));
            }
            set {
                this["D_F117textBoxT2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F121_checkBoxOffsetG412 {
            get {
                return ((bool)(this["D_F121_checkBoxOffsetG412"]));
            }
            set {
                this["D_F121_checkBoxOffsetG412"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string D_F121_textBoxToolNum {
            get {
                return ((string)(this["D_F121_textBoxToolNum"]));
            }
            set {
                this["D_F121_textBoxToolNum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3.")]
        public string D_F121_textBox_startCircle {
            get {
                return ((string)(this["D_F121_textBox_startCircle"]));
            }
            set {
                this["D_F121_textBox_startCircle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F121checkBoxMany {
            get {
                return ((bool)(this["D_F121checkBoxMany"]));
            }
            set {
                this["D_F121checkBoxMany"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F12_checkBoxWireOffset {
            get {
                return ((bool)(this["D_F12_checkBoxWireOffset"]));
            }
            set {
                this["D_F12_checkBoxWireOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F12_checkBox_FeedON {
            get {
                return ((bool)(this["D_F12_checkBox_FeedON"]));
            }
            set {
                this["D_F12_checkBox_FeedON"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F12_checkBox_MorS {
            get {
                return ((bool)(this["D_F12_checkBox_MorS"]));
            }
            set {
                this["D_F12_checkBox_MorS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F12_checkBox_WEDM {
            get {
                return ((bool)(this["D_F12_checkBox_WEDM"]));
            }
            set {
                this["D_F12_checkBox_WEDM"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F12_checkBox_WEDM_AutoConnection {
            get {
                return ((bool)(this["D_F12_checkBox_WEDM_AutoConnection"]));
            }
            set {
                this["D_F12_checkBox_WEDM_AutoConnection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F12_checkBox_WEDM_Many {
            get {
                return ((bool)(this["D_F12_checkBox_WEDM_Many"]));
            }
            set {
                this["D_F12_checkBox_WEDM_Many"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3.")]
        public string D_F12_textBox_startCircle {
            get {
                return ((string)(this["D_F12_textBox_startCircle"]));
            }
            set {
                this["D_F12_textBox_startCircle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F12checkBoxDrillCAM_FO {
            get {
                return ((bool)(this["D_F12checkBoxDrillCAM_FO"]));
            }
            set {
                this["D_F12checkBoxDrillCAM_FO"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F12checkBoxDrillCAM_MS {
            get {
                return ((bool)(this["D_F12checkBoxDrillCAM_MS"]));
            }
            set {
                this["D_F12checkBoxDrillCAM_MS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("M05\r\nM30\r\n")]
        public string D_F12futterG15 {
            get {
                return ((string)(this["D_F12futterG15"]));
            }
            set {
                this["D_F12futterG15"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("M05\r\nM30\r\n%\r\n")]
        public string D_F12futterG54 {
            get {
                return ((string)(this["D_F12futterG54"]));
            }
            set {
                this["D_F12futterG54"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("M05\r\nM30\r\n%\r\n")]
        public string D_F12futterG92 {
            get {
                return ((string)(this["D_F12futterG92"]));
            }
            set {
                this["D_F12futterG92"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G15H1\r\nG17G40G80G90\r\n")]
        public string D_F12hetterG15 {
            get {
                return ((string)(this["D_F12hetterG15"]));
            }
            set {
                this["D_F12hetterG15"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%\r\nO1001\r\nG54\r\nG17G40G80G90\r\n")]
        public string D_F12hetterG54 {
            get {
                return ((string)(this["D_F12hetterG54"]));
            }
            set {
                this["D_F12hetterG54"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%\r\nO1001\r\nG17G40G80G90\r\nG92")]
        public string D_F12hetterG92 {
            get {
                return ((string)(this["D_F12hetterG92"]));
            }
            set {
                this["D_F12hetterG92"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F12radioButtonG15 {
            get {
                return ((bool)(this["D_F12radioButtonG15"]));
            }
            set {
                this["D_F12radioButtonG15"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F12radioButtonG54 {
            get {
                return ((bool)(this["D_F12radioButtonG54"]));
            }
            set {
                this["D_F12radioButtonG54"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F12radioButtonG92 {
            get {
                return ((bool)(this["D_F12radioButtonG92"]));
            }
            set {
                this["D_F12radioButtonG92"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0")]
        public string D_F13genten_x {
            get {
                return ((string)(this["D_F13genten_x"]));
            }
            set {
                this["D_F13genten_x"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0")]
        public string D_F13genten_y {
            get {
                return ((string)(this["D_F13genten_y"]));
            }
            set {
                this["D_F13genten_y"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F17checkBoxPNC25_30 {
            get {
                return ((bool)(this["D_F17checkBoxPNC25_30"]));
            }
            set {
                this["D_F17checkBoxPNC25_30"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F17checkBoxPNC_Clear {
            get {
                return ((bool)(this["D_F17checkBoxPNC_Clear"]));
            }
            set {
                this["D_F17checkBoxPNC_Clear"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F17checkBoxPNC_EndStop {
            get {
                return ((bool)(this["D_F17checkBoxPNC_EndStop"]));
            }
            set {
                this["D_F17checkBoxPNC_EndStop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F17checkBoxPNC_Input1 {
            get {
                return ((bool)(this["D_F17checkBoxPNC_Input1"]));
            }
            set {
                this["D_F17checkBoxPNC_Input1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F17checkBoxPNC_singleblock {
            get {
                return ((bool)(this["D_F17checkBoxPNC_singleblock"]));
            }
            set {
                this["D_F17checkBoxPNC_singleblock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public string D_F17comboBox_DataBit_PNC25_30 {
            get {
                return ((string)(this["D_F17comboBox_DataBit_PNC25_30"]));
            }
            set {
                this["D_F17comboBox_DataBit_PNC25_30"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("なし")]
        public string D_F17comboBox_Pality_PNC25_30 {
            get {
                return ((string)(this["D_F17comboBox_Pality_PNC25_30"]));
            }
            set {
                this["D_F17comboBox_Pality_PNC25_30"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string D_F17comboBox_Port_PNC25_30 {
            get {
                return ((string)(this["D_F17comboBox_Port_PNC25_30"]));
            }
            set {
                this["D_F17comboBox_Port_PNC25_30"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9600")]
        public string D_F17comboBox_Speed_PNC25_30 {
            get {
                return ((string)(this["D_F17comboBox_Speed_PNC25_30"]));
            }
            set {
                this["D_F17comboBox_Speed_PNC25_30"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public string D_F17comboBox_StopBit_PNC25_30 {
            get {
                return ((string)(this["D_F17comboBox_StopBit_PNC25_30"]));
            }
            set {
                this["D_F17comboBox_StopBit_PNC25_30"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public int D_F17hScrollBar_F0max {
            get {
                return ((int)(this["D_F17hScrollBar_F0max"]));
            }
            set {
                this["D_F17hScrollBar_F0max"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int D_F17hScrollBar_Fmax {
            get {
                return ((int)(this["D_F17hScrollBar_Fmax"]));
            }
            set {
                this["D_F17hScrollBar_Fmax"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public string D_F17textBoxGEN {
            get {
                return ((string)(this["D_F17textBoxGEN"]));
            }
            set {
                this["D_F17textBoxGEN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G00X60.Y100.Z-80.")]
        public string D_F17textBox_FarstStep {
            get {
                return ((string)(this["D_F17textBox_FarstStep"]));
            }
            set {
                this["D_F17textBox_FarstStep"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string D_F18ToolHNum {
            get {
                return ((string)(this["D_F18ToolHNum"]));
            }
            set {
                this["D_F18ToolHNum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string D_F18ToolNum {
            get {
                return ((string)(this["D_F18ToolNum"]));
            }
            set {
                this["D_F18ToolNum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F18_checkBox_CCW {
            get {
                return ((bool)(this["D_F18_checkBox_CCW"]));
            }
            set {
                this["D_F18_checkBox_CCW"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F18_checkBox_FANUC {
            get {
                return ((bool)(this["D_F18_checkBox_FANUC"]));
            }
            set {
                this["D_F18_checkBox_FANUC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F18_checkBox_SubMain {
            get {
                return ((bool)(this["D_F18_checkBox_SubMain"]));
            }
            set {
                this["D_F18_checkBox_SubMain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F18checkBoxCool {
            get {
                return ((bool)(this["D_F18checkBoxCool"]));
            }
            set {
                this["D_F18checkBoxCool"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F18checkBoxDH {
            get {
                return ((bool)(this["D_F18checkBoxDH"]));
            }
            set {
                this["D_F18checkBoxDH"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F18checkBoxEN {
            get {
                return ((bool)(this["D_F18checkBoxEN"]));
            }
            set {
                this["D_F18checkBoxEN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F18checkBox_ABS {
            get {
                return ((bool)(this["D_F18checkBox_ABS"]));
            }
            set {
                this["D_F18checkBox_ABS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("54")]
        public string D_F18comboBoxGenten {
            get {
                return ((string)(this["D_F18comboBoxGenten"]));
            }
            set {
                this["D_F18comboBoxGenten"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.0")]
        public string D_F18textBoxKF0 {
            get {
                return ((string)(this["D_F18textBoxKF0"]));
            }
            set {
                this["D_F18textBoxKF0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public string D_F18textBoxKF1 {
            get {
                return ((string)(this["D_F18textBoxKF1"]));
            }
            set {
                this["D_F18textBoxKF1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string D_F18textBoxKF2 {
            get {
                return ((string)(this["D_F18textBoxKF2"]));
            }
            set {
                this["D_F18textBoxKF2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50.0")]
        public string D_F18textBoxKZ0 {
            get {
                return ((string)(this["D_F18textBoxKZ0"]));
            }
            set {
                this["D_F18textBoxKZ0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-5.0")]
        public string D_F18textBoxKZ1 {
            get {
                return ((string)(this["D_F18textBoxKZ1"]));
            }
            set {
                this["D_F18textBoxKZ1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15.0")]
        public string D_F18textBox_APD {
            get {
                return ((string)(this["D_F18textBox_APD"]));
            }
            set {
                this["D_F18textBox_APD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.0")]
        public string D_F18textBox_BR {
            get {
                return ((string)(this["D_F18textBox_BR"]));
            }
            set {
                this["D_F18textBox_BR"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30.0")]
        public string D_F18textBox_BX {
            get {
                return ((string)(this["D_F18textBox_BX"]));
            }
            set {
                this["D_F18textBox_BX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30.0")]
        public string D_F18textBox_BY {
            get {
                return ((string)(this["D_F18textBox_BY"]));
            }
            set {
                this["D_F18textBox_BY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30.0")]
        public string D_F18textBox_CD {
            get {
                return ((string)(this["D_F18textBox_CD"]));
            }
            set {
                this["D_F18textBox_CD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F18textBox_CX {
            get {
                return ((string)(this["D_F18textBox_CX"]));
            }
            set {
                this["D_F18textBox_CX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F18textBox_CY {
            get {
                return ((string)(this["D_F18textBox_CY"]));
            }
            set {
                this["D_F18textBox_CY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public string D_F18textBox_S {
            get {
                return ((string)(this["D_F18textBox_S"]));
            }
            set {
                this["D_F18textBox_S"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string D_F18textBox_TD {
            get {
                return ((string)(this["D_F18textBox_TD"]));
            }
            set {
                this["D_F18textBox_TD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string D_F18textBox_TN {
            get {
                return ((string)(this["D_F18textBox_TN"]));
            }
            set {
                this["D_F18textBox_TN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F19checkBoxG01 {
            get {
                return ((bool)(this["D_F19checkBoxG01"]));
            }
            set {
                this["D_F19checkBoxG01"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200.0")]
        public string D_F19textBox_AreaX {
            get {
                return ((string)(this["D_F19textBox_AreaX"]));
            }
            set {
                this["D_F19textBox_AreaX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100.0")]
        public string D_F19textBox_AreaY {
            get {
                return ((string)(this["D_F19textBox_AreaY"]));
            }
            set {
                this["D_F19textBox_AreaY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public string D_F19textBox_Depth1 {
            get {
                return ((string)(this["D_F19textBox_Depth1"]));
            }
            set {
                this["D_F19textBox_Depth1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.0")]
        public string D_F19textBox_OverX {
            get {
                return ((string)(this["D_F19textBox_OverX"]));
            }
            set {
                this["D_F19textBox_OverX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public string D_F19textBox_PositioningF {
            get {
                return ((string)(this["D_F19textBox_PositioningF"]));
            }
            set {
                this["D_F19textBox_PositioningF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public string D_F19textBox_ProcessingFxy {
            get {
                return ((string)(this["D_F19textBox_ProcessingFxy"]));
            }
            set {
                this["D_F19textBox_ProcessingFxy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string D_F19textBox_ProcessingFz {
            get {
                return ((string)(this["D_F19textBox_ProcessingFz"]));
            }
            set {
                this["D_F19textBox_ProcessingFz"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.0")]
        public string D_F19textBox_ReferencePointZ {
            get {
                return ((string)(this["D_F19textBox_ReferencePointZ"]));
            }
            set {
                this["D_F19textBox_ReferencePointZ"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0")]
        public string D_F19textBox_SX {
            get {
                return ((string)(this["D_F19textBox_SX"]));
            }
            set {
                this["D_F19textBox_SX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0")]
        public string D_F19textBox_SY {
            get {
                return ((string)(this["D_F19textBox_SY"]));
            }
            set {
                this["D_F19textBox_SY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20.0")]
        public string D_F19textBox_ToolDiameter {
            get {
                return ((string)(this["D_F19textBox_ToolDiameter"]));
            }
            set {
                this["D_F19textBox_ToolDiameter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70.0")]
        public string D_F19textBox_WidthRate {
            get {
                return ((string)(this["D_F19textBox_WidthRate"]));
            }
            set {
                this["D_F19textBox_WidthRate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0")]
        public string D_F19textBox_finishZ {
            get {
                return ((string)(this["D_F19textBox_finishZ"]));
            }
            set {
                this["D_F19textBox_finishZ"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int D_F1TextChoiceNum {
            get {
                return ((int)(this["D_F1TextChoiceNum"]));
            }
            set {
                this["D_F1TextChoiceNum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string D_F1t6ToolHNum {
            get {
                return ((string)(this["D_F1t6ToolHNum"]));
            }
            set {
                this["D_F1t6ToolHNum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string D_F1t6ToolNum {
            get {
                return ((string)(this["D_F1t6ToolNum"]));
            }
            set {
                this["D_F1t6ToolNum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F1t6_checkBox_ABS {
            get {
                return ((bool)(this["D_F1t6_checkBox_ABS"]));
            }
            set {
                this["D_F1t6_checkBox_ABS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F1t6_checkBox_CCW {
            get {
                return ((bool)(this["D_F1t6_checkBox_CCW"]));
            }
            set {
                this["D_F1t6_checkBox_CCW"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F1t6_checkBox_FANUC {
            get {
                return ((bool)(this["D_F1t6_checkBox_FANUC"]));
            }
            set {
                this["D_F1t6_checkBox_FANUC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_F1t6_checkBox_G90Z {
            get {
                return ((bool)(this["D_F1t6_checkBox_G90Z"]));
            }
            set {
                this["D_F1t6_checkBox_G90Z"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F1t6_checkBox_SubMain {
            get {
                return ((bool)(this["D_F1t6_checkBox_SubMain"]));
            }
            set {
                this["D_F1t6_checkBox_SubMain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public string D_F1t6_textBox_F1 {
            get {
                return ((string)(this["D_F1t6_textBox_F1"]));
            }
            set {
                this["D_F1t6_textBox_F1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public string D_F1t6_textBox_F2 {
            get {
                return ((string)(this["D_F1t6_textBox_F2"]));
            }
            set {
                this["D_F1t6_textBox_F2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string D_F1t6_textBox_F3 {
            get {
                return ((string)(this["D_F1t6_textBox_F3"]));
            }
            set {
                this["D_F1t6_textBox_F3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string D_F1t6_textBox_FZ {
            get {
                return ((string)(this["D_F1t6_textBox_FZ"]));
            }
            set {
                this["D_F1t6_textBox_FZ"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public string D_F1t6_textBox_GX {
            get {
                return ((string)(this["D_F1t6_textBox_GX"]));
            }
            set {
                this["D_F1t6_textBox_GX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public string D_F1t6_textBox_GY {
            get {
                return ((string)(this["D_F1t6_textBox_GY"]));
            }
            set {
                this["D_F1t6_textBox_GY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3000")]
        public string D_F1t6_textBox_S {
            get {
                return ((string)(this["D_F1t6_textBox_S"]));
            }
            set {
                this["D_F1t6_textBox_S"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public string D_F1t6_textBox_Z0 {
            get {
                return ((string)(this["D_F1t6_textBox_Z0"]));
            }
            set {
                this["D_F1t6_textBox_Z0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-3.0")]
        public string D_F1t6_textBox_Z1 {
            get {
                return ((string)(this["D_F1t6_textBox_Z1"]));
            }
            set {
                this["D_F1t6_textBox_Z1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-4.5")]
        public string D_F1t6_textBox_Z2 {
            get {
                return ((string)(this["D_F1t6_textBox_Z2"]));
            }
            set {
                this["D_F1t6_textBox_Z2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-5.2")]
        public string D_F1t6_textBox_Z3 {
            get {
                return ((string)(this["D_F1t6_textBox_Z3"]));
            }
            set {
                this["D_F1t6_textBox_Z3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public string D_F1t6_textBox_sizeR {
            get {
                return ((string)(this["D_F1t6_textBox_sizeR"]));
            }
            set {
                this["D_F1t6_textBox_sizeR"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public string D_F1t6_textBox_sizeX {
            get {
                return ((string)(this["D_F1t6_textBox_sizeX"]));
            }
            set {
                this["D_F1t6_textBox_sizeX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string D_F1t6_textBox_sizeY {
            get {
                return ((string)(this["D_F1t6_textBox_sizeY"]));
            }
            set {
                this["D_F1t6_textBox_sizeY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public string D_F1t6_textBox_toolD {
            get {
                return ((string)(this["D_F1t6_textBox_toolD"]));
            }
            set {
                this["D_F1t6_textBox_toolD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F1t6checkBoxCool {
            get {
                return ((bool)(this["D_F1t6checkBoxCool"]));
            }
            set {
                this["D_F1t6checkBoxCool"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("54")]
        public string D_F1t6comboBoxGenten {
            get {
                return ((string)(this["D_F1t6comboBoxGenten"]));
            }
            set {
                this["D_F1t6comboBoxGenten"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F1t9_checkBox_CCW {
            get {
                return ((bool)(this["D_F1t9_checkBox_CCW"]));
            }
            set {
                this["D_F1t9_checkBox_CCW"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F1t9_checkBox_G00 {
            get {
                return ((bool)(this["D_F1t9_checkBox_G00"]));
            }
            set {
                this["D_F1t9_checkBox_G00"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F2textBoxRep {
            get {
                return ((string)(this["D_F2textBoxRep"]));
            }
            set {
                this["D_F2textBoxRep"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F2textBoxSea {
            get {
                return ((string)(this["D_F2textBoxSea"]));
            }
            set {
                this["D_F2textBoxSea"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int D_F4tabControl1 {
            get {
                return ((int)(this["D_F4tabControl1"]));
            }
            set {
                this["D_F4tabControl1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F5textBoxRep {
            get {
                return ((string)(this["D_F5textBoxRep"]));
            }
            set {
                this["D_F5textBoxRep"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F5textBoxSea {
            get {
                return ((string)(this["D_F5textBoxSea"]));
            }
            set {
                this["D_F5textBoxSea"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F6textBoxRep {
            get {
                return ((string)(this["D_F6textBoxRep"]));
            }
            set {
                this["D_F6textBoxRep"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F6textBoxSea {
            get {
                return ((string)(this["D_F6textBoxSea"]));
            }
            set {
                this["D_F6textBoxSea"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int D_F7FontCount {
            get {
                return ((int)(this["D_F7FontCount"]));
            }
            set {
                this["D_F7FontCount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F7checkBoxFontSearch {
            get {
                return ((bool)(this["D_F7checkBoxFontSearch"]));
            }
            set {
                this["D_F7checkBoxFontSearch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public string D_F7comboBoxDV {
            get {
                return ((string)(this["D_F7comboBoxDV"]));
            }
            set {
                this["D_F7comboBoxDV"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int D_F7listBox1 {
            get {
                return ((int)(this["D_F7listBox1"]));
            }
            set {
                this["D_F7listBox1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F7textBox1 {
            get {
                return ((string)(this["D_F7textBox1"]));
            }
            set {
                this["D_F7textBox1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public string D_F7textBoxBTx {
            get {
                return ((string)(this["D_F7textBoxBTx"]));
            }
            set {
                this["D_F7textBoxBTx"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public string D_F7textBoxBTy {
            get {
                return ((string)(this["D_F7textBoxBTy"]));
            }
            set {
                this["D_F7textBoxBTy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12.0")]
        public string D_F7textBoxEMsize {
            get {
                return ((string)(this["D_F7textBoxEMsize"]));
            }
            set {
                this["D_F7textBoxEMsize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_F7textBoxFontSearch {
            get {
                return ((string)(this["D_F7textBoxFontSearch"]));
            }
            set {
                this["D_F7textBoxFontSearch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_F8checkBoxComment {
            get {
                return ((bool)(this["D_F8checkBoxComment"]));
            }
            set {
                this["D_F8checkBoxComment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.0")]
        public string D_F8textBoxD1 {
            get {
                return ((string)(this["D_F8textBoxD1"]));
            }
            set {
                this["D_F8textBoxD1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.0")]
        public string D_F8textBoxD2 {
            get {
                return ((string)(this["D_F8textBoxD2"]));
            }
            set {
                this["D_F8textBoxD2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.0")]
        public string D_F8textBoxD3 {
            get {
                return ((string)(this["D_F8textBoxD3"]));
            }
            set {
                this["D_F8textBoxD3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.0")]
        public string D_F8textBoxD4 {
            get {
                return ((string)(this["D_F8textBoxD4"]));
            }
            set {
                this["D_F8textBoxD4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_Form4_SizeMaximum {
            get {
                return ((bool)(this["D_Form4_SizeMaximum"]));
            }
            set {
                this["D_Form4_SizeMaximum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G00-XYZ")]
        public string D_G00XYZ_Layer {
            get {
                return ((string)(this["D_G00XYZ_Layer"]));
            }
            set {
                this["D_G00XYZ_Layer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G00-XY")]
        public string D_G00XY_Layer {
            get {
                return ((string)(this["D_G00XY_Layer"]));
            }
            set {
                this["D_G00XY_Layer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G00-Z")]
        public string D_G00Z_Layer {
            get {
                return ((string)(this["D_G00Z_Layer"]));
            }
            set {
                this["D_G00Z_Layer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G01-XYZ")]
        public string D_G01XYZ_Layer {
            get {
                return ((string)(this["D_G01XYZ_Layer"]));
            }
            set {
                this["D_G01XYZ_Layer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G01-XY")]
        public string D_G01XY_Layer {
            get {
                return ((string)(this["D_G01XY_Layer"]));
            }
            set {
                this["D_G01XY_Layer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G01-Z")]
        public string D_G01Z_Layer {
            get {
                return ((string)(this["D_G01Z_Layer"]));
            }
            set {
                this["D_G01Z_Layer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ORIGIN")]
        public string D_ORIGIN_Layer {
            get {
                return ((string)(this["D_ORIGIN_Layer"]));
            }
            set {
                this["D_ORIGIN_Layer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public string D_ORIGIN_circle {
            get {
                return ((string)(this["D_ORIGIN_circle"]));
            }
            set {
                this["D_ORIGIN_circle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public float D_TextSize {
            get {
                return ((float)(this["D_TextSize"]));
            }
            set {
                this["D_TextSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("13")]
        public string D_ToolHNum16 {
            get {
                return ((string)(this["D_ToolHNum16"]));
            }
            set {
                this["D_ToolHNum16"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("13")]
        public string D_ToolNum16 {
            get {
                return ((string)(this["D_ToolNum16"]));
            }
            set {
                this["D_ToolNum16"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBoxArcIJ {
            get {
                return ((bool)(this["D_checkBoxArcIJ"]));
            }
            set {
                this["D_checkBoxArcIJ"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBoxCool2 {
            get {
                return ((bool)(this["D_checkBoxCool2"]));
            }
            set {
                this["D_checkBoxCool2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_checkBoxFirst147 {
            get {
                return ((bool)(this["D_checkBoxFirst147"]));
            }
            set {
                this["D_checkBoxFirst147"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBoxGC {
            get {
                return ((bool)(this["D_checkBoxGC"]));
            }
            set {
                this["D_checkBoxGC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_checkBoxGLB {
            get {
                return ((bool)(this["D_checkBoxGLB"]));
            }
            set {
                this["D_checkBoxGLB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_checkBoxGLU {
            get {
                return ((bool)(this["D_checkBoxGLU"]));
            }
            set {
                this["D_checkBoxGLU"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_checkBoxGRB {
            get {
                return ((bool)(this["D_checkBoxGRB"]));
            }
            set {
                this["D_checkBoxGRB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_checkBoxGRU {
            get {
                return ((bool)(this["D_checkBoxGRU"]));
            }
            set {
                this["D_checkBoxGRU"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBoxInverse {
            get {
                return ((bool)(this["D_checkBoxInverse"]));
            }
            set {
                this["D_checkBoxInverse"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBoxModaliy {
            get {
                return ((bool)(this["D_checkBoxModaliy"]));
            }
            set {
                this["D_checkBoxModaliy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBoxOffset {
            get {
                return ((bool)(this["D_checkBoxOffset"]));
            }
            set {
                this["D_checkBoxOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBoxRL {
            get {
                return ((bool)(this["D_checkBoxRL"]));
            }
            set {
                this["D_checkBoxRL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBoxSF {
            get {
                return ((bool)(this["D_checkBoxSF"]));
            }
            set {
                this["D_checkBoxSF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_checkBoxSeqNum {
            get {
                return ((bool)(this["D_checkBoxSeqNum"]));
            }
            set {
                this["D_checkBoxSeqNum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBox_2D3D_Layer {
            get {
                return ((bool)(this["D_checkBox_2D3D_Layer"]));
            }
            set {
                this["D_checkBox_2D3D_Layer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBox_G00OUT {
            get {
                return ((bool)(this["D_checkBox_G00OUT"]));
            }
            set {
                this["D_checkBox_G00OUT"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_checkBox_MCxCAMM3 {
            get {
                return ((bool)(this["D_checkBox_MCxCAMM3"]));
            }
            set {
                this["D_checkBox_MCxCAMM3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBox_ORIGIN_Layer {
            get {
                return ((bool)(this["D_checkBox_ORIGIN_Layer"]));
            }
            set {
                this["D_checkBox_ORIGIN_Layer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBox_OSPxFANUC {
            get {
                return ((bool)(this["D_checkBox_OSPxFANUC"]));
            }
            set {
                this["D_checkBox_OSPxFANUC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool D_checkBox_Z_Layer {
            get {
                return ((bool)(this["D_checkBox_Z_Layer"]));
            }
            set {
                this["D_checkBox_Z_Layer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBox_firstG00 {
            get {
                return ((bool)(this["D_checkBox_firstG00"]));
            }
            set {
                this["D_checkBox_firstG00"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool D_checkBox_kakou_max_xy {
            get {
                return ((bool)(this["D_checkBox_kakou_max_xy"]));
            }
            set {
                this["D_checkBox_kakou_max_xy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("54")]
        public string D_comboBoxGenten54 {
            get {
                return ((string)(this["D_comboBoxGenten54"]));
            }
            set {
                this["D_comboBoxGenten54"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public string D_f17comboBox_DataBit {
            get {
                return ((string)(this["D_f17comboBox_DataBit"]));
            }
            set {
                this["D_f17comboBox_DataBit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("なし")]
        public string D_f17comboBox_Pality {
            get {
                return ((string)(this["D_f17comboBox_Pality"]));
            }
            set {
                this["D_f17comboBox_Pality"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ISO")]
        public string D_f17comboBox_Panch {
            get {
                return ((string)(this["D_f17comboBox_Panch"]));
            }
            set {
                this["D_f17comboBox_Panch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("付ける")]
        public string D_f17comboBox_Parsent {
            get {
                return ((string)(this["D_f17comboBox_Parsent"]));
            }
            set {
                this["D_f17comboBox_Parsent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string D_f17comboBox_Port {
            get {
                return ((string)(this["D_f17comboBox_Port"]));
            }
            set {
                this["D_f17comboBox_Port"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4800")]
        public string D_f17comboBox_Speed {
            get {
                return ((string)(this["D_f17comboBox_Speed"]));
            }
            set {
                this["D_f17comboBox_Speed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public string D_f17comboBox_StopBit {
            get {
                return ((string)(this["D_f17comboBox_StopBit"]));
            }
            set {
                this["D_f17comboBox_StopBit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30.0")]
        public string D_kakou_max_x {
            get {
                return ((string)(this["D_kakou_max_x"]));
            }
            set {
                this["D_kakou_max_x"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16.0")]
        public string D_kakou_max_y {
            get {
                return ((string)(this["D_kakou_max_y"]));
            }
            set {
                this["D_kakou_max_y"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45.000°")]
        public string D_label213 {
            get {
                return ((string)(this["D_label213"]));
            }
            set {
                this["D_label213"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.000")]
        public string D_label214 {
            get {
                return ((string)(this["D_label214"]));
            }
            set {
                this["D_label214"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("X軸との交点")]
        public string D_label215 {
            get {
                return ((string)(this["D_label215"]));
            }
            set {
                this["D_label215"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int D_tabControl1 {
            get {
                return ((int)(this["D_tabControl1"]));
            }
            set {
                this["D_tabControl1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int D_tabControl2 {
            get {
                return ((int)(this["D_tabControl2"]));
            }
            set {
                this["D_tabControl2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int D_tabControl3 {
            get {
                return ((int)(this["D_tabControl3"]));
            }
            set {
                this["D_tabControl3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int D_tabControl4 {
            get {
                return ((int)(this["D_tabControl4"]));
            }
            set {
                this["D_tabControl4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int D_tabControl5 {
            get {
                return ((int)(this["D_tabControl5"]));
            }
            set {
                this["D_tabControl5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int D_tabControl6 {
            get {
                return ((int)(this["D_tabControl6"]));
            }
            set {
                this["D_tabControl6"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.001")]
        public string D_textBoxAccuracy {
            get {
                return ((string)(this["D_textBoxAccuracy"]));
            }
            set {
                this["D_textBoxAccuracy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.0")]
        public string D_textBoxBeginningP {
            get {
                return ((string)(this["D_textBoxBeginningP"]));
            }
            set {
                this["D_textBoxBeginningP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public string D_textBoxBeginningP2 {
            get {
                return ((string)(this["D_textBoxBeginningP2"]));
            }
            set {
                this["D_textBoxBeginningP2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_textBoxCh1 {
            get {
                return ((string)(this["D_textBoxCh1"]));
            }
            set {
                this["D_textBoxCh1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string D_textBoxCh2 {
            get {
                return ((string)(this["D_textBoxCh2"]));
            }
            set {
                this["D_textBoxCh2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3001")]
        public string D_textBoxDNumber {
            get {
                return ((string)(this["D_textBoxDNumber"]));
            }
            set {
                this["D_textBoxDNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public string D_textBoxDiameter {
            get {
                return ((string)(this["D_textBoxDiameter"]));
            }
            set {
                this["D_textBoxDiameter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("942")]
        public string D_textBoxEPack01 {
            get {
                return ((string)(this["D_textBoxEPack01"]));
            }
            set {
                this["D_textBoxEPack01"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("942")]
        public string D_textBoxEPack01_So {
            get {
                return ((string)(this["D_textBoxEPack01_So"]));
            }
            set {
                this["D_textBoxEPack01_So"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("21021")]
        public string D_textBoxEPack02 {
            get {
                return ((string)(this["D_textBoxEPack02"]));
            }
            set {
                this["D_textBoxEPack02"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("21021")]
        public string D_textBoxEPack02_So {
            get {
                return ((string)(this["D_textBoxEPack02_So"]));
            }
            set {
                this["D_textBoxEPack02_So"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public string D_textBoxNoseR_Num {
            get {
                return ((string)(this["D_textBoxNoseR_Num"]));
            }
            set {
                this["D_textBoxNoseR_Num"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.0")]
        public string D_textBoxOffset {
            get {
                return ((string)(this["D_textBoxOffset"]));
            }
            set {
                this["D_textBoxOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.0")]
        public string D_textBoxOffset2 {
            get {
                return ((string)(this["D_textBoxOffset2"]));
            }
            set {
                this["D_textBoxOffset2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ORIGIN")]
        public string D_textBoxOrigin {
            get {
                return ((string)(this["D_textBoxOrigin"]));
            }
            set {
                this["D_textBoxOrigin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PostData.csv")]
        public string D_textBoxPOSTr {
            get {
                return ((string)(this["D_textBoxPOSTr"]));
            }
            set {
                this["D_textBoxPOSTr"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-10")]
        public string D_textBoxPlus2 {
            get {
                return ((string)(this["D_textBoxPlus2"]));
            }
            set {
                this["D_textBoxPlus2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110")]
        public string D_textBoxPlusALL {
            get {
                return ((string)(this["D_textBoxPlusALL"]));
            }
            set {
                this["D_textBoxPlusALL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-0.3")]
        public string D_textBoxProcessingP {
            get {
                return ((string)(this["D_textBoxProcessingP"]));
            }
            set {
                this["D_textBoxProcessingP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-0.3")]
        public string D_textBoxProcessingP2 {
            get {
                return ((string)(this["D_textBoxProcessingP2"]));
            }
            set {
                this["D_textBoxProcessingP2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50.0")]
        public string D_textBoxReturnP2 {
            get {
                return ((string)(this["D_textBoxReturnP2"]));
            }
            set {
                this["D_textBoxReturnP2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0")]
        public string D_textBoxSPx {
            get {
                return ((string)(this["D_textBoxSPx"]));
            }
            set {
                this["D_textBoxSPx"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0")]
        public string D_textBoxSPy {
            get {
                return ((string)(this["D_textBoxSPy"]));
            }
            set {
                this["D_textBoxSPy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public string D_textBoxSideV {
            get {
                return ((string)(this["D_textBoxSideV"]));
            }
            set {
                this["D_textBoxSideV"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public string D_textBoxSideV2 {
            get {
                return ((string)(this["D_textBoxSideV2"]));
            }
            set {
                this["D_textBoxSideV2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3000")]
        public string D_textBoxSpinV {
            get {
                return ((string)(this["D_textBoxSpinV"]));
            }
            set {
                this["D_textBoxSpinV"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3000")]
        public string D_textBoxSpinV2 {
            get {
                return ((string)(this["D_textBoxSpinV2"]));
            }
            set {
                this["D_textBoxSpinV2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string D_textBoxUnderV {
            get {
                return ((string)(this["D_textBoxUnderV"]));
            }
            set {
                this["D_textBoxUnderV"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public string D_textBoxUnderV2 {
            get {
                return ((string)(this["D_textBoxUnderV2"]));
            }
            set {
                this["D_textBoxUnderV2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.127")]
        public string D_textBoxWireOffset {
            get {
                return ((string)(this["D_textBoxWireOffset"]));
            }
            set {
                this["D_textBoxWireOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.127")]
        public string D_textBoxWireOffset_So {
            get {
                return ((string)(this["D_textBoxWireOffset_So"]));
            }
            set {
                this["D_textBoxWireOffset_So"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string D_textBoxXYfeed {
            get {
                return ((string)(this["D_textBoxXYfeed"]));
            }
            set {
                this["D_textBoxXYfeed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.")]
        public string D_textBoxZapp {
            get {
                return ((string)(this["D_textBoxZapp"]));
            }
            set {
                this["D_textBoxZapp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public string D_textBoxZfeed {
            get {
                return ((string)(this["D_textBoxZfeed"]));
            }
            set {
                this["D_textBoxZfeed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("O1000(MAIN)\r\nG54G17G80\r\nG91G28Z0\r\nG90G00X0Y0\r\nZ50.\r\nS1000M03\r\nZ5.\r\nG98G81Z-5.R2.F100L0\r\nM98P3001\r\nG80\r\nM30\r\n")]
        public string D_textBox_D_MainPF {
            get {
                return ((string)(this["D_textBox_D_MainPF"]));
            }
            set {
                this["D_textBox_D_MainPF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(MAIN)\r\nG15H1\r\nG17G80\r\nG90G00X0Y0\r\nG56Z100.HA\r\nS1000M03\r\nZ5.\r\nNCYL G81Z-4.R2.F100\r\nCALL O3001(SUB)\r\nG80\r\nM30\r\n")]
        public string D_textBox_D_MainPO {
            get {
                return ((string)(this["D_textBox_D_MainPO"]));
            }
            set {
                this["D_textBox_D_MainPO"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G73 XYZR Q F(高速深穴)\r\nG74 XYZR P F(逆タップ)\r\nG76 XYZR QP F(ボーリング)\r\nG81 XYZR F(スポット)\r\nG82 XYZR P F(ボーリング)\r\nG83 XYZR Q F(深穴)\r\nG84 XYZR P F(タップ)\r\nG85 XYZR F(ボーリング)\r\nG86 XYZR F(ボーリング)\r\nG87 XYZR Q P F(ボーリング)")]
        public string D_textBox_D_memoF {
            get {
                return ((string)(this["D_textBox_D_memoF"]));
            }
            set {
                this["D_textBox_D_memoF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("M52：上限復帰レベル\r\nM53：指定点復帰（G71）\r\nM54：R点復帰\r\nG71：戻り点指定(ABSのみ)\r\nG73 XYZR Q F(高速深穴)\r\nG74 XYZR P F(逆タップ)\r\nG76 XYZR QP F(ボーリング)\r\nG80 キャンセル\r\nG81 XYZR F(スポット)\r\nG82 〃\r\nG83 XYZR Q F(深穴)\r\nG84 XYZR P F(タップ)\r\nG85 XYZR F(ボーリング)\r\nG89 〃\r\nG86 XYZR F(ボーリング)\r\nG87 XYZR Q P F(バックボーリング)\r\n")]
        public string D_textBox_D_memoO {
            get {
                return ((string)(this["D_textBox_D_memoO"]));
            }
            set {
                this["D_textBox_D_memoO"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public string D_textBox_YEndPosi {
            get {
                return ((string)(this["D_textBox_YEndPosi"]));
            }
            set {
                this["D_textBox_YEndPosi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("M05\r\nM30\r\n%\r\n")]
        public string D_textBox_futter {
            get {
                return ((string)(this["D_textBox_futter"]));
            }
            set {
                this["D_textBox_futter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G40G01X0Y0\r\nM02\r\n")]
        public string D_textBox_futter2 {
            get {
                return ((string)(this["D_textBox_futter2"]));
            }
            set {
                this["D_textBox_futter2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G40G01X0Y0\r\nM02\r\n%\r\n")]
        public string D_textBox_futter2_So {
            get {
                return ((string)(this["D_textBox_futter2_So"]));
            }
            set {
                this["D_textBox_futter2_So"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%\r\nO1001\r\nG17G40G80G90\r\nG92")]
        public string D_textBox_hetter {
            get {
                return ((string)(this["D_textBox_hetter"]));
            }
            set {
                this["D_textBox_hetter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("M20\r\nM78\r\nM78\r\nM80\r\nM82\r\nM84\r\nG90\r\n")]
        public string D_textBox_hetter2 {
            get {
                return ((string)(this["D_textBox_hetter2"]));
            }
            set {
                this["D_textBox_hetter2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%\r\nG90\r\nT84\r\n")]
        public string D_textBox_hetter2_So {
            get {
                return ((string)(this["D_textBox_hetter2_So"]));
            }
            set {
                this["D_textBox_hetter2_So"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50.0")]
        public string D_textReturnP {
            get {
                return ((string)(this["D_textReturnP"]));
            }
            set {
                this["D_textReturnP"] = value;
            }
        }
    }
}
