using System;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Cette classe contient les constantes publiques du namespace SERVICE
    /// </summary>
    public class Cst
    {
        /// <summary>
        /// Contient tous les chemins de fichiers partagés de l'application
        /// </summary>
        public class Fichiers 
        {
            public const string sgndatim = "sgndatim.ver";
            public const string hospPmsiAutogen = "hosp_pmsi.autogen.txt";
        }

        /// <summary>
        /// Contient toutes les messages d'erreurs de SERVICE
        /// /!\ INTERDICTION DE TOUCHER A CETTE CLASSE /!\
        /// /!\ Les messages doivent rester IDENTIQUES /!\
        /// </summary>
        public class Msg
        {
            public class Alertes
            {
                public const string finTraitement = "Erreur de fin de traitement : la création de la sauvegarde ou le calcul de la signature Datim n'ont pas pu être effectués. Veuillez essayer de relancer le traitement. L'erreur est la suivante : ";
            }
        }

        /// <summary>
        /// Contient toutes les commandes SQL de création d'index
        /// /!\ INTERDICTION DE TOUCHER A CETTE CLASSE /!\
        /// /!\ Les commandes doivent rester IDENTIQUES /!\
        /// </summary>
        public class Index
        {
            public class ANO_HOSP
            {
                public const string idxAnoHospId = "CREATE INDEX idx_ANO_HOSP_IDAMIN ON ANO_HOSP(IDADMIN)";
            }

            public class ANO_PMSI
            {
                public const string idxAnoPmsiNoSej = "CREATE INDEX idx_ANO_PMSI_NOSEJ ON ANO_PMSI(NOSEJ)";
            }

            public class HOSP_PMSI
            {
                public const string idxHospPmsiId = "CREATE INDEX idx_HOSP_PMSI_IDAMIN ON HOSP_PMSI(IDADMIN)";
                public const string idxHospPmsiNoSej = "CREATE INDEX idx_HOSP_PMSI_NOSEJ ON HOSP_PMSI(NOSEJ)";
            }

            public class INFOSEJ
            {
                public const string idxInfoSejNoSej = "CREATE INDEX idx_INFOSEJ_NOSEJ ON INFOSEJ(NOSEJ)";
            }

            public class RIM_FIX
            {
                public const string idxIPP = "CREATE INDEX idx_RIM_FIX_IPP ON RIM_FIX(IPP)";
                public const string idxDATNAISS = "CREATE INDEX idx_RIM_FIX_DATNAISS ON RIM_FIX(DATNAISS)";
                public const string idxDATENTSEJ = "CREATE INDEX idx_RIM_FIX_DATENTSEJ ON RIM_FIX(DATENTSEJ)";
                public const string idxDATDEBSEQ = "CREATE INDEX idx_RIM_FIX_DATDEBSEQ ON RIM_FIX(DATDEBSEQ)";
                public const string idxDATFINSEQ = "CREATE INDEX idx_RIM_FIX_DATFINSEQ ON RIM_FIX(DATFINSEQ)";
            }

            public class RIM_FIX_ERR
            {
                public const string idxNOBS = "CREATE INDEX idx_RIM_FIX_NOBS ON RIM_FIX_ERR(NOBS)";
                public const string idxERRCOD = "CREATE INDEX idx_RIM_FIX_ERRCOD ON RIM_FIX_ERR(ERRCOD)";
            }

            public class TMPTABCOR
            {
                public const string idxTmpTabCorNoSej = "CREATE INDEX idx_TMPTABCOR_NOSEJ ON TMPTABCOR(NOSEJ)";
            }
        }
    }
}
