/*
 * Command-line demo over a FINESS reference file. Main checks its seven arguments and builds one
 * CtrlFinessSrv from the file path. On that instance it runs a column search, both existence
 * checks and a deduplication count. It exits with 2 on bad arguments, 1 when loading fails and 0
 * otherwise.
 */
using System;
using System.Linq;
using Quatevia.ControlFiness;

namespace Quatevia.ControlFiness.Exemple
{
    /// <summary>
    /// Exemple : charge un référentiel FINESS chiffré et en parcourt les usages
    /// </summary>
    public static class Program
    {
        private const string C_USAGE = "usage : dotnet run --project example -- FICHIER COLONNE VALEUR FINESS_PMSI FINESS_ETA CHAMP ANNEE";

        public static int Main(string[] args)
        {
            NomColonne lColonne;
            Champ lChamp;
            // Enum.TryParse is case-sensitive here and also accepts a numeric string, so a number
            // passes even when no enum member has that value.
            if (args.Length != 7 || !Enum.TryParse(args[1], out lColonne) || !Enum.TryParse(args[5], out lChamp))
            {
                Console.Error.WriteLine(C_USAGE);
                return 2;
            }

            CtrlFinessSrv lSrv;
            try
            {
                // Any exception from loading ends the run with its message, whether the path is
                // wrong or a row fails a check.
                lSrv = new CtrlFinessSrv(args[0]);
            }
            catch (Exception exp)
            {
                Console.Error.WriteLine(exp.Message);
                return 1;
            }

            Console.WriteLine("Lignes du référentiel : " + lSrv.LstFinessReferentiel.Count);

            Console.WriteLine("Recherche " + lColonne + " = " + args[2] + " :");
            foreach (CtrlFiness lFiness in lSrv.RechListFinessParCol(lColonne, args[2]))
            {
                Console.WriteLine("  " + lFiness.Finesspmsi + " " + lFiness.NoFinessEta + " " + lFiness.CorporateName + " " + lFiness.Annee);
            }

            Console.WriteLine("ExistFiness(" + args[3] + ", " + args[4] + ", " + lChamp + ") : " + lSrv.ExistFiness(args[3], args[4], lChamp));
            Console.WriteLine("ExistFinessAnnee(" + args[3] + ", " + args[4] + ", " + lChamp + ", " + args[6] + ") : " + lSrv.ExistFinessAnnee(args[3], args[4], lChamp, args[6]));

            Console.WriteLine("Lignes après dédoublonnage : " + lSrv.LstFinessReferentiel.Distinct(new CtrlFinessComparerSSR()).Count());
            return 0;
        }
    }
}
