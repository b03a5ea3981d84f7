namespace Quatevia.ControlFiness
{
    /// <summary>
    /// Implémente la table du même nom qui contient les informations relatives aux finess et établissements qui ont transmis.
    /// </summary>
    public class CtrlFiness
    {
        /// <summary>
        /// All values are kept as strings, including the establishment numbers and the year, even
        /// where the constructor documentation says "entier".
        /// </summary>
        private string _finessPmsi, _noFinessJur, _noFinessEta, _raiSocEt, _mco, _ssr, _had, _psy, _mco_ace, _mco_smur, _idRes, _niveau, _annee;

        public string Finesspmsi
        {
            get { return _finessPmsi; }
            set { _finessPmsi = value; }
        }

        public string NoFinessJur
        {
            get { return _noFinessJur; }
            set { _noFinessJur = value; }
        }

        public string NoFinessEta
        {
            get { return _noFinessEta; }
            set { _noFinessEta = value; }
        }

        public string CorporateName
        {
            get { return _raiSocEt; }
            set { _raiSocEt = value; }
        }

        /// <summary>
        /// The activity codes are not part of the comparer key, except SsrCode. Two records that
        /// differ only in McoCode, McoAceCode, HadCode, PsyCode or Mco_Smur are treated as
        /// duplicates.
        /// </summary>
        public string McoCode
        {
            get { return _mco; }
            set { _mco = value; }
        }

        public string McoAceCode
        {
            get { return _mco_ace; }
            set { _mco_ace = value; }
        }

        public string SsrCode
        {
            get { return _ssr; }
            set { _ssr = value; }
        }

        public string HadCode
        {
            get { return _had; }
            set { _had = value; }
        }

        public string PsyCode
        {
            get { return _psy; }
            set { _psy = value; }
        }

        public string Mco_Smur
        {
            get{return _mco_smur;}
            set{ _mco_smur = value;}
        }

        /// <summary>
        /// IdRes and Niveau are left out of the comparer key. Records that differ only in these
        /// fields are therefore merged when de-duplicating.
        /// </summary>
        public string IdRes
        {
            get { return _idRes; }
            set { _idRes = value; }
        }

        public string Niveau
        {
            get { return _niveau; }
            set { _niveau = value; }
        }

        /// <summary>
        /// Annee is the last part of the comparer key, so the same establishment in two different
        /// years stays as two separate entries.
        /// </summary>
        public string Annee
        {
            get { return _annee; }
            set { _annee = value; }
        }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="finessPmsi">Un entier correspondant au finess du fichier PMSI</param>
        /// <param name="noFinessJur">Un entier correspondant au finess juridique</param>
        /// <param name="noFinessEta">Un entier correspondant au finess géographique</param>
        /// <param name="raiSocEt">Une chaine de caratères readable</param>
        /// <param name="ssr">Un entier correspondant au finess ssr de l'établissement</param>
        /// <param name="annee">Un entier correspondant à l'année du programme en cours</param>
        public CtrlFiness(string finessPmsi, string noFinessJur, string noFinessEta, string raiSocEt, string mco, string ssr, string had, string psy, string idRes, string niveau, string annee)
        {
            // This constructor sets the MCO, SSR, HAD and PSY codes. It leaves McoAceCode and
            // Mco_Smur null, so they can only be filled through their setters.
            _finessPmsi = finessPmsi;
            _noFinessJur = noFinessJur; _noFinessEta = noFinessEta; _raiSocEt = raiSocEt;
            this._mco = mco; _ssr = ssr; this._had = had; this._psy = psy; this._idRes = idRes; this._niveau = niveau; this._annee = annee;

        }
        /// <summary>
        /// This shorter constructor leaves every activity code null. SsrCode then adds nothing to
        /// the comparer key, so these records are matched on the establishment fields, the name and
        /// the year only.
        /// </summary>
        public CtrlFiness(string finessPmsi, string noFinessJur, string noFinessEta, string raiSocEt, string idRes, string niveau, string annee)
        {
            // Any argument may be null. Nothing here checks or trims the values, so the comparer
            // sees them exactly as they were passed in.
            _finessPmsi = finessPmsi;
            _noFinessJur = noFinessJur;
            _noFinessEta = noFinessEta; _raiSocEt = raiSocEt;
            _idRes = idRes; _niveau = niveau; _annee = annee;

        }
    }
}
