/*
 * Declares two enumerations: one with six names, and one of column names reusing those six plus
 * seven others.
 */
namespace Quatevia.ControlFiness
{
    // ReSharper disable InconsistentNaming
    public enum Champ
    {
        mco,
        ssr,
        had,
        psy,
        mco_ace,
        mco_smur
    }

    public enum NomColonne
    {
        finessPmsi,
        noFinessJur,
        noFinessEta,
        raiSocEt,
        /// <summary>
        /// These share names with Champ but not numeric values: mco is 4 here and 0 in Champ.
        /// </summary>
        mco,
        ssr,
        had,
        psy,
        mco_ace,
        mco_smur,
        idRes,
        niveau,
        annee
    }
}
