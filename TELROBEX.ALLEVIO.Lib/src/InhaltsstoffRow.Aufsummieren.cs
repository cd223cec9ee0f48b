/*
 * Accumulates one row of values into another. The single method adds a source row's values, each
 * scaled by a factor, onto the matching properties of the row it is called on. It reads the source
 * row's properties and writes through this row's own property setters. The only shared state is
 * therefore the target row itself, which keeps growing across calls. Callers build a weighted
 * total by starting from a row and calling rechneInhaltsstoffe once for each contributing row and
 * its factor.
 */
using System.ComponentModel;

namespace TELROBEX.ALLEVIO.Lib {
    public partial class InhaltsstoffRow : INotifyPropertyChanged {
        /// <summary>
        /// Adds faktor times each non-null value of row onto the same-named property of this
        /// instance and returns nothing, so the caller reads the result back from this row. row is
        /// only read, while this row is changed in place and never reset. Totals from earlier calls
        /// therefore stay in, and a fresh total needs a fresh target row. A null row throws
        /// NullReferenceException at the first property access, before anything is changed. Passing
        /// this row as row works per property: with GCAL 10 and faktor 1, the read happens before
        /// the write, giving 20.
        /// </summary>
        public void rechneInhaltsstoffe(double faktor, InhaltsstoffRow row) {
            // Each block follows the same rule: the source value must be non-null and faktor
            // non-zero, otherwise the target property is not touched at all. With faktor 0 every
            // block is skipped, so a null target stays null rather than becoming 0, which is what
            // the plain formula 0 * value would give.
            if (row.GCAL != null && faktor != 0)
                GCAL = (GCAL == null ? 0 : (double)GCAL) + ((double)row.GCAL * faktor);
            // A null source value leaves the target as it was. A property that is null in every
            // summed row is still null afterwards instead of 0, and so stays distinguishable from
            // a real zero total.
            if (row.GJ != null && faktor != 0)
                GJ = (GJ == null ? 0 : (double)GJ) + ((double)row.GJ * faktor);
            // GCALZB is summed only from row.GCALZB. No property here is computed from another, so
            // a target with GCAL set and GCALZB null keeps GCALZB null unless some source row
            // supplies it.
            if (row.GCALZB != null && faktor != 0)
                GCALZB = (GCALZB == null ? 0 : (double)GCALZB) + ((double)row.GCALZB * faktor);
            if (row.GJZB != null && faktor != 0)
                GJZB = (GJZB == null ? 0 : (double)GJZB) + ((double)row.GJZB * faktor);
            if (row.ZE != null && faktor != 0)
                ZE = (ZE == null ? 0 : (double)ZE) + ((double)row.ZE * faktor);
            if (row.ZF != null && faktor != 0)
                ZF = (ZF == null ? 0 : (double)ZF) + ((double)row.ZF * faktor);
            // faktor is tested again in every block, but it never changes inside the method, so
            // the outcome is the same as a single check made once before all blocks.
            if (row.FO3 != null && faktor != 0)
                FO3 = (FO3 == null ? 0 : (double)FO3) + ((double)row.FO3 * faktor);
            if (row.FO6 != null && faktor != 0)
                FO6 = (FO6 == null ? 0 : (double)FO6) + ((double)row.FO6 * faktor);
            if (row.ZKZB != null && faktor != 0)
                ZKZB = (ZKZB == null ? 0 : (double)ZKZB) + ((double)row.ZKZB * faktor);
            if (row.ZK != null && faktor != 0)
                ZK = (ZK == null ? 0 : (double)ZK) + ((double)row.ZK * faktor);
            if (row.ZB != null && faktor != 0)
                ZB = (ZB == null ? 0 : (double)ZB) + ((double)row.ZB * faktor);
            if (row.ZA != null && faktor != 0)
                ZA = (ZA == null ? 0 : (double)ZA) + ((double)row.ZA * faktor);
            if (row.VA != null && faktor != 0)
                VA = (VA == null ? 0 : (double)VA) + ((double)row.VA * faktor);
            if (row.VAR != null && faktor != 0)
                VAR = (VAR == null ? 0 : (double)VAR) + ((double)row.VAR * faktor);
            if (row.VAC != null && faktor != 0)
                VAC = (VAC == null ? 0 : (double)VAC) + ((double)row.VAC * faktor);
            if (row.VD != null && faktor != 0)
                VD = (VD == null ? 0 : (double)VD) + ((double)row.VD * faktor);
            if (row.VE != null && faktor != 0)
                VE = (VE == null ? 0 : (double)VE) + ((double)row.VE * faktor);
            // A negative faktor subtracts. VEAT 8, row.VEAT 3 and faktor -2 give 8 + (-6) = 2, and
            // totals can go below zero because no block clamps them.
            if (row.VEAT != null && faktor != 0)
                VEAT = (VEAT == null ? 0 : (double)VEAT) + ((double)row.VEAT * faktor);
            if (row.VK != null && faktor != 0)
                VK = (VK == null ? 0 : (double)VK) + ((double)row.VK * faktor);
            if (row.VB1 != null && faktor != 0)
                VB1 = (VB1 == null ? 0 : (double)VB1) + ((double)row.VB1 * faktor);
            if (row.VB2 != null && faktor != 0)
                VB2 = (VB2 == null ? 0 : (double)VB2) + ((double)row.VB2 * faktor);
            if (row.VB3A != null && faktor != 0)
                VB3A = (VB3A == null ? 0 : (double)VB3A) + ((double)row.VB3A * faktor);
            if (row.VB3 != null && faktor != 0)
                VB3 = (VB3 == null ? 0 : (double)VB3) + ((double)row.VB3 * faktor);
            if (row.VB6 != null && faktor != 0)
                VB6 = (VB6 == null ? 0 : (double)VB6) + ((double)row.VB6 * faktor);
            if (row.VB9G != null && faktor != 0)
                VB9G = (VB9G == null ? 0 : (double)VB9G) + ((double)row.VB9G * faktor);
            if (row.VB5 != null && faktor != 0)
                VB5 = (VB5 == null ? 0 : (double)VB5) + ((double)row.VB5 * faktor);
            if (row.VB7 != null && faktor != 0)
                VB7 = (VB7 == null ? 0 : (double)VB7) + ((double)row.VB7 * faktor);
            // faktor NaN passes the != 0 test, so every target whose source is non-null becomes
            // NaN. An infinite faktor turns such targets into infinity, or into NaN where the
            // source value is 0. Double arithmetic does not throw on overflow; it yields infinity
            // instead.
            if (row.VB12 != null && faktor != 0)
                VB12 = (VB12 == null ? 0 : (double)VB12) + ((double)row.VB12 * faktor);
            if (row.VC != null && faktor != 0)
                VC = (VC == null ? 0 : (double)VC) + ((double)row.VC * faktor);
            if (row.ZW != null && faktor != 0)
                ZW = (ZW == null ? 0 : (double)ZW) + ((double)row.ZW * faktor);
            if (row.MNA != null && faktor != 0)
                MNA = (MNA == null ? 0 : (double)MNA) + ((double)row.MNA * faktor);
            if (row.MCL != null && faktor != 0)
                MCL = (MCL == null ? 0 : (double)MCL) + ((double)row.MCL * faktor);
            // GMKO here and GMKOV in the last block are separate properties, each summed only from
            // its own counterpart in row.
            if (row.GMKO != null && faktor != 0)
                GMKO = (GMKO == null ? 0 : (double)GMKO) + ((double)row.GMKO * faktor);
            if (row.MK != null && faktor != 0)
                MK = (MK == null ? 0 : (double)MK) + ((double)row.MK * faktor);
            if (row.MCA != null && faktor != 0)
                MCA = (MCA == null ? 0 : (double)MCA) + ((double)row.MCA * faktor);
            if (row.MP != null && faktor != 0)
                MP = (MP == null ? 0 : (double)MP) + ((double)row.MP * faktor);
            if (row.MMG != null && faktor != 0)
                MMG = (MMG == null ? 0 : (double)MMG) + ((double)row.MMG * faktor);
            if (row.MFE != null && faktor != 0)
                MFE = (MFE == null ? 0 : (double)MFE) + ((double)row.MFE * faktor);
            if (row.MJ != null && faktor != 0)
                MJ = (MJ == null ? 0 : (double)MJ) + ((double)row.MJ * faktor);
            if (row.MF != null && faktor != 0)
                MF = (MF == null ? 0 : (double)MF) + ((double)row.MF * faktor);
            if (row.MSE != null && faktor != 0)
                MSE = (MSE == null ? 0 : (double)MSE) + ((double)row.MSE * faktor);
            if (row.MZN != null && faktor != 0)
                MZN = (MZN == null ? 0 : (double)MZN) + ((double)row.MZN * faktor);
            if (row.MCU != null && faktor != 0)
                MCU = (MCU == null ? 0 : (double)MCU) + ((double)row.MCU * faktor);
            if (row.MMN != null && faktor != 0)
                MMN = (MMN == null ? 0 : (double)MMN) + ((double)row.MMN * faktor);
            if (row.MS != null && faktor != 0)
                MS = (MS == null ? 0 : (double)MS) + ((double)row.MS * faktor);
            if (row.ZM != null && faktor != 0)
                ZM = (ZM == null ? 0 : (double)ZM) + ((double)row.ZM * faktor);
            if (row.FP != null && faktor != 0)
                FP = (FP == null ? 0 : (double)FP) + ((double)row.FP * faktor);
            // With faktor 1 a block is a plain add. Calling with faktor 1 and then -1 for the same
            // row restores earlier numeric values apart from rounding. A target that started as
            // null ends as 0, not null: FSUP null, source 5 gives 5, then 0.
            if (row.FSUP != null && faktor != 0)
                FSUP = (FSUP == null ? 0 : (double)FSUP) + ((double)row.FSUP * faktor);
            if (row.FS != null && faktor != 0)
                FS = (FS == null ? 0 : (double)FS) + ((double)row.FS * faktor);
            if (row.FU != null && faktor != 0)
                FU = (FU == null ? 0 : (double)FU) + ((double)row.FU * faktor);
            // Every assignment goes through this row's property setter. Whatever a setter does
            // therefore runs once per updated property, up to 142 times per call, in the order of
            // these blocks.
            if (row.F100 != null && faktor != 0)
                F100 = (F100 == null ? 0 : (double)F100) + ((double)row.F100 * faktor);
            if (row.F120 != null && faktor != 0)
                F120 = (F120 == null ? 0 : (double)F120) + ((double)row.F120 * faktor);
            if (row.F140 != null && faktor != 0)
                F140 = (F140 == null ? 0 : (double)F140) + ((double)row.F140 * faktor);
            if (row.F141 != null && faktor != 0)
                F141 = (F141 == null ? 0 : (double)F141) + ((double)row.F141 * faktor);
            if (row.F150 != null && faktor != 0)
                F150 = (F150 == null ? 0 : (double)F150) + ((double)row.F150 * faktor);
            if (row.F151 != null && faktor != 0)
                F151 = (F151 == null ? 0 : (double)F151) + ((double)row.F151 * faktor);
            if (row.F160 != null && faktor != 0)
                F160 = (F160 == null ? 0 : (double)F160) + ((double)row.F160 * faktor);
            if (row.F161 != null && faktor != 0)
                F161 = (F161 == null ? 0 : (double)F161) + ((double)row.F161 * faktor);
            if (row.F162 != null && faktor != 0)
                F162 = (F162 == null ? 0 : (double)F162) + ((double)row.F162 * faktor);
            if (row.F164 != null && faktor != 0)
                F164 = (F164 == null ? 0 : (double)F164) + ((double)row.F164 * faktor);
            if (row.F170 != null && faktor != 0)
                F170 = (F170 == null ? 0 : (double)F170) + ((double)row.F170 * faktor);
            if (row.F171 != null && faktor != 0)
                F171 = (F171 == null ? 0 : (double)F171) + ((double)row.F171 * faktor);
            if (row.F180 != null && faktor != 0)
                F180 = (F180 == null ? 0 : (double)F180) + ((double)row.F180 * faktor);
            if (row.F181 != null && faktor != 0)
                F181 = (F181 == null ? 0 : (double)F181) + ((double)row.F181 * faktor);
            if (row.F182 != null && faktor != 0)
                F182 = (F182 == null ? 0 : (double)F182) + ((double)row.F182 * faktor);
            if (row.F183 != null && faktor != 0)
                F183 = (F183 == null ? 0 : (double)F183) + ((double)row.F183 * faktor);
            if (row.F184 != null && faktor != 0)
                F184 = (F184 == null ? 0 : (double)F184) + ((double)row.F184 * faktor);
            if (row.F193 != null && faktor != 0)
                F193 = (F193 == null ? 0 : (double)F193) + ((double)row.F193 * faktor);
            // The sums use double arithmetic, so repeated small additions can round. Adding a
            // source F200 of 0.1 with faktor 1 three times, starting from null, gives
            // 0.30000000000000004 rather than 0.3.
            if (row.F200 != null && faktor != 0)
                F200 = (F200 == null ? 0 : (double)F200) + ((double)row.F200 * faktor);
            if (row.F201 != null && faktor != 0)
                F201 = (F201 == null ? 0 : (double)F201) + ((double)row.F201 * faktor);
            if (row.F202 != null && faktor != 0)
                F202 = (F202 == null ? 0 : (double)F202) + ((double)row.F202 * faktor);
            if (row.F203 != null && faktor != 0)
                F203 = (F203 == null ? 0 : (double)F203) + ((double)row.F203 * faktor);
            if (row.F204 != null && faktor != 0)
                F204 = (F204 == null ? 0 : (double)F204) + ((double)row.F204 * faktor);
            if (row.F205 != null && faktor != 0)
                F205 = (F205 == null ? 0 : (double)F205) + ((double)row.F205 * faktor);
            if (row.F220 != null && faktor != 0)
                F220 = (F220 == null ? 0 : (double)F220) + ((double)row.F220 * faktor);
            if (row.F221 != null && faktor != 0)
                F221 = (F221 == null ? 0 : (double)F221) + ((double)row.F221 * faktor);
            if (row.F222 != null && faktor != 0)
                F222 = (F222 == null ? 0 : (double)F222) + ((double)row.F222 * faktor);
            if (row.F223 != null && faktor != 0)
                F223 = (F223 == null ? 0 : (double)F223) + ((double)row.F223 * faktor);
            if (row.F224 != null && faktor != 0)
                F224 = (F224 == null ? 0 : (double)F224) + ((double)row.F224 * faktor);
            if (row.F225 != null && faktor != 0)
                F225 = (F225 == null ? 0 : (double)F225) + ((double)row.F225 * faktor);
            if (row.F226 != null && faktor != 0)
                F226 = (F226 == null ? 0 : (double)F226) + ((double)row.F226 * faktor);
            if (row.F240 != null && faktor != 0)
                F240 = (F240 == null ? 0 : (double)F240) + ((double)row.F240 * faktor);
            if (row.F241 != null && faktor != 0)
                F241 = (F241 == null ? 0 : (double)F241) + ((double)row.F241 * faktor);
            // F40, F60 and F80 come after the three-digit F properties but are handled
            // identically. Each block's arithmetic reads and writes only its own property, so the
            // order of blocks does not change any sum.
            if (row.F40 != null && faktor != 0)
                F40 = (F40 == null ? 0 : (double)F40) + ((double)row.F40 * faktor);
            if (row.F60 != null && faktor != 0)
                F60 = (F60 == null ? 0 : (double)F60) + ((double)row.F60 * faktor);
            if (row.F80 != null && faktor != 0)
                F80 = (F80 == null ? 0 : (double)F80) + ((double)row.F80 * faktor);
            if (row.FC != null && faktor != 0)
                FC = (FC == null ? 0 : (double)FC) + ((double)row.FC * faktor);
            if (row.FG != null && faktor != 0)
                FG = (FG == null ? 0 : (double)FG) + ((double)row.FG * faktor);
            if (row.FK != null && faktor != 0)
                FK = (FK == null ? 0 : (double)FK) + ((double)row.FK * faktor);
            if (row.FL != null && faktor != 0)
                FL = (FL == null ? 0 : (double)FL) + ((double)row.FL * faktor);
            if (row.FM != null && faktor != 0)
                FM = (FM == null ? 0 : (double)FM) + ((double)row.FM * faktor);
            // A property takes part in the total only if it has its own block of this form. A
            // property without one keeps its current value whatever row holds.
            if (row.GKB != null && faktor != 0)
                GKB = (GKB == null ? 0 : (double)GKB) + ((double)row.GKB * faktor);
            if (row.KA != null && faktor != 0)
                KA = (KA == null ? 0 : (double)KA) + ((double)row.KA * faktor);
            if (row.KAM != null && faktor != 0)
                KAM = (KAM == null ? 0 : (double)KAM) + ((double)row.KAM * faktor);
            if (row.KAS != null && faktor != 0)
                KAS = (KAS == null ? 0 : (double)KAS) + ((double)row.KAS * faktor);
            if (row.KAX != null && faktor != 0)
                KAX = (KAX == null ? 0 : (double)KAX) + ((double)row.KAX * faktor);
            if (row.KBC != null && faktor != 0)
                KBC = (KBC == null ? 0 : (double)KBC) + ((double)row.KBC * faktor);
            if (row.KBH != null && faktor != 0)
                KBH = (KBH == null ? 0 : (double)KBH) + ((double)row.KBH * faktor);
            if (row.KBL != null && faktor != 0)
                KBL = (KBL == null ? 0 : (double)KBL) + ((double)row.KBL * faktor);
            if (row.KBN != null && faktor != 0)
                KBN = (KBN == null ? 0 : (double)KBN) + ((double)row.KBN * faktor);
            if (row.KBP != null && faktor != 0)
                KBP = (KBP == null ? 0 : (double)KBP) + ((double)row.KBP * faktor);
            if (row.KBU != null && faktor != 0)
                KBU = (KBU == null ? 0 : (double)KBU) + ((double)row.KBU * faktor);
            if (row.KBW != null && faktor != 0)
                KBW = (KBW == null ? 0 : (double)KBW) + ((double)row.KBW * faktor);
            if (row.KD != null && faktor != 0)
                KD = (KD == null ? 0 : (double)KD) + ((double)row.KD * faktor);
            if (row.KDL != null && faktor != 0)
                KDL = (KDL == null ? 0 : (double)KDL) + ((double)row.KDL * faktor);
            if (row.KDM != null && faktor != 0)
                KDM = (KDM == null ? 0 : (double)KDM) + ((double)row.KDM * faktor);
            if (row.KDS != null && faktor != 0)
                KDS = (KDS == null ? 0 : (double)KDS) + ((double)row.KDS * faktor);
            if (row.KM != null && faktor != 0)
                KM = (KM == null ? 0 : (double)KM) + ((double)row.KM * faktor);
            if (row.KMD != null && faktor != 0)
                KMD = (KMD == null ? 0 : (double)KMD) + ((double)row.KMD * faktor);
            if (row.KMF != null && faktor != 0)
                KMF = (KMF == null ? 0 : (double)KMF) + ((double)row.KMF * faktor);
            if (row.KMG != null && faktor != 0)
                KMG = (KMG == null ? 0 : (double)KMG) + ((double)row.KMG * faktor);
            if (row.KMT != null && faktor != 0)
                KMT = (KMT == null ? 0 : (double)KMT) + ((double)row.KMT * faktor);
            if (row.KP != null && faktor != 0)
                KP = (KP == null ? 0 : (double)KP) + ((double)row.KP * faktor);
            if (row.KPG != null && faktor != 0)
                KPG = (KPG == null ? 0 : (double)KPG) + ((double)row.KPG * faktor);
            // Repeated sources are not detected. Passing the same row twice counts its share
            // twice: KPON 3 with faktor 1 on two calls adds 6.
            if (row.KPON != null && faktor != 0)
                KPON = (KPON == null ? 0 : (double)KPON) + ((double)row.KPON * faktor);
            if (row.KPOR != null && faktor != 0)
                KPOR = (KPOR == null ? 0 : (double)KPOR) + ((double)row.KPOR * faktor);
            if (row.KPS != null && faktor != 0)
                KPS = (KPS == null ? 0 : (double)KPS) + ((double)row.KPS * faktor);
            if (row.ZO != null && faktor != 0)
                ZO = (ZO == null ? 0 : (double)ZO) + ((double)row.ZO * faktor);
            // Accumulation over two calls, starting with EALA null on the target: a row with EALA
            // 2 and faktor 3 gives 6. A second row with EALA 4 and faktor 0.25 then gives 6 + 1 =
            // 7.
            if (row.EALA != null && faktor != 0)
                EALA = (EALA == null ? 0 : (double)EALA) + ((double)row.EALA * faktor);
            if (row.EARG != null && faktor != 0)
                EARG = (EARG == null ? 0 : (double)EARG) + ((double)row.EARG * faktor);
            if (row.EASP != null && faktor != 0)
                EASP = (EASP == null ? 0 : (double)EASP) + ((double)row.EASP * faktor);
            if (row.ECYS != null && faktor != 0)
                ECYS = (ECYS == null ? 0 : (double)ECYS) + ((double)row.ECYS * faktor);
            if (row.EEA != null && faktor != 0)
                EEA = (EEA == null ? 0 : (double)EEA) + ((double)row.EEA * faktor);
            if (row.EGLU != null && faktor != 0)
                EGLU = (EGLU == null ? 0 : (double)EGLU) + ((double)row.EGLU * faktor);
            if (row.EGLY != null && faktor != 0)
                EGLY = (EGLY == null ? 0 : (double)EGLY) + ((double)row.EGLY * faktor);
            if (row.EH != null && faktor != 0)
                EH = (EH == null ? 0 : (double)EH) + ((double)row.EH * faktor);
            if (row.EHIS != null && faktor != 0)
                EHIS = (EHIS == null ? 0 : (double)EHIS) + ((double)row.EHIS * faktor);
            if (row.EILE != null && faktor != 0)
                EILE = (EILE == null ? 0 : (double)EILE) + ((double)row.EILE * faktor);
            if (row.ELEU != null && faktor != 0)
                ELEU = (ELEU == null ? 0 : (double)ELEU) + ((double)row.ELEU * faktor);
            if (row.ELYS != null && faktor != 0)
                ELYS = (ELYS == null ? 0 : (double)ELYS) + ((double)row.ELYS * faktor);
            if (row.EMET != null && faktor != 0)
                EMET = (EMET == null ? 0 : (double)EMET) + ((double)row.EMET * faktor);
            if (row.ENA != null && faktor != 0)
                ENA = (ENA == null ? 0 : (double)ENA) + ((double)row.ENA * faktor);
            if (row.EP != null && faktor != 0)
                EP = (EP == null ? 0 : (double)EP) + ((double)row.EP * faktor);
            if (row.EPHE != null && faktor != 0)
                EPHE = (EPHE == null ? 0 : (double)EPHE) + ((double)row.EPHE * faktor);
            if (row.EPRO != null && faktor != 0)
                EPRO = (EPRO == null ? 0 : (double)EPRO) + ((double)row.EPRO * faktor);
            if (row.ESER != null && faktor != 0)
                ESER = (ESER == null ? 0 : (double)ESER) + ((double)row.ESER * faktor);
            if (row.ETHR != null && faktor != 0)
                ETHR = (ETHR == null ? 0 : (double)ETHR) + ((double)row.ETHR * faktor);
            if (row.ETRP != null && faktor != 0)
                ETRP = (ETRP == null ? 0 : (double)ETRP) + ((double)row.ETRP * faktor);
            if (row.ETYR != null && faktor != 0)
                ETYR = (ETYR == null ? 0 : (double)ETYR) + ((double)row.ETYR * faktor);
            if (row.EVAL != null && faktor != 0)
                EVAL = (EVAL == null ? 0 : (double)EVAL) + ((double)row.EVAL * faktor);
            // Both casts sit behind null checks, because casting a null value to double throws.
            // (double)FDHEP is only reached in the non-null branch of the conditional, and
            // (double)row.FDHEP only after the if has confirmed row.FDHEP is set.
            if (row.FDHEP != null && faktor != 0)
                FDHEP = (FDHEP == null ? 0 : (double)FDHEP) + ((double)row.FDHEP * faktor);
            // Nothing is rolled back if a setter throws partway through. Blocks that already ran
            // have changed this row, and later blocks, including this one, have not.
            if (row.GMKOV != null && faktor != 0)
                GMKOV = (GMKOV == null ? 0 : (double)GMKOV) + ((double)row.GMKOV * faktor);
        }
    }
}
