using System.Runtime.CompilerServices;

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
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _finessPmsi; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _finessPmsi = value; }
        }

        public string NoFinessJur
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _noFinessJur; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _noFinessJur = value; }
        }

        public string NoFinessEta
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _noFinessEta; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _noFinessEta = value; }
        }

        public string CorporateName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _raiSocEt; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _raiSocEt = value; }
        }

        /// <summary>
        /// The activity codes are not part of the comparer key, except SsrCode. Two records that
        /// differ only in McoCode, McoAceCode, HadCode, PsyCode or Mco_Smur are treated as
        /// duplicates.
        /// </summary>
        public string McoCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mco; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _mco = value; }
        }

        public string McoAceCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mco_ace; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _mco_ace = value; }
        }

        public string SsrCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ssr; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ssr = value; }
        }

        public string HadCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _had; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _had = value; }
        }

        public string PsyCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _psy; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _psy = value; }
        }

        public string Mco_Smur
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{return _mco_smur;}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set{ _mco_smur = value;}
        }

        /// <summary>
        /// IdRes and Niveau are left out of the comparer key. Records that differ only in these
        /// fields are therefore merged when de-duplicating.
        /// </summary>
        public string IdRes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _idRes; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _idRes = value; }
        }

        public string Niveau
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _niveau; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _niveau = value; }
        }

        /// <summary>
        /// Annee is the last part of the comparer key, so the same establishment in two different
        /// years stays as two separate entries.
        /// </summary>
        public string Annee
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _annee; }
            [MethodImpl(MethodImplOptions.NoInlining)]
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
        [MethodImpl(MethodImplOptions.NoInlining)]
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
        [MethodImpl(MethodImplOptions.NoInlining)]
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
