namespace Resources {
    /// <summary>
    ///   Messages du journal des erreurs de format du découpage des RIM (LocalizedMessages.resx).
    /// </summary>
    internal class LocalizedMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        internal static global::System.Resources.ResourceManager Manager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Resources.LocalizedMessages", typeof(LocalizedMessages).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string LocalizedText15() {
            return Manager.GetString("LongueurIncoherenteRPA");
        }
        
        internal static string LocalizedText16() {
            return Manager.GetString("CodeInconnuRPA");
        }
        
        internal static string LocalizedText17() {
            return Manager.GetString("LigneTropCourteRPA");
        }
        
        internal static string LocalizedText18() {
            return Manager.GetString("LigneRPA");
        }
        
        internal static string LocalizedText19() {
            return Manager.GetString("LongueurMinimaleRPA");
        }
        
        internal static string LocalizedText21() {
            return Manager.GetString("LongueurIncoherenteRPS");
        }
        
        internal static string LocalizedText22() {
            return Manager.GetString("CodeInconnuRPS");
        }
        
        internal static string LocalizedText23() {
            return Manager.GetString("LigneTropCourteRPS");
        }
        
        internal static string LocalizedText24() {
            return Manager.GetString("LongueurMinimaleRPS");
        }
        
        internal static string LocalizedText25() {
            return Manager.GetString("LigneRPS");
        }
    }
}
