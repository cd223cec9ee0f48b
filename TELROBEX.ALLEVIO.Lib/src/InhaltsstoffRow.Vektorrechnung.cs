/*
 * Performs element-wise arithmetic on the nullable numeric properties of an InhaltsstoffRow, using
 * a Dictionary<string, double> whose keys are property names. InhaltstoffeVectorDividieren divides
 * a fixed, written-out list of properties by the matching dictionary values. It skips a property
 * when its key is missing, its divisor is zero or its current value is null. InhaltstoffeSetzen
 * and InhaltstoffeVectorMultiplizieren instead walk the keys returned by NewInhaltstoffeDictionary
 * and reach each property through reflection. That means the codes they touch come from that
 * dictionary, while the divide method touches only the codes written into it. All three change the
 * row in place, return nothing and share no state beyond the row's own properties.
 */
using System.Collections.Generic;

namespace TELROBEX.ALLEVIO.Lib
{
    public partial class InhaltsstoffRow
    {
        /// <summary>
        /// Divides each listed property by the value stored under the same code in dict. Three
        /// conditions must all hold before a property is changed: the key is present, the divisor
        /// is not zero, and the property is not null. In every other case the property keeps its
        /// value. Because the test is a short-circuit &amp;&amp;, the indexer is read only after
        /// ContainsKey succeeded. A null dict throws on the first ContainsKey call, before any
        /// property has been changed.
        /// </summary>
        public void InhaltstoffeVectorDividieren(Dictionary<string, double> dict)
        {
            // Worked example: with GCAL = 250 and dict["GCAL"] = 2.5, GCAL becomes 250 / 2.5 =
            // 100. If dict has no "GCAL" entry, GCAL stays 250.
            if (dict.ContainsKey("GCAL") && dict["GCAL"] != 0) { if (GCAL != null) GCAL /= dict["GCAL"]; }
            // ContainsKey must come first because the Dictionary indexer throws
            // KeyNotFoundException for an absent key. With the check in front, a dictionary that
            // carries only a few codes is a valid argument, and all other properties are left as
            // they are.
            if (dict.ContainsKey("GJ") && dict["GJ"] != 0) { if (GJ != null) GJ /= dict["GJ"]; }
            if (dict.ContainsKey("GCALZB") && dict["GCALZB"] != 0) { if (GCALZB != null) GCALZB /= dict["GCALZB"]; }
            if (dict.ContainsKey("GJZB") && dict["GJZB"] != 0) { if (GJZB != null) GJZB /= dict["GJZB"]; }
            if (dict.ContainsKey("ZE") && dict["ZE"] != 0) { if (ZE != null) ZE /= dict["ZE"]; }
            if (dict.ContainsKey("ZF") && dict["ZF"] != 0) { if (ZF != null) ZF /= dict["ZF"]; }
            if (dict.ContainsKey("FO3") && dict["FO3"] != 0) { if (FO3 != null) FO3 /= dict["FO3"]; }
            if (dict.ContainsKey("FO6") && dict["FO6"] != 0) { if (FO6 != null) FO6 /= dict["FO6"]; }
            if (dict.ContainsKey("ZKZB") && dict["ZKZB"] != 0) { if (ZKZB != null) ZKZB /= dict["ZKZB"]; }
            if (dict.ContainsKey("ZK") && dict["ZK"] != 0) { if (ZK != null) ZK /= dict["ZK"]; }
            if (dict.ContainsKey("ZB") && dict["ZB"] != 0) { if (ZB != null) ZB /= dict["ZB"]; }
            if (dict.ContainsKey("ZA") && dict["ZA"] != 0) { if (ZA != null) ZA /= dict["ZA"]; }
            if (dict.ContainsKey("VA") && dict["VA"] != 0) { if (VA != null) VA /= dict["VA"]; }
            if (dict.ContainsKey("VAR") && dict["VAR"] != 0) { if (VAR != null) VAR /= dict["VAR"]; }
            if (dict.ContainsKey("VAC") && dict["VAC"] != 0) { if (VAC != null) VAC /= dict["VAC"]; }
            if (dict.ContainsKey("VD") && dict["VD"] != 0) { if (VD != null) VD /= dict["VD"]; }
            if (dict.ContainsKey("VE") && dict["VE"] != 0) { if (VE != null) VE /= dict["VE"]; }
            if (dict.ContainsKey("VEAT") && dict["VEAT"] != 0) { if (VEAT != null) VEAT /= dict["VEAT"]; }
            if (dict.ContainsKey("VK") && dict["VK"] != 0) { if (VK != null) VK /= dict["VK"]; }
            if (dict.ContainsKey("VB1") && dict["VB1"] != 0) { if (VB1 != null) VB1 /= dict["VB1"]; }
            if (dict.ContainsKey("VB2") && dict["VB2"] != 0) { if (VB2 != null) VB2 /= dict["VB2"]; }
            if (dict.ContainsKey("VB3A") && dict["VB3A"] != 0) { if (VB3A != null) VB3A /= dict["VB3A"]; }
            if (dict.ContainsKey("VB3") && dict["VB3"] != 0) { if (VB3 != null) VB3 /= dict["VB3"]; }
            if (dict.ContainsKey("VB6") && dict["VB6"] != 0) { if (VB6 != null) VB6 /= dict["VB6"]; }
            if (dict.ContainsKey("VB9G") && dict["VB9G"] != 0) { if (VB9G != null) VB9G /= dict["VB9G"]; }
            if (dict.ContainsKey("VB5") && dict["VB5"] != 0) { if (VB5 != null) VB5 /= dict["VB5"]; }
            if (dict.ContainsKey("VB7") && dict["VB7"] != 0) { if (VB7 != null) VB7 /= dict["VB7"]; }
            if (dict.ContainsKey("VB12") && dict["VB12"] != 0) { if (VB12 != null) VB12 /= dict["VB12"]; }
            if (dict.ContainsKey("VC") && dict["VC"] != 0) { if (VC != null) VC /= dict["VC"]; }
            if (dict.ContainsKey("ZW") && dict["ZW"] != 0) { if (ZW != null) ZW /= dict["ZW"]; }
            // Zero divisors are skipped rather than applied. For example, MNA = 3 with dict["MNA"]
            // = 0 leaves MNA at 3, whereas double division would have produced positive infinity.
            // A value of 0 divided by 0 would have produced NaN.
            if (dict.ContainsKey("MNA") && dict["MNA"] != 0) { if (MNA != null) MNA /= dict["MNA"]; }
            if (dict.ContainsKey("MCL") && dict["MCL"] != 0) { if (MCL != null) MCL /= dict["MCL"]; }
            if (dict.ContainsKey("GMKO") && dict["GMKO"] != 0) { if (GMKO != null) GMKO /= dict["GMKO"]; }
            if (dict.ContainsKey("MK") && dict["MK"] != 0) { if (MK != null) MK /= dict["MK"]; }
            if (dict.ContainsKey("MCA") && dict["MCA"] != 0) { if (MCA != null) MCA /= dict["MCA"]; }
            if (dict.ContainsKey("MP") && dict["MP"] != 0) { if (MP != null) MP /= dict["MP"]; }
            if (dict.ContainsKey("MMG") && dict["MMG"] != 0) { if (MMG != null) MMG /= dict["MMG"]; }
            if (dict.ContainsKey("MFE") && dict["MFE"] != 0) { if (MFE != null) MFE /= dict["MFE"]; }
            if (dict.ContainsKey("MJ") && dict["MJ"] != 0) { if (MJ != null) MJ /= dict["MJ"]; }
            if (dict.ContainsKey("MF") && dict["MF"] != 0) { if (MF != null) MF /= dict["MF"]; }
            if (dict.ContainsKey("MSE") && dict["MSE"] != 0) { if (MSE != null) MSE /= dict["MSE"]; }
            if (dict.ContainsKey("MZN") && dict["MZN"] != 0) { if (MZN != null) MZN /= dict["MZN"]; }
            if (dict.ContainsKey("MCU") && dict["MCU"] != 0) { if (MCU != null) MCU /= dict["MCU"]; }
            if (dict.ContainsKey("MMN") && dict["MMN"] != 0) { if (MMN != null) MMN /= dict["MMN"]; }
            if (dict.ContainsKey("MS") && dict["MS"] != 0) { if (MS != null) MS /= dict["MS"]; }
            if (dict.ContainsKey("ZM") && dict["ZM"] != 0) { if (ZM != null) ZM /= dict["ZM"]; }
            if (dict.ContainsKey("FP") && dict["FP"] != 0) { if (FP != null) FP /= dict["FP"]; }
            if (dict.ContainsKey("FSUP") && dict["FSUP"] != 0) { if (FSUP != null) FSUP /= dict["FSUP"]; }
            if (dict.ContainsKey("FS") && dict["FS"] != 0) { if (FS != null) FS /= dict["FS"]; }
            if (dict.ContainsKey("FU") && dict["FU"] != 0) { if (FU != null) FU /= dict["FU"]; }
            if (dict.ContainsKey("GFPS") && dict["GFPS"] != 0) { if (GFPS != null) GFPS /= dict["GFPS"]; }
            // A null property stays null whatever the divisor. For example, F100 = null with
            // dict["F100"] = 4 leaves F100 null, so an absent value never turns into a number
            // here.
            if (dict.ContainsKey("F100") && dict["F100"] != 0) { if (F100 != null) F100 /= dict["F100"]; }
            if (dict.ContainsKey("F120") && dict["F120"] != 0) { if (F120 != null) F120 /= dict["F120"]; }
            if (dict.ContainsKey("F140") && dict["F140"] != 0) { if (F140 != null) F140 /= dict["F140"]; }
            if (dict.ContainsKey("F141") && dict["F141"] != 0) { if (F141 != null) F141 /= dict["F141"]; }
            if (dict.ContainsKey("F150") && dict["F150"] != 0) { if (F150 != null) F150 /= dict["F150"]; }
            if (dict.ContainsKey("F151") && dict["F151"] != 0) { if (F151 != null) F151 /= dict["F151"]; }
            if (dict.ContainsKey("F160") && dict["F160"] != 0) { if (F160 != null) F160 /= dict["F160"]; }
            if (dict.ContainsKey("F161") && dict["F161"] != 0) { if (F161 != null) F161 /= dict["F161"]; }
            if (dict.ContainsKey("F162") && dict["F162"] != 0) { if (F162 != null) F162 /= dict["F162"]; }
            if (dict.ContainsKey("F164") && dict["F164"] != 0) { if (F164 != null) F164 /= dict["F164"]; }
            if (dict.ContainsKey("F170") && dict["F170"] != 0) { if (F170 != null) F170 /= dict["F170"]; }
            if (dict.ContainsKey("F171") && dict["F171"] != 0) { if (F171 != null) F171 /= dict["F171"]; }
            if (dict.ContainsKey("F180") && dict["F180"] != 0) { if (F180 != null) F180 /= dict["F180"]; }
            if (dict.ContainsKey("F181") && dict["F181"] != 0) { if (F181 != null) F181 /= dict["F181"]; }
            if (dict.ContainsKey("F182") && dict["F182"] != 0) { if (F182 != null) F182 /= dict["F182"]; }
            if (dict.ContainsKey("F183") && dict["F183"] != 0) { if (F183 != null) F183 /= dict["F183"]; }
            if (dict.ContainsKey("F184") && dict["F184"] != 0) { if (F184 != null) F184 /= dict["F184"]; }
            if (dict.ContainsKey("F193") && dict["F193"] != 0) { if (F193 != null) F193 /= dict["F193"]; }
            if (dict.ContainsKey("F200") && dict["F200"] != 0) { if (F200 != null) F200 /= dict["F200"]; }
            if (dict.ContainsKey("F201") && dict["F201"] != 0) { if (F201 != null) F201 /= dict["F201"]; }
            if (dict.ContainsKey("F202") && dict["F202"] != 0) { if (F202 != null) F202 /= dict["F202"]; }
            if (dict.ContainsKey("F203") && dict["F203"] != 0) { if (F203 != null) F203 /= dict["F203"]; }
            if (dict.ContainsKey("F204") && dict["F204"] != 0) { if (F204 != null) F204 /= dict["F204"]; }
            if (dict.ContainsKey("F205") && dict["F205"] != 0) { if (F205 != null) F205 /= dict["F205"]; }
            if (dict.ContainsKey("F220") && dict["F220"] != 0) { if (F220 != null) F220 /= dict["F220"]; }
            if (dict.ContainsKey("F221") && dict["F221"] != 0) { if (F221 != null) F221 /= dict["F221"]; }
            if (dict.ContainsKey("F222") && dict["F222"] != 0) { if (F222 != null) F222 /= dict["F222"]; }
            if (dict.ContainsKey("F223") && dict["F223"] != 0) { if (F223 != null) F223 /= dict["F223"]; }
            if (dict.ContainsKey("F224") && dict["F224"] != 0) { if (F224 != null) F224 /= dict["F224"]; }
            if (dict.ContainsKey("F225") && dict["F225"] != 0) { if (F225 != null) F225 /= dict["F225"]; }
            if (dict.ContainsKey("F226") && dict["F226"] != 0) { if (F226 != null) F226 /= dict["F226"]; }
            if (dict.ContainsKey("F240") && dict["F240"] != 0) { if (F240 != null) F240 /= dict["F240"]; }
            if (dict.ContainsKey("F241") && dict["F241"] != 0) { if (F241 != null) F241 /= dict["F241"]; }
            if (dict.ContainsKey("F40") && dict["F40"] != 0) { if (F40 != null) F40 /= dict["F40"]; }
            if (dict.ContainsKey("F60") && dict["F60"] != 0) { if (F60 != null) F60 /= dict["F60"]; }
            if (dict.ContainsKey("F80") && dict["F80"] != 0) { if (F80 != null) F80 /= dict["F80"]; }
            if (dict.ContainsKey("FC") && dict["FC"] != 0) { if (FC != null) FC /= dict["FC"]; }
            if (dict.ContainsKey("FG") && dict["FG"] != 0) { if (FG != null) FG /= dict["FG"]; }
            if (dict.ContainsKey("FK") && dict["FK"] != 0) { if (FK != null) FK /= dict["FK"]; }
            if (dict.ContainsKey("FL") && dict["FL"] != 0) { if (FL != null) FL /= dict["FL"]; }
            if (dict.ContainsKey("FM") && dict["FM"] != 0) { if (FM != null) FM /= dict["FM"]; }
            // The zero test compares exactly against 0.0. A NaN divisor is not equal to zero, so
            // it passes the test and turns the value into NaN. An infinite divisor turns any
            // finite value into 0, or -0 when the signs differ.
            if (dict.ContainsKey("GKB") && dict["GKB"] != 0) { if (GKB != null) GKB /= dict["GKB"]; }
            if (dict.ContainsKey("KA") && dict["KA"] != 0) { if (KA != null) KA /= dict["KA"]; }
            if (dict.ContainsKey("KAM") && dict["KAM"] != 0) { if (KAM != null) KAM /= dict["KAM"]; }
            if (dict.ContainsKey("KAS") && dict["KAS"] != 0) { if (KAS != null) KAS /= dict["KAS"]; }
            if (dict.ContainsKey("KAX") && dict["KAX"] != 0) { if (KAX != null) KAX /= dict["KAX"]; }
            if (dict.ContainsKey("KBC") && dict["KBC"] != 0) { if (KBC != null) KBC /= dict["KBC"]; }
            if (dict.ContainsKey("KBH") && dict["KBH"] != 0) { if (KBH != null) KBH /= dict["KBH"]; }
            if (dict.ContainsKey("KBL") && dict["KBL"] != 0) { if (KBL != null) KBL /= dict["KBL"]; }
            if (dict.ContainsKey("KBN") && dict["KBN"] != 0) { if (KBN != null) KBN /= dict["KBN"]; }
            if (dict.ContainsKey("KBP") && dict["KBP"] != 0) { if (KBP != null) KBP /= dict["KBP"]; }
            if (dict.ContainsKey("KBU") && dict["KBU"] != 0) { if (KBU != null) KBU /= dict["KBU"]; }
            if (dict.ContainsKey("KBW") && dict["KBW"] != 0) { if (KBW != null) KBW /= dict["KBW"]; }
            if (dict.ContainsKey("KD") && dict["KD"] != 0) { if (KD != null) KD /= dict["KD"]; }
            if (dict.ContainsKey("KDL") && dict["KDL"] != 0) { if (KDL != null) KDL /= dict["KDL"]; }
            if (dict.ContainsKey("KDM") && dict["KDM"] != 0) { if (KDM != null) KDM /= dict["KDM"]; }
            if (dict.ContainsKey("KDS") && dict["KDS"] != 0) { if (KDS != null) KDS /= dict["KDS"]; }
            if (dict.ContainsKey("KM") && dict["KM"] != 0) { if (KM != null) KM /= dict["KM"]; }
            if (dict.ContainsKey("KMD") && dict["KMD"] != 0) { if (KMD != null) KMD /= dict["KMD"]; }
            if (dict.ContainsKey("KMF") && dict["KMF"] != 0) { if (KMF != null) KMF /= dict["KMF"]; }
            if (dict.ContainsKey("KMG") && dict["KMG"] != 0) { if (KMG != null) KMG /= dict["KMG"]; }
            if (dict.ContainsKey("KMT") && dict["KMT"] != 0) { if (KMT != null) KMT /= dict["KMT"]; }
            if (dict.ContainsKey("KP") && dict["KP"] != 0) { if (KP != null) KP /= dict["KP"]; }
            if (dict.ContainsKey("KPG") && dict["KPG"] != 0) { if (KPG != null) KPG /= dict["KPG"]; }
            if (dict.ContainsKey("KPON") && dict["KPON"] != 0) { if (KPON != null) KPON /= dict["KPON"]; }
            if (dict.ContainsKey("KPOR") && dict["KPOR"] != 0) { if (KPOR != null) KPOR /= dict["KPOR"]; }
            if (dict.ContainsKey("KPS") && dict["KPS"] != 0) { if (KPS != null) KPS /= dict["KPS"]; }
            if (dict.ContainsKey("ZO") && dict["ZO"] != 0) { if (ZO != null) ZO /= dict["ZO"]; }
            // Each line reads only its own key and writes only its own property. The lines are
            // therefore independent, and their order does not change the result, so a new code can
            // be added anywhere in the list.
            if (dict.ContainsKey("EALA") && dict["EALA"] != 0) { if (EALA != null) EALA /= dict["EALA"]; }
            if (dict.ContainsKey("EARG") && dict["EARG"] != 0) { if (EARG != null) EARG /= dict["EARG"]; }
            if (dict.ContainsKey("EASP") && dict["EASP"] != 0) { if (EASP != null) EASP /= dict["EASP"]; }
            if (dict.ContainsKey("ECYS") && dict["ECYS"] != 0) { if (ECYS != null) ECYS /= dict["ECYS"]; }
            if (dict.ContainsKey("EEA") && dict["EEA"] != 0) { if (EEA != null) EEA /= dict["EEA"]; }
            if (dict.ContainsKey("EGLU") && dict["EGLU"] != 0) { if (EGLU != null) EGLU /= dict["EGLU"]; }
            if (dict.ContainsKey("EGLY") && dict["EGLY"] != 0) { if (EGLY != null) EGLY /= dict["EGLY"]; }
            if (dict.ContainsKey("EH") && dict["EH"] != 0) { if (EH != null) EH /= dict["EH"]; }
            if (dict.ContainsKey("EHIS") && dict["EHIS"] != 0) { if (EHIS != null) EHIS /= dict["EHIS"]; }
            if (dict.ContainsKey("EILE") && dict["EILE"] != 0) { if (EILE != null) EILE /= dict["EILE"]; }
            if (dict.ContainsKey("ELEU") && dict["ELEU"] != 0) { if (ELEU != null) ELEU /= dict["ELEU"]; }
            if (dict.ContainsKey("ELYS") && dict["ELYS"] != 0) { if (ELYS != null) ELYS /= dict["ELYS"]; }
            if (dict.ContainsKey("EMET") && dict["EMET"] != 0) { if (EMET != null) EMET /= dict["EMET"]; }
            if (dict.ContainsKey("ENA") && dict["ENA"] != 0) { if (ENA != null) ENA /= dict["ENA"]; }
            if (dict.ContainsKey("EP") && dict["EP"] != 0) { if (EP != null) EP /= dict["EP"]; }
            if (dict.ContainsKey("EPHE") && dict["EPHE"] != 0) { if (EPHE != null) EPHE /= dict["EPHE"]; }
            if (dict.ContainsKey("EPRO") && dict["EPRO"] != 0) { if (EPRO != null) EPRO /= dict["EPRO"]; }
            if (dict.ContainsKey("ESER") && dict["ESER"] != 0) { if (ESER != null) ESER /= dict["ESER"]; }
            if (dict.ContainsKey("ETHR") && dict["ETHR"] != 0) { if (ETHR != null) ETHR /= dict["ETHR"]; }
            if (dict.ContainsKey("ETRP") && dict["ETRP"] != 0) { if (ETRP != null) ETRP /= dict["ETRP"]; }
            if (dict.ContainsKey("ETYR") && dict["ETYR"] != 0) { if (ETYR != null) ETYR /= dict["ETYR"]; }
            if (dict.ContainsKey("EVAL") && dict["EVAL"] != 0) { if (EVAL != null) EVAL /= dict["EVAL"]; }
            if (dict.ContainsKey("FDHEP") && dict["FDHEP"] != 0) { if (FDHEP != null) FDHEP /= dict["FDHEP"]; }
            // Lookups use the comparer the caller's dictionary was built with. With the default
            // string comparer, a key must match the code exactly, including case, or the property
            // is silently left unchanged.
            if (dict.ContainsKey("PE") && dict["PE"] != 0) { if (PE != null) PE /= dict["PE"]; }
            if (dict.ContainsKey("PF") && dict["PF"] != 0) { if (PF != null) PF /= dict["PF"]; }
            if (dict.ContainsKey("PKB") && dict["PKB"] != 0) { if (PKB != null) PKB /= dict["PKB"]; }
            if (dict.ContainsKey("PK") && dict["PK"] != 0) { if (PK != null) PK /= dict["PK"]; }
            if (dict.ContainsKey("PB") && dict["PB"] != 0) { if (PB != null) PB /= dict["PB"]; }
            if (dict.ContainsKey("PKDS") && dict["PKDS"] != 0) { if (PKDS != null) PKDS /= dict["PKDS"]; }
            if (dict.ContainsKey("PKM") && dict["PKM"] != 0) { if (PKM != null) PKM /= dict["PKM"]; }
            if (dict.ContainsKey("PKD") && dict["PKD"] != 0) { if (PKD != null) PKD /= dict["PKD"]; }
            if (dict.ContainsKey("PKMD") && dict["PKMD"] != 0) { if (PKMD != null) PKMD /= dict["PKMD"]; }
            if (dict.ContainsKey("PFP") && dict["PFP"] != 0) { if (PFP != null) PFP /= dict["PFP"]; }
            if (dict.ContainsKey("PFU") && dict["PFU"] != 0) { if (PFU != null) PFU /= dict["PFU"]; }
            if (dict.ContainsKey("PFS") && dict["PFS"] != 0) { if (PFS != null) PFS /= dict["PFS"]; }
            if (dict.ContainsKey("PF182") && dict["PF182"] != 0) { if (PF182 != null) PF182 /= dict["PF182"]; }
            if (dict.ContainsKey("PF183") && dict["PF183"] != 0) { if (PF183 != null) PF183 /= dict["PF183"]; }
            if (dict.ContainsKey("QF182") && dict["QF182"] != 0) { if (QF182 != null) QF182 /= dict["QF182"]; }
            // Only the codes written out in this method are divided. A key in dict that names any
            // other property is ignored. This differs from InhaltstoffeSetzen and
            // InhaltstoffeVectorMultiplizieren, which follow NewInhaltstoffeDictionary instead.
            if (dict.ContainsKey("GMKOV") && dict["GMKOV"] != 0) { if (GMKOV != null) GMKOV /= dict["GMKOV"]; }
        }
        /// <summary>
        /// Writes each value from dict under the property of the same name (the keys of
        /// NewInhaltstoffeDictionary); every key must be present.
        /// </summary>
        public void InhaltstoffeSetzen(Dictionary<string, double> dict)
        {
            // NewInhaltstoffeDictionary is evaluated once, when the loop starts, and only its keys
            // are used. Each key has to name a public property of the runtime type, because
            // GetProperty returns null otherwise and the SetValue call then throws a
            // NullReferenceException.
            foreach (string code in NewInhaltstoffeDictionary().Keys)
            {
                // Properties are written one by one with no rollback. If dict lacks a code,
                // KeyNotFoundException is thrown, but every property handled earlier in the loop
                // already holds its new value. Values taken from dict are plain doubles and so
                // never null, which means this also overwrites properties that were null before.
                // The divide and multiply methods, in contrast, leave null values null.
                GetType().GetProperty(code).SetValue(this, (double?)dict[code]);
            }
        }

        /// <summary>
        /// Multiplies each property by the factor stored under its name, like InhaltstoffeVectorDividieren
        /// divides: codes missing from the dictionary and absent values stay unchanged.
        /// </summary>
        public void InhaltstoffeVectorMultiplizieren(Dictionary<string, double> dict)
        {
            // Like InhaltstoffeSetzen, this walks the codes from NewInhaltstoffeDictionary rather
            // than a written list. Keys in dict that are not among those codes have no effect.
            foreach (string code in NewInhaltstoffeDictionary().Keys)
            {
                // The reflection lookup happens once per code and serves both the read and the
                // write below. A code without a matching public property yields null here, and the
                // GetValue call on the next line then throws.
                System.Reflection.PropertyInfo property = GetType().GetProperty(code);
                // The cast turns the boxed property value into a double? and gives null when the
                // property currently holds no value. A property of a different numeric type would
                // make this cast throw InvalidCastException.
                double? wert = (double?)property.GetValue(this);
                // There is no zero guard because multiplying by zero is defined: a factor of 0
                // sets the value to 0. Worked example: wert = 12.5 with dict[code] = 0.4 writes
                // back 5. A null wert or a missing key leaves the property untouched.
                if (dict.ContainsKey(code) && wert != null)
                    property.SetValue(this, wert * dict[code]);
            }
        }
    }
}
