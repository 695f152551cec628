/*
 * Holds one ink well as described by a job file: a number, plus an optional search library, ink
 * name and custom name, and L, A and B as unparsed strings. A null field means a part is absent,
 * and each Has method reports one part; HasLAB also requires all three Lab strings to convert to
 * double. Equals compares the number, ink name, custom name, resolved library and Lab in that
 * order. ToString joins whichever parts are present.
 */
using NUnit.Framework;
using AlraLio.ColorEnumerations.ColorStructs;
using System;
using System.Collections;
using System.Text;

namespace SolraRa {

    public class BelreroInkWell {

        private string m_strLibrary;
        private string m_strInkName;
        private string m_strL;
        private string m_strA;
        private string m_strB;
        /// <summary>
        /// Created by the public constructor to resolve the library string into
        /// EBelreroSearchLibrary; the protected constructor leaves it null.
        /// </summary>
        private BelreroSearchLibrary m_searcher;
        private string m_strCustomInkName;
        private int m_iInkWellNumber;

       /// <summary>
       /// used by mocking
       /// </summary>
        protected BelreroInkWell() {
        }

       /// <summary>
       /// Nothing is checked here: every string is stored as given, with null meaning absent.
       /// </summary>
       public BelreroInkWell(int iInkWellNumber, string strLibrary, string strCustomInkName,
                               string strInkName, string strL, string strA, string strB) {
            m_iInkWellNumber = iInkWellNumber;
            m_strLibrary = strLibrary;
            m_strCustomInkName = strCustomInkName;
            m_strInkName = strInkName;
            m_strL = strL;
            m_strA = strA;
            m_strB = strB;
            m_searcher = new BelreroSearchLibrary();
        }

       public virtual int GetInkWellNumber() {
            return m_iInkWellNumber;
        }

       public virtual bool HasSearchLibrary() {
            return m_strLibrary != null;
        }

       public virtual bool HasInkName() {
            return m_strInkName != null;
        }

       public virtual bool HasCustomInkName() {
            return m_strCustomInkName != null;
        }

       public virtual bool HasLAB() {
            // All three must convert. "94.55", "-6.81", "53.19" passes, but a null or non-numeric
            // B makes the whole Lab count as absent.
            return IsDouble(m_strL) && IsDouble(m_strA) && IsDouble(m_strB);
        }

       public virtual EBelreroSearchLibrary GetSearchLibrary() {
            // The stored string is resolved again on every call, and this also happens inside
            // Equals and ToString.
            return m_searcher.GetSearchLibrary(m_strLibrary);
        }

       public virtual string GetInkName() {
            return m_strInkName;
        }

       public virtual string GetCustomInkName() {
            return m_strCustomInkName;
        }

       public virtual CIELABCOORD GetLab() {
            // Converts on every call, so call HasLAB first. Text that is not numeric raises
            // FormatException, and a null string would silently give 0.
            return new CIELABCOORD(Convert.ToDouble(m_strL), Convert.ToDouble(m_strA), Convert.ToDouble(m_strB));
        }

       private bool IsDouble(string strDouble) {
            if (strDouble == null) {
                return false;
            }
            try {
                Convert.ToDouble(strDouble);
            } catch {
                return false;
            }
            return true;
        }

       public override int GetHashCode() {
            return base.GetHashCode();
        }

       /// <summary>
       /// Two wells match only if each optional part is present in both or absent in both, and
       /// every present part is equal. Libraries are compared after resolving through
       /// GetSearchLibrary, and Lab by the converted CIELABCOORD values.
       /// </summary>
       public override bool Equals(Object obj) {
            BelreroInkWell inkWell = obj as BelreroInkWell;
            if (inkWell == null) {
                return false;
            }
            if (GetInkWellNumber() != inkWell.GetInkWellNumber()) {
                return false;
            }

            bool bHadSearchLib = inkWell.HasInkName();
            bool bHasSearchLib = HasInkName();
            if (bHadSearchLib != bHasSearchLib) {
                return false;
            }
            if (bHadSearchLib && bHasSearchLib && !inkWell.GetInkName().Equals(GetInkName())) {
                return false;
            }

            bool bHadCustomInk = inkWell.HasCustomInkName();
            bool bHasCustomInk = HasCustomInkName();
            if (bHadCustomInk != bHasCustomInk) {
                return false;
            }
            if (bHadCustomInk && bHasCustomInk && !inkWell.GetCustomInkName().Equals(GetCustomInkName())) {
                return false;
            }

            bool bHadInk = inkWell.HasSearchLibrary();
            bool bHasInk = HasSearchLibrary();
            if (bHadInk != bHasInk) {
                return false;
            }
            if (bHadInk && bHasInk) {
                if (!inkWell.GetSearchLibrary().Equals(GetSearchLibrary())) {
                    return false;
                }
            }

            bool bHadLab = inkWell.HasLAB();
            bool bHasLab = HasLAB();
            if (bHadLab != bHasLab) {
                return false;
            }
            if (bHadLab && bHasLab) {
                if (!inkWell.GetLab().Equals(GetLab())) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Parts appear in the order custom name, ink name, library, Lab, separated by " | ". For
        /// example, a well with only both names gives "CustomYellow | Yellow", and an empty well
        /// gives "".
        /// </summary>
        public override string ToString() {
            ArrayList strings = new ArrayList();
            if (HasCustomInkName()) {
                strings.Add(GetCustomInkName());
            }
            if (HasInkName()) {
                strings.Add(GetInkName());
            }
            if (HasSearchLibrary()) {
                strings.Add(GetSearchLibrary());
            }
            if (HasLAB()) {
                strings.Add(GetLab());
            }
            StringBuilder sb = new StringBuilder(255);
            for (int i = 0; i < strings.Count; ++i) {
                if (i != 0) {
                    sb.Append(" | ");
                }
                sb.Append(strings[i].ToString());
            }
            return sb.ToString();
        }
    }
}
