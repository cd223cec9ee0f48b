using System.Data;
using System.Xml.Serialization;


namespace TELROBEX.ALLEVIO.Lib {
        public partial class InhaltsstoffRow : global::System.ComponentModel.INotifyPropertyChanged
        {
            public void multipliziereInhaltsstoffe(double faktor)
            {
                if (GCAL != null)
                    GCAL = GCAL * faktor;

                if (GJ != null)
                    GJ = GJ * faktor;

                if (GCALZB != null)
                    GCALZB = GCALZB * faktor;

                if (GJZB != null)
                    GJZB = GJZB * faktor;

                if (ZE != null)
                    ZE = ZE * faktor;

                if (ZF != null)
                    ZF = ZF * faktor;

                if (FO3 != null)
                    FO3 = FO3 * faktor;

                if (FO6 != null)
                    FO6 = FO6 * faktor;

                if (ZKZB != null)
                    ZKZB = ZKZB * faktor;

                if (ZK != null)
                    ZK = ZK * faktor;

                if (ZB != null)
                    ZB = ZB * faktor;

                if (ZA != null)
                    ZA = ZA * faktor;

                if (VA != null)
                    VA = VA * faktor;

                if (VAR != null)
                    VAR = VAR * faktor;

                if (VAC != null)
                    VAC = VAC * faktor;

                if (VD != null)
                    VD = VD * faktor;

                if (VE != null)
                    VE = VE * faktor;

                if (VEAT != null)
                    VEAT = VEAT * faktor;

                if (VK != null)
                    VK = VK * faktor;

                if (VB1 != null)
                    VB1 = VB1 * faktor;

                if (VB2 != null)
                    VB2 = VB2 * faktor;

                if (VB3A != null)
                    VB3A = VB3A * faktor;

                if (VB3 != null)
                    VB3 = VB3 * faktor;

                if (VB6 != null)
                    VB6 = VB6 * faktor;

                if (VB9G != null)
                    VB9G = VB9G * faktor;

                if (VB5 != null)
                    VB5 = VB5 * faktor;

                if (VB7 != null)
                    VB7 = VB7 * faktor;

                if (VB12 != null)
                    VB12 = VB12 * faktor;

                if (VC != null)
                    VC = VC * faktor;

                if (ZW != null)
                    ZW = ZW * faktor;

                if (MNA != null)
                    MNA = MNA * faktor;

                if (MCL != null)
                    MCL = MCL * faktor;

                if (GMKO != null)
                    GMKO = GMKO * faktor;

                if (MK != null)
                    MK = MK * faktor;

                if (MCA != null)
                    MCA = MCA * faktor;

                if (MP != null)
                    MP = MP * faktor;

                if (MMG != null)
                    MMG = MMG * faktor;

                if (MFE != null)
                    MFE = MFE * faktor;

                if (MJ != null)
                    MJ = MJ * faktor;

                if (MF != null)
                    MF = MF * faktor;

                if (MSE != null)
                    MSE = MSE * faktor;

                if (MZN != null)
                    MZN = MZN * faktor;

                if (MCU != null)
                    MCU = MCU * faktor;

                if (MMN != null)
                    MMN = MMN * faktor;

                if (MS != null)
                    MS = MS * faktor;

                if (ZM != null)
                    ZM = ZM * faktor;

                if (FP != null)
                    FP = FP * faktor;

                if (FSUP != null)
                    FSUP = FSUP * faktor;

                if (FS != null)
                    FS = FS * faktor;

                if (FU != null)
                    FU = FU * faktor;

                if (F100 != null)
                    F100 = F100 * faktor;

                if (F120 != null)
                    F120 = F120 * faktor;

                if (F140 != null)
                    F140 = F140 * faktor;

                if (F141 != null)
                    F141 = F141 * faktor;

                if (F150 != null)
                    F150 = F150 * faktor;

                if (F151 != null)
                    F151 = F151 * faktor;

                if (F160 != null)
                    F160 = F160 * faktor;

                if (F161 != null)
                    F161 = F161 * faktor;

                if (F162 != null)
                    F162 = F162 * faktor;

                if (F164 != null)
                    F164 = F164 * faktor;

                if (F170 != null)
                    F170 = F170 * faktor;

                if (F171 != null)
                    F171 = F171 * faktor;

                if (F180 != null)
                    F180 = F180 * faktor;

                if (F181 != null)
                    F181 = F181 * faktor;

                if (F182 != null)
                    F182 = F182 * faktor;

                if (F183 != null)
                    F183 = F183 * faktor;

                if (F184 != null)
                    F184 = F184 * faktor;

                if (F193 != null)
                    F193 = F193 * faktor;

                if (F200 != null)
                    F200 = F200 * faktor;

                if (F201 != null)
                    F201 = F201 * faktor;

                if (F202 != null)
                    F202 = F202 * faktor;

                if (F203 != null)
                    F203 = F203 * faktor;

                if (F204 != null)
                    F204 = F204 * faktor;

                if (F205 != null)
                    F205 = F205 * faktor;

                if (F220 != null)
                    F220 = F220 * faktor;

                if (F221 != null)
                    F221 = F221 * faktor;

                if (F222 != null)
                    F222 = F222 * faktor;

                if (F223 != null)
                    F223 = F223 * faktor;

                if (F224 != null)
                    F224 = F224 * faktor;

                if (F225 != null)
                    F225 = F225 * faktor;

                if (F226 != null)
                    F226 = F226 * faktor;

                if (F240 != null)
                    F240 = F240 * faktor;

                if (F241 != null)
                    F241 = F241 * faktor;

                if (F40 != null)
                    F40 = F40 * faktor;

                if (F60 != null)
                    F60 = F60 * faktor;

                if (F80 != null)
                    F80 = F80 * faktor;

                if (FC != null)
                    FC = FC * faktor;

                if (FG != null)
                    FG = FG * faktor;

                if (FK != null)
                    FK = FK * faktor;

                if (FL != null)
                    FL = FL * faktor;

                if (FM != null)
                    FM = FM * faktor;

                if (GKB != null)
                    GKB = GKB * faktor;

                if (KA != null)
                    KA = KA * faktor;

                if (KAM != null)
                    KAM = KAM * faktor;

                if (KAS != null)
                    KAS = KAS * faktor;

                if (KAX != null)
                    KAX = KAX * faktor;

                if (KBC != null)
                    KBC = KBC * faktor;

                if (KBH != null)
                    KBH = KBH * faktor;

                if (KBL != null)
                    KBL = KBL * faktor;

                if (KBN != null)
                    KBN = KBN * faktor;

                if (KBP != null)
                    KBP = KBP * faktor;

                if (KBU != null)
                    KBU = KBU * faktor;

                if (KBW != null)
                    KBW = KBW * faktor;

                if (KD != null)
                    KD = KD * faktor;

                if (KDL != null)
                    KDL = KDL * faktor;

                if (KDM != null)
                    KDM = KDM * faktor;

                if (KDS != null)
                    KDS = KDS * faktor;

                if (KM != null)
                    KM = KM * faktor;

                if (KMD != null)
                    KMD = KMD * faktor;

                if (KMF != null)
                    KMF = KMF * faktor;

                if (KMG != null)
                    KMG = KMG * faktor;

                if (KMT != null)
                    KMT = KMT * faktor;

                if (KP != null)
                    KP = KP * faktor;

                if (KPG != null)
                    KPG = KPG * faktor;

                if (KPON != null)
                    KPON = KPON * faktor;

                if (KPOR != null)
                    KPOR = KPOR * faktor;

                if (KPS != null)
                    KPS = KPS * faktor;

                if (ZO != null)
                    ZO = ZO * faktor;

                if (EALA != null)
                    EALA = EALA * faktor;

                if (EARG != null)
                    EARG = EARG * faktor;

                if (EASP != null)
                    EASP = EASP * faktor;

                if (ECYS != null)
                    ECYS = ECYS * faktor;

                if (EEA != null)
                    EEA = EEA * faktor;

                if (EGLU != null)
                    EGLU = EGLU * faktor;

                if (EGLY != null)
                    EGLY = EGLY * faktor;

                if (EH != null)
                    EH = EH * faktor;

                if (EHIS != null)
                    EHIS = EHIS * faktor;

                if (EILE != null)
                    EILE = EILE * faktor;

                if (ELEU != null)
                    ELEU = ELEU * faktor;

                if (ELYS != null)
                    ELYS = ELYS * faktor;

                if (EMET != null)
                    EMET = EMET * faktor;

                if (ENA != null)
                    ENA = ENA * faktor;

                if (EP != null)
                    EP = EP * faktor;

                if (EPHE != null)
                    EPHE = EPHE * faktor;

                if (EPRO != null)
                    EPRO = EPRO * faktor;

                if (ESER != null)
                    ESER = ESER * faktor;

                if (ETHR != null)
                    ETHR = ETHR * faktor;

                if (ETRP != null)
                    ETRP = ETRP * faktor;

                if (ETYR != null)
                    ETYR = ETYR * faktor;

                if (EVAL != null)
                    EVAL = EVAL * faktor;

                if (FDHEP != null)
                    FDHEP = FDHEP * faktor;

                if (GMKOV != null)
                    GMKOV = GMKOV * faktor;
            }
        }

}

#pragma warning restore 1591
