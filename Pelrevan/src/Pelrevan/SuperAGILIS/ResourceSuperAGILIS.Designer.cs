namespace Pelrevan.SuperAGILIS {
    /// <summary>
    ///   Une classe de ressource fortement typée, pour la recherche des chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceSuperAGILIS {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceSuperAGILIS() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pelrevan.SuperAGILIS.ResourceSuperAGILIS", typeof(ResourceSuperAGILIS).Assembly);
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
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}:002 - An error was detected in the parameter for command {1}(). Hex code send by controller: {2}.
        /// </summary>
        internal static string Error_002 {
            get {
                return ResourceManager.GetString("Error_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}:003 - Command {1}() is unknown. Hex code sent by controller: {2}.
        /// </summary>
        internal static string Error_003 {
            get {
                return ResourceManager.GetString("Error_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}:004 - Command {1}() is incomplete. Hex code sent by controller: {2}.
        /// </summary>
        internal static string Error_004 {
            get {
                return ResourceManager.GetString("Error_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}:005 - An execution error has been detected for  command {1}(). Hex code sent by controller: {2}.
        /// </summary>
        internal static string Error_005 {
            get {
                return ResourceManager.GetString("Error_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}:006 - Timeout.
        /// </summary>
        internal static string Error_006 {
            get {
                return ResourceManager.GetString("Error_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}:End. Command {1}() sent to the controller.
        /// </summary>
        internal static string Info_end_CMD {
            get {
                return ResourceManager.GetString("Info_end_CMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}:Start. Command {1}() sent to the controller.
        /// </summary>
        internal static string Info_start_CMD {
            get {
                return ResourceManager.GetString("Info_start_CMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ?.
        /// </summary>
        internal static string QMark {
            get {
                return ResourceManager.GetString("QMark", resourceCulture);
            }
        }
    }
}
