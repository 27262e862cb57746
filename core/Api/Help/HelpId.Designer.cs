namespace Taldetec.Api.Help {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class HelpId {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HelpId() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Taldetec.Api.Help.HelpId", typeof(HelpId).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuAktionen ähnelt.
        /// </summary>
        public static string QsuAktionen {
            get {
                return ResourceManager.GetString("QsuAktionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuAnmeldung ähnelt.
        /// </summary>
        public static string QsuAnmeldung {
            get {
                return ResourceManager.GetString("QsuAnmeldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuAnsicht ähnelt.
        /// </summary>
        public static string QsuAnsicht {
            get {
                return ResourceManager.GetString("QsuAnsicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuArbeitenMitDatenbanken ähnelt.
        /// </summary>
        public static string QsuArbeitenMitDatenbanken {
            get {
                return ResourceManager.GetString("QsuArbeitenMitDatenbanken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuDatei ähnelt.
        /// </summary>
        public static string QsuDatei {
            get {
                return ResourceManager.GetString("QsuDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuDaten ähnelt.
        /// </summary>
        public static string QsuDaten {
            get {
                return ResourceManager.GetString("QsuDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuDatenbankExportieren ähnelt.
        /// </summary>
        public static string QsuDatenbankExportieren {
            get {
                return ResourceManager.GetString("QsuDatenbankExportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuDatenbankUmbenennen ähnelt.
        /// </summary>
        public static string QsuDatenbankUmbenennen {
            get {
                return ResourceManager.GetString("QsuDatenbankUmbenennen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuDieMenus ähnelt.
        /// </summary>
        public static string QsuDieMenus {
            get {
                return ResourceManager.GetString("QsuDieMenus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuEinstellungen ähnelt.
        /// </summary>
        public static string QsuEinstellungen {
            get {
                return ResourceManager.GetString("QsuEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuErstellenEinerNeuenDatenbank ähnelt.
        /// </summary>
        public static string QsuErstellenEinerNeuenDatenbank {
            get {
                return ResourceManager.GetString("QsuErstellenEinerNeuenDatenbank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuExtras ähnelt.
        /// </summary>
        public static string QsuExtras {
            get {
                return ResourceManager.GetString("QsuExtras", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuFenster ähnelt.
        /// </summary>
        public static string QsuFenster {
            get {
                return ResourceManager.GetString("QsuFenster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuGerate ähnelt.
        /// </summary>
        public static string QsuGerate {
            get {
                return ResourceManager.GetString("QsuGerate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuGeratelliste ähnelt.
        /// </summary>
        public static string QsuGerateliste {
            get {
                return ResourceManager.GetString("QsuGerateliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuHilfe ähnelt.
        /// </summary>
        public static string QsuHilfe {
            get {
                return ResourceManager.GetString("QsuHilfe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuKommunikation ähnelt.
        /// </summary>
        public static string QsuKommunikation {
            get {
                return ResourceManager.GetString("QsuKommunikation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuLoschenEinerDatenbank ähnelt.
        /// </summary>
        public static string QsuLoschenEinerDatenbank {
            get {
                return ResourceManager.GetString("QsuLoschenEinerDatenbank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuMeldungenWahrendDerAnmeldung ähnelt.
        /// </summary>
        public static string QsuMeldungenWahrendDerAnmeldung {
            get {
                return ResourceManager.GetString("QsuMeldungenWahrendDerAnmeldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuOffnenEinerVorhandenenDatenbank ähnelt.
        /// </summary>
        public static string QsuOffnenEinerVorhandenenDatenbank {
            get {
                return ResourceManager.GetString("QsuOffnenEinerVorhandenenDatenbank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuOptionenDaten ähnelt.
        /// </summary>
        public static string QsuOptionenDaten {
            get {
                return ResourceManager.GetString("QsuOptionenDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuOptionenImBereichAllgemeineEinstellungen ähnelt.
        /// </summary>
        public static string QsuOptionenImBereichAllgemeineEinstellungen {
            get {
                return ResourceManager.GetString("QsuOptionenImBereichAllgemeineEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuOptionenKommunikation ähnelt.
        /// </summary>
        public static string QsuOptionenKommunikation {
            get {
                return ResourceManager.GetString("QsuOptionenKommunikation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuCalratro ähnelt.
        /// </summary>
        public static string QsuCalratro {
            get {
                return ResourceManager.GetString("QsuCalratro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuSchaltflachenImFensterOptionen ähnelt.
        /// </summary>
        public static string QsuSchaltflachenImFensterOptionen {
            get {
                return ResourceManager.GetString("QsuSchaltflachenImFensterOptionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuSicherheitseinstellungen ähnelt.
        /// </summary>
        public static string QsuSicherheitseinstellungen {
            get {
                return ResourceManager.GetString("QsuSicherheitseinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuSpeichernDerDaten ähnelt.
        /// </summary>
        public static string QsuSpeichernDerDaten {
            get {
                return ResourceManager.GetString("QsuSpeichernDerDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuStartenDerHilfe ähnelt.
        /// </summary>
        public static string QsuStartenDerHilfe {
            get {
                return ResourceManager.GetString("QsuStartenDerHilfe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuStatuszeile ähnelt.
        /// </summary>
        public static string QsuStatuszeile {
            get {
                return ResourceManager.GetString("QsuStatuszeile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuSymbolleiste ähnelt.
        /// </summary>
        public static string QsuSymbolleiste {
            get {
                return ResourceManager.GetString("QsuSymbolleiste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuSystemvoraussetzungen ähnelt.
        /// </summary>
        public static string QsuSystemvoraussetzungen {
            get {
                return ResourceManager.GetString("QsuSystemvoraussetzungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die M:Taldetec.Client.Main.QsuUbersicht ähnelt.
        /// </summary>
        public static string QsuUbersicht {
            get {
                return ResourceManager.GetString("QsuUbersicht", resourceCulture);
            }
        }
    }
}
