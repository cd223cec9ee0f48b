/*
 * Rescales a row's nutrient values to a given quantity by multiplying each listed nullable member
 * in place by menge / 100. A stored value is therefore read as the amount for 100 units of menge
 * and becomes the amount for the requested quantity. The one method works through a fixed sequence
 * of members, and each gets the same two steps: scale it if it has a value, then turn an exact
 * zero result into null. Because the scaled numbers overwrite the stored ones, every later call
 * starts from the already scaled values rather than from the per-100 base.
 */
using System.ComponentModel;

namespace TELROBEX.ALLEVIO.Lib {
    public partial class InhaltsstoffRow : INotifyPropertyChanged {
        #region rechneInhaltsstoffMenge
        /// <summary>
        /// rechneInhaltsstoffMenge setzt die
        /// Inhaltsstoffe passend zur übergebenen Menge neu auf.
        /// </summary>
        public void rechneInhaltsstoffMenge(double? menge) {
            // A missing quantity is treated as zero, not as "leave unchanged". With menge 0 the
            // factor is 0, so every member that had a value is multiplied to 0 and then set to
            // null by the zero check that follows it. A call with null therefore clears every
            // member handled here. From this line on menge always has a value, but the products
            // below still use lifted nullable arithmetic because menge keeps its double? type.
            if (menge == null) menge = 0.0;
            // The guard keeps a null member null. Scaling only runs on members that carry a
            // number. Worked example: GCAL 250 with menge 40 gives 250 * (40 / 100) = 250 * 0.4 =
            // 100.
            if (GCAL != null) {
                // menge is a double?, so menge / 100 is a floating-point division and a value such
                // as 50 gives 0.5 rather than an integer 0. The factor is worked out again in
                // every block, but menge never changes inside the method, so each member is scaled
                // by the same factor. The result is not rounded, so fractional amounts such as
                // 0.35 stay as they are.
                GCAL = GCAL * (menge / 100);
            }
            // An exact zero after scaling is stored as null. That zero can come from a zero factor
            // or from a member that already held 0 before the call. With a lifted comparison a
            // null member compares unequal to 0, so null members pass through this step untouched.
            if (GCAL == 0 && GCAL != null) {
                GCAL = null;
            }
            // No block reads any member other than its own, so the order of the blocks does not
            // change the result. To cover another member, both steps, the scaling and the
            // zero-to-null check, must be copied for it. If only the first step were copied, a
            // zero result would be left as 0 instead of null.
            if (GJ != null) {
                GJ = GJ * (menge / 100);
            }
            if (GJ == 0 && GJ != null) {
                GJ = null;
            }
            if (GCALZB != null) {
                GCALZB = GCALZB * (menge / 100);
            }
            if (GCALZB == 0 && GCALZB != null) {
                GCALZB = null;
            }
            if (GJZB != null) {
                GJZB = GJZB * (menge / 100);
            }
            if (GJZB == 0 && GJZB != null) {
                GJZB = null;
            }
            // Only an exact zero is turned into null. A negative menge flips the sign of every
            // non-null value, and those negative results are kept. Example: ZE 8 with menge -50
            // gives 8 * -0.5 = -4.
            if (ZE != null) {
                ZE = ZE * (menge / 100);
            }
            if (ZE == 0 && ZE != null) {
                ZE = null;
            }
            if (ZF != null) {
                ZF = ZF * (menge / 100);
            }
            if (ZF == 0 && ZF != null) {
                ZF = null;
            }
            if (FO3 != null) {
                FO3 = FO3 * (menge / 100);
            }
            if (FO3 == 0 && FO3 != null) {
                FO3 = null;
            }
            if (FO6 != null) {
                FO6 = FO6 * (menge / 100);
            }
            if (FO6 == 0 && FO6 != null) {
                FO6 = null;
            }
            if (ZKZB != null) {
                ZKZB = ZKZB * (menge / 100);
            }
            if (ZKZB == 0 && ZKZB != null) {
                ZKZB = null;
            }
            if (ZK != null) {
                ZK = ZK * (menge / 100);
            }
            if (ZK == 0 && ZK != null) {
                ZK = null;
            }
            // The method has no memory of the per-100 base, so calling it twice compounds the
            // factors. Example: ZB 10 scaled with menge 200 becomes 20. A second call with 200
            // then gives 40, not 20.
            if (ZB != null) {
                ZB = ZB * (menge / 100);
            }
            if (ZB == 0 && ZB != null) {
                ZB = null;
            }
            if (ZA != null) {
                ZA = ZA * (menge / 100);
            }
            if (ZA == 0 && ZA != null) {
                ZA = null;
            }
            // A member that has become null cannot get a value back through a later call, because
            // the null guard skips it. A row first scaled with menge 0 stays empty for every later
            // quantity until its members are set again by other code.
            if (VA != null) {
                VA = VA * (menge / 100);
            }
            if (VA == 0 && VA != null) {
                VA = null;
            }
            if (VAR != null) {
                VAR = VAR * (menge / 100);
            }
            if (VAR == 0 && VAR != null) {
                VAR = null;
            }
            if (VAC != null) {
                VAC = VAC * (menge / 100);
            }
            if (VAC == 0 && VAC != null) {
                VAC = null;
            }
            if (VD != null) {
                VD = VD * (menge / 100);
            }
            if (VD == 0 && VD != null) {
                VD = null;
            }
            if (VE != null) {
                VE = VE * (menge / 100);
            }
            if (VE == 0 && VE != null) {
                VE = null;
            }
            if (VEAT != null) {
                VEAT = VEAT * (menge / 100);
            }
            if (VEAT == 0 && VEAT != null) {
                VEAT = null;
            }
            if (VK != null) {
                VK = VK * (menge / 100);
            }
            if (VK == 0 && VK != null) {
                VK = null;
            }
            // A factor of 1 (menge 100) leaves every non-zero value as it was. The call still
            // changes the row, because any member that held exactly 0 is replaced by null.
            if (VB1 != null) {
                VB1 = VB1 * (menge / 100);
            }
            if (VB1 == 0 && VB1 != null) {
                VB1 = null;
            }
            if (VB2 != null) {
                VB2 = VB2 * (menge / 100);
            }
            if (VB2 == 0 && VB2 != null) {
                VB2 = null;
            }
            if (VB3A != null) {
                VB3A = VB3A * (menge / 100);
            }
            if (VB3A == 0 && VB3A != null) {
                VB3A = null;
            }
            if (VB3 != null) {
                VB3 = VB3 * (menge / 100);
            }
            if (VB3 == 0 && VB3 != null) {
                VB3 = null;
            }
            if (VB6 != null) {
                VB6 = VB6 * (menge / 100);
            }
            if (VB6 == 0 && VB6 != null) {
                VB6 = null;
            }
            if (VB9G != null) {
                VB9G = VB9G * (menge / 100);
            }
            if (VB9G == 0 && VB9G != null) {
                VB9G = null;
            }
            if (VB5 != null) {
                VB5 = VB5 * (menge / 100);
            }
            if (VB5 == 0 && VB5 != null) {
                VB5 = null;
            }
            if (VB7 != null) {
                VB7 = VB7 * (menge / 100);
            }
            if (VB7 == 0 && VB7 != null) {
                VB7 = null;
            }
            if (VB12 != null) {
                VB12 = VB12 * (menge / 100);
            }
            if (VB12 == 0 && VB12 != null) {
                VB12 = null;
            }
            if (VC != null) {
                VC = VC * (menge / 100);
            }
            if (VC == 0 && VC != null) {
                VC = null;
            }
            if (ZW != null) {
                ZW = ZW * (menge / 100);
            }
            if (ZW == 0 && ZW != null) {
                ZW = null;
            }
            // The arithmetic is floating-point, so a very large menge or value yields infinity
            // rather than an exception. Example: a non-zero MNA times an infinite factor becomes
            // positive or negative infinity. An MNA of exactly 0 becomes NaN, since 0 times
            // infinity is NaN, and NaN is not nulled by the zero check.
            if (MNA != null) {
                MNA = MNA * (menge / 100);
            }
            if (MNA == 0 && MNA != null) {
                MNA = null;
            }
            if (MCL != null) {
                MCL = MCL * (menge / 100);
            }
            if (MCL == 0 && MCL != null) {
                MCL = null;
            }
            if (GMKO != null) {
                GMKO = GMKO * (menge / 100);
            }
            if (GMKO == 0 && GMKO != null) {
                GMKO = null;
            }
            if (MK != null) {
                MK = MK * (menge / 100);
            }
            if (MK == 0 && MK != null) {
                MK = null;
            }
            if (MCA != null) {
                MCA = MCA * (menge / 100);
            }
            if (MCA == 0 && MCA != null) {
                MCA = null;
            }
            if (MP != null) {
                MP = MP * (menge / 100);
            }
            if (MP == 0 && MP != null) {
                MP = null;
            }
            if (MMG != null) {
                MMG = MMG * (menge / 100);
            }
            if (MMG == 0 && MMG != null) {
                MMG = null;
            }
            if (MFE != null) {
                MFE = MFE * (menge / 100);
            }
            if (MFE == 0 && MFE != null) {
                MFE = null;
            }
            if (MJ != null) {
                MJ = MJ * (menge / 100);
            }
            if (MJ == 0 && MJ != null) {
                MJ = null;
            }
            // If menge is NaN, every non-null member becomes NaN. The zero check compares NaN with
            // 0 and finds them unequal, so those members keep NaN rather than becoming null.
            if (MF != null) {
                MF = MF * (menge / 100);
            }
            if (MF == 0 && MF != null) {
                MF = null;
            }
            if (MSE != null) {
                MSE = MSE * (menge / 100);
            }
            if (MSE == 0 && MSE != null) {
                MSE = null;
            }
            if (MZN != null) {
                MZN = MZN * (menge / 100);
            }
            if (MZN == 0 && MZN != null) {
                MZN = null;
            }
            if (MCU != null) {
                MCU = MCU * (menge / 100);
            }
            if (MCU == 0 && MCU != null) {
                MCU = null;
            }
            if (MMN != null) {
                MMN = MMN * (menge / 100);
            }
            if (MMN == 0 && MMN != null) {
                MMN = null;
            }
            if (MS != null) {
                MS = MS * (menge / 100);
            }
            if (MS == 0 && MS != null) {
                MS = null;
            }
            if (ZM != null) {
                ZM = ZM * (menge / 100);
            }
            if (ZM == 0 && ZM != null) {
                ZM = null;
            }
            // Worked example for a factor above 1: FP 12 with menge 250 gives 12 * 2.5 = 30.
            if (FP != null) {
                FP = FP * (menge / 100);
            }
            if (FP == 0 && FP != null) {
                FP = null;
            }
            if (FSUP != null) {
                FSUP = FSUP * (menge / 100);
            }
            if (FSUP == 0 && FSUP != null) {
                FSUP = null;
            }
            if (FS != null) {
                FS = FS * (menge / 100);
            }
            if (FS == 0 && FS != null) {
                FS = null;
            }
            if (FU != null) {
                FU = FU * (menge / 100);
            }
            if (FU == 0 && FU != null) {
                FU = null;
            }
            if (F100 != null) {
                F100 = F100 * (menge / 100);
            }
            if (F100 == 0 && F100 != null) {
                F100 = null;
            }
            if (F120 != null) {
                F120 = F120 * (menge / 100);
            }
            if (F120 == 0 && F120 != null) {
                F120 = null;
            }
            if (F140 != null) {
                F140 = F140 * (menge / 100);
            }
            if (F140 == 0 && F140 != null) {
                F140 = null;
            }
            if (F141 != null) {
                F141 = F141 * (menge / 100);
            }
            if (F141 == 0 && F141 != null) {
                F141 = null;
            }
            if (F150 != null) {
                F150 = F150 * (menge / 100);
            }
            if (F150 == 0 && F150 != null) {
                F150 = null;
            }
            if (F151 != null) {
                F151 = F151 * (menge / 100);
            }
            if (F151 == 0 && F151 != null) {
                F151 = null;
            }
            if (F160 != null) {
                F160 = F160 * (menge / 100);
            }
            if (F160 == 0 && F160 != null) {
                F160 = null;
            }
            if (F161 != null) {
                F161 = F161 * (menge / 100);
            }
            if (F161 == 0 && F161 != null) {
                F161 = null;
            }
            if (F162 != null) {
                F162 = F162 * (menge / 100);
            }
            if (F162 == 0 && F162 != null) {
                F162 = null;
            }
            if (F164 != null) {
                F164 = F164 * (menge / 100);
            }
            if (F164 == 0 && F164 != null) {
                F164 = null;
            }
            if (F170 != null) {
                F170 = F170 * (menge / 100);
            }
            if (F170 == 0 && F170 != null) {
                F170 = null;
            }
            if (F171 != null) {
                F171 = F171 * (menge / 100);
            }
            if (F171 == 0 && F171 != null) {
                F171 = null;
            }
            // Worked example for a zero quantity: F180 0.8 with menge 0 gives 0.8 * 0 = 0. The
            // next step then sets F180 to null.
            if (F180 != null) {
                F180 = F180 * (menge / 100);
            }
            if (F180 == 0 && F180 != null) {
                F180 = null;
            }
            if (F181 != null) {
                F181 = F181 * (menge / 100);
            }
            if (F181 == 0 && F181 != null) {
                F181 = null;
            }
            if (F182 != null) {
                F182 = F182 * (menge / 100);
            }
            if (F182 == 0 && F182 != null) {
                F182 = null;
            }
            if (F183 != null) {
                F183 = F183 * (menge / 100);
            }
            if (F183 == 0 && F183 != null) {
                F183 = null;
            }
            if (F184 != null) {
                F184 = F184 * (menge / 100);
            }
            if (F184 == 0 && F184 != null) {
                F184 = null;
            }
            if (F193 != null) {
                F193 = F193 * (menge / 100);
            }
            if (F193 == 0 && F193 != null) {
                F193 = null;
            }
            if (F200 != null) {
                F200 = F200 * (menge / 100);
            }
            if (F200 == 0 && F200 != null) {
                F200 = null;
            }
            if (F201 != null) {
                F201 = F201 * (menge / 100);
            }
            if (F201 == 0 && F201 != null) {
                F201 = null;
            }
            if (F202 != null) {
                F202 = F202 * (menge / 100);
            }
            if (F202 == 0 && F202 != null) {
                F202 = null;
            }
            if (F203 != null) {
                F203 = F203 * (menge / 100);
            }
            if (F203 == 0 && F203 != null) {
                F203 = null;
            }
            if (F204 != null) {
                F204 = F204 * (menge / 100);
            }
            if (F204 == 0 && F204 != null) {
                F204 = null;
            }
            if (F205 != null) {
                F205 = F205 * (menge / 100);
            }
            if (F205 == 0 && F205 != null) {
                F205 = null;
            }
            if (F220 != null) {
                F220 = F220 * (menge / 100);
            }
            if (F220 == 0 && F220 != null) {
                F220 = null;
            }
            if (F221 != null) {
                F221 = F221 * (menge / 100);
            }
            if (F221 == 0 && F221 != null) {
                F221 = null;
            }
            if (F222 != null) {
                F222 = F222 * (menge / 100);
            }
            if (F222 == 0 && F222 != null) {
                F222 = null;
            }
            if (F223 != null) {
                F223 = F223 * (menge / 100);
            }
            if (F223 == 0 && F223 != null) {
                F223 = null;
            }
            if (F224 != null) {
                F224 = F224 * (menge / 100);
            }
            if (F224 == 0 && F224 != null) {
                F224 = null;
            }
            if (F225 != null) {
                F225 = F225 * (menge / 100);
            }
            if (F225 == 0 && F225 != null) {
                F225 = null;
            }
            if (F226 != null) {
                F226 = F226 * (menge / 100);
            }
            if (F226 == 0 && F226 != null) {
                F226 = null;
            }
            // Each assignment here writes through the member itself, so any logic in its setter
            // runs once for the scaling step. It can run a second time when a zero result is
            // replaced by null.
            if (F240 != null) {
                F240 = F240 * (menge / 100);
            }
            if (F240 == 0 && F240 != null) {
                F240 = null;
            }
            if (F241 != null) {
                F241 = F241 * (menge / 100);
            }
            if (F241 == 0 && F241 != null) {
                F241 = null;
            }
            if (F40 != null) {
                F40 = F40 * (menge / 100);
            }
            if (F40 == 0 && F40 != null) {
                F40 = null;
            }
            if (F60 != null) {
                F60 = F60 * (menge / 100);
            }
            if (F60 == 0 && F60 != null) {
                F60 = null;
            }
            if (F80 != null) {
                F80 = F80 * (menge / 100);
            }
            if (F80 == 0 && F80 != null) {
                F80 = null;
            }
            if (FC != null) {
                FC = FC * (menge / 100);
            }
            if (FC == 0 && FC != null) {
                FC = null;
            }
            if (FG != null) {
                FG = FG * (menge / 100);
            }
            if (FG == 0 && FG != null) {
                FG = null;
            }
            if (FK != null) {
                FK = FK * (menge / 100);
            }
            if (FK == 0 && FK != null) {
                FK = null;
            }
            if (FL != null) {
                FL = FL * (menge / 100);
            }
            if (FL == 0 && FL != null) {
                FL = null;
            }
            if (FM != null) {
                FM = FM * (menge / 100);
            }
            if (FM == 0 && FM != null) {
                FM = null;
            }
            // A stored 0 cannot be told apart from a missing value once this method has run.
            // Example: GKB 0 with menge 150 gives 0, which is then set to null, the same result as
            // a GKB that was null from the start.
            if (GKB != null) {
                GKB = GKB * (menge / 100);
            }
            if (GKB == 0 && GKB != null) {
                GKB = null;
            }
            if (KA != null) {
                KA = KA * (menge / 100);
            }
            if (KA == 0 && KA != null) {
                KA = null;
            }
            if (KAM != null) {
                KAM = KAM * (menge / 100);
            }
            if (KAM == 0 && KAM != null) {
                KAM = null;
            }
            if (KAS != null) {
                KAS = KAS * (menge / 100);
            }
            if (KAS == 0 && KAS != null) {
                KAS = null;
            }
            if (KAX != null) {
                KAX = KAX * (menge / 100);
            }
            if (KAX == 0 && KAX != null) {
                KAX = null;
            }
            if (KBC != null) {
                KBC = KBC * (menge / 100);
            }
            if (KBC == 0 && KBC != null) {
                KBC = null;
            }
            if (KBH != null) {
                KBH = KBH * (menge / 100);
            }
            if (KBH == 0 && KBH != null) {
                KBH = null;
            }
            if (KBL != null) {
                KBL = KBL * (menge / 100);
            }
            if (KBL == 0 && KBL != null) {
                KBL = null;
            }
            if (KBN != null) {
                KBN = KBN * (menge / 100);
            }
            if (KBN == 0 && KBN != null) {
                KBN = null;
            }
            if (KBP != null) {
                KBP = KBP * (menge / 100);
            }
            if (KBP == 0 && KBP != null) {
                KBP = null;
            }
            if (KBU != null) {
                KBU = KBU * (menge / 100);
            }
            if (KBU == 0 && KBU != null) {
                KBU = null;
            }
            if (KBW != null) {
                KBW = KBW * (menge / 100);
            }
            if (KBW == 0 && KBW != null) {
                KBW = null;
            }
            if (KD != null) {
                KD = KD * (menge / 100);
            }
            if (KD == 0 && KD != null) {
                KD = null;
            }
            if (KDL != null) {
                KDL = KDL * (menge / 100);
            }
            if (KDL == 0 && KDL != null) {
                KDL = null;
            }
            if (KDM != null) {
                KDM = KDM * (menge / 100);
            }
            if (KDM == 0 && KDM != null) {
                KDM = null;
            }
            if (KDS != null) {
                KDS = KDS * (menge / 100);
            }
            if (KDS == 0 && KDS != null) {
                KDS = null;
            }
            if (KM != null) {
                KM = KM * (menge / 100);
            }
            if (KM == 0 && KM != null) {
                KM = null;
            }
            if (KMD != null) {
                KMD = KMD * (menge / 100);
            }
            if (KMD == 0 && KMD != null) {
                KMD = null;
            }
            if (KMF != null) {
                KMF = KMF * (menge / 100);
            }
            if (KMF == 0 && KMF != null) {
                KMF = null;
            }
            if (KMG != null) {
                KMG = KMG * (menge / 100);
            }
            if (KMG == 0 && KMG != null) {
                KMG = null;
            }
            if (KMT != null) {
                KMT = KMT * (menge / 100);
            }
            if (KMT == 0 && KMT != null) {
                KMT = null;
            }
            if (KP != null) {
                KP = KP * (menge / 100);
            }
            if (KP == 0 && KP != null) {
                KP = null;
            }
            if (KPG != null) {
                KPG = KPG * (menge / 100);
            }
            if (KPG == 0 && KPG != null) {
                KPG = null;
            }
            if (KPON != null) {
                KPON = KPON * (menge / 100);
            }
            if (KPON == 0 && KPON != null) {
                KPON = null;
            }
            if (KPOR != null) {
                KPOR = KPOR * (menge / 100);
            }
            if (KPOR == 0 && KPOR != null) {
                KPOR = null;
            }
            if (KPS != null) {
                KPS = KPS * (menge / 100);
            }
            if (KPS == 0 && KPS != null) {
                KPS = null;
            }
            if (ZO != null) {
                ZO = ZO * (menge / 100);
            }
            if (ZO == 0 && ZO != null) {
                ZO = null;
            }
            // A null member needs no special handling. With EALA null, the guard skips the product
            // and the lifted check EALA == 0 is false, so EALA ends the call still null and
            // nothing is thrown.
            if (EALA != null) {
                EALA = EALA * (menge / 100);
            }
            if (EALA == 0 && EALA != null) {
                EALA = null;
            }
            if (EARG != null) {
                EARG = EARG * (menge / 100);
            }
            if (EARG == 0 && EARG != null) {
                EARG = null;
            }
            if (EASP != null) {
                EASP = EASP * (menge / 100);
            }
            if (EASP == 0 && EASP != null) {
                EASP = null;
            }
            if (ECYS != null) {
                ECYS = ECYS * (menge / 100);
            }
            if (ECYS == 0 && ECYS != null) {
                ECYS = null;
            }
            if (EEA != null) {
                EEA = EEA * (menge / 100);
            }
            if (EEA == 0 && EEA != null) {
                EEA = null;
            }
            if (EGLU != null) {
                EGLU = EGLU * (menge / 100);
            }
            if (EGLU == 0 && EGLU != null) {
                EGLU = null;
            }
            if (EGLY != null) {
                EGLY = EGLY * (menge / 100);
            }
            if (EGLY == 0 && EGLY != null) {
                EGLY = null;
            }
            if (EH != null) {
                EH = EH * (menge / 100);
            }
            if (EH == 0 && EH != null) {
                EH = null;
            }
            if (EHIS != null) {
                EHIS = EHIS * (menge / 100);
            }
            if (EHIS == 0 && EHIS != null) {
                EHIS = null;
            }
            if (EILE != null) {
                EILE = EILE * (menge / 100);
            }
            if (EILE == 0 && EILE != null) {
                EILE = null;
            }
            if (ELEU != null) {
                ELEU = ELEU * (menge / 100);
            }
            if (ELEU == 0 && ELEU != null) {
                ELEU = null;
            }
            if (ELYS != null) {
                ELYS = ELYS * (menge / 100);
            }
            if (ELYS == 0 && ELYS != null) {
                ELYS = null;
            }
            if (EMET != null) {
                EMET = EMET * (menge / 100);
            }
            if (EMET == 0 && EMET != null) {
                EMET = null;
            }
            // Results carry ordinary double rounding. Repeated scaling in either direction, such
            // as by 0.3 and then by the inverse factor, need not return exactly to the starting
            // number.
            if (ENA != null) {
                ENA = ENA * (menge / 100);
            }
            if (ENA == 0 && ENA != null) {
                ENA = null;
            }
            if (EP != null) {
                EP = EP * (menge / 100);
            }
            if (EP == 0 && EP != null) {
                EP = null;
            }
            if (EPHE != null) {
                EPHE = EPHE * (menge / 100);
            }
            if (EPHE == 0 && EPHE != null) {
                EPHE = null;
            }
            if (EPRO != null) {
                EPRO = EPRO * (menge / 100);
            }
            if (EPRO == 0 && EPRO != null) {
                EPRO = null;
            }
            if (ESER != null) {
                ESER = ESER * (menge / 100);
            }
            if (ESER == 0 && ESER != null) {
                ESER = null;
            }
            if (ETHR != null) {
                ETHR = ETHR * (menge / 100);
            }
            if (ETHR == 0 && ETHR != null) {
                ETHR = null;
            }
            if (ETRP != null) {
                ETRP = ETRP * (menge / 100);
            }
            if (ETRP == 0 && ETRP != null) {
                ETRP = null;
            }
            if (ETYR != null) {
                ETYR = ETYR * (menge / 100);
            }
            if (ETYR == 0 && ETYR != null) {
                ETYR = null;
            }
            if (EVAL != null) {
                EVAL = EVAL * (menge / 100);
            }
            if (EVAL == 0 && EVAL != null) {
                EVAL = null;
            }
            // FDHEP and the member that follows are the last ones scaled. Any member of the class
            // not named in these blocks is left exactly as it was by this method.
            if (FDHEP != null) {
                FDHEP = FDHEP * (menge / 100);
            }
            if (FDHEP == 0 && FDHEP != null) {
                FDHEP = null;
            }
            if (GMKOV != null) {
                GMKOV = GMKOV * (menge / 100);
            }
            // Nothing is returned. The caller sees the outcome only through the row's own members,
            // which now hold the scaled amounts, nulls for zero or missing values, and, for
            // non-finite input, NaN or infinity.
            if (GMKOV == 0 && GMKOV != null) {
                GMKOV = null;
            }
        }
        #endregion
    }
}
