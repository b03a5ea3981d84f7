using System;
using System.Collections.Generic;
using System.Linq;

namespace Quatevia.ControlFiness
{
    /// <summary>
    /// Implémente une classe permettant de comparer 2 objets de type CtrlFiness.
    /// </summary>
    public class CtrlFinessComparerSSR : IEqualityComparer<CtrlFiness>
    {

        public bool Equals(CtrlFiness x, CtrlFiness y)
        {
            // The same reference, or two nulls, count as equal. If only one side is null, the
            // result is false.
            if (Object.ReferenceEquals(x, y)) return true;
            if (x == null || y == null)
            {
                return false;
            }

            return getChaine(x) == getChaine(y);
        }

        public int GetHashCode(CtrlFiness ctlfiness)
        {
            if (ctlfiness == null) return 0;
            // The hash comes from the same key as Equals. Records that Equals treats as equal
            // therefore always get the same hash, which is what distinct-based de-duplication
            // needs.
            return getChaine(ctlfiness).GetHashCode();

        }

        public static String getChaine(CtrlFiness ctlfiness)
        {

            // The key joins six fields in this order, split by the column delimiter, which no
            // loaded field holds. String.Join treats null as empty, so a null field and an empty
            // one give the same key.
            return  String.Join(CtrlFConstantes.C_MSG_SPLIT_DELIMITEUR, ctlfiness.Finesspmsi, ctlfiness.NoFinessJur, ctlfiness.NoFinessEta, ctlfiness.CorporateName, ctlfiness.SsrCode,  ctlfiness.Annee);
            
        }

    }
}
