namespace MessageTexts {
    /// <summary>
    ///   Une classe de ressource fortement typée permettant la recherche des ressources localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez le fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager Manager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MessageTexts.LocalizedStrings", typeof(LocalizedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ResourceText01() {
            return Manager.GetString(TextCodec.DecodeBase64("QQBWAEUAUgBUAEkAUwBTAEUATQBFAE4AVAA="), resourceCulture);
        }
        
        internal static string ResourceText02() {
            return Manager.GetString(TextCodec.DecodeBase64("QwBPAE4ARgBfAE8AUABFAFIAQQBUAEkATwBOAA=="), resourceCulture);
        }
        
        internal static string ResourceText03() {
            return Manager.GetString(TextCodec.DecodeBase64("QwBPAE4AVABSAE8ATABfAEYASQBDAEgASQBFAFIAXwBBAE4ATwA="), resourceCulture);
        }
        
        internal static string ResourceText04() {
            return Manager.GetString(TextCodec.DecodeBase64("RABFAFQARQBSAE0ASQBOAEEAVABJAE8ATgBfAEYASQBOAEUAUwBTAF8ASQBNAFAA"), resourceCulture);
        }
        
        internal static string ResourceText05() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBNAFAATABBAEMARQBNAEUATgBUAF8ARQBQAE8AUAA="), resourceCulture);
        }
        
        internal static string ResourceText06() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBOAFIARQBHAEkAUwBUAFIARQBNAEUATgBUAF8ARQBYAFAATwBSAFQA"), resourceCulture);
        }
        
        internal static string ResourceText07() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBOAFIARQBHAEkAUwBUAFIARQBNAEUATgBUAF8ASQBOAEMATwBSAFIARQBDAFQAXwBSAEUAUABfAEkATgBTAFQA"), resourceCulture);
        }
        
        internal static string ResourceText08() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBQAE8AUABfAFIARQBQAF8ATgBPAE4AXwBFAFgASQBTAFQA"), resourceCulture);
        }
        
        internal static string ResourceText09() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBSAFIARQBVAFIA"), resourceCulture);
        }
        
        internal static string ResourceText10() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBYAFAATwBSAFQA"), resourceCulture);
        }
        
        internal static string ResourceText11() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBYAFAATwBSAFQAXwBBAE4ATgBVAEwARQA="), resourceCulture);
        }
        
        internal static string ResourceText12() {
            return Manager.GetString(TextCodec.DecodeBase64(""), resourceCulture);
        }
        
        internal static string ResourceText13() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBYAFAATwBSAFQAXwBFAFAATwBQAA=="), resourceCulture);
        }
        
        internal static string ResourceText14() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBYAFAATwBSAFQAXwBPAEsA"), resourceCulture);
        }
        
        internal static string ExportParametreEchec() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBYAFAATwBSAFQAXwBQAEEAUgBBAE0AXwBLAE8A"), resourceCulture);
        }
        
        internal static string ExportParametreReussi() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBYAFAATwBSAFQAXwBQAEEAUgBBAE0AXwBPAEsA"), resourceCulture);
        }
        
        internal static string ResourceText17() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBYAFAATwBSAFQAXwBQAE8AUABfAEkATQBQAE8AUwBTAEkAQgBMAEUA"), resourceCulture);
        }
        
        internal static string ResourceText18() {
            return Manager.GetString(TextCodec.DecodeBase64("RQBYAFAATwBSAFQAXwBUAEUAUgBNAEkATgBFAA=="), resourceCulture);
        }
        
        internal static string ResourceText19() {
            return Manager.GetString(TextCodec.DecodeBase64("RgBJAEMASABJAEUAUgBfAEUAWABQAE8AUgBUAF8ATgBPAE4AXwBFAFgASQBTAFQA"), resourceCulture);
        }
        
        internal static string ResourceText20() {
            return Manager.GetString(TextCodec.DecodeBase64("RgBPAFIATQBBAFQAXwBGAEkATgBFAFMAUwBfAEkATgBDAE8AUgBSAEUAQwBUAA=="), resourceCulture);
        }
        
        internal static string ResourceText21() {
            return Manager.GetString(TextCodec.DecodeBase64("SABPAFMAUABfAFAATQBTAEkAXwBOAE8ATgBfAFQAUgBPAFUAVgBFAA=="), resourceCulture);
        }
        
        internal static string ImportParametreEchec() {
            return Manager.GetString(TextCodec.DecodeBase64("SQBNAFAATwBSAFQAXwBQAEEAUgBBAE0AXwBLAE8A"), resourceCulture);
        }
        
        internal static string ImportParametreReussi() {
            return Manager.GetString(TextCodec.DecodeBase64("SQBNAFAATwBSAFQAXwBQAEEAUgBBAE0AXwBPAEsA"), resourceCulture);
        }
        
        internal static string ResourceText24() {
            return Manager.GetString(TextCodec.DecodeBase64("SQBOAEYATwA="), resourceCulture);
        }
        
        internal static string RepertoireNonAutorise() {
            return Manager.GetString(TextCodec.DecodeBase64("TgBPAFQAXwBBAFUAVABIAE8AUgBJAFMAQQBUAEkATwBOAA=="), resourceCulture);
        }
        
        internal static string ParametreEnregistre() {
            return Manager.GetString(TextCodec.DecodeBase64("UABBAFIAQQBNAF8ARQBOAFIARQBHAEkAUwBUAFIARQBSAF8ATwBLAA=="), resourceCulture);
        }
        
        internal static string ParametreEnregistreRedemarrage() {
            return Manager.GetString(TextCodec.DecodeBase64("UABBAFIAQQBNAF8AUgBFAFAAXwBPAEsA"), resourceCulture);
        }
        
        internal static string ResourceText28() {
            return Manager.GetString(TextCodec.DecodeBase64("UABSAE8AQgBfAEUAWABQAE8AUgBUAA=="), resourceCulture);
        }
        
        internal static string ResourceText29() {
            return Manager.GetString(TextCodec.DecodeBase64("UABSAE8AQgBfAFQAUgBBAEkAVABFAE0ARQBOAFQA"), resourceCulture);
        }
        
        internal static string ResourceText30() {
            return Manager.GetString(TextCodec.DecodeBase64("UgBBAFAAUABPAFIAVABfAEMAVABMAEEA"), resourceCulture);
        }
        
        internal static string ResourceText31() {
            return Manager.GetString(TextCodec.DecodeBase64("UgBBAFAAUABPAFIAVABfAEMAVABMAFMA"), resourceCulture);
        }
        
        internal static string ResourceText32() {
            return Manager.GetString(TextCodec.DecodeBase64("UgBBAFAAUABPAFIAVABfAE4ATwBOAF8ARwBFAE4ARQBSAEUAUgA="), resourceCulture);
        }
        
        internal static string ResourceText33() {
            return Manager.GetString(TextCodec.DecodeBase64("UgBFAE0AUABMAEEAQwBFAF8ARgBJAEMASABJAEUAUgBfAEUAWABQAE8AUgBUAA=="), resourceCulture);
        }
        
        internal static string ResourceText34() {
            return Manager.GetString(TextCodec.DecodeBase64("UgBFAFAAXwBEAEUARgBBAFUAVABfAEUAUABPAFAAXwBOAE8ATgBfAEUAWABJAFMAVAA="), resourceCulture);
        }
        
        internal static string ResourceText35() {
            return Manager.GetString(TextCodec.DecodeBase64("VABSAEEASQBUAF8ARQBSAFIATwBOAEUA"), resourceCulture);
        }
        
        internal static string ResourceText36() {
            return Manager.GetString(TextCodec.DecodeBase64("VABSAEEASQBUAF8ARQBYAFAATwBSAFQAXwBJAE4AVgBBAEwASQBEAEUA"), resourceCulture);
        }
        
        internal static string ResourceText37() {
            return Manager.GetString(TextCodec.DecodeBase64("VABSAEEASQBUAEUATQBFAE4AVABfAE8ASwA="), resourceCulture);
        }
        
        internal static string ResourceText38() {
            return Manager.GetString(TextCodec.DecodeBase64(""), resourceCulture);
        }
    }
}
