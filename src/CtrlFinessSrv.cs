/*
 * Loads an encrypted FINESS reference file into memory and answers lookups against it. The
 * constructor reads the whole file, decrypts it with RijndaelSimple and a constant key, and parses
 * it line by line. Each line must contain the delimiter and split into 11 or 13 fields; quotes,
 * tabs and line-break characters are stripped from every field before the required fields are
 * checked for emptiness. Any bad line aborts the whole load, so an instance only exists once every
 * line has parsed. The lookup methods then run LINQ filters over the shared in-memory list, either
 * returning the matching rows or reporting whether an activity flag equals "1".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using Quatevia.Outils.Crypto;

namespace Quatevia.ControlFiness
{
    /// <summary>
    /// Classe de traitement des codes Finess
    /// </summary>
    public class CtrlFinessSrv
    {
        #region Déclaration des variables
        /// <summary>
        /// In-memory reference rows, filled only by LoadFinessFile. It is created lazily on the
        /// first parsed line, so it stays null when the decrypted text has no lines, and every
        /// lookup then fails inside its catch block.
        /// </summary>
        private List<CtrlFiness> dlstFinessMQ;
        /// <summary>
        /// Liste des CTrlFiness
        /// </summary>
        public List<CtrlFiness> LstFinessReferentiel
        {
            // Hands out the internal list itself rather than a copy, so anything a caller adds or
            // removes changes what later lookups see.
            get { return dlstFinessMQ; }
        }



        #endregion

        #region Constructeur
        /// <summary>
        /// Chargement du référentiel
        /// </summary>
        public CtrlFinessSrv(string nomCheminRefFiness)
        {
            try
            {
                // Parsing happens eagerly here. Any exception from LoadFinessFile, already
                // prefixed with the load error message, propagates out and no instance is created.
                LoadFinessFile(nomCheminRefFiness);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Une fonction de recherche dans la liste

        /// <summary>
        /// Recherche dans le référentiel des finess
        /// </summary>
        public List<CtrlFiness> RechListFinessParCol(NomColonne nomColonne, string valeur)
        {
            // Stays null unless one of the handled columns is chosen. Callers must therefore tell
            // null (unsupported column) apart from an empty list (no match).
            List<CtrlFiness> lstFinessRecherche = null;
            IEnumerable<CtrlFiness> lRequete = null;
            try
            {
                // Each case filters on one property using string ==, which is an exact,
                // case-sensitive ordinal comparison, so "0123" does not match "123" or " 0123".
                switch (nomColonne)
                {
                    case NomColonne.finessPmsi:
                        lRequete = from finessPmsi in dlstFinessMQ where finessPmsi.Finesspmsi == valeur select finessPmsi;
                        break;
                    case NomColonne.noFinessJur:
                        lRequete = from noFinessJur in dlstFinessMQ where noFinessJur.NoFinessJur == valeur select noFinessJur;
                        break;
                    case NomColonne.noFinessEta:
                        lRequete = from noFinessEta in dlstFinessMQ where noFinessEta.NoFinessEta == valeur select noFinessEta;
                        break;
                    case NomColonne.raiSocEt:
                        // The raiSocEt column is matched against the CorporateName property.
                        lRequete = from raisEt in dlstFinessMQ where raisEt.CorporateName == valeur select raisEt;
                        break;
                    case NomColonne.mco:
                        lRequete = from mco in dlstFinessMQ where mco.McoCode == valeur select mco;
                        break;
                    case NomColonne.mco_ace:
                        lRequete = from mcoAce in dlstFinessMQ where mcoAce.McoAceCode == valeur select mcoAce;
                        break;
                    case NomColonne.ssr:
                        lRequete = from ssr in dlstFinessMQ where ssr.SsrCode == valeur select ssr;
                        break;
                    case NomColonne.had:
                        lRequete = from had in dlstFinessMQ where had.HadCode == valeur select had;
                        break;
                    case NomColonne.psy:
                        lRequete = from psy in dlstFinessMQ where psy.PsyCode == valeur select psy;
                        break;
                    case NomColonne.mco_smur:
                        lRequete = from mcoSmur in dlstFinessMQ where mcoSmur.Mco_Smur == valeur select mcoSmur;
                        break;
                    case NomColonne.idRes:
                        lRequete = from idRes in dlstFinessMQ where idRes.IdRes == valeur select idRes;
                        break;
                    case NomColonne.niveau:
                        lRequete = from niveau in dlstFinessMQ where niveau.Niveau == valeur select niveau;
                        break;
                    case NomColonne.annee:
                        lRequete = from annee in dlstFinessMQ where annee.Annee == valeur select annee;
                        break;
                    // Any other NomColonne value leaves lRequete null, and the method returns null
                    // without touching the list.
                    default:
                        break;
                }

                if (lRequete != null)
                {
                    // ToList runs the deferred query now, so the returned list is a snapshot that
                    // later changes to the reference list do not affect.
                    lstFinessRecherche = lRequete.ToList<CtrlFiness>();
                }


                return lstFinessRecherche;
            }
            catch (Exception exp)
            {
                // Any failure, including the null list after an empty file, is rethrown as a plain
                // Exception. Only the inner message text is kept, and the original exception is
                // not attached.
                throw new Exception("Erreur lors de la recherche des finess : " + exp.Message + ".");
            }

        }

        #endregion

        #region Une fonction contrôle d'existance dans le référentiel

        /// <summary>
        /// On vérifie que le FINESS donné en paramètre existe dans le référentiel
        /// </summary>
        public bool ExistFiness(string finessPmsi, string noFinessEta, Champ champ)
        {
            // Stays false for unknown Champ values and when no row matches.
            bool lBltrouvee = false;
            try
            {
                IEnumerable<CtrlFiness> lRequete = null;
                switch (champ)
                {
                    case Champ.mco_smur:
                        // A row counts only when both FINESS numbers match exactly and the
                        // activity flag is exactly the string "1". Rows loaded from 11-column
                        // lines have empty McoAceCode and Mco_Smur, so the mco_smur and mco_ace
                        // cases never match them.
                        lRequete = from mcoSmur in dlstFinessMQ
                                   where mcoSmur.Finesspmsi == finessPmsi &&
                                         mcoSmur.NoFinessEta == noFinessEta &&
                                         mcoSmur.Mco_Smur == "1"
                                   select mcoSmur;
                        break;
                    case Champ.mco:
                        lRequete = from mco in dlstFinessMQ
                                   where mco.Finesspmsi == finessPmsi &&
                                         mco.NoFinessEta == noFinessEta &&
                                         mco.McoCode == "1"
                                   select mco;
                        break;
                    case Champ.mco_ace:
                        lRequete = from mcoAce in dlstFinessMQ
                                   where mcoAce.Finesspmsi == finessPmsi &&
                                 mcoAce.NoFinessEta == noFinessEta &&
                                 mcoAce.McoAceCode == "1"
                                   select mcoAce;
                        break;
                    case Champ.ssr:
                        lRequete = from ssr in dlstFinessMQ
                                   where ssr.Finesspmsi == finessPmsi &&
                                 ssr.NoFinessEta == noFinessEta &&
                                 ssr.SsrCode == "1"
                                   select ssr;
                        break;
                    case Champ.had:
                        lRequete = from had in dlstFinessMQ
                                   where had.Finesspmsi == finessPmsi &&
                                 had.NoFinessEta == noFinessEta &&
                                 had.HadCode == "1"
                                   select had;
                        break;
                    case Champ.psy:
                        lRequete = from psy in dlstFinessMQ
                                   where psy.Finesspmsi == finessPmsi &&
                                 psy.NoFinessEta == noFinessEta &&
                                 psy.PsyCode == "1"
                                   select psy;
                        break;
                    // No query is built for other Champ values, so the method falls through and
                    // returns false.
                    default:
                        break;
                }
                if (lRequete != null)
                {
                    // Count() enumerates the whole filtered sequence. Only whether it is non-zero
                    // matters: one or several matching rows both give true.
                    if ((lRequete.Count()) != 0)
                    {
                        lBltrouvee = true;
                    }
                }

                return lBltrouvee;
            }
            catch (Exception exp)
            {
                throw new Exception("Erreur lors de la recherche des finess : " + exp.Message + ".");
            }
        }

        /// <summary>
        /// On vérifie que le FINESS donné en paramètre existe dans le référentiel, l'année est prise en compte.
        /// </summary>
        public bool ExistFinessAnnee(string finessPmsi, string noFinessEta, Champ champ, string sannee)
        {
            // Same logic as ExistFiness, with one more condition: the row's Annee must equal
            // sannee exactly.
            bool lBltrouvee = false;
            try
            {

                IEnumerable<CtrlFiness> lRequete = null;
                switch (champ)
                {
                    case Champ.mco_smur:
                        // The year is compared as a string, so "2015" will not match a stored "
                        // 2015" or "15". Only quotes, tabs and line-break characters were stripped
                        // from the fields at load time.
                        lRequete = from mcoSmur in dlstFinessMQ
                                   where mcoSmur.Finesspmsi == finessPmsi &&
                                         mcoSmur.NoFinessEta == noFinessEta &&
                                 mcoSmur.Mco_Smur == "1" &&
                                 mcoSmur.Annee == sannee
                                   select mcoSmur;
                        break;
                    case Champ.mco:
                        lRequete = from mco in dlstFinessMQ
                                   where mco.Finesspmsi == finessPmsi &&
                                         mco.NoFinessEta == noFinessEta &&
                                 mco.McoCode == "1" &&
                                 mco.Annee == sannee
                                   select mco;
                        break;
                    case Champ.mco_ace:
                        lRequete = from mcoAce in dlstFinessMQ
                                   where mcoAce.Finesspmsi == finessPmsi &&
                                         mcoAce.NoFinessEta == noFinessEta &&
                                 mcoAce.McoAceCode == "1" &&
                                 mcoAce.Annee == sannee
                                   select mcoAce;
                        break;
                    case Champ.ssr:
                        lRequete = from ssr in dlstFinessMQ
                                   where ssr.Finesspmsi == finessPmsi &&
                                         ssr.NoFinessEta == noFinessEta &&
                                 ssr.SsrCode == "1" &&
                                 ssr.Annee == sannee
                                   select ssr;
                        break;
                    case Champ.had:
                        lRequete = from had in dlstFinessMQ
                                   where had.Finesspmsi == finessPmsi &&
                                         had.NoFinessEta == noFinessEta &&
                                 had.HadCode == "1" &&
                                 had.Annee == sannee
                                   select had;
                        break;
                    case Champ.psy:
                        lRequete = from psy in dlstFinessMQ
                                   where psy.Finesspmsi == finessPmsi &&
                                         psy.NoFinessEta == noFinessEta &&
                                 psy.PsyCode == "1" &&
                                 psy.Annee == sannee
                                   select psy;
                        break;
                    // Unhandled Champ values return false here too, whatever the year.
                    default:
                        break;
                }
                if (lRequete != null)
                {
                    // True as soon as at least one row passes all four conditions.
                    if ((lRequete.Count()) != 0)
                    {
                        lBltrouvee = true;
                    }
                }

                return lBltrouvee;
            }
            catch (Exception exp)
            {
                throw new Exception("Erreur lors de la recherche des finess : " + exp.Message + ".");
            }
        }

        #endregion

        #region Une fonction de chargement du fichier finess en mémoire

        /// <summary>
        /// Chargement du fichier du référentiel en mémoire
        /// </summary>
        private void LoadFinessFile(string nomCheminRefFiness)
        {
            // Both readers are declared outside the try block so the finally block can close them
            // on every exit path, including a parse exception thrown mid-file.
            StreamReader dsrFile = null;
            StringReader dsrRead = null;

            try
            {
                string sLigne = string.Empty;
                CtrlFiness lFiness = null;

                // The decryption helper is created once per load and is used for a single call
                // that decrypts the whole file.
                RijndaelSimple lrfRfcp = new RijndaelSimple();

                // The file is read with the system's default ANSI code page, not UTF-8. The
                // ciphertext must therefore be stored in that encoding for decryption to see the
                // expected characters.
                dsrFile = new StreamReader(nomCheminRefFiness, Encoding.Default);  // ouverture d'un flux de lecture
                // The whole encrypted content is read at once and the file is closed before
                // decryption, because decryption works on the complete string rather than line by
                // line.
                string sText = dsrFile.ReadToEnd();
                dsrFile.Close();

                // Decrypts the full text with the constant key, then wraps the plain text in a
                // StringReader so it can be consumed one line at a time.
                dsrRead = new StringReader(lrfRfcp.decrypterChaine(CtrlFConstantes.C_CLEF_CRYPTO, sText));

                // ReadLine returns null only at the end of the decrypted text. Each iteration adds
                // exactly one row or throws, so the list ends with one entry per line.
                while ((sLigne = dsrRead.ReadLine()) != null)
                {

                       // On contrôle la validité de la ligne
                        if (!KControlTableau(sLigne))
                        {
                            // A line with no delimiter, including a blank line such as a trailing
                            // empty one, aborts the entire load with the delimiter message.
                            throw new Exception(CtrlFConstantes.C_MSG_DELIMITEUR);
                        }

                        // on splite la ligne pour récuperer les différentes constituantes du FINESS
                        string[] lLignefiness = sLigne.Split(CtrlFConstantes.C_MSG_SPLIT_DELIMITEUR);

                        // On nettoie les constituantes de la ligne
                        KTestFinChaine(ref lLignefiness, ref sLigne);

                        // Chargement du référentiel contenant 11 ou 13 colonnes
                        switch (lLignefiness.Count())
                        {
                            // The field count comes from the split and is not changed by the
                            // cleaning step, which edits fields in place. In this layout, indices
                            // 3 and 10 are passed to the constructor without the emptiness check.
                            case 11:
                                //Pour tous les attributs du CtrlFiness on contrôle si la chaine est valide
                                if (!KControlValResult(lLignefiness[0]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_FIN_PMSI_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[1]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_NO_FIN_JUR_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[2]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_NO_FIN_ETA_VIDE);
                                }
                                // Index 3 is skipped in both layouts, so an empty value there is
                                // accepted.
                                if (!KControlValResult(lLignefiness[4]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_MCO_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[5]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_SSR_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[6]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_HAD_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[7]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_PSY_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[8]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_ID_RES_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[9]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_NIVEAU_VIDE);
                                }

                                //On remplit l'objet lFiness. (Longueur lLigneFiness = 11)
                                lFiness = new CtrlFiness(lLignefiness[0], lLignefiness[1], lLignefiness[2], lLignefiness[3], lLignefiness[4], lLignefiness[5], lLignefiness[6], lLignefiness[7], lLignefiness[8], lLignefiness[9], lLignefiness[10]);
                                // The 11-column layout carries no MCO-ACE or SMUR values. Both are
                                // set to empty strings so they are not left as whatever the
                                // constructor assigns, and the "1" flag checks for those fields
                                // fail for such rows.
                                lFiness.McoAceCode = String.Empty;
                                lFiness.Mco_Smur = String.Empty;
                                break;
                            // The 13-column layout checks every field except index 3, including
                            // index 12, whose error message refers to the year.
                            case 13:
                                //Pour tous les attributs du CtrlFiness on contrôle si la chaine est valide
                                if (!KControlValResult(lLignefiness[0]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_FIN_PMSI_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[1]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_NO_FIN_JUR_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[2]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_NO_FIN_ETA_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[4]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_MCO_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[5]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_MCO_ACE_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[6]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_SMUR_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[7]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_SSR_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[8]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_HAD_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[9]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_PSY_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[10]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_ID_RES_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[11]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_NIVEAU_VIDE);
                                }
                                if (!KControlValResult(lLignefiness[12]))
                                {
                                    //On jette une exception
                                    throw new Exception(CtrlFConstantes.C_MSG_ANNEE_VIDE);
                                }

                                //On remplit l'objet lFiness.(Longueur lLigneFiness = 13)
                                lFiness = new CtrlFiness(lLignefiness[0], lLignefiness[1], lLignefiness[2], lLignefiness[3], lLignefiness[10], lLignefiness[11], lLignefiness[12]);
                                // Here the constructor receives fields 0 to 3 and 10 to 12. Fields
                                // 4 to 9 go to properties: 4 is MCO, 5 MCO-ACE, 6 SMUR, 7 SSR, 8
                                // HAD and 9 PSY, matching the order of the emptiness checks above.
                                lFiness.McoAceCode = lLignefiness[5];
                                lFiness.Mco_Smur = lLignefiness[6];
                                lFiness.McoCode = lLignefiness[4];
                                lFiness.SsrCode = lLignefiness[7];
                                lFiness.HadCode = lLignefiness[8];
                                lFiness.PsyCode = lLignefiness[9];
                                break;
                            // Any other field count, for example 12 because of an extra or missing
                            // delimiter, aborts the load with the delimiter message.
                            default:
                                //On jette une exception
                                throw new Exception(CtrlFConstantes.C_MSG_DELIMITEUR);
                        }
                   

                    // The list is created on the first valid row, which keeps it null when no line
                    // was read.
                    if (dlstFinessMQ == null) dlstFinessMQ = new List<CtrlFiness>();
                    dlstFinessMQ.Add(lFiness);
                }
            }
            catch (Exception exp)
            {
                // Every parse or decryption error is rethrown with the load prefix. The partly
                // filled list is discarded with the unfinished object.
                throw new Exception("Erreur lors du chargement du fichier finess : " + exp.Message + ".");
            }
            finally
            {
                // StreamReader was already closed after ReadToEnd. Closing it again has no further
                // effect, and this covers the case where ReadToEnd itself threw.
                if (dsrFile != null) dsrFile.Close();
                if (dsrRead != null) dsrRead.Close();
            }
        }



        #endregion

        #region Teste si les composants de la chaine sont conforment "Finess"


        /// <summary>
        /// On supprime les guillemets, les tabulations et les fins de ligne des éléments, puis on reconstitue la chaine
        /// </summary>
        private void KTestFinChaine(ref string[] lstTab, ref string sText)
        {
            // Holds the position of the next character to remove and is reset for each field.
            int liNbcaractereTest = 0;

            try
            {
                // Fields are cleaned in place in the caller's array, so the split result used for
                // validation afterwards is already stripped.
                for (int i = 0; i < lstTab.Length; i++)
                {
                    liNbcaractereTest = 0;

                    //On recherche le premier " et on vérifie s'il existe le second
                    if (lstTab[i].IndexOf('\"') >= 0)
                    {
                        //On recherche si il existe un second "
                        liNbcaractereTest = lstTab[i].IndexOf('\"');
                        // Removes every double quote, wherever it appears. For example,
                        // "\"75\"0001\"" becomes "750001", so inner quotes are dropped too, not
                        // only the surrounding pair.
                        while (liNbcaractereTest >= 0)
                        {
                            lstTab[i] = lstTab[i].Remove(liNbcaractereTest, 1);
                            liNbcaractereTest = lstTab[i].IndexOf('\"');
                        }
                    }

                    //On supprime les tabulations 
                    while (lstTab[i].IndexOf('\t') >= 0)
                    {
                        // Each pass removes the first tab still present. "12\t3\t" takes two
                        // passes and becomes "123".
                        liNbcaractereTest = lstTab[i].IndexOf('\t');
                        lstTab[i] = lstTab[i].Remove(liNbcaractereTest,1);
                    }
                    //On recherche les \r ou \n
                    while (lstTab[i].IndexOf(CtrlFConstantes.C_CRLF) >= 0)
                    {
                        // One character is removed at each position where the line-break constant
                        // is found, and this repeats until IndexOf no longer finds it.
                        liNbcaractereTest = lstTab[i].IndexOf(CtrlFConstantes.C_CRLF);
                        lstTab[i] = lstTab[i].Remove(liNbcaractereTest, 1);
                    }
                }

                // The rebuilt line contains the cleaned values. Because sText starts as null, the
                // first concatenation yields just the first field.
                sText = null;
                // Rebuilds the line by appending each cleaned field followed by the delimiter,
                // which leaves one delimiter too many at the end.
                foreach (string lsLib in lstTab)
                {
                    sText = sText + lsLib + CtrlFConstantes.C_MSG_SPLIT_DELIMITEUR;
                }

                // Removes the final character, the trailing delimiter appended after the last
                // field. The array always has at least one element here, so sText is not null at
                // this point.
                sText = sText.Remove(sText.Length - 1, 1);
            }
            catch (Exception exp)
            {
                // Errors while cleaning are wrapped with their own prefix, and LoadFinessFile then
                // wraps them again with the load prefix.
                throw new Exception("Erreur lors du test de la chaine (fin de chaine) : " + exp.Message + ".");
            }

        }
        /// <summary>
        /// On controle le résultat obtenu
        /// </summary>
        private bool KControlValResult(string sResultat)
        {
            // A field is valid unless it is null or the empty string. A value of only spaces
            // passes this check.
            bool lBlRetour = true;

            try
            {
                if (string.IsNullOrEmpty(sResultat))
                {
                    lBlRetour = false;
                }

            }
            catch (Exception exp)
            {
                throw new Exception("Erreur lors du contrôle du résultat : " + exp.Message + ".");
            }
            return lBlRetour;
        }

        /// <summary>
        /// On teste si contient le caractère délimiteur
        /// </summary>
        private bool KControlTableau(string sResultat)
        {
            // Returns false when the line contains no delimiter. Fewer or extra delimiters still
            // pass and are caught later by the field-count switch.
            bool lBlRetour = true;

            try
            {
                // ReadLine never yields null inside the load loop, so sResultat is always a real
                // string when called from there.
                if (sResultat.IndexOf(CtrlFConstantes.C_MSG_SPLIT_DELIMITEUR) < 0)
                {
                    lBlRetour = false;
                }

            }
            catch (Exception exp)
            {
                throw new Exception("Erreur lors du contrôle du résultat : " + exp.Message + ".");
            }
            return lBlRetour;
        }
        #endregion

    }
}
