/*
 * Stores one food's nutrient values as change-tracked double properties and derives ratio values
 * from them, including for recipe foods whose values are a weighted mix of their ingredients.
 * berechneNeu zeroes the values and adds each ingredient scaled by its share of the total weight
 * through Hinzurechnen. It passes additives on through vererbeZusatzstoffe and finishes with
 * LebensmittelVervollstaendigen, which rebuilds the short key and the derived fields. Derived
 * fields are only stored and never computed on read, so relativewerteNeuBerechnen and
 * prozentwerteNeuBerechnen must run after raw values change. berechneNeuRekursiv walks up to the
 * recipes that use a food, berechneNeuNichtberechnete walks down through ingredients, and both
 * keep food IDs to stop on cycles.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="BLS_LM_Inhaltstoffe")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class BLS_LM_Inhaltstoffe : BLS_Lebensmittel
    {
        #region Factory Method

        /// <summary>
        /// Create a new BLS_LM_Inhaltstoffe object.
        /// </summary>
        public static BLS_LM_Inhaltstoffe CreateBLS_LM_Inhaltstoffe(int lM_ID, string lM_Schluessel, int lM_Ugruppe_ID, bool istRezept, int lM_Sammlung_ID, double gP, double fDHEP, double pE, double pF, double pFP, double pFU, double pFS, double pF182, double pF183, double qF182, double gCALZB, double gJZB, double gMKOV, double mSE, double pKB, double zKZB, double fSUP, double pKDS, double pKM, double pKD, double pKMD, double pK, double pB)
        {
            // Sets only the values passed in; any nutrient not among the parameters keeps the
            // double default of 0 until assigned. The percentage fields (PE, PF, PK and the
            // others) are stored as given and not computed from the nutrients, so they can
            // disagree with them until prozentwerteNeuBerechnen runs. Properties declared in this
            // class go through their setters here, so change notifications fire even on the new
            // object.
            BLS_LM_Inhaltstoffe bLS_LM_Inhaltstoffe = new BLS_LM_Inhaltstoffe();
            bLS_LM_Inhaltstoffe.LM_ID = lM_ID;
            bLS_LM_Inhaltstoffe.LM_Schluessel = lM_Schluessel;
            bLS_LM_Inhaltstoffe.LM_Ugruppe_ID = lM_Ugruppe_ID;
            bLS_LM_Inhaltstoffe.IstRezept = istRezept;
            bLS_LM_Inhaltstoffe.LM_Sammlung_ID = lM_Sammlung_ID;
            bLS_LM_Inhaltstoffe.GP = gP;
            bLS_LM_Inhaltstoffe.FDHEP = fDHEP;
            bLS_LM_Inhaltstoffe.PE = pE;
            bLS_LM_Inhaltstoffe.PF = pF;
            bLS_LM_Inhaltstoffe.PFP = pFP;
            bLS_LM_Inhaltstoffe.PFU = pFU;
            bLS_LM_Inhaltstoffe.PFS = pFS;
            bLS_LM_Inhaltstoffe.PF182 = pF182;
            bLS_LM_Inhaltstoffe.PF183 = pF183;
            bLS_LM_Inhaltstoffe.QF182 = qF182;
            bLS_LM_Inhaltstoffe.GCALZB = gCALZB;
            bLS_LM_Inhaltstoffe.GJZB = gJZB;
            bLS_LM_Inhaltstoffe.GMKOV = gMKOV;
            bLS_LM_Inhaltstoffe.MSE = mSE;
            bLS_LM_Inhaltstoffe.PKB = pKB;
            bLS_LM_Inhaltstoffe.ZKZB = zKZB;
            bLS_LM_Inhaltstoffe.FSUP = fSUP;
            bLS_LM_Inhaltstoffe.PKDS = pKDS;
            bLS_LM_Inhaltstoffe.PKM = pKM;
            bLS_LM_Inhaltstoffe.PKD = pKD;
            bLS_LM_Inhaltstoffe.PKMD = pKMD;
            bLS_LM_Inhaltstoffe.PK = pK;
            bLS_LM_Inhaltstoffe.PB = pB;
            return bLS_LM_Inhaltstoffe;
        }

        #endregion
        #region Methods

        /// <summary>
        /// Delegates to the two-argument overload with a fixed tolerance of 0.001; call that
        /// overload directly when another tolerance is needed.
        /// </summary>
        public bool IstInhaltsgleich(BLS_LM_Inhaltstoffe LM)
        {
            double standardEpsilon = 0.001;
            return IstInhaltsgleich(LM, standardEpsilon);
        }

        /// <summary>
        /// Compares field by field with one shared tolerance, joined by &amp;&amp;, so evaluation
        /// stops at the first pair that fails and later fields are not read. A null LM throws
        /// NullReferenceException on the first access. GP is part of the chain, while GFPS and the
        /// P-prefixed and QF182 ratio fields are not, so two foods whose listed fields match count
        /// as equal whatever those stored ratios hold.
        /// </summary>
        public bool IstInhaltsgleich(BLS_LM_Inhaltstoffe LM, double epsilon)
        {
            // Built once and reused by every comparison in the chain instead of being recreated
            // per field.
            RealExtension.Epsilon eps = new RealExtension.Epsilon(epsilon);
            // Each bulk method in this class lists its fields by hand, so a new nutrient property
            // needs a matching line here and in Multiplizieren, Dividieren, Hinzurechnen, Runden,
            // NewInhaltstoffeDictionary and InhaltstoffeSetzen, or it is silently left out of that
            // operation.
            return RealExtension.EQ(EALA, LM.EALA, eps)
                && RealExtension.EQ(EARG, LM.EARG, eps)
                && RealExtension.EQ(EASP, LM.EASP, eps)
                && RealExtension.EQ(ECYS, LM.ECYS, eps)
                && RealExtension.EQ(EEA, LM.EEA, eps)
                && RealExtension.EQ(EGLU, LM.EGLU, eps)
                && RealExtension.EQ(EGLY, LM.EGLY, eps)
                && RealExtension.EQ(EH, LM.EH, eps)
                && RealExtension.EQ(EHIS, LM.EHIS, eps)
                && RealExtension.EQ(EILE, LM.EILE, eps)
                && RealExtension.EQ(ELEU, LM.ELEU, eps)
                && RealExtension.EQ(ELYS, LM.ELYS, eps)
                && RealExtension.EQ(EMET, LM.EMET, eps)
                && RealExtension.EQ(ENA, LM.ENA, eps)
                && RealExtension.EQ(EP, LM.EP, eps)
                && RealExtension.EQ(EPHE, LM.EPHE, eps)
                && RealExtension.EQ(EPRO, LM.EPRO, eps)
                && RealExtension.EQ(ESER, LM.ESER, eps)
                && RealExtension.EQ(ETHR, LM.ETHR, eps)
                && RealExtension.EQ(ETRP, LM.ETRP, eps)
                && RealExtension.EQ(ETYR, LM.ETYR, eps)
                && RealExtension.EQ(EVAL, LM.EVAL, eps)
                && RealExtension.EQ(F100, LM.F100, eps)
                && RealExtension.EQ(F120, LM.F120, eps)
                && RealExtension.EQ(F140, LM.F140, eps)
                && RealExtension.EQ(F141, LM.F141, eps)
                && RealExtension.EQ(F150, LM.F150, eps)
                && RealExtension.EQ(F151, LM.F151, eps)
                && RealExtension.EQ(F160, LM.F160, eps)
                && RealExtension.EQ(F161, LM.F161, eps)
                && RealExtension.EQ(F162, LM.F162, eps)
                && RealExtension.EQ(F164, LM.F164, eps)
                && RealExtension.EQ(F170, LM.F170, eps)
                && RealExtension.EQ(F171, LM.F171, eps)
                && RealExtension.EQ(F180, LM.F180, eps)
                && RealExtension.EQ(F181, LM.F181, eps)
                && RealExtension.EQ(F182, LM.F182, eps)
                && RealExtension.EQ(F183, LM.F183, eps)
                && RealExtension.EQ(F184, LM.F184, eps)
                && RealExtension.EQ(F193, LM.F193, eps)
                && RealExtension.EQ(F200, LM.F200, eps)
                && RealExtension.EQ(F201, LM.F201, eps)
                && RealExtension.EQ(F202, LM.F202, eps)
                && RealExtension.EQ(F203, LM.F203, eps)
                && RealExtension.EQ(F204, LM.F204, eps)
                && RealExtension.EQ(F205, LM.F205, eps)
                && RealExtension.EQ(F220, LM.F220, eps)
                && RealExtension.EQ(F221, LM.F221, eps)
                && RealExtension.EQ(F222, LM.F222, eps)
                && RealExtension.EQ(F223, LM.F223, eps)
                && RealExtension.EQ(F224, LM.F224, eps)
                && RealExtension.EQ(F225, LM.F225, eps)
                && RealExtension.EQ(F226, LM.F226, eps)
                && RealExtension.EQ(F240, LM.F240, eps)
                && RealExtension.EQ(F241, LM.F241, eps)
                && RealExtension.EQ(F40, LM.F40, eps)
                && RealExtension.EQ(F60, LM.F60, eps)
                && RealExtension.EQ(F80, LM.F80, eps)
                && RealExtension.EQ(FC, LM.FC, eps)
                && RealExtension.EQ(FDHEP, LM.FDHEP, eps)
                && RealExtension.EQ(FG, LM.FG, eps)
                && RealExtension.EQ(FK, LM.FK, eps)
                && RealExtension.EQ(FL, LM.FL, eps)
                && RealExtension.EQ(FM, LM.FM, eps)
                && RealExtension.EQ(FO3, LM.FO3, eps)
                && RealExtension.EQ(FO6, LM.FO6, eps)
                && RealExtension.EQ(FP, LM.FP, eps)
                && RealExtension.EQ(FS, LM.FS, eps)
                && RealExtension.EQ(FSUP, LM.FSUP, eps)
                && RealExtension.EQ(FU, LM.FU, eps)
                && RealExtension.EQ(GCAL, LM.GCAL, eps)
                && RealExtension.EQ(GCALZB, LM.GCALZB, eps)
                && RealExtension.EQ(GJ, LM.GJ, eps)
                && RealExtension.EQ(GJZB, LM.GJZB, eps)
                && RealExtension.EQ(GKB, LM.GKB, eps)
                && RealExtension.EQ(GMKO, LM.GMKO, eps)
                && RealExtension.EQ(GMKOV, LM.GMKOV, eps)
                && RealExtension.EQ(KA, LM.KA, eps)
                && RealExtension.EQ(KAM, LM.KAM, eps)
                && RealExtension.EQ(KAS, LM.KAS, eps)
                && RealExtension.EQ(KAX, LM.KAX, eps)
                && RealExtension.EQ(KBC, LM.KBC, eps)
                && RealExtension.EQ(KBH, LM.KBH, eps)
                && RealExtension.EQ(KBL, LM.KBL, eps)
                && RealExtension.EQ(KBN, LM.KBN, eps)
                && RealExtension.EQ(KBP, LM.KBP, eps)
                && RealExtension.EQ(KBU, LM.KBU, eps)
                && RealExtension.EQ(KBW, LM.KBW, eps)
                && RealExtension.EQ(KD, LM.KD, eps)
                && RealExtension.EQ(KDL, LM.KDL, eps)
                && RealExtension.EQ(KDM, LM.KDM, eps)
                && RealExtension.EQ(KDS, LM.KDS, eps)
                && RealExtension.EQ(KM, LM.KM, eps)
                && RealExtension.EQ(KMD, LM.KMD, eps)
                && RealExtension.EQ(KMF, LM.KMF, eps)
                && RealExtension.EQ(KMG, LM.KMG, eps)
                && RealExtension.EQ(KMT, LM.KMT, eps)
                && RealExtension.EQ(KP, LM.KP, eps)
                && RealExtension.EQ(KPG, LM.KPG, eps)
                && RealExtension.EQ(KPON, LM.KPON, eps)
                && RealExtension.EQ(KPOR, LM.KPOR, eps)
                && RealExtension.EQ(KPS, LM.KPS, eps)
                && RealExtension.EQ(MCA, LM.MCA, eps)
                && RealExtension.EQ(MCL, LM.MCL, eps)
                && RealExtension.EQ(MCU, LM.MCU, eps)
                && RealExtension.EQ(MF, LM.MF, eps)
                && RealExtension.EQ(MFE, LM.MFE, eps)
                && RealExtension.EQ(MJ, LM.MJ, eps)
                && RealExtension.EQ(MK, LM.MK, eps)
                && RealExtension.EQ(MMG, LM.MMG, eps)
                && RealExtension.EQ(MMN, LM.MMN, eps)
                && RealExtension.EQ(MNA, LM.MNA, eps)
                && RealExtension.EQ(MP, LM.MP, eps)
                && RealExtension.EQ(this.MS, LM.MS, eps)
                && RealExtension.EQ(MSE, LM.MSE, eps)
                && RealExtension.EQ(MZN, LM.MZN, eps)
                && RealExtension.EQ(VA, LM.VA, eps)
                && RealExtension.EQ(VAC, LM.VAC, eps)
                && RealExtension.EQ(VAR, LM.VAR, eps)
                && RealExtension.EQ(VB1, LM.VB1, eps)
                && RealExtension.EQ(VB12, LM.VB12, eps)
                && RealExtension.EQ(VB2, LM.VB2, eps)
                && RealExtension.EQ(VB3, LM.VB3, eps)
                && RealExtension.EQ(VB3A, LM.VB3A, eps)
                && RealExtension.EQ(VB5, LM.VB5, eps)
                && RealExtension.EQ(VB6, LM.VB6, eps)
                && RealExtension.EQ(VB7, LM.VB7, eps)
                && RealExtension.EQ(VB9G, LM.VB9G, eps)
                && RealExtension.EQ(VC, LM.VC, eps)
                && RealExtension.EQ(VD, LM.VD, eps)
                && RealExtension.EQ(VE, LM.VE, eps)
                && RealExtension.EQ(VEAT, LM.VEAT, eps)
                && RealExtension.EQ(VK, LM.VK, eps)
                && RealExtension.EQ(ZA, LM.ZA, eps)
                && RealExtension.EQ(ZB, LM.ZB, eps)
                && RealExtension.EQ(ZE, LM.ZE, eps)
                && RealExtension.EQ(ZF, LM.ZF, eps)
                && RealExtension.EQ(ZK, LM.ZK, eps)
                && RealExtension.EQ(ZKZB, LM.ZKZB, eps)
                && RealExtension.EQ(ZM, LM.ZM, eps)
                && RealExtension.EQ(ZO, LM.ZO, eps)
                && RealExtension.EQ(ZW, LM.ZW, eps)
                && RealExtension.EQ(GP, LM.GP, eps);
        }

        /// <summary>
        /// Scales each listed nutrient in place and returns the same instance for chaining, not a
        /// copy. GP, GFPS and the P-prefixed and QF182 fields are left as they are, and neither
        /// refresh method is called, so a caller that needs current ratios must run them
        /// afterwards. berechneNeu calls it with 0 to clear the accumulator before mixing; with
        /// faktor 2 a value of 1.5 becomes 3.0. A factor of 0 turns an infinite or NaN value into
        /// NaN rather than 0.
        /// </summary>
        public BLS_LM_Inhaltstoffe Multiplizieren(double faktor)
        {
            // Each compound assignment goes through the property setter, so every scaled field
            // raises its own change notification.
            EALA *= faktor;
            EARG *= faktor;
            EASP *= faktor;
            ECYS *= faktor;
            EEA *= faktor;
            EGLU *= faktor;
            EGLY *= faktor;
            EH *= faktor;
            EHIS *= faktor;
            EILE *= faktor;
            ELEU *= faktor;
            ELYS *= faktor;
            EMET *= faktor;
            ENA *= faktor;
            EP *= faktor;
            EPHE *= faktor;
            EPRO *= faktor;
            ESER *= faktor;
            ETHR *= faktor;
            ETRP *= faktor;
            ETYR *= faktor;
            EVAL *= faktor;
            F100 *= faktor;
            F120 *= faktor;
            F140 *= faktor;
            F141 *= faktor;
            F150 *= faktor;
            F151 *= faktor;
            F160 *= faktor;
            F161 *= faktor;
            F162 *= faktor;
            F164 *= faktor;
            F170 *= faktor;
            F171 *= faktor;
            F180 *= faktor;
            F181 *= faktor;
            F182 *= faktor;
            F183 *= faktor;
            F184 *= faktor;
            F193 *= faktor;
            F200 *= faktor;
            F201 *= faktor;
            F202 *= faktor;
            F203 *= faktor;
            F204 *= faktor;
            F205 *= faktor;
            F220 *= faktor;
            F221 *= faktor;
            F222 *= faktor;
            F223 *= faktor;
            F224 *= faktor;
            F225 *= faktor;
            F226 *= faktor;
            F240 *= faktor;
            F241 *= faktor;
            F40 *= faktor;
            F60 *= faktor;
            F80 *= faktor;
            FC *= faktor;
            FDHEP *= faktor;
            FG *= faktor;
            FK *= faktor;
            FL *= faktor;
            FM *= faktor;
            FO3 *= faktor;
            FO6 *= faktor;
            FP *= faktor;
            FS *= faktor;
            FSUP *= faktor;
            FU *= faktor;
            // GCAL, GJ, GJZB and GCALZB are scaled together, which keeps GJZB equal to GJ + 0.008
            // × ZB and GCALZB equal to GJZB / 4.184 after scaling, apart from floating-point
            // error.
            GCAL *= faktor;
            GCALZB *= faktor;
            GJ *= faktor;
            GJZB *= faktor;
            GKB *= faktor;
            GMKO *= faktor;
            GMKOV *= faktor;
            // GMKO, GMKOV and GKB are scaled as well, although the next call to
            // relativewerteNeuBerechnen replaces GMKOV and GKB and may replace GMKO.
            KA *= faktor;
            KAM *= faktor;
            KAS *= faktor;
            KAX *= faktor;
            KBC *= faktor;
            KBH *= faktor;
            KBL *= faktor;
            KBN *= faktor;
            KBP *= faktor;
            KBU *= faktor;
            KBW *= faktor;
            KD *= faktor;
            KDL *= faktor;
            KDM *= faktor;
            KDS *= faktor;
            KM *= faktor;
            KMD *= faktor;
            KMF *= faktor;
            KMG *= faktor;
            KMT *= faktor;
            KP *= faktor;
            KPG *= faktor;
            KPON *= faktor;
            KPOR *= faktor;
            KPS *= faktor;
            MCA *= faktor;
            MCL *= faktor;
            MCU *= faktor;
            MF *= faktor;
            MFE *= faktor;
            MJ *= faktor;
            MK *= faktor;
            MMG *= faktor;
            MMN *= faktor;
            MNA *= faktor;
            MP *= faktor;
            this.MS *= faktor;
            MSE *= faktor;
            MZN *= faktor;
            VA *= faktor;
            VAC *= faktor;
            VAR *= faktor;
            VB1 *= faktor;
            VB12 *= faktor;
            VB2 *= faktor;
            VB3 *= faktor;
            VB3A *= faktor;
            VB5 *= faktor;
            VB6 *= faktor;
            VB7 *= faktor;
            VB9G *= faktor;
            VC *= faktor;
            VD *= faktor;
            VE *= faktor;
            VEAT *= faktor;
            VK *= faktor;
            ZA *= faktor;
            ZB *= faktor;
            ZE *= faktor;
            ZF *= faktor;
            ZK *= faktor;
            ZKZB *= faktor;
            ZM *= faktor;
            ZO *= faktor;
            ZW *= faktor;
            // Returning this allows calls such as food.Dividieren(4).Multiplizieren(3) on one
            // object.
            return this;
        }

        /// <summary>
        /// Divides each listed nutrient in place by teiler and returns this. Dividing doubles never
        /// throws: a teiler of 0 turns positive values into PositiveInfinity, negative ones into
        /// NegativeInfinity and zeros into NaN. Like Multiplizieren it leaves GP, GFPS and the
        /// P-prefixed and QF182 fields alone and refreshes no derived value; teiler 4 turns 10 into
        /// 2.5.
        /// </summary>
        public BLS_LM_Inhaltstoffe Dividieren(double teiler)
        {
            // Field order mirrors Multiplizieren, which makes it easier to check that both methods
            // cover the same set.
            EALA /= teiler;
            EARG /= teiler;
            EASP /= teiler;
            ECYS /= teiler;
            EEA /= teiler;
            EGLU /= teiler;
            EGLY /= teiler;
            EH /= teiler;
            EHIS /= teiler;
            EILE /= teiler;
            ELEU /= teiler;
            ELYS /= teiler;
            EMET /= teiler;
            ENA /= teiler;
            EP /= teiler;
            EPHE /= teiler;
            EPRO /= teiler;
            ESER /= teiler;
            ETHR /= teiler;
            ETRP /= teiler;
            ETYR /= teiler;
            EVAL /= teiler;
            F100 /= teiler;
            F120 /= teiler;
            F140 /= teiler;
            F141 /= teiler;
            F150 /= teiler;
            F151 /= teiler;
            F160 /= teiler;
            F161 /= teiler;
            F162 /= teiler;
            F164 /= teiler;
            F170 /= teiler;
            F171 /= teiler;
            F180 /= teiler;
            F181 /= teiler;
            F182 /= teiler;
            F183 /= teiler;
            F184 /= teiler;
            F193 /= teiler;
            F200 /= teiler;
            F201 /= teiler;
            F202 /= teiler;
            F203 /= teiler;
            F204 /= teiler;
            F205 /= teiler;
            F220 /= teiler;
            F221 /= teiler;
            F222 /= teiler;
            F223 /= teiler;
            F224 /= teiler;
            F225 /= teiler;
            F226 /= teiler;
            F240 /= teiler;
            F241 /= teiler;
            F40 /= teiler;
            F60 /= teiler;
            F80 /= teiler;
            FC /= teiler;
            FDHEP /= teiler;
            FG /= teiler;
            FK /= teiler;
            FL /= teiler;
            FM /= teiler;
            FO3 /= teiler;
            FO6 /= teiler;
            FP /= teiler;
            FS /= teiler;
            FSUP /= teiler;
            FU /= teiler;
            GCAL /= teiler;
            GCALZB /= teiler;
            GJ /= teiler;
            GJZB /= teiler;
            GKB /= teiler;
            GMKO /= teiler;
            GMKOV /= teiler;
            KA /= teiler;
            KAM /= teiler;
            KAS /= teiler;
            KAX /= teiler;
            KBC /= teiler;
            KBH /= teiler;
            KBL /= teiler;
            KBN /= teiler;
            KBP /= teiler;
            KBU /= teiler;
            KBW /= teiler;
            KD /= teiler;
            KDL /= teiler;
            KDM /= teiler;
            KDS /= teiler;
            KM /= teiler;
            KMD /= teiler;
            KMF /= teiler;
            KMG /= teiler;
            KMT /= teiler;
            KP /= teiler;
            KPG /= teiler;
            KPON /= teiler;
            KPOR /= teiler;
            KPS /= teiler;
            MCA /= teiler;
            MCL /= teiler;
            MCU /= teiler;
            MF /= teiler;
            MFE /= teiler;
            MJ /= teiler;
            MK /= teiler;
            MMG /= teiler;
            MMN /= teiler;
            MNA /= teiler;
            MP /= teiler;
            this.MS /= teiler;
            MSE /= teiler;
            MZN /= teiler;
            VA /= teiler;
            VAC /= teiler;
            VAR /= teiler;
            VB1 /= teiler;
            VB12 /= teiler;
            VB2 /= teiler;
            VB3 /= teiler;
            VB3A /= teiler;
            VB5 /= teiler;
            VB6 /= teiler;
            VB7 /= teiler;
            VB9G /= teiler;
            VC /= teiler;
            VD /= teiler;
            VE /= teiler;
            VEAT /= teiler;
            VK /= teiler;
            ZA /= teiler;
            ZB /= teiler;
            ZE /= teiler;
            ZF /= teiler;
            ZK /= teiler;
            ZKZB /= teiler;
            ZM /= teiler;
            ZO /= teiler;
            ZW /= teiler;
            // The same object is returned, so every other reference to it also sees the divided
            // values.
            return this;
        }

        /// <summary>
        /// Adds faktor times each listed nutrient of inhaltsstoff to this object, then refreshes
        /// the derived fields. berechneNeu calls it once per ingredient with that ingredient's
        /// weight share, so after all calls each value is the weighted sum; with shares 0.4 and 0.6
        /// and ingredient values 10 and 20, a zeroed value becomes 4 and then 16. A null
        /// inhaltsstoff throws NullReferenceException before any field changes. Passing this object
        /// itself makes each value (1 + faktor) times its old value, since each line reads the
        /// field before writing it.
        /// </summary>
        public void Hinzurechnen(double faktor, BLS_LM_Inhaltstoffe inhaltsstoff)
        {
            // Sums such as FDHEP, FSUP, ZKZB, GJZB and GCALZB are added directly instead of being
            // rebuilt; because each is a linear combination of its sources, the weighted sum of
            // them equals the value rebuilt from the weighted sources.
            EALA += faktor * inhaltsstoff.EALA;
            EARG += faktor * inhaltsstoff.EARG;
            EASP += faktor * inhaltsstoff.EASP;
            ECYS += faktor * inhaltsstoff.ECYS;
            EEA += faktor * inhaltsstoff.EEA;
            EGLU += faktor * inhaltsstoff.EGLU;
            EGLY += faktor * inhaltsstoff.EGLY;
            EH += faktor * inhaltsstoff.EH;
            EHIS += faktor * inhaltsstoff.EHIS;
            EILE += faktor * inhaltsstoff.EILE;
            ELEU += faktor * inhaltsstoff.ELEU;
            ELYS += faktor * inhaltsstoff.ELYS;
            EMET += faktor * inhaltsstoff.EMET;
            ENA += faktor * inhaltsstoff.ENA;
            EP += faktor * inhaltsstoff.EP;
            EPHE += faktor * inhaltsstoff.EPHE;
            EPRO += faktor * inhaltsstoff.EPRO;
            ESER += faktor * inhaltsstoff.ESER;
            ETHR += faktor * inhaltsstoff.ETHR;
            ETRP += faktor * inhaltsstoff.ETRP;
            ETYR += faktor * inhaltsstoff.ETYR;
            EVAL += faktor * inhaltsstoff.EVAL;
            F100 += faktor * inhaltsstoff.F100;
            F120 += faktor * inhaltsstoff.F120;
            F140 += faktor * inhaltsstoff.F140;
            F141 += faktor * inhaltsstoff.F141;
            F150 += faktor * inhaltsstoff.F150;
            F151 += faktor * inhaltsstoff.F151;
            F160 += faktor * inhaltsstoff.F160;
            F161 += faktor * inhaltsstoff.F161;
            F162 += faktor * inhaltsstoff.F162;
            F164 += faktor * inhaltsstoff.F164;
            F170 += faktor * inhaltsstoff.F170;
            F171 += faktor * inhaltsstoff.F171;
            F180 += faktor * inhaltsstoff.F180;
            F181 += faktor * inhaltsstoff.F181;
            F182 += faktor * inhaltsstoff.F182;
            F183 += faktor * inhaltsstoff.F183;
            F184 += faktor * inhaltsstoff.F184;
            F193 += faktor * inhaltsstoff.F193;
            F200 += faktor * inhaltsstoff.F200;
            F201 += faktor * inhaltsstoff.F201;
            F202 += faktor * inhaltsstoff.F202;
            F203 += faktor * inhaltsstoff.F203;
            F204 += faktor * inhaltsstoff.F204;
            F205 += faktor * inhaltsstoff.F205;
            F220 += faktor * inhaltsstoff.F220;
            F221 += faktor * inhaltsstoff.F221;
            F222 += faktor * inhaltsstoff.F222;
            F223 += faktor * inhaltsstoff.F223;
            F224 += faktor * inhaltsstoff.F224;
            F225 += faktor * inhaltsstoff.F225;
            F226 += faktor * inhaltsstoff.F226;
            F240 += faktor * inhaltsstoff.F240;
            F241 += faktor * inhaltsstoff.F241;
            F40 += faktor * inhaltsstoff.F40;
            F60 += faktor * inhaltsstoff.F60;
            F80 += faktor * inhaltsstoff.F80;
            FC += faktor * inhaltsstoff.FC;
            // FDHEP is accumulated like a raw nutrient here;
            // vorV1_8_4_fehlendeNaehrstoffeBerechnen is the only place in this class that sets it
            // from F205 and F226.
            FDHEP += faktor * inhaltsstoff.FDHEP;
            FG += faktor * inhaltsstoff.FG;
            FK += faktor * inhaltsstoff.FK;
            FL += faktor * inhaltsstoff.FL;
            FM += faktor * inhaltsstoff.FM;
            FO3 += faktor * inhaltsstoff.FO3;
            FO6 += faktor * inhaltsstoff.FO6;
            FP += faktor * inhaltsstoff.FP;
            FS += faktor * inhaltsstoff.FS;
            FSUP += faktor * inhaltsstoff.FSUP;
            FU += faktor * inhaltsstoff.FU;
            GCAL += faktor * inhaltsstoff.GCAL;
            GCALZB += faktor * inhaltsstoff.GCALZB;
            GJ += faktor * inhaltsstoff.GJ;
            // GJZB is summed, not recomputed, and the percentage helpers called below divide by
            // this summed value.
            GJZB += faktor * inhaltsstoff.GJZB;
            GKB += faktor * inhaltsstoff.GKB;
            GMKO += faktor * inhaltsstoff.GMKO;
            GMKOV += faktor * inhaltsstoff.GMKOV;
            KA += faktor * inhaltsstoff.KA;
            KAM += faktor * inhaltsstoff.KAM;
            KAS += faktor * inhaltsstoff.KAS;
            KAX += faktor * inhaltsstoff.KAX;
            KBC += faktor * inhaltsstoff.KBC;
            KBH += faktor * inhaltsstoff.KBH;
            KBL += faktor * inhaltsstoff.KBL;
            KBN += faktor * inhaltsstoff.KBN;
            KBP += faktor * inhaltsstoff.KBP;
            KBU += faktor * inhaltsstoff.KBU;
            KBW += faktor * inhaltsstoff.KBW;
            KD += faktor * inhaltsstoff.KD;
            KDL += faktor * inhaltsstoff.KDL;
            KDM += faktor * inhaltsstoff.KDM;
            KDS += faktor * inhaltsstoff.KDS;
            KM += faktor * inhaltsstoff.KM;
            KMD += faktor * inhaltsstoff.KMD;
            KMF += faktor * inhaltsstoff.KMF;
            KMG += faktor * inhaltsstoff.KMG;
            KMT += faktor * inhaltsstoff.KMT;
            KP += faktor * inhaltsstoff.KP;
            KPG += faktor * inhaltsstoff.KPG;
            KPON += faktor * inhaltsstoff.KPON;
            KPOR += faktor * inhaltsstoff.KPOR;
            KPS += faktor * inhaltsstoff.KPS;
            MCA += faktor * inhaltsstoff.MCA;
            MCL += faktor * inhaltsstoff.MCL;
            MCU += faktor * inhaltsstoff.MCU;
            MF += faktor * inhaltsstoff.MF;
            MFE += faktor * inhaltsstoff.MFE;
            MJ += faktor * inhaltsstoff.MJ;
            MK += faktor * inhaltsstoff.MK;
            MMG += faktor * inhaltsstoff.MMG;
            MMN += faktor * inhaltsstoff.MMN;
            MNA += faktor * inhaltsstoff.MNA;
            MP += faktor * inhaltsstoff.MP;
            this.MS += faktor * inhaltsstoff.MS;
            MSE += faktor * inhaltsstoff.MSE;
            MZN += faktor * inhaltsstoff.MZN;
            VA += faktor * inhaltsstoff.VA;
            VAC += faktor * inhaltsstoff.VAC;
            VAR += faktor * inhaltsstoff.VAR;
            VB1 += faktor * inhaltsstoff.VB1;
            VB12 += faktor * inhaltsstoff.VB12;
            VB2 += faktor * inhaltsstoff.VB2;
            VB3 += faktor * inhaltsstoff.VB3;
            VB3A += faktor * inhaltsstoff.VB3A;
            VB5 += faktor * inhaltsstoff.VB5;
            VB6 += faktor * inhaltsstoff.VB6;
            VB7 += faktor * inhaltsstoff.VB7;
            VB9G += faktor * inhaltsstoff.VB9G;
            VC += faktor * inhaltsstoff.VC;
            VD += faktor * inhaltsstoff.VD;
            VE += faktor * inhaltsstoff.VE;
            VEAT += faktor * inhaltsstoff.VEAT;
            VK += faktor * inhaltsstoff.VK;
            ZA += faktor * inhaltsstoff.ZA;
            ZB += faktor * inhaltsstoff.ZB;
            ZE += faktor * inhaltsstoff.ZE;
            ZF += faktor * inhaltsstoff.ZF;
            ZK += faktor * inhaltsstoff.ZK;
            ZKZB += faktor * inhaltsstoff.ZKZB;
            ZM += faktor * inhaltsstoff.ZM;
            ZO += faktor * inhaltsstoff.ZO;
            ZW += faktor * inhaltsstoff.ZW;
            // Runs after all sums so GMKO, GMKOV and GKB follow the new MNA, MCL, ZK and KAM. GMKO
            // is only replaced when its computed value is non-zero; if MNA or MCL ends up 0, the
            // summed GMKO of the ingredients stays and is only rounded.
            relativewerteNeuBerechnen();
            // Ratios are rebuilt from the summed values rather than summed themselves, because a
            // ratio of sums differs from a sum of ratios; the ratio fields are not in the sums
            // above for this reason.
            prozentwerteNeuBerechnen();
        }

        /// <summary>
        /// Rounds each listed nutrient to stellen decimal places with Math.Round, whose default
        /// rounds exact midpoints to the even digit: with stellen 0, 2.5 becomes 2 and 3.5 becomes
        /// 4. A stellen outside 0 to 15 makes the first Math.Round throw
        /// ArgumentOutOfRangeException before any field is assigned. GP and the ratio fields are
        /// not rounded here; the refresh at the end recomputes the ratios.
        /// </summary>
        public void Runden(int stellen)
        {
            // Each line reads, rounds and writes back one field through its setter, so every field
            // raises a change notification even when rounding leaves it unchanged.
            EALA = Math.Round(EALA, stellen);
            EARG = Math.Round(EARG, stellen);
            EASP = Math.Round(EASP, stellen);
            ECYS = Math.Round(ECYS, stellen);
            EEA = Math.Round(EEA, stellen);
            EGLU = Math.Round(EGLU, stellen);
            EGLY = Math.Round(EGLY, stellen);
            EH = Math.Round(EH, stellen);
            EHIS = Math.Round(EHIS, stellen);
            EILE = Math.Round(EILE, stellen);
            ELEU = Math.Round(ELEU, stellen);
            ELYS = Math.Round(ELYS, stellen);
            EMET = Math.Round(EMET, stellen);
            ENA = Math.Round(ENA, stellen);
            EP = Math.Round(EP, stellen);
            EPHE = Math.Round(EPHE, stellen);
            EPRO = Math.Round(EPRO, stellen);
            ESER = Math.Round(ESER, stellen);
            ETHR = Math.Round(ETHR, stellen);
            ETRP = Math.Round(ETRP, stellen);
            ETYR = Math.Round(ETYR, stellen);
            EVAL = Math.Round(EVAL, stellen);
            F100 = Math.Round(F100, stellen);
            F120 = Math.Round(F120, stellen);
            F140 = Math.Round(F140, stellen);
            F141 = Math.Round(F141, stellen);
            F150 = Math.Round(F150, stellen);
            F151 = Math.Round(F151, stellen);
            F160 = Math.Round(F160, stellen);
            F161 = Math.Round(F161, stellen);
            F162 = Math.Round(F162, stellen);
            F164 = Math.Round(F164, stellen);
            F170 = Math.Round(F170, stellen);
            F171 = Math.Round(F171, stellen);
            F180 = Math.Round(F180, stellen);
            F181 = Math.Round(F181, stellen);
            F182 = Math.Round(F182, stellen);
            F183 = Math.Round(F183, stellen);
            F184 = Math.Round(F184, stellen);
            F193 = Math.Round(F193, stellen);
            F200 = Math.Round(F200, stellen);
            F201 = Math.Round(F201, stellen);
            F202 = Math.Round(F202, stellen);
            F203 = Math.Round(F203, stellen);
            F204 = Math.Round(F204, stellen);
            F205 = Math.Round(F205, stellen);
            F220 = Math.Round(F220, stellen);
            F221 = Math.Round(F221, stellen);
            F222 = Math.Round(F222, stellen);
            F223 = Math.Round(F223, stellen);
            F224 = Math.Round(F224, stellen);
            F225 = Math.Round(F225, stellen);
            F226 = Math.Round(F226, stellen);
            F240 = Math.Round(F240, stellen);
            F241 = Math.Round(F241, stellen);
            F40 = Math.Round(F40, stellen);
            F60 = Math.Round(F60, stellen);
            F80 = Math.Round(F80, stellen);
            FC = Math.Round(FC, stellen);
            FDHEP = Math.Round(FDHEP, stellen);
            FG = Math.Round(FG, stellen);
            FK = Math.Round(FK, stellen);
            FL = Math.Round(FL, stellen);
            FM = Math.Round(FM, stellen);
            FO3 = Math.Round(FO3, stellen);
            FO6 = Math.Round(FO6, stellen);
            FP = Math.Round(FP, stellen);
            FS = Math.Round(FS, stellen);
            FSUP = Math.Round(FSUP, stellen);
            FU = Math.Round(FU, stellen);
            GCAL = Math.Round(GCAL, stellen);
            GCALZB = Math.Round(GCALZB, stellen);
            GJ = Math.Round(GJ, stellen);
            GJZB = Math.Round(GJZB, stellen);
            GKB = Math.Round(GKB, stellen);
            GMKO = Math.Round(GMKO, stellen);
            GMKOV = Math.Round(GMKOV, stellen);
            KA = Math.Round(KA, stellen);
            KAM = Math.Round(KAM, stellen);
            KAS = Math.Round(KAS, stellen);
            KAX = Math.Round(KAX, stellen);
            KBC = Math.Round(KBC, stellen);
            KBH = Math.Round(KBH, stellen);
            KBL = Math.Round(KBL, stellen);
            KBN = Math.Round(KBN, stellen);
            KBP = Math.Round(KBP, stellen);
            KBU = Math.Round(KBU, stellen);
            KBW = Math.Round(KBW, stellen);
            KD = Math.Round(KD, stellen);
            KDL = Math.Round(KDL, stellen);
            KDM = Math.Round(KDM, stellen);
            KDS = Math.Round(KDS, stellen);
            KM = Math.Round(KM, stellen);
            KMD = Math.Round(KMD, stellen);
            KMF = Math.Round(KMF, stellen);
            KMG = Math.Round(KMG, stellen);
            KMT = Math.Round(KMT, stellen);
            KP = Math.Round(KP, stellen);
            KPG = Math.Round(KPG, stellen);
            KPON = Math.Round(KPON, stellen);
            KPOR = Math.Round(KPOR, stellen);
            KPS = Math.Round(KPS, stellen);
            MCA = Math.Round(MCA, stellen);
            MCL = Math.Round(MCL, stellen);
            MCU = Math.Round(MCU, stellen);
            MF = Math.Round(MF, stellen);
            MFE = Math.Round(MFE, stellen);
            MJ = Math.Round(MJ, stellen);
            MK = Math.Round(MK, stellen);
            MMG = Math.Round(MMG, stellen);
            MMN = Math.Round(MMN, stellen);
            MNA = Math.Round(MNA, stellen);
            MP = Math.Round(MP, stellen);
            this.MS = Math.Round(this.MS, stellen);
            MSE = Math.Round(MSE, stellen);
            MZN = Math.Round(MZN, stellen);
            VA = Math.Round(VA, stellen);
            VAC = Math.Round(VAC, stellen);
            VAR = Math.Round(VAR, stellen);
            VB1 = Math.Round(VB1, stellen);
            VB12 = Math.Round(VB12, stellen);
            VB2 = Math.Round(VB2, stellen);
            VB3 = Math.Round(VB3, stellen);
            VB3A = Math.Round(VB3A, stellen);
            VB5 = Math.Round(VB5, stellen);
            VB6 = Math.Round(VB6, stellen);
            VB7 = Math.Round(VB7, stellen);
            VB9G = Math.Round(VB9G, stellen);
            VC = Math.Round(VC, stellen);
            VD = Math.Round(VD, stellen);
            VE = Math.Round(VE, stellen);
            VEAT = Math.Round(VEAT, stellen);
            VK = Math.Round(VK, stellen);
            ZA = Math.Round(ZA, stellen);
            ZB = Math.Round(ZB, stellen);
            ZE = Math.Round(ZE, stellen);
            ZF = Math.Round(ZF, stellen);
            ZK = Math.Round(ZK, stellen);
            ZKZB = Math.Round(ZKZB, stellen);
            ZM = Math.Round(ZM, stellen);
            ZO = Math.Round(ZO, stellen);
            ZW = Math.Round(ZW, stellen);
            // Derived values are rebuilt from the rounded nutrients and are always rounded to one
            // decimal by their own F_ helpers, whatever stellen was.
            relativewerteNeuBerechnen();
            prozentwerteNeuBerechnen();
        }

        /// <summary>
        /// Copies the current values into a new dictionary keyed by the exact property names; later
        /// changes to the object do not alter the returned dictionary. Unlike the arithmetic
        /// methods it includes GFPS and the P-prefixed and QF182 fields, so InhaltstoffeSetzen can
        /// restore a complete snapshot; GP is not among the keys.
        /// </summary>
        public Dictionary<string, double> NewInhaltstoffeDictionary()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so each literal must
            // appear once; a key added here needs the same spelling in InhaltstoffeSetzen, which
            // reads by exact key.
            Dictionary<string, double> werte = new Dictionary<string, double>();
            werte.Add("EALA", EALA);
            werte.Add("EARG", EARG);
            werte.Add("EASP", EASP);
            werte.Add("ECYS", ECYS);
            werte.Add("EEA", EEA);
            werte.Add("EGLU", EGLU);
            werte.Add("EGLY", EGLY);
            werte.Add("EH", EH);
            werte.Add("EHIS", EHIS);
            werte.Add("EILE", EILE);
            werte.Add("ELEU", ELEU);
            werte.Add("ELYS", ELYS);
            werte.Add("EMET", EMET);
            werte.Add("ENA", ENA);
            werte.Add("EP", EP);
            werte.Add("EPHE", EPHE);
            werte.Add("EPRO", EPRO);
            werte.Add("ESER", ESER);
            werte.Add("ETHR", ETHR);
            werte.Add("ETRP", ETRP);
            werte.Add("ETYR", ETYR);
            werte.Add("EVAL", EVAL);
            werte.Add("F100", F100);
            werte.Add("F120", F120);
            werte.Add("F140", F140);
            werte.Add("F141", F141);
            werte.Add("F150", F150);
            werte.Add("F151", F151);
            werte.Add("F160", F160);
            werte.Add("F161", F161);
            werte.Add("F162", F162);
            werte.Add("F164", F164);
            werte.Add("F170", F170);
            werte.Add("F171", F171);
            werte.Add("F180", F180);
            werte.Add("F181", F181);
            werte.Add("F182", F182);
            werte.Add("F183", F183);
            werte.Add("F184", F184);
            werte.Add("F193", F193);
            werte.Add("F200", F200);
            werte.Add("F201", F201);
            werte.Add("F202", F202);
            werte.Add("F203", F203);
            werte.Add("F204", F204);
            werte.Add("F205", F205);
            werte.Add("F220", F220);
            werte.Add("F221", F221);
            werte.Add("F222", F222);
            werte.Add("F223", F223);
            werte.Add("F224", F224);
            werte.Add("F225", F225);
            werte.Add("F226", F226);
            werte.Add("F240", F240);
            werte.Add("F241", F241);
            werte.Add("F40", F40);
            werte.Add("F60", F60);
            werte.Add("F80", F80);
            werte.Add("FC", FC);
            werte.Add("FDHEP", FDHEP);
            werte.Add("FG", FG);
            werte.Add("FK", FK);
            werte.Add("FL", FL);
            werte.Add("FM", FM);
            werte.Add("FO3", FO3);
            werte.Add("FO6", FO6);
            werte.Add("FP", FP);
            werte.Add("FS", FS);
            werte.Add("FSUP", FSUP);
            werte.Add("FU", FU);
            werte.Add("GCAL", GCAL);
            werte.Add("GCALZB", GCALZB);
            // GFPS is placed in alphabetical order here; the order of Add calls has no effect on
            // lookups.
            werte.Add("GFPS", GFPS);
            werte.Add("GJ", GJ);
            werte.Add("GJZB", GJZB);
            werte.Add("GKB", GKB);
            werte.Add("GMKO", GMKO);
            werte.Add("GMKOV", GMKOV);
            werte.Add("KA", KA);
            werte.Add("KAM", KAM);
            werte.Add("KAS", KAS);
            werte.Add("KAX", KAX);
            werte.Add("KBC", KBC);
            werte.Add("KBH", KBH);
            werte.Add("KBL", KBL);
            werte.Add("KBN", KBN);
            werte.Add("KBP", KBP);
            werte.Add("KBU", KBU);
            werte.Add("KBW", KBW);
            werte.Add("KD", KD);
            werte.Add("KDL", KDL);
            werte.Add("KDM", KDM);
            werte.Add("KDS", KDS);
            werte.Add("KM", KM);
            werte.Add("KMD", KMD);
            werte.Add("KMF", KMF);
            werte.Add("KMG", KMG);
            werte.Add("KMT", KMT);
            werte.Add("KP", KP);
            werte.Add("KPG", KPG);
            werte.Add("KPON", KPON);
            werte.Add("KPOR", KPOR);
            werte.Add("KPS", KPS);
            werte.Add("MCA", MCA);
            werte.Add("MCL", MCL);
            werte.Add("MCU", MCU);
            werte.Add("MF", MF);
            werte.Add("MFE", MFE);
            werte.Add("MJ", MJ);
            werte.Add("MK", MK);
            werte.Add("MMG", MMG);
            werte.Add("MMN", MMN);
            werte.Add("MNA", MNA);
            werte.Add("MP", MP);
            werte.Add("MS", this.MS);
            werte.Add("MSE", MSE);
            werte.Add("MZN", MZN);
            // The ratio fields are exported with their stored values, which match the nutrients
            // only if prozentwerteNeuBerechnen ran after the last raw change.
            werte.Add("PB", PB);
            werte.Add("PE", PE);
            werte.Add("PF", PF);
            werte.Add("PF182", PF182);
            werte.Add("PF183", PF183);
            werte.Add("PFP", PFP);
            werte.Add("PFS", PFS);
            werte.Add("PFU", PFU);
            werte.Add("PK", PK);
            werte.Add("PKB", PKB);
            werte.Add("PKD", PKD);
            werte.Add("PKDS", PKDS);
            werte.Add("PKM", PKM);
            werte.Add("PKMD", PKMD);
            werte.Add("QF182", QF182);
            werte.Add("VA", VA);
            werte.Add("VAC", VAC);
            werte.Add("VAR", VAR);
            werte.Add("VB1", VB1);
            werte.Add("VB12", VB12);
            werte.Add("VB2", VB2);
            werte.Add("VB3", VB3);
            werte.Add("VB3A", VB3A);
            werte.Add("VB5", VB5);
            werte.Add("VB6", VB6);
            werte.Add("VB7", VB7);
            werte.Add("VB9G", VB9G);
            werte.Add("VC", VC);
            werte.Add("VD", VD);
            werte.Add("VE", VE);
            werte.Add("VEAT", VEAT);
            werte.Add("VK", VK);
            werte.Add("ZA", ZA);
            werte.Add("ZB", ZB);
            werte.Add("ZE", ZE);
            werte.Add("ZF", ZF);
            werte.Add("ZK", ZK);
            werte.Add("ZKZB", ZKZB);
            werte.Add("ZM", ZM);
            werte.Add("ZO", ZO);
            werte.Add("ZW", ZW);
            return werte;
        }

        /// <summary>
        /// Assigns each listed property from dict by exact key. The indexer throws
        /// KeyNotFoundException on the first missing key, leaving earlier properties assigned and
        /// later ones untouched, so a partial dictionary leaves the object half-updated. Extra keys
        /// are ignored and a null dict throws NullReferenceException. No refresh method runs, which
        /// keeps a snapshot from NewInhaltstoffeDictionary exact, derived fields included.
        /// </summary>
        public void InhaltstoffeSetzen(Dictionary<string, double> dict)
        {
            EALA = dict["EALA"];
            EARG = dict["EARG"];
            EASP = dict["EASP"];
            ECYS = dict["ECYS"];
            EEA = dict["EEA"];
            EGLU = dict["EGLU"];
            EGLY = dict["EGLY"];
            EH = dict["EH"];
            EHIS = dict["EHIS"];
            EILE = dict["EILE"];
            ELEU = dict["ELEU"];
            ELYS = dict["ELYS"];
            EMET = dict["EMET"];
            ENA = dict["ENA"];
            EP = dict["EP"];
            EPHE = dict["EPHE"];
            EPRO = dict["EPRO"];
            ESER = dict["ESER"];
            ETHR = dict["ETHR"];
            ETRP = dict["ETRP"];
            ETYR = dict["ETYR"];
            EVAL = dict["EVAL"];
            F100 = dict["F100"];
            F120 = dict["F120"];
            F140 = dict["F140"];
            F141 = dict["F141"];
            F150 = dict["F150"];
            F151 = dict["F151"];
            F160 = dict["F160"];
            F161 = dict["F161"];
            F162 = dict["F162"];
            F164 = dict["F164"];
            F170 = dict["F170"];
            F171 = dict["F171"];
            F180 = dict["F180"];
            F181 = dict["F181"];
            F182 = dict["F182"];
            F183 = dict["F183"];
            F184 = dict["F184"];
            F193 = dict["F193"];
            F200 = dict["F200"];
            F201 = dict["F201"];
            F202 = dict["F202"];
            F203 = dict["F203"];
            F204 = dict["F204"];
            F205 = dict["F205"];
            F220 = dict["F220"];
            F221 = dict["F221"];
            F222 = dict["F222"];
            F223 = dict["F223"];
            F224 = dict["F224"];
            F225 = dict["F225"];
            F226 = dict["F226"];
            F240 = dict["F240"];
            F241 = dict["F241"];
            F40 = dict["F40"];
            F60 = dict["F60"];
            F80 = dict["F80"];
            FC = dict["FC"];
            FDHEP = dict["FDHEP"];
            FG = dict["FG"];
            FK = dict["FK"];
            FL = dict["FL"];
            FM = dict["FM"];
            FO3 = dict["FO3"];
            FO6 = dict["FO6"];
            FP = dict["FP"];
            FS = dict["FS"];
            FSUP = dict["FSUP"];
            FU = dict["FU"];
            GCAL = dict["GCAL"];
            GCALZB = dict["GCALZB"];
            // GFPS is restored from the dictionary instead of being recomputed from FP and FS.
            GFPS = dict["GFPS"];
            GJ = dict["GJ"];
            GJZB = dict["GJZB"];
            GKB = dict["GKB"];
            GMKO = dict["GMKO"];
            GMKOV = dict["GMKOV"];
            KA = dict["KA"];
            KAM = dict["KAM"];
            KAS = dict["KAS"];
            KAX = dict["KAX"];
            KBC = dict["KBC"];
            KBH = dict["KBH"];
            KBL = dict["KBL"];
            KBN = dict["KBN"];
            KBP = dict["KBP"];
            KBU = dict["KBU"];
            KBW = dict["KBW"];
            KD = dict["KD"];
            KDL = dict["KDL"];
            KDM = dict["KDM"];
            KDS = dict["KDS"];
            KM = dict["KM"];
            KMD = dict["KMD"];
            KMF = dict["KMF"];
            KMG = dict["KMG"];
            KMT = dict["KMT"];
            KP = dict["KP"];
            KPG = dict["KPG"];
            KPON = dict["KPON"];
            KPOR = dict["KPOR"];
            KPS = dict["KPS"];
            MCA = dict["MCA"];
            MCL = dict["MCL"];
            MCU = dict["MCU"];
            MF = dict["MF"];
            MFE = dict["MFE"];
            MJ = dict["MJ"];
            MK = dict["MK"];
            MMG = dict["MMG"];
            MMN = dict["MMN"];
            MNA = dict["MNA"];
            MP = dict["MP"];
            this.MS = dict["MS"];
            MSE = dict["MSE"];
            MZN = dict["MZN"];
            // PB through QF182 are taken as stored; a hand-built dictionary can leave them
            // inconsistent with the nutrients until prozentwerteNeuBerechnen runs.
            PB = dict["PB"];
            PE = dict["PE"];
            PF = dict["PF"];
            PF182 = dict["PF182"];
            PF183 = dict["PF183"];
            PFP = dict["PFP"];
            PFS = dict["PFS"];
            PFU = dict["PFU"];
            PK = dict["PK"];
            PKB = dict["PKB"];
            PKD = dict["PKD"];
            PKDS = dict["PKDS"];
            PKM = dict["PKM"];
            PKMD = dict["PKMD"];
            QF182 = dict["QF182"];
            VA = dict["VA"];
            VAC = dict["VAC"];
            VAR = dict["VAR"];
            VB1 = dict["VB1"];
            VB12 = dict["VB12"];
            VB2 = dict["VB2"];
            VB3 = dict["VB3"];
            VB3A = dict["VB3A"];
            VB5 = dict["VB5"];
            VB6 = dict["VB6"];
            VB7 = dict["VB7"];
            VB9G = dict["VB9G"];
            VC = dict["VC"];
            VD = dict["VD"];
            VE = dict["VE"];
            VEAT = dict["VEAT"];
            VK = dict["VK"];
            ZA = dict["ZA"];
            ZB = dict["ZB"];
            ZE = dict["ZE"];
            ZF = dict["ZF"];
            ZK = dict["ZK"];
            ZKZB = dict["ZKZB"];
            ZM = dict["ZM"];
            ZO = dict["ZO"];
            ZW = dict["ZW"];
        }

        /// <summary>
        /// Rebuilds LM_Schluessel from LM_Vollschluessel and refreshes the derived values;
        /// berechneNeu ends with this call for recipes and plain foods alike.
        /// </summary>
        public void LebensmittelVervollstaendigen()
        {
            // IndexOf returns -1 when there is no '-', and Substring(0) then keeps the whole
            // string; with "12-345" the position is 2 and the result is "345". Only the first '-'
            // splits, so "1-2-3" gives "2-3". A null LM_Vollschluessel throws
            // NullReferenceException here.
            int trennerPosition = LM_Vollschluessel.IndexOf('-');
            LM_Schluessel = LM_Vollschluessel.Substring(trennerPosition + 1);
            // prozentwerteNeuBerechnen reads none of the fields this call writes, so the order of
            // these two calls does not change the results.
            relativewerteNeuBerechnen();
            prozentwerteNeuBerechnen();
        }

        /// <summary>
        /// (ZK − KAM) / 12000 rounded to one decimal: ZK 30000 and KAM 6000 give 24000 / 12000 =
        /// 2.0. A KAM larger than ZK gives a negative result, which is stored as is.
        /// </summary>
        private double F_GKB()
        {
            double wert = (ZK - KAM) / 12000d;
            return Math.Round(wert, 1);
        }

        /// <summary>
        /// Takes the smaller of MNA / 23 and MCL / 35.5 and multiplies it by 58.5: MNA 400 and MCL
        /// 710 give min(17.39, 20) × 58.5 ≈ 1017.4. If either input is 0 the product is 0 and the
        /// current GMKO is kept, only rounded, so a stored or summed GMKO survives. Unlike the
        /// other helpers it writes GMKO itself before returning it.
        /// </summary>
        private double F_GMKO()
        {
            double kochsalz = Math.Min(MNA / 23d, MCL / 35.5) * 58.5;
            // Exact comparison with 0d: any non-zero product, however small, replaces the stored
            // value.
            if (kochsalz != 0d)
            {
                GMKO = kochsalz;
            }
            // Rounding applies on both branches, so even a kept value is normalised to one
            // decimal.
            GMKO = Math.Round(GMKO, 1);
            return GMKO;
        }

        /// <summary>
        /// MNA × 2.5 rounded to one decimal, so MNA 400 gives 1000.0. It reads only MNA and changes
        /// no field.
        /// </summary>
        public double F_GMKOV()
        {
            return Math.Round(MNA * 2.5, 1);
        }

        /// <summary>
        /// FP / FS rounded to one decimal, or 0 when FS is exactly 0, which avoids storing Infinity
        /// or NaN; FP 5 and FS 2 give 2.5. A negative FS is still divided by.
        /// </summary>
        private double F_GFPS()
        {
            double quotient = FS != 0d ? FP / FS : 0d;
            return Math.Round(quotient, 1);
        }

        /// <summary>
        /// 1.7 × ZE / GJZB rounded to one decimal, or 0 when GJZB is 0 or negative: ZE 20 and GJZB
        /// 100 give 0.34, stored as 0.3. The other percentage helpers below use the same guard and
        /// rounding with other factors and sources.
        /// </summary>
        private double F_PE()
        {
            return GJZB > 0d ? Math.Round(1.7 * ZE / GJZB, 1) : 0d;
        }

        /// <summary>
        /// Factor 3.7 on ZF: ZF 10 and GJZB 100 give 0.37, stored as 0.4.
        /// </summary>
        private double F_PF()
        {
            return GJZB > 0d ? Math.Round(3.7 * ZF / GJZB, 1) : 0d;
        }

        /// <summary>
        /// Factor 0.8 on ZB: ZB 50 and GJZB 100 give 0.4.
        /// </summary>
        private double F_PB()
        {
            return GJZB > 0d ? Math.Round(0.8 * ZB / GJZB, 1) : 0d;
        }

        /// <summary>
        /// (1.7 × ZK − 0.7 × KA) / GJZB: ZK 100, KA 50 and GJZB 1000 give (170 − 35) / 1000 =
        /// 0.135, stored as 0.1. A large KA makes the result negative, and it is stored that way.
        /// </summary>
        private double F_PK()
        {
            return GJZB > 0d ? Math.Round((1.7 * ZK - 0.7 * KA) / GJZB, 1) : 0d;
        }

        /// <summary>
        /// F_PK's numerator plus 0.8 × ZB over the same GJZB, computed from the raw fields and not
        /// as PK + PB. With ZK 100, KA 50, ZB 50 and GJZB 1000 it gives 0.175, stored as 0.2, while
        /// PK is 0.1 and PB 0.0, so PKB can differ from the sum of the rounded parts.
        /// </summary>
        private double F_PKB()
        {
            return GJZB > 0d ? Math.Round((1.7 * ZK - 0.7 * KA + 0.8 * ZB) / GJZB, 1) : 0d;
        }

        /// <summary>
        /// 1.7 × KD / GJZB: KD 10 and GJZB 17 give 1.0.
        /// </summary>
        private double F_PKD()
        {
            return GJZB > 0d ? Math.Round(1.7 * KD / GJZB, 1) : 0d;
        }

        /// <summary>
        /// Same factor on KDS: KDS 5 and GJZB 17 give 0.5.
        /// </summary>
        private double F_PKDS()
        {
            return GJZB > 0d ? Math.Round(1.7 * KDS / GJZB, 1) : 0d;
        }

        /// <summary>
        /// Same factor on KM; zero or negative GJZB yields 0 rather than a division result.
        /// </summary>
        private double F_PKM()
        {
            return GJZB > 0d ? Math.Round(1.7 * KM / GJZB, 1) : 0d;
        }

        /// <summary>
        /// Same factor on KMD: KMD 20 and GJZB 34 give 1.0.
        /// </summary>
        private double F_PKMD()
        {
            return GJZB > 0d ? Math.Round(1.7 * KMD / GJZB, 1) : 0d;
        }

        /// <summary>
        /// 3.7 × FP / GJZB: FP 10 and GJZB 37 give 1.0. The next four helpers differ only in the
        /// source field.
        /// </summary>
        private double F_PFP()
        {
            return GJZB > 0d ? Math.Round(3.7 * FP / GJZB, 1) : 0d;
        }

        /// <summary>
        /// Factor 3.7 on FU: FU 5 and GJZB 37 give 0.5.
        /// </summary>
        private double F_PFU()
        {
            return GJZB > 0d ? Math.Round(3.7 * FU / GJZB, 1) : 0d;
        }

        /// <summary>
        /// Factor 3.7 on FS with the usual GJZB guard.
        /// </summary>
        private double F_PFS()
        {
            return GJZB > 0d ? Math.Round(3.7 * FS / GJZB, 1) : 0d;
        }

        /// <summary>
        /// Factor 3.7 on F182: F182 2 and GJZB 74 give 0.1.
        /// </summary>
        private double F_PF182()
        {
            return GJZB > 0d ? Math.Round(3.7 * F182 / GJZB, 1) : 0d;
        }

        /// <summary>
        /// Factor 3.7 on F183 with the same guard and rounding.
        /// </summary>
        private double F_PF183()
        {
            return GJZB > 0d ? Math.Round(3.7 * F183 / GJZB, 1) : 0d;
        }

        /// <summary>
        /// F182 / F183 rounded to one decimal, guarded on F183 &gt; 0 instead of GJZB: F182 6 and
        /// F183 2 give 3.0, while F183 of 0 or below gives 0.
        /// </summary>
        private double F_QF182()
        {
            return F183 > 0d ? Math.Round(F182 / F183, 1) : 0d;
        }

        /// <summary>
        /// Refreshes GMKO, GMKOV and GKB. Each reads only raw fields (MNA, MCL, ZK, KAM) and, for
        /// GMKO, its own current value, so the three assignments could run in any order.
        /// Hinzurechnen, Runden and LebensmittelVervollstaendigen call it.
        /// </summary>
        public void relativewerteNeuBerechnen()
        {
            // F_GMKO has already stored GMKO; this assignment writes the same value again, so the
            // change tracker receives the GMKO notification twice.
            GMKO = F_GMKO();
            GMKOV = F_GMKOV();
            GKB = F_GKB();
        }

        /// <summary>
        /// Fills summary fields from their parts: FDHEP, ZKZB and FSUP as plain sums, GJZB as GJ +
        /// 0.008 × ZB and GCALZB from GJZB. GJ 1000 and ZB 500 give GJZB 1004 and GCALZB ≈ 239.96.
        /// Nothing here is rounded, and prozentwerteNeuBerechnen must run afterwards for the ratios
        /// to use the new GJZB.
        /// </summary>
        public void vorV1_8_4_fehlendeNaehrstoffeBerechnen()
        {
            FDHEP = F205 + F226;
            ZKZB = ZK + ZB + KPON;
            FSUP = FS + FU + FP;
            // GJZB has to be assigned before GCALZB, which reads it on the next line; swapping
            // them would divide the old GJZB.
            GJZB = GJ + 0.008 * ZB;
            GCALZB = GJZB / 4.184;
        }

        /// <summary>
        /// Recomputes GFPS, the percentage fields and QF182 from the current values; the helpers do
        /// not read one another's results, so the order of assignments carries no meaning. Every
        /// percentage helper divides by GJZB and yields 0 when it is not positive, so a food with
        /// GJZB 0 shows 0 for every P-prefixed field.
        /// </summary>
        public void prozentwerteNeuBerechnen()
        {
            GFPS = F_GFPS();
            PB = F_PB();
            PE = F_PE();
            PF = F_PF();
            PK = F_PK();
            PKB = F_PKB();
            PKD = F_PKD();
            PKDS = F_PKDS();
            PKM = F_PKM();
            PKMD = F_PKMD();
            PFP = F_PFP();
            PFU = F_PFU();
            PFS = F_PFS();
            PF182 = F_PF182();
            PF183 = F_PF183();
            QF182 = F_QF182();
        }

        /// <summary>
        /// For a recipe with a non-negative total weight and at least one food entry, replaces the
        /// nutrients with the weight-averaged ingredient values and inherits additives; any other
        /// food only gets its key and derived values refreshed. Any exception, including a
        /// NullReferenceException when IstRezept is set but Rezept is null, is rethrown as
        /// InvalidOperationException with the original as inner exception, and changes made before
        /// the failure stay on the object.
        /// </summary>
        public void berechneNeu()
        {
            try
            {
                // && short-circuits, so Rezept is read only when IstRezept is set and
                // Gesamtgewicht.Value only when HasValue is true. A negative stored weight skips
                // the mix and keeps the current values.
                if (IstRezept && Rezept.Gesamtgewicht.HasValue && Rezept.Gesamtgewicht.Value >= 0d)
                {
                    // Marks the first ingredient, for which vererbeZusatzstoffe replaces the
                    // additive set instead of merging into it.
                    bool ersterEintrag = true;
                    // Only RZ_Aufbau entries of type RZ_Aufbau_Lebensmittel count as ingredients;
                    // other entry types are ignored for weights and nutrients. The list is
                    // materialised because it may be walked twice below.
                    List<RZ_Aufbau_Lebensmittel> zutaten = Rezept.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().ToList();
                    // A recipe without ingredient entries keeps its current values and goes
                    // straight to LebensmittelVervollstaendigen.
                    if (zutaten.Count > 0)
                    {
                        double gesamtgewicht = Rezept.Gesamtgewicht.Value;
                        // Given the >= 0 check above, this branch runs exactly for a stored weight
                        // of 0: the total becomes the sum of all ingredient amounts, negative ones
                        // included, and is written back to the recipe. Amounts 200 and 300 give
                        // 500, and with PersonenAnzahl 2, GP becomes 250.
                        if (gesamtgewicht <= 0d)
                        {
                            gesamtgewicht = 0d;
                            foreach (RZ_Aufbau_Lebensmittel zutat in zutaten)
                            {
                                gesamtgewicht += zutat.Menge;
                            }
                            Rezept.Gesamtgewicht = gesamtgewicht;
                            // A PersonenAnzahl of 0 or below is changed to 1 and stored on the
                            // recipe, which also keeps the division below from dividing by zero.
                            if (Rezept.PersonenAnzahl <= 0)
                            {
                                Rezept.PersonenAnzahl = 1;
                            }
                            // GP is assigned only when the total is derived here; a stored
                            // positive total leaves GP unchanged.
                            GP = gesamtgewicht / Rezept.PersonenAnzahl;
                        }
                        // A derived total of 0 or below (all amounts 0, or negatives outweighing
                        // positives) skips the mix and keeps the current nutrient values and
                        // additives.
                        if (gesamtgewicht > 0d)
                        {
                            // Clears every listed nutrient so the loop can accumulate from zero;
                            // GP and the ratio fields are not cleared, and the ratios are rebuilt
                            // by each Hinzurechnen call.
                            Multiplizieren(0d);
                            foreach (RZ_Aufbau_Lebensmittel zutat in zutaten)
                            {
                                // Override entries hand on the additives of their override object
                                // rather than those of the underlying food, while the nutrient
                                // values below come from BLS_LebensmittelMenge for both kinds of
                                // entry.
                                if (zutat is RZ_Aufbau_LebensmittelOverride)
                                {
                                    vererbeZusatzstoffe(ersterEintrag, ((RZ_Aufbau_LebensmittelOverride)zutat).BLS_LebensmittelOverride.Zusatzstoffe);
                                }
                                else
                                {
                                    vererbeZusatzstoffe(ersterEintrag, zutat.BLS_LebensmittelMenge.Zusatzstoffe);
                                }
                                // Cleared after the first entry whatever its amount, so an entry
                                // with negative Menge still counts as the first for additive
                                // handling.
                                ersterEintrag = false;
                                // Negative amounts add no nutrients although they were counted in
                                // a derived total; an amount of 0 adds nothing but still triggers
                                // the derived-value refresh inside Hinzurechnen.
                                if (zutat.Menge >= 0d)
                                {
                                    // Share of this ingredient in the total: Menge 200 of 500
                                    // gives 0.4. Shares add up to 1 only when the total equals the
                                    // sum of the amounts, as it does when derived above; a stored
                                    // total of 1000 with amounts summing to 500 halves every
                                    // nutrient.
                                    double anteil = zutat.Menge / gesamtgewicht;
                                    // The cast throws InvalidCastException, wrapped by the catch
                                    // below, if the ingredient food is another kind of
                                    // BLS_Lebensmittel.
                                    Hinzurechnen(anteil, (BLS_LM_Inhaltstoffe)zutat.BLS_LebensmittelMenge);
                                }
                            }
                        }
                    }
                }
                // Runs for recipes and plain foods and after the mix, so the key and the derived
                // values reflect the new totals.
                LebensmittelVervollstaendigen();
            }
            catch (Exception ex)
            {
                // The message text is fixed; the actual cause is available only through
                // InnerException.
                throw new InvalidOperationException("Fehler bei Neuberechnung der Lebensmittel", ex);
            }
        }

        /// <summary>
        /// Merges one ingredient's additives into this food and into each of its overrides. For the
        /// first ingredient the food's set is replaced by the ingredient's; for later ones dominant
        /// additives are added and non-dominant ones missing from the ingredient are dropped. Over
        /// a whole recipe this keeps each dominant additive of any ingredient plus the non-dominant
        /// ones found in all ingredients: ingredients {a, D} and {a, b} with D dominant give {a,
        /// D}.
        /// </summary>
        public void vererbeZusatzstoffe(bool ersterEintrag, EntityCollection<Zusatzstoffe> zusatzstoffe)
        {
            if (ersterEintrag)
            {
                // Walks a snapshot of the source so that changes made to the additive collections
                // during the loop cannot disturb the enumeration.
                foreach (Zusatzstoffe zusatzstoff in zusatzstoffe.ToList())
                {
                    // The Contains check keeps an additive from being added twice when the food
                    // already has it.
                    if (!this.Zusatzstoffe.Contains(zusatzstoff))
                    {
                        this.Zusatzstoffe.Add(zusatzstoff);
                    }
                }
                // Second pass removes additives the first ingredient lacks, dominant ones
                // included; it walks a ToList copy because this.Zusatzstoffe is modified inside
                // the loop.
                foreach (Zusatzstoffe zusatzstoff in this.Zusatzstoffe.ToList())
                {
                    if (!zusatzstoffe.Contains(zusatzstoff))
                    {
                        this.Zusatzstoffe.Remove(zusatzstoff);
                    }
                }
            }
            else
            {
                // Dominant additives of a later ingredient are added even if earlier ingredients
                // lacked them; non-dominant ones are never added after the first ingredient.
                // ToList materialises the query before the set grows.
                List<Zusatzstoffe> neueDominante = zusatzstoffe.Where(zs => !this.Zusatzstoffe.Contains(zs) && zs.Ist_Dominant).ToList();
                foreach (Zusatzstoffe zusatzstoff in neueDominante)
                {
                    this.Zusatzstoffe.Add(zusatzstoff);
                }
                // Non-dominant additives missing from this ingredient are dropped; a dominant one
                // stays once present, whatever later ingredients contain.
                List<Zusatzstoffe> wegfallende = this.Zusatzstoffe.Where(zs => !zusatzstoffe.Contains(zs) && !zs.Ist_Dominant).ToList();
                foreach (Zusatzstoffe zusatzstoff in wegfallende)
                {
                    this.Zusatzstoffe.Remove(zusatzstoff);
                }
            }

            // Each override gets the same merge, with one difference on the first ingredient: its
            // removal pass only looks at non-dominant additives, so the override's own dominant
            // additives survive even when the first ingredient lacks them.
            foreach (BLS_LebensmittelOverride lmo in this.BLS_LebensmittelOverride)
            {
                BLS_LebensmittelOverride ueberschreibung = lmo;
                if (ersterEintrag)
                {
                    // Adds the first ingredient's additives to the override, skipping those it
                    // already has.
                    foreach (Zusatzstoffe zusatzstoff in zusatzstoffe.ToList())
                    {
                        if (!ueberschreibung.Zusatzstoffe.Contains(zusatzstoff))
                        {
                            ueberschreibung.Zusatzstoffe.Add(zusatzstoff);
                        }
                    }
                    // Only non-dominant additives of the override are candidates for removal; the
                    // list is built before removing so the collection is not changed while being
                    // queried.
                    List<Zusatzstoffe> nichtDominante = ueberschreibung.Zusatzstoffe.Where(zs => !zs.Ist_Dominant).ToList();
                    foreach (Zusatzstoffe zusatzstoff in nichtDominante)
                    {
                        if (!zusatzstoffe.Contains(zusatzstoff))
                        {
                            ueberschreibung.Zusatzstoffe.Remove(zusatzstoff);
                        }
                    }
                    // continue skips the merge rules meant for later ingredients.
                    continue;
                }
                // For later ingredients the override follows the same add-dominant,
                // drop-non-dominant rules as the food itself.
                List<Zusatzstoffe> neueDominante = zusatzstoffe.Where(zs => !ueberschreibung.Zusatzstoffe.Contains(zs) && zs.Ist_Dominant).ToList();
                foreach (Zusatzstoffe zusatzstoff in neueDominante)
                {
                    ueberschreibung.Zusatzstoffe.Add(zusatzstoff);
                }
                List<Zusatzstoffe> wegfallende = ueberschreibung.Zusatzstoffe.Where(zs => !zusatzstoffe.Contains(zs) && !zs.Ist_Dominant).ToList();
                foreach (Zusatzstoffe zusatzstoff in wegfallende)
                {
                    ueberschreibung.Zusatzstoffe.Remove(zusatzstoff);
                }
            }
        }

        /// <summary>
        /// Recalculates every recipe that uses this food directly or through other recipes,
        /// depth-first, each one before the recipes that contain it. The stack starts with this
        /// food's own ID, so a chain of recipes leading back to it counts as a cycle. This food
        /// itself is not recalculated here.
        /// </summary>
        public void berechneNeuRekursiv()
        {
            Stack<int> vorherigeLebensmittel = new Stack<int>();
            vorherigeLebensmittel.Push(LM_ID);
            berechneNeuRekursiv(ref vorherigeLebensmittel);
        }

        /// <summary>
        /// For each recipe food that has this food as an ingredient, checks the current path for a
        /// cycle, recalculates it and then recurses into the recipes using it. With A in B and B in
        /// C the stack grows [A], [A, B], [A, B, C], and B is recalculated before C. The stack
        /// holds only the current path, so a recipe reached along two paths is recalculated once
        /// per path.
        /// </summary>
        private void berechneNeuRekursiv(ref Stack<int> vorherigeLebensmittel)
        {
            // Follows each usage entry to its recipe and that recipe's food; foods of other kinds
            // are dropped by OfType, and Distinct keeps a recipe that uses this food in several
            // entries from being visited twice in a row. The query is lazy and runs as the loop
            // walks it.
            IEnumerable<BLS_LM_Inhaltstoffe> verwendendeRezepte = this.RZ_Aufbau_Lebensmittel
                .Select(verwendung => verwendung.Rezept.BLS_LebensmittelMenge)
                .OfType<BLS_LM_Inhaltstoffe>()
                .Distinct();
            foreach (BLS_LM_Inhaltstoffe rezeptLebensmittel in verwendendeRezepte)
            {
                // Contains scans the whole stack, so any food on the current path, not only the
                // direct parent, raises the error; recipes recalculated before the throw keep
                // their new values.
                if (vorherigeLebensmittel.Contains(rezeptLebensmittel.LM_ID))
                {
                    throw new InvalidOperationException("Es gibt eine gegenseitige Abhängigkeit zwischen den Rezepten!");
                }
                // Pushed before the nested calls so they see this recipe on the path.
                vorherigeLebensmittel.Push(rezeptLebensmittel.LM_ID);
                rezeptLebensmittel.berechneNeu();
                rezeptLebensmittel.berechneNeuRekursiv(ref vorherigeLebensmittel);
                // Pop restores the path for the next sibling recipe; when an exception escapes,
                // the stack is abandoned together with the call.
                vorherigeLebensmittel.Pop();
            }
        }

        /// <summary>
        /// Recalculates this food after first recalculating each of its ingredients not yet listed,
        /// so ingredients are done before the recipes that contain them. berechneteLebensmittel
        /// collects the IDs handled during one run and is shared by all nested calls, so each food
        /// is recalculated at most once per list. errText collects messages about demoted recipes;
        /// null suppresses them.
        /// </summary>
        public void berechneNeuNichtberechnete(ref List<int> berechneteLebensmittel, ref string errText)
        {
            // An ID already in the list means this food has been done or is in progress further up
            // the call chain; returning here also ends cyclic ingredient chains.
            if (berechneteLebensmittel.Contains(LM_ID))
            {
                return;
            }
            // Added before recursing so that a cycle back to this food stops at the check above
            // instead of recursing without end.
            berechneteLebensmittel.Add(LM_ID);
            // Without a Rezept object the food cannot be mixed: a set IstRezept flag is cleared
            // and reported, so the berechneNeu call below takes the plain-food path.
            if (Rezept == null)
            {
                if (IstRezept)
                {
                    IstRezept = false;
                    // errText arrives by ref, so the appended line reaches the caller's own
                    // variable.
                    if (errText != null)
                    {
                        errText += "'" + LM_Name + "' ist kein gültiges Rezept und wird zum Lebensmittel heruntergestuft\n\r";
                    }
                }
            }
            else
            {
                // Distinct ingredient foods of the recipe's food entries; an ingredient used in
                // several entries is visited once.
                IEnumerable<BLS_Lebensmittel> zutaten = Rezept.RZ_Aufbau
                    .OfType<RZ_Aufbau_Lebensmittel>()
                    .Select(eintrag => eintrag.BLS_LebensmittelMenge)
                    .Distinct();
                foreach (BLS_LM_Inhaltstoffe zutat in zutaten.OfType<BLS_LM_Inhaltstoffe>())
                {
                    // Ingredients whose LM_Sammlung.Typ is "B" are not recalculated, but their
                    // stored values are still used when this recipe is mixed.
                    if (!berechneteLebensmittel.Contains(zutat.LM_ID) && zutat.LM_Sammlung.Typ != "B")
                    {
                        zutat.berechneNeuNichtberechnete(ref berechneteLebensmittel, ref errText);
                    }
                }
            }
            // Runs after the ingredients so the mix reads their refreshed values; failures are
            // wrapped inside berechneNeu.
            berechneNeu();
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double GCAL
        {
            // Returns the stored field; nothing is computed on read. No F_ helper reads GCAL, and
            // GCALZB is not derived from it in this class.
            get
            {
                return _GCAL;
            }
            set
            {
                // ReportPropertyChanging precedes the field write and ReportPropertyChanged
                // follows it, the pairing the Entity Framework change tracker relies on; every
                // setter in this class uses it. StructuralObject.SetValidValue passes a double
                // through unchanged.
                ReportPropertyChanging("GCAL");
                _GCAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GCAL");
            }
        }
        /// <summary>
        /// Backing field; the bulk methods reach it only through the property, so their updates are
        /// always reported.
        /// </summary>
        private double _GCAL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double GJ
        {
            // Source of GJZB in vorV1_8_4_fehlendeNaehrstoffeBerechnen (GJ + 0.008 × ZB); no other
            // derived value reads it, so a new GJ reaches the percentage fields only after both
            // that method and prozentwerteNeuBerechnen run.
            get
            {
                return _GJ;
            }
            set
            {
                ReportPropertyChanging("GJ");
                // The setter reports the change even when the new value equals the old one.
                _GJ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GJ");
            }
        }
        private double _GJ;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ZW
        {
            // Read by no derived calculation; it is only scaled, summed, rounded, compared and
            // copied through the dictionary methods.
            get
            {
                return _ZW;
            }
            set
            {
                ReportPropertyChanging("ZW");
                _ZW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZW");
            }
        }
        private double _ZW;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ZE
        {
            // Numerator of F_PE; PE follows a new value only after prozentwerteNeuBerechnen runs.
            get
            {
                return _ZE;
            }
            set
            {
                ReportPropertyChanging("ZE");
                _ZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZE");
            }
        }
        private double _ZE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ZF
        {
            // Feeds F_PF only; PF changes only when prozentwerteNeuBerechnen runs.
            get
            {
                return _ZF;
            }
            set
            {
                ReportPropertyChanging("ZF");
                _ZF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZF");
            }
        }
        private double _ZF;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ZK
        {
            // Read by F_GKB, F_PK and F_PKB and summed into ZKZB by
            // vorV1_8_4_fehlendeNaehrstoffeBerechnen, so a change here matters to both refresh
            // methods.
            get
            {
                return _ZK;
            }
            set
            {
                ReportPropertyChanging("ZK");
                _ZK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZK");
            }
        }
        private double _ZK;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ZB
        {
            // Read by F_PB and F_PKB, and in vorV1_8_4_fehlendeNaehrstoffeBerechnen by both the
            // ZKZB sum and the GJZB term 0.008 × ZB, so ZB 500 adds 4 to GJZB.
            get
            {
                return _ZB;
            }
            set
            {
                ReportPropertyChanging("ZB");
                _ZB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZB");
            }
        }
        private double _ZB;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ZM
        {
            // No F_ helper reads it; a change leaves every derived field as it is, though the
            // arithmetic and dictionary methods still include it.
            get
            {
                return _ZM;
            }
            set
            {
                ReportPropertyChanging("ZM");
                _ZM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZM");
            }
        }
        private double _ZM;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ZO
        {
            // Stored as given; for recipes berechneNeu fills it with the share-weighted sum of the
            // ingredients' values.
            get
            {
                return _ZO;
            }
            set
            {
                ReportPropertyChanging("ZO");
                _ZO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZO");
            }
        }
        private double _ZO;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ZA
        {
            // Takes part in the recipe mix and in IstInhaltsgleich but feeds none of the
            // percentage or relative fields.
            get
            {
                return _ZA;
            }
            set
            {
                ReportPropertyChanging("ZA");
                _ZA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZA");
            }
        }
        private double _ZA;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VA
        {
            // Plain stored value: scaled, divided, summed, rounded, compared and exported like the
            // other nutrients, with no derived field depending on it.
            get
            {
                return _VA;
            }
            set
            {
                ReportPropertyChanging("VA");
                _VA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VA");
            }
        }
        private double _VA;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VAR
        {
            // Read by no helper; only the bulk methods and the dictionary copy touch it.
            get
            {
                return _VAR;
            }
            set
            {
                ReportPropertyChanging("VAR");
                _VAR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VAR");
            }
        }
        private double _VAR;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VAC
        {
            // Stored as given and mixed by weight share for recipes; no derived value is computed
            // from it.
            get
            {
                return _VAC;
            }
            set
            {
                ReportPropertyChanging("VAC");
                _VAC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VAC");
            }
        }
        private double _VAC;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VD
        {
            // No F_ helper reads it, so changing it requires no refresh call.
            get
            {
                return _VD;
            }
            set
            {
                ReportPropertyChanging("VD");
                _VD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VD");
            }
        }
        private double _VD;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VE
        {
            // Treated like any raw nutrient: it takes part in the weighted mix, rounding and
            // comparison, with no derived field depending on it.
            get
            {
                return _VE;
            }
            set
            {
                ReportPropertyChanging("VE");
                _VE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VE");
            }
        }
        private double _VE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VEAT
        {
            // Plain stored value; the percentage helpers ignore it.
            get
            {
                return _VEAT;
            }
            set
            {
                ReportPropertyChanging("VEAT");
                _VEAT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VEAT");
            }
        }
        private double _VEAT;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VK
        {
            // Read by no derived calculation; included in every bulk method and both dictionary
            // methods.
            get
            {
                return _VK;
            }
            set
            {
                ReportPropertyChanging("VK");
                _VK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VK");
            }
        }
        private double _VK;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VB1
        {
            // Stored as given; for recipes it is rebuilt only through Hinzurechnen.
            get
            {
                return _VB1;
            }
            set
            {
                ReportPropertyChanging("VB1");
                _VB1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB1");
            }
        }
        private double _VB1;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VB2
        {
            // No derived field reads it; scaling and rounding go through this setter like every
            // other nutrient.
            get
            {
                return _VB2;
            }
            set
            {
                ReportPropertyChanging("VB2");
                _VB2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB2");
            }
        }
        private double _VB2;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VB3
        {
            // Plain stored value included in the weighted mix and in IstInhaltsgleich.
            get
            {
                return _VB3;
            }
            set
            {
                ReportPropertyChanging("VB3");
                _VB3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB3");
            }
        }
        private double _VB3;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VB3A
        {
            // No F_ helper reads it, so its value never changes a ratio.
            get
            {
                return _VB3A;
            }
            set
            {
                ReportPropertyChanging("VB3A");
                _VB3A = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB3A");
            }
        }
        private double _VB3A;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VB5
        {
            // Stored as given and copied under the key "VB5" by the dictionary methods.
            get
            {
                return _VB5;
            }
            set
            {
                ReportPropertyChanging("VB5");
                _VB5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB5");
            }
        }
        private double _VB5;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VB6
        {
            // Read by no derived calculation; it only takes part in the bulk arithmetic, rounding
            // and comparison.
            get
            {
                return _VB6;
            }
            set
            {
                ReportPropertyChanging("VB6");
                _VB6 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB6");
            }
        }
        private double _VB6;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VB7
        {
            // Plain stored value; nothing in this class computes it except the recipe mix.
            get
            {
                return _VB7;
            }
            set
            {
                ReportPropertyChanging("VB7");
                _VB7 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB7");
            }
        }
        private double _VB7;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VB9G
        {
            // No derived field depends on it; it is copied under the key "VB9G".
            get
            {
                return _VB9G;
            }
            set
            {
                ReportPropertyChanging("VB9G");
                _VB9G = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB9G");
            }
        }
        private double _VB9G;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VB12
        {
            // Stored as given and scaled, divided and rounded with the other nutrients.
            get
            {
                return _VB12;
            }
            set
            {
                ReportPropertyChanging("VB12");
                _VB12 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB12");
            }
        }
        private double _VB12;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double VC
        {
            // Read by no F_ helper; included in every bulk method.
            get
            {
                return _VC;
            }
            set
            {
                ReportPropertyChanging("VC");
                _VC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VC");
            }
        }
        private double _VC;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MNA
        {
            // Input to F_GMKO and F_GMKOV: MNA 0 makes F_GMKO keep the old GMKO and gives GMKOV 0,
            // while MNA 400 gives GMKOV 1000.0.
            get
            {
                return _MNA;
            }
            set
            {
                ReportPropertyChanging("MNA");
                _MNA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MNA");
            }
        }
        private double _MNA;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MK
        {
            // Plain stored value with no dependent derived field.
            get
            {
                return _MK;
            }
            set
            {
                ReportPropertyChanging("MK");
                _MK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MK");
            }
        }
        private double _MK;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MCA
        {
            // Read by no derived calculation; it only takes part in the bulk methods.
            get
            {
                return _MCA;
            }
            set
            {
                ReportPropertyChanging("MCA");
                _MCA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MCA");
            }
        }
        private double _MCA;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MCL
        {
            // Second input of F_GMKO; MCL 0 leaves the existing GMKO in place, only rounded to one
            // decimal.
            get
            {
                return _MCL;
            }
            set
            {
                ReportPropertyChanging("MCL");
                _MCL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MCL");
            }
        }
        private double _MCL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MMG
        {
            // Stored as given; for recipes rebuilt as the share-weighted sum of the ingredients.
            get
            {
                return _MMG;
            }
            set
            {
                ReportPropertyChanging("MMG");
                _MMG = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MMG");
            }
        }
        private double _MMG;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MF
        {
            // No F_ helper reads it, so a change needs no refresh call.
            get
            {
                return _MF;
            }
            set
            {
                ReportPropertyChanging("MF");
                _MF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MF");
            }
        }
        private double _MF;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MJ
        {
            // Plain stored value included in the weighted mix, rounding, comparison and dictionary
            // copy.
            get
            {
                return _MJ;
            }
            set
            {
                ReportPropertyChanging("MJ");
                _MJ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MJ");
            }
        }
        private double _MJ;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MP
        {
            // Read by no derived calculation; copied under the key "MP".
            get
            {
                return _MP;
            }
            set
            {
                ReportPropertyChanging("MP");
                _MP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MP");
            }
        }
        private double _MP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MS
        {
            // Plain stored value; the bulk methods access it as this.MS, which reaches this same
            // property.
            get
            {
                return _MS;
            }
            set
            {
                ReportPropertyChanging("MS");
                _MS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MS");
            }
        }
        private double _MS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MZN
        {
            // No derived field depends on it; it is scaled and rounded with the other nutrients.
            get
            {
                return _MZN;
            }
            set
            {
                ReportPropertyChanging("MZN");
                _MZN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MZN");
            }
        }
        private double _MZN;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MCU
        {
            // Stored as given and compared within the tolerance of IstInhaltsgleich like the rest.
            get
            {
                return _MCU;
            }
            set
            {
                ReportPropertyChanging("MCU");
                _MCU = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MCU");
            }
        }
        private double _MCU;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MMN
        {
            // Read by no F_ helper; only the bulk methods touch it.
            get
            {
                return _MMN;
            }
            set
            {
                ReportPropertyChanging("MMN");
                _MMN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MMN");
            }
        }
        private double _MMN;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KAM
        {
            // Subtracted from ZK in F_GKB: KAM 6000 with ZK 30000 gives GKB 2.0, and a KAM above
            // ZK makes GKB negative.
            get
            {
                return _KAM;
            }
            set
            {
                ReportPropertyChanging("KAM");
                _KAM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KAM");
            }
        }
        private double _KAM;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KAS
        {
            // No derived field reads it; a change alters no ratio.
            get
            {
                return _KAS;
            }
            set
            {
                ReportPropertyChanging("KAS");
                _KAS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KAS");
            }
        }
        private double _KAS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KAX
        {
            // Plain stored value that takes part in the weighted mix and the dictionary copy.
            get
            {
                return _KAX;
            }
            set
            {
                ReportPropertyChanging("KAX");
                _KAX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KAX");
            }
        }
        private double _KAX;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KA
        {
            // Subtracted as 0.7 × KA in F_PK and F_PKB, so raising KA lowers both PK and PKB after
            // the next refresh.
            get
            {
                return _KA;
            }
            set
            {
                ReportPropertyChanging("KA");
                _KA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KA");
            }
        }
        private double _KA;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KMT
        {
            // Read by no derived calculation; it only takes part in the bulk arithmetic and
            // comparison.
            get
            {
                return _KMT;
            }
            set
            {
                ReportPropertyChanging("KMT");
                _KMT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KMT");
            }
        }
        private double _KMT;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KMF
        {
            // Stored as given; no percentage helper reads it.
            get
            {
                return _KMF;
            }
            set
            {
                ReportPropertyChanging("KMF");
                _KMF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KMF");
            }
        }
        private double _KMF;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KMG
        {
            // No F_ helper reads it; copied under the key "KMG".
            get
            {
                return _KMG;
            }
            set
            {
                ReportPropertyChanging("KMG");
                _KMG = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KMG");
            }
        }
        private double _KMG;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KM
        {
            // Numerator of F_PKM; PKM follows it only after prozentwerteNeuBerechnen runs.
            get
            {
                return _KM;
            }
            set
            {
                ReportPropertyChanging("KM");
                _KM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KM");
            }
        }
        private double _KM;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KDS
        {
            // Numerator of F_PKDS, scaled by 1.7 and divided by GJZB.
            get
            {
                return _KDS;
            }
            set
            {
                ReportPropertyChanging("KDS");
                _KDS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KDS");
            }
        }
        private double _KDS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KDM
        {
            // Plain stored value with no dependent derived field.
            get
            {
                return _KDM;
            }
            set
            {
                ReportPropertyChanging("KDM");
                _KDM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KDM");
            }
        }
        private double _KDM;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KDL
        {
            // Read by no derived calculation; included in every bulk method.
            get
            {
                return _KDL;
            }
            set
            {
                ReportPropertyChanging("KDL");
                _KDL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KDL");
            }
        }
        private double _KDL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KD
        {
            // Numerator of F_PKD: KD 10 with GJZB 17 gives PKD 1.0.
            get
            {
                return _KD;
            }
            set
            {
                ReportPropertyChanging("KD");
                _KD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KD");
            }
        }
        private double _KD;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KMD
        {
            // Numerator of F_PKMD, using the same 1.7 factor as the other carbohydrate ratios.
            get
            {
                return _KMD;
            }
            set
            {
                ReportPropertyChanging("KMD");
                _KMD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KMD");
            }
        }
        private double _KMD;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KPOR
        {
            // No F_ helper reads it; only the bulk methods and dictionary copy touch it.
            get
            {
                return _KPOR;
            }
            set
            {
                ReportPropertyChanging("KPOR");
                _KPOR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KPOR");
            }
        }
        private double _KPOR;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KPON
        {
            // Third term of ZKZB in vorV1_8_4_fehlendeNaehrstoffeBerechnen; no percentage helper
            // reads it.
            get
            {
                return _KPON;
            }
            set
            {
                ReportPropertyChanging("KPON");
                _KPON = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KPON");
            }
        }
        private double _KPON;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KPG
        {
            // Plain stored value, mixed by weight share for recipes.
            get
            {
                return _KPG;
            }
            set
            {
                ReportPropertyChanging("KPG");
                _KPG = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KPG");
            }
        }
        private double _KPG;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KPS
        {
            // Read by no derived calculation; it is rounded and compared like every other
            // nutrient.
            get
            {
                return _KPS;
            }
            set
            {
                ReportPropertyChanging("KPS");
                _KPS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KPS");
            }
        }
        private double _KPS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KP
        {
            // Stored as given; no ratio depends on it.
            get
            {
                return _KP;
            }
            set
            {
                ReportPropertyChanging("KP");
                _KP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KP");
            }
        }
        private double _KP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KBP
        {
            // No F_ helper reads it; a change needs no refresh call.
            get
            {
                return _KBP;
            }
            set
            {
                ReportPropertyChanging("KBP");
                _KBP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KBP");
            }
        }
        private double _KBP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KBH
        {
            // Plain stored value included in the bulk arithmetic and both dictionary methods.
            get
            {
                return _KBH;
            }
            set
            {
                ReportPropertyChanging("KBH");
                _KBH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KBH");
            }
        }
        private double _KBH;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KBU
        {
            // Read by no derived calculation; copied under the key "KBU".
            get
            {
                return _KBU;
            }
            set
            {
                ReportPropertyChanging("KBU");
                _KBU = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KBU");
            }
        }
        private double _KBU;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KBC
        {
            // Stored as given and rebuilt for recipes only through Hinzurechnen.
            get
            {
                return _KBC;
            }
            set
            {
                ReportPropertyChanging("KBC");
                _KBC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KBC");
            }
        }
        private double _KBC;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KBL
        {
            // No derived field depends on it; it is scaled, divided and rounded with the other
            // nutrients.
            get
            {
                return _KBL;
            }
            set
            {
                ReportPropertyChanging("KBL");
                _KBL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KBL");
            }
        }
        private double _KBL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KBW
        {
            // Plain stored value with no dependent ratio.
            get
            {
                return _KBW;
            }
            set
            {
                ReportPropertyChanging("KBW");
                _KBW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KBW");
            }
        }
        private double _KBW;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double KBN
        {
            // Read by no F_ helper; included in every bulk method.
            get
            {
                return _KBN;
            }
            set
            {
                ReportPropertyChanging("KBN");
                _KBN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KBN");
            }
        }
        private double _KBN;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EILE
        {
            // Stored as given; the percentage and relative helpers ignore it.
            get
            {
                return _EILE;
            }
            set
            {
                ReportPropertyChanging("EILE");
                _EILE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EILE");
            }
        }
        private double _EILE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ELEU
        {
            // Plain stored value that takes part in the weighted mix, rounding and comparison.
            get
            {
                return _ELEU;
            }
            set
            {
                ReportPropertyChanging("ELEU");
                _ELEU = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ELEU");
            }
        }
        private double _ELEU;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ELYS
        {
            // No derived calculation reads it; copied under the key "ELYS".
            get
            {
                return _ELYS;
            }
            set
            {
                ReportPropertyChanging("ELYS");
                _ELYS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ELYS");
            }
        }
        private double _ELYS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EMET
        {
            // Read by no F_ helper; only the bulk methods touch it.
            get
            {
                return _EMET;
            }
            set
            {
                ReportPropertyChanging("EMET");
                _EMET = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EMET");
            }
        }
        private double _EMET;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ECYS
        {
            // Stored as given and mixed by weight share for recipes.
            get
            {
                return _ECYS;
            }
            set
            {
                ReportPropertyChanging("ECYS");
                _ECYS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ECYS");
            }
        }
        private double _ECYS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EPHE
        {
            // No derived field depends on it, so a change leaves every ratio as it is.
            get
            {
                return _EPHE;
            }
            set
            {
                ReportPropertyChanging("EPHE");
                _EPHE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EPHE");
            }
        }
        private double _EPHE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ETYR
        {
            // Plain stored value included in IstInhaltsgleich and the dictionary copy.
            get
            {
                return _ETYR;
            }
            set
            {
                ReportPropertyChanging("ETYR");
                _ETYR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ETYR");
            }
        }
        private double _ETYR;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ETHR
        {
            // Read by no derived calculation; scaled and rounded with the other nutrients.
            get
            {
                return _ETHR;
            }
            set
            {
                ReportPropertyChanging("ETHR");
                _ETHR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ETHR");
            }
        }
        private double _ETHR;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ETRP
        {
            // Stored as given; no F_ helper reads it.
            get
            {
                return _ETRP;
            }
            set
            {
                ReportPropertyChanging("ETRP");
                _ETRP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ETRP");
            }
        }
        private double _ETRP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EVAL
        {
            // Plain stored value that takes part in every bulk method.
            get
            {
                return _EVAL;
            }
            set
            {
                ReportPropertyChanging("EVAL");
                _EVAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EVAL");
            }
        }
        private double _EVAL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EARG
        {
            // No derived field depends on it; copied under the key "EARG".
            get
            {
                return _EARG;
            }
            set
            {
                ReportPropertyChanging("EARG");
                _EARG = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EARG");
            }
        }
        private double _EARG;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EHIS
        {
            // Read by no F_ helper; for recipes it is the share-weighted sum of the ingredients'
            // values.
            get
            {
                return _EHIS;
            }
            set
            {
                ReportPropertyChanging("EHIS");
                _EHIS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EHIS");
            }
        }
        private double _EHIS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EEA
        {
            // Stored as given with no dependent ratio.
            get
            {
                return _EEA;
            }
            set
            {
                ReportPropertyChanging("EEA");
                _EEA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EEA");
            }
        }
        private double _EEA;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EALA
        {
            // Plain stored value and the first field in each bulk method's list.
            get
            {
                return _EALA;
            }
            set
            {
                ReportPropertyChanging("EALA");
                _EALA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EALA");
            }
        }
        private double _EALA;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EASP
        {
            // No derived calculation reads it; it is compared within the tolerance like the rest.
            get
            {
                return _EASP;
            }
            set
            {
                ReportPropertyChanging("EASP");
                _EASP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EASP");
            }
        }
        private double _EASP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EGLU
        {
            // Read by no F_ helper; scaled, divided and rounded with the other nutrients.
            get
            {
                return _EGLU;
            }
            set
            {
                ReportPropertyChanging("EGLU");
                _EGLU = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EGLU");
            }
        }
        private double _EGLU;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EGLY
        {
            // Stored as given; only the bulk methods touch it.
            get
            {
                return _EGLY;
            }
            set
            {
                ReportPropertyChanging("EGLY");
                _EGLY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EGLY");
            }
        }
        private double _EGLY;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EPRO
        {
            // Plain stored value included in the weighted mix and the dictionary copy.
            get
            {
                return _EPRO;
            }
            set
            {
                ReportPropertyChanging("EPRO");
                _EPRO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EPRO");
            }
        }
        private double _EPRO;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ESER
        {
            // No derived field depends on it, so a change needs no refresh call.
            get
            {
                return _ESER;
            }
            set
            {
                ReportPropertyChanging("ESER");
                _ESER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ESER");
            }
        }
        private double _ESER;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ENA
        {
            // Read by no F_ helper; copied under the key "ENA".
            get
            {
                return _ENA;
            }
            set
            {
                ReportPropertyChanging("ENA");
                _ENA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENA");
            }
        }
        private double _ENA;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EH
        {
            // Stored as given and treated like every other raw nutrient by the bulk methods.
            get
            {
                return _EH;
            }
            set
            {
                ReportPropertyChanging("EH");
                _EH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EH");
            }
        }
        private double _EH;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double EP
        {
            // Plain stored value with no dependent ratio.
            get
            {
                return _EP;
            }
            set
            {
                ReportPropertyChanging("EP");
                _EP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EP");
            }
        }
        private double _EP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F40
        {
            // No derived calculation reads it; it takes part in the mix, rounding and comparison.
            get
            {
                return _F40;
            }
            set
            {
                ReportPropertyChanging("F40");
                _F40 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F40");
            }
        }
        private double _F40;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F60
        {
            // Read by no F_ helper; copied under the key "F60".
            get
            {
                return _F60;
            }
            set
            {
                ReportPropertyChanging("F60");
                _F60 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F60");
            }
        }
        private double _F60;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F80
        {
            // Stored as given; for recipes rebuilt only through Hinzurechnen.
            get
            {
                return _F80;
            }
            set
            {
                ReportPropertyChanging("F80");
                _F80 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F80");
            }
        }
        private double _F80;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F100
        {
            // Plain stored value included in every bulk method.
            get
            {
                return _F100;
            }
            set
            {
                ReportPropertyChanging("F100");
                _F100 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F100");
            }
        }
        private double _F100;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F120
        {
            // No derived field depends on it; scaled and divided with the other nutrients.
            get
            {
                return _F120;
            }
            set
            {
                ReportPropertyChanging("F120");
                _F120 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F120");
            }
        }
        private double _F120;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F140
        {
            // Read by no F_ helper; only the bulk methods and the dictionary copy touch it.
            get
            {
                return _F140;
            }
            set
            {
                ReportPropertyChanging("F140");
                _F140 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F140");
            }
        }
        private double _F140;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F150
        {
            // Stored as given with no dependent ratio.
            get
            {
                return _F150;
            }
            set
            {
                ReportPropertyChanging("F150");
                _F150 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F150");
            }
        }
        private double _F150;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F160
        {
            // Plain stored value that takes part in the weighted mix and in IstInhaltsgleich.
            get
            {
                return _F160;
            }
            set
            {
                ReportPropertyChanging("F160");
                _F160 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F160");
            }
        }
        private double _F160;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F170
        {
            // No derived calculation reads it, so a change leaves every ratio as it is.
            get
            {
                return _F170;
            }
            set
            {
                ReportPropertyChanging("F170");
                _F170 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F170");
            }
        }
        private double _F170;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F180
        {
            // Read by no F_ helper; copied under the key "F180".
            get
            {
                return _F180;
            }
            set
            {
                ReportPropertyChanging("F180");
                _F180 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F180");
            }
        }
        private double _F180;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F200
        {
            // Stored as given; rounded and compared like the other nutrients.
            get
            {
                return _F200;
            }
            set
            {
                ReportPropertyChanging("F200");
                _F200 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F200");
            }
        }
        private double _F200;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F220
        {
            // Plain stored value with no dependent derived field.
            get
            {
                return _F220;
            }
            set
            {
                ReportPropertyChanging("F220");
                _F220 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F220");
            }
        }
        private double _F220;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F240
        {
            // No F_ helper reads it; included in every bulk method.
            get
            {
                return _F240;
            }
            set
            {
                ReportPropertyChanging("F240");
                _F240 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F240");
            }
        }
        private double _F240;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FS
        {
            // Denominator of GFPS, numerator of F_PFS and part of FSUP; FS 0 makes GFPS 0 rather
            // than Infinity.
            get
            {
                return _FS;
            }
            set
            {
                ReportPropertyChanging("FS");
                _FS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FS");
            }
        }
        private double _FS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F141
        {
            // Plain stored value; no derived field depends on it.
            get
            {
                return _F141;
            }
            set
            {
                ReportPropertyChanging("F141");
                _F141 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F141");
            }
        }
        private double _F141;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F151
        {
            // Read by no derived calculation; it only takes part in the bulk arithmetic and
            // comparison.
            get
            {
                return _F151;
            }
            set
            {
                ReportPropertyChanging("F151");
                _F151 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F151");
            }
        }
        private double _F151;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F161
        {
            // Stored as given and mixed by weight share for recipes.
            get
            {
                return _F161;
            }
            set
            {
                ReportPropertyChanging("F161");
                _F161 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F161");
            }
        }
        private double _F161;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F171
        {
            // No F_ helper reads it; copied under the key "F171".
            get
            {
                return _F171;
            }
            set
            {
                ReportPropertyChanging("F171");
                _F171 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F171");
            }
        }
        private double _F171;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F181
        {
            // Plain stored value with no dependent ratio.
            get
            {
                return _F181;
            }
            set
            {
                ReportPropertyChanging("F181");
                _F181 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F181");
            }
        }
        private double _F181;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F201
        {
            // Read by no derived calculation; scaled, divided and rounded with the other
            // nutrients.
            get
            {
                return _F201;
            }
            set
            {
                ReportPropertyChanging("F201");
                _F201 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F201");
            }
        }
        private double _F201;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F221
        {
            // Stored as given; only the bulk methods touch it.
            get
            {
                return _F221;
            }
            set
            {
                ReportPropertyChanging("F221");
                _F221 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F221");
            }
        }
        private double _F221;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F241
        {
            // No derived field depends on it, so a change needs no refresh call.
            get
            {
                return _F241;
            }
            set
            {
                ReportPropertyChanging("F241");
                _F241 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F241");
            }
        }
        private double _F241;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FU
        {
            // Read by F_PFU and summed into FSUP by vorV1_8_4_fehlendeNaehrstoffeBerechnen.
            get
            {
                return _FU;
            }
            set
            {
                ReportPropertyChanging("FU");
                _FU = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FU");
            }
        }
        private double _FU;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F162
        {
            // Plain stored value included in the weighted mix and the dictionary copy.
            get
            {
                return _F162;
            }
            set
            {
                ReportPropertyChanging("F162");
                _F162 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F162");
            }
        }
        private double _F162;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F164
        {
            // No F_ helper reads it; compared within the tolerance like the rest.
            get
            {
                return _F164;
            }
            set
            {
                ReportPropertyChanging("F164");
                _F164 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F164");
            }
        }
        private double _F164;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F182
        {
            // Read by F_PF182 and used as the numerator of F_QF182.
            get
            {
                return _F182;
            }
            set
            {
                ReportPropertyChanging("F182");
                _F182 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F182");
            }
        }
        private double _F182;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F183
        {
            // Read by F_PF183 and serves as both guard and denominator of F_QF182, so F183 0 sets
            // QF182 to 0.
            get
            {
                return _F183;
            }
            set
            {
                ReportPropertyChanging("F183");
                _F183 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F183");
            }
        }
        private double _F183;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F184
        {
            // Plain stored value with no dependent ratio.
            get
            {
                return _F184;
            }
            set
            {
                ReportPropertyChanging("F184");
                _F184 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F184");
            }
        }
        private double _F184;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F193
        {
            // No derived calculation reads it; copied under the key "F193".
            get
            {
                return _F193;
            }
            set
            {
                ReportPropertyChanging("F193");
                _F193 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F193");
            }
        }
        private double _F193;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F202
        {
            // Stored as given; rebuilt for recipes only through Hinzurechnen.
            get
            {
                return _F202;
            }
            set
            {
                ReportPropertyChanging("F202");
                _F202 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F202");
            }
        }
        private double _F202;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F203
        {
            // Read by no F_ helper; included in every bulk method.
            get
            {
                return _F203;
            }
            set
            {
                ReportPropertyChanging("F203");
                _F203 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F203");
            }
        }
        private double _F203;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F204
        {
            // Plain stored value; no derived field depends on it.
            get
            {
                return _F204;
            }
            set
            {
                ReportPropertyChanging("F204");
                _F204 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F204");
            }
        }
        private double _F204;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F205
        {
            // One of the two summands of FDHEP in vorV1_8_4_fehlendeNaehrstoffeBerechnen; no F_
            // helper reads it.
            get
            {
                return _F205;
            }
            set
            {
                ReportPropertyChanging("F205");
                _F205 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F205");
            }
        }
        private double _F205;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F222
        {
            // Stored as given and scaled, divided and rounded with the other nutrients.
            get
            {
                return _F222;
            }
            set
            {
                ReportPropertyChanging("F222");
                _F222 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F222");
            }
        }
        private double _F222;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F223
        {
            // No derived calculation reads it; copied under the key "F223".
            get
            {
                return _F223;
            }
            set
            {
                ReportPropertyChanging("F223");
                _F223 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F223");
            }
        }
        private double _F223;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F224
        {
            // Plain stored value that takes part in the weighted mix and the comparison.
            get
            {
                return _F224;
            }
            set
            {
                ReportPropertyChanging("F224");
                _F224 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F224");
            }
        }
        private double _F224;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F225
        {
            // Read by no F_ helper, so a change leaves every ratio as it is.
            get
            {
                return _F225;
            }
            set
            {
                ReportPropertyChanging("F225");
                _F225 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F225");
            }
        }
        private double _F225;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double F226
        {
            // Second summand of FDHEP alongside F205; no other derived value reads it.
            get
            {
                return _F226;
            }
            set
            {
                ReportPropertyChanging("F226");
                _F226 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("F226");
            }
        }
        private double _F226;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FP
        {
            // Numerator of GFPS and F_PFP and part of FSUP, so it feeds both refresh paths.
            get
            {
                return _FP;
            }
            set
            {
                ReportPropertyChanging("FP");
                _FP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FP");
            }
        }
        private double _FP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FK
        {
            // Plain stored value with no dependent derived field.
            get
            {
                return _FK;
            }
            set
            {
                ReportPropertyChanging("FK");
                _FK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FK");
            }
        }
        private double _FK;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FM
        {
            // No F_ helper reads it; only the bulk methods touch it.
            get
            {
                return _FM;
            }
            set
            {
                ReportPropertyChanging("FM");
                _FM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FM");
            }
        }
        private double _FM;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FL
        {
            // Stored as given and mixed by weight share for recipes.
            get
            {
                return _FL;
            }
            set
            {
                ReportPropertyChanging("FL");
                _FL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FL");
            }
        }
        private double _FL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FO3
        {
            // Read by no derived calculation; copied under the key "FO3".
            get
            {
                return _FO3;
            }
            set
            {
                ReportPropertyChanging("FO3");
                _FO3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FO3");
            }
        }
        private double _FO3;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FO6
        {
            // Plain stored value included in every bulk method.
            get
            {
                return _FO6;
            }
            set
            {
                ReportPropertyChanging("FO6");
                _FO6 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FO6");
            }
        }
        private double _FO6;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FG
        {
            // No derived field depends on it; rounded and compared like the rest.
            get
            {
                return _FG;
            }
            set
            {
                ReportPropertyChanging("FG");
                _FG = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FG");
            }
        }
        private double _FG;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FC
        {
            // Stored as given; no ratio depends on it.
            get
            {
                return _FC;
            }
            set
            {
                ReportPropertyChanging("FC");
                _FC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FC");
            }
        }
        private double _FC;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double GFPS
        {
            // Holds FP / FS as set by prozentwerteNeuBerechnen or restored by InhaltstoffeSetzen;
            // the arithmetic and comparison methods skip it, so it reflects the values of the last
            // refresh.
            get
            {
                return _GFPS;
            }
            set
            {
                ReportPropertyChanging("GFPS");
                _GFPS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GFPS");
            }
        }
        private double _GFPS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double GKB
        {
            // Set by relativewerteNeuBerechnen to (ZK − KAM) / 12000 rounded; the arithmetic
            // methods also scale and sum it, but Hinzurechnen and Runden overwrite it right after.
            get
            {
                return _GKB;
            }
            set
            {
                ReportPropertyChanging("GKB");
                _GKB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GKB");
            }
        }
        private double _GKB;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double GMKO
        {
            // Written by F_GMKO, which keeps the previous value when MNA or MCL is 0, so a value
            // assigned here directly survives a refresh in that case.
            get
            {
                return _GMKO;
            }
            set
            {
                ReportPropertyChanging("GMKO");
                _GMKO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GMKO");
            }
        }
        private double _GMKO;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MFE
        {
            // Plain stored value; no derived field reads it.
            get
            {
                return _MFE;
            }
            set
            {
                ReportPropertyChanging("MFE");
                _MFE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MFE");
            }
        }
        private double _MFE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FDHEP
        {
            // vorV1_8_4_fehlendeNaehrstoffeBerechnen sets it to F205 + F226; elsewhere it is
            // treated like a raw nutrient, including in the factory method and the weighted mix.
            get
            {
                return _FDHEP;
            }
            set
            {
                ReportPropertyChanging("FDHEP");
                _FDHEP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FDHEP");
            }
        }
        private double _FDHEP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PE
        {
            // Assigned by prozentwerteNeuBerechnen from 1.7 × ZE / GJZB or taken from the factory
            // or dictionary; the arithmetic and comparison methods leave it alone.
            get
            {
                return _PE;
            }
            set
            {
                ReportPropertyChanging("PE");
                _PE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PE");
            }
        }
        private double _PE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PF
        {
            // Result of F_PF (3.7 × ZF / GJZB); 0 whenever GJZB is not positive.
            get
            {
                return _PF;
            }
            set
            {
                ReportPropertyChanging("PF");
                _PF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PF");
            }
        }
        private double _PF;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PFP
        {
            // Result of F_PFP; goes stale after Multiplizieren or Dividieren until the next
            // refresh.
            get
            {
                return _PFP;
            }
            set
            {
                ReportPropertyChanging("PFP");
                _PFP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PFP");
            }
        }
        private double _PFP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PFU
        {
            // Result of F_PFU, rounded to one decimal like every stored ratio.
            get
            {
                return _PFU;
            }
            set
            {
                ReportPropertyChanging("PFU");
                _PFU = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PFU");
            }
        }
        private double _PFU;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PFS
        {
            // Result of F_PFS, computed from FS and GJZB.
            get
            {
                return _PFS;
            }
            set
            {
                ReportPropertyChanging("PFS");
                _PFS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PFS");
            }
        }
        private double _PFS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PF182
        {
            // Result of F_PF182; restored as stored by InhaltstoffeSetzen.
            get
            {
                return _PF182;
            }
            set
            {
                ReportPropertyChanging("PF182");
                _PF182 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PF182");
            }
        }
        private double _PF182;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PF183
        {
            // Result of F_PF183; passed to the factory method and stored there without
            // recomputation.
            get
            {
                return _PF183;
            }
            set
            {
                ReportPropertyChanging("PF183");
                _PF183 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PF183");
            }
        }
        private double _PF183;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double QF182
        {
            // F182 / F183 from F_QF182, 0 when F183 is not positive; the only ratio here not
            // guarded on GJZB.
            get
            {
                return _QF182;
            }
            set
            {
                ReportPropertyChanging("QF182");
                _QF182 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QF182");
            }
        }
        private double _QF182;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double GCALZB
        {
            // vorV1_8_4_fehlendeNaehrstoffeBerechnen sets it to GJZB / 4.184; otherwise it is
            // scaled and summed like a nutrient, so a recipe's value is the weighted sum of its
            // ingredients'.
            get
            {
                return _GCALZB;
            }
            set
            {
                ReportPropertyChanging("GCALZB");
                _GCALZB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GCALZB");
            }
        }
        private double _GCALZB;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double GJZB
        {
            // Denominator of every percentage helper: 0 or below makes each of them return 0.
            // vorV1_8_4_fehlendeNaehrstoffeBerechnen derives it as GJ + 0.008 × ZB, while the
            // recipe mix sums it directly.
            get
            {
                return _GJZB;
            }
            set
            {
                ReportPropertyChanging("GJZB");
                _GJZB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GJZB");
            }
        }
        private double _GJZB;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double GMKOV
        {
            // Set by relativewerteNeuBerechnen to MNA × 2.5 rounded; scaled and summed too, but
            // recomputed right after by Hinzurechnen and Runden.
            get
            {
                return _GMKOV;
            }
            set
            {
                ReportPropertyChanging("GMKOV");
                _GMKOV = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GMKOV");
            }
        }
        private double _GMKOV;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double MSE
        {
            // Plain stored value passed to the factory method; no derived field reads it.
            get
            {
                return _MSE;
            }
            set
            {
                ReportPropertyChanging("MSE");
                _MSE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSE");
            }
        }
        private double _MSE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PKB
        {
            // Result of F_PKB, computed from ZK, KA and ZB in one expression rather than from PK
            // and PB, so it may differ from their rounded sum.
            get
            {
                return _PKB;
            }
            set
            {
                ReportPropertyChanging("PKB");
                _PKB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PKB");
            }
        }
        private double _PKB;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double ZKZB
        {
            // vorV1_8_4_fehlendeNaehrstoffeBerechnen sets it to ZK + ZB + KPON; the recipe mix
            // sums it directly.
            get
            {
                return _ZKZB;
            }
            set
            {
                ReportPropertyChanging("ZKZB");
                _ZKZB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZKZB");
            }
        }
        private double _ZKZB;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double FSUP
        {
            // vorV1_8_4_fehlendeNaehrstoffeBerechnen sets it to FS + FU + FP; otherwise it is
            // scaled, summed and rounded like a raw nutrient.
            get
            {
                return _FSUP;
            }
            set
            {
                ReportPropertyChanging("FSUP");
                _FSUP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FSUP");
            }
        }
        private double _FSUP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PKDS
        {
            // Result of F_PKDS; 0 when GJZB is not positive.
            get
            {
                return _PKDS;
            }
            set
            {
                ReportPropertyChanging("PKDS");
                _PKDS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PKDS");
            }
        }
        private double _PKDS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PKM
        {
            // Result of F_PKM, rounded to one decimal.
            get
            {
                return _PKM;
            }
            set
            {
                ReportPropertyChanging("PKM");
                _PKM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PKM");
            }
        }
        private double _PKM;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PKD
        {
            // Result of F_PKD; KD 10 with GJZB 17 stores 1.0.
            get
            {
                return _PKD;
            }
            set
            {
                ReportPropertyChanging("PKD");
                _PKD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PKD");
            }
        }
        private double _PKD;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PKMD
        {
            // Result of F_PKMD; left unchanged by the arithmetic methods.
            get
            {
                return _PKMD;
            }
            set
            {
                ReportPropertyChanging("PKMD");
                _PKMD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PKMD");
            }
        }
        private double _PKMD;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PK
        {
            // Result of F_PK; can be negative when 0.7 × KA exceeds 1.7 × ZK.
            get
            {
                return _PK;
            }
            set
            {
                ReportPropertyChanging("PK");
                _PK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PK");
            }
        }
        private double _PK;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PB
        {
            // Result of F_PB (0.8 × ZB / GJZB); exported and restored by the dictionary methods
            // but skipped by IstInhaltsgleich.
            get
            {
                return _PB;
            }
            set
            {
                ReportPropertyChanging("PB");
                _PB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PB");
            }
        }
        private double _PB;

        #endregion
    }

    #endregion
}
