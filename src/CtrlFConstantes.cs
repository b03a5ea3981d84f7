#pragma warning disable 1591


namespace Quatevia.ControlFiness
{
    /// <summary>
    /// définit la liste des controles de ficness sur les RIM et codes de retour
    /// </summary>
    public static class CtrlFConstantes
    {
        #region constantes VisualBasic

        /// <summary>
        /// Fin de ligne Visual Basic (CrLf)
        /// </summary>
        public const string C_CRLF = "\r\n";

        /// <summary>
        /// Délimiteur des colonnes d'une ligne du référentiel
        /// </summary>
        public const string C_MSG_SPLIT_DELIMITEUR = ";";

        /// <summary>
        /// Clef de chiffrement du fichier du référentiel
        /// </summary>
        public const string C_CLEF_CRYPTO = "Quatevia.ControlFiness.Referentiel";
            
        /// <summary>
        /// Each property fetches its text anew on every read through LookupConstant, so callers get
        /// whatever the resource store returns at that moment. The numbers are offsets into the
        /// store, not message codes, and must stay in step with its contents.
        /// </summary>
        public static string   C_MSG_FIN_PMSI_VIDE => (string)LookupConstant(0);
public static string   C_MSG_NO_FIN_JUR_VIDE => (string)LookupConstant(60);
public static string   C_MSG_NO_FIN_ETA_VIDE => (string)LookupConstant(122);
public static string   C_MSG_RAI_SOC_ET_VIDE => (string)LookupConstant(184);
public static string   C_MSG_MCO_VIDE => (string)LookupConstant(240);
public static string   C_MSG_MCO_ACE_VIDE => (string)LookupConstant(286);
public static string   C_MSG_SSR_VIDE => (string)LookupConstant(340);
public static string   C_MSG_HAD_VIDE => (string)LookupConstant(386);
public static string   C_MSG_PSY_VIDE => (string)LookupConstant(432);
public static string   C_MSG_SMUR_VIDE => (string)LookupConstant(478);
public static string   C_MSG_ID_RES_VIDE => (string)LookupConstant(534);
public static string   C_MSG_NIVEAU_VIDE => (string)LookupConstant(584);
public static string   C_MSG_ANNEE_VIDE => (string)LookupConstant(636);
public static string   C_MSG_DELIMITEUR => (string)LookupConstant(686);
        #endregion

        /// <summary>
        /// Every message property goes through here, so the store can only be read from one place.
        /// </summary>
        internal static object LookupConstant(int offset)
        {
            return MessageResources.Instance.GetValue(offset);
        }
    }

}
#pragma warning restore 1591
