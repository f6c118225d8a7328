/*
 * Looks up the messages of the RIM format-error journal from the resource named
 * Resources.LocalizedMessages in this assembly. Every lookup goes through one ResourceManager,
 * which is created on the first call to Manager and kept in a static field. Each accessor returns
 * the string stored under a key spelled exactly like the accessor's name, in the current UI
 * culture, and falls back to the neutral resources.
 */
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
                    // The base name must match the embedded resource's manifest name, or every
                    // GetString call throws MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("Resources.LocalizedMessages", typeof(LocalizedMessages).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// RPA and RPS messages come in parallel sets of five keys; a key absent from the resources
        /// makes GetString return null.
        /// </summary>
        internal static string LongueurIncoherenteRPA() {
            return Manager.GetString("LongueurIncoherenteRPA");
        }
        
        internal static string CodeInconnuRPA() {
            return Manager.GetString("CodeInconnuRPA");
        }
        
        internal static string LigneTropCourteRPA() {
            return Manager.GetString("LigneTropCourteRPA");
        }
        
        internal static string LigneRPA() {
            return Manager.GetString("LigneRPA");
        }
        
        internal static string LongueurMinimaleRPA() {
            return Manager.GetString("LongueurMinimaleRPA");
        }
        
        internal static string LongueurIncoherenteRPS() {
            return Manager.GetString("LongueurIncoherenteRPS");
        }
        
        internal static string CodeInconnuRPS() {
            return Manager.GetString("CodeInconnuRPS");
        }
        
        internal static string LigneTropCourteRPS() {
            return Manager.GetString("LigneTropCourteRPS");
        }
        
        internal static string LongueurMinimaleRPS() {
            return Manager.GetString("LongueurMinimaleRPS");
        }
        
        internal static string LigneRPS() {
            return Manager.GetString("LigneRPS");
        }
    }
}
