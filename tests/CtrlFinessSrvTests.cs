/*
 * Tests of CtrlFinessSrv through its constructor. Each test encrypts a text into a temporary file
 * with the same key derivation and AES-CBC scheme that loading decrypts with, then loads it. It
 * then reads LstFinessReferentiel or calls the search and existence methods. Charger deletes the
 * file right after construction, so all reading must happen in the constructor. Rows use 11 or 13
 * semicolon-separated columns, and one file may mix both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Quatevia.ControlFiness.Tests
{
    /// <summary>
    /// Chaque test charge un référentiel chiffré comme le fait un appelant : new CtrlFinessSrv(chemin)
    /// </summary>
    public class CtrlFinessSrvTests
    {
        /// <summary>
        /// An 11-column row has no ACE or SMUR columns, so those two properties load as empty
        /// strings and the other columns map in order.
        /// </summary>
        private const string C_LIGNE_11 = "p;j;e;r;mco;ssr;had;psy;id;niv;2024";
        private const string C_LIGNE_13 = "P;J;E;R;MCO;ACE;SMUR;SSR;HAD;PSY;ID;NIV;2025";

        // Colonnes 4 à 9 d'une ligne de 13 colonnes
        private static readonly Champ[] lsChamps = { Champ.mco, Champ.mco_ace, Champ.mco_smur, Champ.ssr, Champ.had, Champ.psy };

        #region Outils

        /// <summary>
        /// Chiffre le texte selon le schéma de stubs/RijndaelSimple dans un fichier temporaire
        /// </summary>
        private static string EcrireChiffre(string sTexte, string clef)
        {
            // Of the 48 derived bytes, the first 32 are the AES-256 key and the last 16 the IV.
            // Salt, iteration count and hash must match the decrypting side or loading fails.
            byte[] lCles = Rfc2898DeriveBytes.Pbkdf2(clef, Encoding.ASCII.GetBytes("QtvFiness"), 10000, HashAlgorithmName.SHA256, 48);
            using (Aes lAes = Aes.Create())
            {
                lAes.Key = lCles[..32];
                string lChemin = Path.GetTempFileName();
                File.WriteAllText(lChemin, Convert.ToBase64String(lAes.EncryptCbc(Encoding.UTF8.GetBytes(sTexte), lCles[32..])));
                return lChemin;
            }
        }

        private static CtrlFinessSrv Charger(string sTexte, string clef = CtrlFConstantes.C_CLEF_CRYPTO)
        {
            string lChemin = EcrireChiffre(sTexte, clef);
            try
            {
                return new CtrlFinessSrv(lChemin);
            }
            finally
            {
                // The file is removed even when the constructor throws, so failing-load tests
                // leave no temporary files behind.
                File.Delete(lChemin);
            }
        }

        private static string ErreurDeChargement(string sTexte, string clef = CtrlFConstantes.C_CLEF_CRYPTO)
        {
            // ThrowsAny accepts any exception type, so these tests judge a failure only by its
            // message text.
            return Assert.ThrowsAny<Exception>(() => Charger(sTexte, clef)).Message;
        }

        // Les valeurs dans l'ordre d'une ligne de 13 colonnes
        private static string[] Valeurs(CtrlFiness f)
        {
            return new[] { f.Finesspmsi, f.NoFinessJur, f.NoFinessEta, f.CorporateName, f.McoCode, f.McoAceCode, f.Mco_Smur, f.SsrCode, f.HadCode, f.PsyCode, f.IdRes, f.Niveau, f.Annee };
        }

        // Une ligne de 13 colonnes où seul le champ donné est actif ; le finess géographique porte son nom
        private static string LigneActive(Champ champ)
        {
            // For Champ.ssr this gives P;J;ssr;R;0;0;0;1;0;0;I;N;2025. The enum name in the
            // establishment column lets a test pick each row by name.
            return "P;J;" + champ + ";R;" + string.Join(";", lsChamps.Select(c => c == champ ? "1" : "0")) + ";I;N;2025";
        }

        #endregion

        [Fact]
        public void Chargement_RangeChaqueColonneDesDeuxFormatsDansSaPropriete()
        {
            List<CtrlFiness> lst = Charger(C_LIGNE_11 + "\n" + C_LIGNE_13).LstFinessReferentiel;

            Assert.Equal(2, lst.Count);
            Assert.Equal(new[] { "p", "j", "e", "r", "mco", "", "", "ssr", "had", "psy", "id", "niv", "2024" }, Valeurs(lst[0]));
            Assert.Equal(C_LIGNE_13.Split(';'), Valeurs(lst[1]));
        }

        [Fact]
        public void Chargement_OteGuillemetsEtTabulations()
        {
            // The row has eleven columns. Quotes are stripped, and the tab is deleted outright
            // rather than turned into a space, giving Nomdu site.
            CtrlFiness lFiness = Charger("\"P\";J;E;\"Nom\tdu site\";1;1;0;0;I;N;2025").LstFinessReferentiel.Single();

            Assert.Equal("P", lFiness.Finesspmsi);
            Assert.Equal("Nomdu site", lFiness.CorporateName);
        }

        [Fact]
        public void Chargement_UneLigneFausseArreteLeChargementAvecLeMessageDeSonControle()
        {
            // One bad row fails the whole file even after a valid one. A row of twelve columns
            // gets the same delimiter message as a row with none.
            Assert.Contains(CtrlFConstantes.C_MSG_DELIMITEUR, ErreurDeChargement(C_LIGNE_11 + "\nsans delimiteur"));
            Assert.Contains(CtrlFConstantes.C_MSG_DELIMITEUR, ErreurDeChargement(C_LIGNE_11 + ";12"));
            // Niveau is zero-based column 9 of an 11-column row, and SMUR is column 6 of a
            // 13-column row; each empty one yields its own message.
            Assert.Contains(CtrlFConstantes.C_MSG_NIVEAU_VIDE, ErreurDeChargement("P;J;E;R;1;1;0;0;I;;2025"));
            Assert.Contains(CtrlFConstantes.C_MSG_SMUR_VIDE, ErreurDeChargement("P;J;E;R;1;1;;1;0;0;I;N;2025"));
        }

        [Fact]
        public void Chargement_UnFichierQuiNEstPasChiffreAvecLaClefArreteLeChargement()
        {
            // A wrong key must fail before any row check, so the message has the load prefix but
            // not the delimiter text.
            string lMessage = ErreurDeChargement(C_LIGNE_11, "une autre clef");

            Assert.StartsWith("Erreur lors du chargement du fichier finess : ", lMessage);
            Assert.DoesNotContain(CtrlFConstantes.C_MSG_DELIMITEUR, lMessage);
        }

        [Fact]
        public void RechListFinessParCol_TrouveLesLignesDeLaValeurDansChaqueColonne()
        {
            // Row A is a0;a1;…;a12 and appears twice. Searching column i for ai must return both
            // copies, so duplicates are kept, and only row A starts with a0.
            string sLigneA = string.Join(";", Enumerable.Range(0, 13).Select(i => "a" + i));
            string sLigneB = string.Join(";", Enumerable.Range(0, 13).Select(i => "b" + i));
            CtrlFinessSrv lSrv = Charger(sLigneA + "\n" + sLigneB + "\n" + sLigneA);
            NomColonne[] lsColonnes = { NomColonne.finessPmsi, NomColonne.noFinessJur, NomColonne.noFinessEta, NomColonne.raiSocEt, NomColonne.mco, NomColonne.mco_ace, NomColonne.mco_smur, NomColonne.ssr, NomColonne.had, NomColonne.psy, NomColonne.idRes, NomColonne.niveau, NomColonne.annee };

            for (int i = 0; i < lsColonnes.Length; i++)
            {
                List<CtrlFiness> lTrouves = lSrv.RechListFinessParCol(lsColonnes[i], "a" + i);
                Assert.Equal(2, lTrouves.Count);
                Assert.All(lTrouves, f => Assert.Equal("a0", f.Finesspmsi));
            }
            // A value found in no row gives an empty list, not null.
            Assert.Empty(lSrv.RechListFinessParCol(NomColonne.noFinessEta, "absent"));
        }

        [Fact]
        public void ExistFiness_VraiSeulementOuLeCodeDuChampVaut1()
        {
            CtrlFinessSrv lSrv = Charger(string.Join("\n", lsChamps.Select(LigneActive)));

            foreach (Champ lChamp in lsChamps)
            {
                foreach (Champ lActif in lsChamps)
                {
                    // The result is true only when the queried field is the one set to 1 on the
                    // row named lActif. For example, ssr against the row named had is false, since
                    // that row's SsrCode is 0.
                    Assert.Equal(lChamp == lActif, lSrv.ExistFiness("P", lActif.ToString(), lChamp));
                }
                Assert.False(lSrv.ExistFiness("autre", lChamp.ToString(), lChamp));
            }
        }

        [Fact]
        public void ExistFinessAnnee_VraiSeulementOuLeCodeDuChampVaut1CetteAnnee()
        {
            CtrlFinessSrv lSrv = Charger(string.Join("\n", lsChamps.Select(LigneActive)));

            foreach (Champ lChamp in lsChamps)
            {
                foreach (Champ lActif in lsChamps)
                {
                    Assert.Equal(lChamp == lActif, lSrv.ExistFinessAnnee("P", lActif.ToString(), lChamp, "2025"));
                }
                // The active rows match, but none is of year 2026.
                Assert.False(lSrv.ExistFinessAnnee("P", lChamp.ToString(), lChamp, "2026"));
            }
        }

        [Fact]
        public void CtrlFinessComparerSSR_FusionneIdResEtNiveauMaisPasAnneeNiSsr()
        {
            List<CtrlFiness> lst = Charger(string.Join("\n",
                "P;J;E;R;1;0;0;1;0;0;I;N;2025",
                "P;J;E;R;1;0;0;1;0;0;I2;N;2025",
                "P;J;E;R;1;0;0;1;0;0;I;N2;2025",
                "P;J;E;R;1;0;0;1;0;0;I;N;2026",
                "P;J;E;R;1;0;0;0;0;0;I;N;2025")).LstFinessReferentiel;

            // Rows 1 and 2 differ from row 0 only in IdRes or Niveau, so they merge into it. Row 3
            // (another year) and row 4 (SsrCode 0) stay apart. Distinct keeps the first row of
            // each group in input order.
            Assert.Equal(new[] { lst[0], lst[3], lst[4] }, lst.Distinct(new CtrlFinessComparerSSR()));
        }
    }
}
