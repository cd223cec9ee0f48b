/*
 * Copies one row's nullable values into a new dictionary of doubles keyed by string, so callers
 * can read the row's values by key instead of through separate properties. The single method reads
 * each listed property in turn and writes its value under a key spelled exactly like that
 * property. When a property is null it writes 0.0 instead, so every key listed in the method is
 * present in every result. No state is kept between calls: each call builds its own dictionary
 * from the row's property values at that moment, so later changes to the row do not show up in a
 * dictionary built earlier.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Common;
using System.Data.Linq.SqlClient;
using System.ComponentModel;
using System.Linq.Expressions;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib
{
	public partial class InhaltsstoffRow : INotifyPropertyChanged
	{
        /// <summary>
        /// Builds and returns the dictionary through a fixed run of independent null checks, one
        /// per property. The key set is the same whichever properties are null, so callers can use
        /// the indexer directly without TryGetValue. The cost is that a stored zero and a null both
        /// come back as 0.0. The dictionary uses the default string comparer, so lookups are
        /// ordinal and case-sensitive: "GCAL" is found, "gcal" is not. A property that has no check
        /// below never appears in the result.
        /// </summary>
        public Dictionary<String, Double> NewInhaltstoffeDictionary()
        {
            // A new instance per call means the caller owns the result and can change it without
            // touching the row or any other caller's dictionary. It also guarantees the dictionary
            // starts empty. The Add calls below depend on that, because Add throws
            // ArgumentException when the key is already present.
            Dictionary<String, Double> iStoffe = new Dictionary<String, Double>();


            // Both branches of this entry use the indexer, while the entries below use Add when
            // the value is present. For a key not yet in the dictionary the two behave the same.
            // Example: GCAL null yields "GCAL" -> 0.0, and GCAL holding 3 yields "GCAL" -> 3.0.
            if (this.GCAL != null) iStoffe["GCAL"] = (double)this.GCAL;
            else iStoffe["GCAL"] = 0.0;
            // Every entry from here on follows the same pattern. If the property has a value, the
            // explicit (double) cast unwraps it and Add inserts it; if it is null, the indexer
            // stores 0.0. Example: GJ holding 12.5 yields "GJ" -> 12.5, and GJ null yields "GJ" ->
            // 0.0. Keys must stay distinct. A repeated key literal would throw from Add when that
            // property is non-null, but would overwrite the earlier entry through the indexer when
            // it is null.
            if (this.GJ != null)
                iStoffe.Add("GJ", (double)this.GJ);
            else iStoffe["GJ"] = 0.0;

            // The key is a hand-typed literal, not derived from the property. Renaming the
            // property leaves "GCALZB" unchanged here, and callers that look up "GCALZB" depend on
            // this literal rather than on the property name.
            if (this.GCALZB != null)
                iStoffe.Add("GCALZB", (double)this.GCALZB);
            else iStoffe["GCALZB"] = 0.0;


            // The order of these statements sets only the order of insertion. Dictionary does not
            // document its enumeration order, so code that loops over the result should find
            // values by key and not expect them in the order written here.
            if (this.GJZB != null)
                iStoffe.Add("GJZB", (double)this.GJZB);
            else iStoffe["GJZB"] = 0.0;

            // Each check stands alone. A null in one property affects only its own entry and never
            // skips or changes the entries read after it.
            if (this.ZE != null)
                iStoffe.Add("ZE", (double)this.ZE);
            else iStoffe["ZE"] = 0.0;
            if (this.ZF != null)
                iStoffe.Add("ZF", (double)this.ZF);
            else iStoffe["ZF"] = 0.0;

            // The cast is explicit, so this line compiles only while the property's type can be
            // converted to double by an explicit cast. Changing the property's type to one without
            // such a conversion breaks the build here rather than at the call site.
            if (this.FO3 != null)
                iStoffe.Add("FO3", (double)this.FO3);
            else iStoffe["FO3"] = 0.0;

            if (this.FO6 != null)
                iStoffe.Add("FO6", (double)this.FO6);
            else iStoffe["FO6"] = 0.0;

            // Keys that share a beginning, such as "ZKZB" and "ZK", are separate entries. The
            // dictionary does no prefix matching, so each value has to be requested by its full
            // key.
            if (this.ZKZB != null)
                iStoffe.Add("ZKZB", (double)this.ZKZB);
            else iStoffe["ZKZB"] = 0.0;

            if (this.ZK != null)
                iStoffe.Add("ZK", (double)this.ZK);
            else iStoffe["ZK"] = 0.0;

            if (this.ZB != null)
                iStoffe.Add("ZB", (double)this.ZB);
            else iStoffe["ZB"] = 0.0;

            if (this.ZA != null)
                iStoffe.Add("ZA", (double)this.ZA);
            else iStoffe["ZA"] = 0.0;

            // A run of keys beginning with V starts here. They are added the same way as the
            // others: a value cast to double, or 0.0 when null.
            if (this.VA != null)
                iStoffe.Add("VA", (double)this.VA);
            else iStoffe["VA"] = 0.0;
            if (this.VAR != null)
                iStoffe.Add("VAR", (double)this.VAR);
            else iStoffe["VAR"] = 0.0;
            if (this.VAC != null)
                iStoffe.Add("VAC", (double)this.VAC);
            else iStoffe["VAC"] = 0.0;
            if (this.VD != null)
                iStoffe.Add("VD", (double)this.VD);
            else iStoffe["VD"] = 0.0;
            if (this.VE != null)
                iStoffe.Add("VE", (double)this.VE);
            else iStoffe["VE"] = 0.0;
            if (this.VEAT != null)
                iStoffe.Add("VEAT", (double)this.VEAT);
            else iStoffe["VEAT"] = 0.0;
            if (this.VK != null)
                iStoffe.Add("VK", (double)this.VK);
            else iStoffe["VK"] = 0.0;
            // Keys that end in digits, like "VB1" and "VB12", are whole strings. "VB1" does not
            // match a lookup for "VB12", and no range or number is read out of them.
            if (this.VB1 != null)
                iStoffe.Add("VB1", (double)this.VB1);
            else iStoffe["VB1"] = 0.0;
            if (this.VB2 != null)
                iStoffe.Add("VB2", (double)this.VB2);
            else iStoffe["VB2"] = 0.0;
            if (this.VB3A != null)
                iStoffe.Add("VB3A", (double)this.VB3A);
            else iStoffe["VB3A"] = 0.0;
            if (this.VB3 != null)
                iStoffe.Add("VB3", (double)this.VB3);
            else iStoffe["VB3"] = 0.0;
            if (this.VB6 != null)
                iStoffe.Add("VB6", (double)this.VB6);
            else iStoffe["VB6"] = 0.0;
            if (this.VB9G != null)
                iStoffe.Add("VB9G", (double)this.VB9G);
            else iStoffe["VB9G"] = 0.0;
            if (this.VB5 != null)
                iStoffe.Add("VB5", (double)this.VB5);
            else iStoffe["VB5"] = 0.0;
            if (this.VB7 != null)
                iStoffe.Add("VB7", (double)this.VB7);
            else iStoffe["VB7"] = 0.0;
            if (this.VB12 != null)
                iStoffe.Add("VB12", (double)this.VB12);
            else iStoffe["VB12"] = 0.0;
            if (this.VC != null)
                iStoffe.Add("VC", (double)this.VC);
            else iStoffe["VC"] = 0.0;
            if (this.ZW != null)
                iStoffe.Add("ZW", (double)this.ZW);
            else iStoffe["ZW"] = 0.0;
            // The keys beginning with M that follow are added in the same way. Their position in
            // this run has no effect on how they are looked up.
            if (this.MNA != null)
                iStoffe.Add("MNA", (double)this.MNA);
            else iStoffe["MNA"] = 0.0;
            if (this.MCL != null)
                iStoffe.Add("MCL", (double)this.MCL);
            else iStoffe["MCL"] = 0.0;
            if (this.GMKO != null)
                iStoffe.Add("GMKO", (double)this.GMKO);
            else iStoffe["GMKO"] = 0.0;
            if (this.MK != null)
                iStoffe.Add("MK", (double)this.MK);
            else iStoffe["MK"] = 0.0;
            if (this.MCA != null)
                iStoffe.Add("MCA", (double)this.MCA);
            else iStoffe["MCA"] = 0.0;
            if (this.MP != null)
                iStoffe.Add("MP", (double)this.MP);
            else iStoffe["MP"] = 0.0;
            if (this.MMG != null)
                iStoffe.Add("MMG", (double)this.MMG);
            else iStoffe["MMG"] = 0.0;
            if (this.MFE != null)
                iStoffe.Add("MFE", (double)this.MFE);
            else iStoffe["MFE"] = 0.0;
            if (this.MJ != null)
                iStoffe.Add("MJ", (double)this.MJ);
            else iStoffe["MJ"] = 0.0;
            if (this.MF != null)
                iStoffe.Add("MF", (double)this.MF);
            else iStoffe["MF"] = 0.0;
            if (this.MSE != null)
                iStoffe.Add("MSE", (double)this.MSE);
            else iStoffe["MSE"] = 0.0;
            if (this.MZN != null)
                iStoffe.Add("MZN", (double)this.MZN);
            else iStoffe["MZN"] = 0.0;
            if (this.MCU != null)
                iStoffe.Add("MCU", (double)this.MCU);
            else iStoffe["MCU"] = 0.0;
            if (this.MMN != null)
                iStoffe.Add("MMN", (double)this.MMN);
            else iStoffe["MMN"] = 0.0;
            if (this.MS != null)
                iStoffe.Add("MS", (double)this.MS);
            else iStoffe["MS"] = 0.0;
            // "ZM" is inserted after the M keys and away from the other Z keys. Where a key sits
            // in this method changes nothing for lookups, so new entries can go anywhere as long
            // as the key is unique.
            if (this.ZM != null)
                iStoffe.Add("ZM", (double)this.ZM);
            else iStoffe["ZM"] = 0.0;

            // From here a run of keys beginning with F is added. Each still goes through its own
            // null check, so a row with only some of these values set still gets every F key, with
            // 0.0 for the missing ones.
            if (this.FP != null)
                iStoffe.Add("FP", (double)this.FP);
            else iStoffe["FP"] = 0.0;
            if (this.FSUP != null)
                iStoffe.Add("FSUP", (double)this.FSUP);
            else iStoffe["FSUP"] = 0.0;
            if (this.FS != null)
                iStoffe.Add("FS", (double)this.FS);
            else iStoffe["FS"] = 0.0;
            if (this.FU != null)
                iStoffe.Add("FU", (double)this.FU);
            else iStoffe["FU"] = 0.0;
            if (this.GFPS != null)
                iStoffe.Add("GFPS", (double)this.GFPS);
            else iStoffe["GFPS"] = 0.0;
            // The digits in keys like "F100" are never parsed. If a caller sorts the keys
            // ordinally, "F100" comes before "F40", because strings compare character by
            // character.
            if (this.F100 != null)
                iStoffe.Add("F100", (double)this.F100);
            else iStoffe["F100"] = 0.0;
            if (this.F120 != null)
                iStoffe.Add("F120", (double)this.F120);
            else iStoffe["F120"] = 0.0;
            if (this.F140 != null)
                iStoffe.Add("F140", (double)this.F140);
            else iStoffe["F140"] = 0.0;
            if (this.F141 != null)
                iStoffe.Add("F141", (double)this.F141);
            else iStoffe["F141"] = 0.0;
            if (this.F150 != null)
                iStoffe.Add("F150", (double)this.F150);
            else iStoffe["F150"] = 0.0;
            if (this.F151 != null)
                iStoffe.Add("F151", (double)this.F151);
            else iStoffe["F151"] = 0.0;
            if (this.F160 != null)
                iStoffe.Add("F160", (double)this.F160);
            else iStoffe["F160"] = 0.0;
            if (this.F161 != null)
                iStoffe.Add("F161", (double)this.F161);
            else iStoffe["F161"] = 0.0;
            if (this.F162 != null)
                iStoffe.Add("F162", (double)this.F162);
            else iStoffe["F162"] = 0.0;
            if (this.F164 != null)
                iStoffe.Add("F164", (double)this.F164);
            else iStoffe["F164"] = 0.0;
            if (this.F170 != null)
                iStoffe.Add("F170", (double)this.F170);
            else iStoffe["F170"] = 0.0;
            if (this.F171 != null)
                iStoffe.Add("F171", (double)this.F171);
            else iStoffe["F171"] = 0.0;
            if (this.F180 != null)
                iStoffe.Add("F180", (double)this.F180);
            else iStoffe["F180"] = 0.0;
            if (this.F181 != null)
                iStoffe.Add("F181", (double)this.F181);
            else iStoffe["F181"] = 0.0;
            if (this.F182 != null)
                iStoffe.Add("F182", (double)this.F182);
            else iStoffe["F182"] = 0.0;
            if (this.F183 != null)
                iStoffe.Add("F183", (double)this.F183);
            else iStoffe["F183"] = 0.0;
            if (this.F184 != null)
                iStoffe.Add("F184", (double)this.F184);
            else iStoffe["F184"] = 0.0;
            if (this.F193 != null)
                iStoffe.Add("F193", (double)this.F193);
            else iStoffe["F193"] = 0.0;
            if (this.F200 != null)
                iStoffe.Add("F200", (double)this.F200);
            else iStoffe["F200"] = 0.0;
            if (this.F201 != null)
                iStoffe.Add("F201", (double)this.F201);
            else iStoffe["F201"] = 0.0;
            if (this.F202 != null)
                iStoffe.Add("F202", (double)this.F202);
            else iStoffe["F202"] = 0.0;
            if (this.F203 != null)
                iStoffe.Add("F203", (double)this.F203);
            else iStoffe["F203"] = 0.0;
            if (this.F204 != null)
                iStoffe.Add("F204", (double)this.F204);
            else iStoffe["F204"] = 0.0;
            if (this.F205 != null)
                iStoffe.Add("F205", (double)this.F205);
            else iStoffe["F205"] = 0.0;
            if (this.F220 != null)
                iStoffe.Add("F220", (double)this.F220);
            else iStoffe["F220"] = 0.0;
            if (this.F221 != null)
                iStoffe.Add("F221", (double)this.F221);
            else iStoffe["F221"] = 0.0;
            if (this.F222 != null)
                iStoffe.Add("F222", (double)this.F222);
            else iStoffe["F222"] = 0.0;
            if (this.F223 != null)
                iStoffe.Add("F223", (double)this.F223);
            else iStoffe["F223"] = 0.0;
            if (this.F224 != null)
                iStoffe.Add("F224", (double)this.F224);
            else iStoffe["F224"] = 0.0;
            if (this.F225 != null)
                iStoffe.Add("F225", (double)this.F225);
            else iStoffe["F225"] = 0.0;
            if (this.F226 != null)
                iStoffe.Add("F226", (double)this.F226);
            else iStoffe["F226"] = 0.0;
            if (this.F240 != null)
                iStoffe.Add("F240", (double)this.F240);
            else iStoffe["F240"] = 0.0;
            if (this.F241 != null)
                iStoffe.Add("F241", (double)this.F241);
            else iStoffe["F241"] = 0.0;
            // "F40", "F60" and "F80" come after "F241" in the order of insertion. Since only keys
            // matter, this has no effect on what callers read.
            if (this.F40 != null)
                iStoffe.Add("F40", (double)this.F40);
            else iStoffe["F40"] = 0.0;
            if (this.F60 != null)
                iStoffe.Add("F60", (double)this.F60);
            else iStoffe["F60"] = 0.0;
            if (this.F80 != null)
                iStoffe.Add("F80", (double)this.F80);
            else iStoffe["F80"] = 0.0;
            if (this.FC != null)
                iStoffe.Add("FC", (double)this.FC);
            else iStoffe["FC"] = 0.0;
            if (this.FG != null)
                iStoffe.Add("FG", (double)this.FG);
            else iStoffe["FG"] = 0.0;
            if (this.FK != null)
                iStoffe.Add("FK", (double)this.FK);
            else iStoffe["FK"] = 0.0;
            if (this.FL != null)
                iStoffe.Add("FL", (double)this.FL);
            else iStoffe["FL"] = 0.0;
            if (this.FM != null)
                iStoffe.Add("FM", (double)this.FM);
            else iStoffe["FM"] = 0.0;
            // "GKB" is followed by a run of keys beginning with K, all following the same
            // null-to-zero rule.
            if (this.GKB != null)
                iStoffe.Add("GKB", (double)this.GKB);
            else iStoffe["GKB"] = 0.0;
            if (this.KA != null)
                iStoffe.Add("KA", (double)this.KA);
            else iStoffe["KA"] = 0.0;
            if (this.KAM != null)
                iStoffe.Add("KAM", (double)this.KAM);
            else iStoffe["KAM"] = 0.0;
            if (this.KAS != null)
                iStoffe.Add("KAS", (double)this.KAS);
            else iStoffe["KAS"] = 0.0;
            if (this.KAX != null)
                iStoffe.Add("KAX", (double)this.KAX);
            else iStoffe["KAX"] = 0.0;
            if (this.KBC != null)
                iStoffe.Add("KBC", (double)this.KBC);
            else iStoffe["KBC"] = 0.0;
            if (this.KBH != null)
                iStoffe.Add("KBH", (double)this.KBH);
            else iStoffe["KBH"] = 0.0;
            if (this.KBL != null)
                iStoffe.Add("KBL", (double)this.KBL);
            else iStoffe["KBL"] = 0.0;
            if (this.KBN != null)
                iStoffe.Add("KBN", (double)this.KBN);
            else iStoffe["KBN"] = 0.0;
            if (this.KBP != null)
                iStoffe.Add("KBP", (double)this.KBP);
            else iStoffe["KBP"] = 0.0;
            if (this.KBU != null)
                iStoffe.Add("KBU", (double)this.KBU);
            else iStoffe["KBU"] = 0.0;
            if (this.KBW != null)
                iStoffe.Add("KBW", (double)this.KBW);
            else iStoffe["KBW"] = 0.0;
            if (this.KD != null)
                iStoffe.Add("KD", (double)this.KD);
            else iStoffe["KD"] = 0.0;
            if (this.KDL != null)
                iStoffe.Add("KDL", (double)this.KDL);
            else iStoffe["KDL"] = 0.0;
            if (this.KDM != null)
                iStoffe.Add("KDM", (double)this.KDM);
            else iStoffe["KDM"] = 0.0;
            if (this.KDS != null)
                iStoffe.Add("KDS", (double)this.KDS);
            else iStoffe["KDS"] = 0.0;
            // "KM", "KMD", "KMF", "KMG" and "KMT" are five separate keys. A caller that wants all
            // of them has to ask for each one, because the dictionary has no grouping by shared
            // letters.
            if (this.KM != null)
                iStoffe.Add("KM", (double)this.KM);
            else iStoffe["KM"] = 0.0;
            if (this.KMD != null)
                iStoffe.Add("KMD", (double)this.KMD);
            else iStoffe["KMD"] = 0.0;
            if (this.KMF != null)
                iStoffe.Add("KMF", (double)this.KMF);
            else iStoffe["KMF"] = 0.0;
            if (this.KMG != null)
                iStoffe.Add("KMG", (double)this.KMG);
            else iStoffe["KMG"] = 0.0;
            if (this.KMT != null)
                iStoffe.Add("KMT", (double)this.KMT);
            else iStoffe["KMT"] = 0.0;
            if (this.KP != null)
                iStoffe.Add("KP", (double)this.KP);
            else iStoffe["KP"] = 0.0;
            if (this.KPG != null)
                iStoffe.Add("KPG", (double)this.KPG);
            else iStoffe["KPG"] = 0.0;
            if (this.KPON != null)
                iStoffe.Add("KPON", (double)this.KPON);
            else iStoffe["KPON"] = 0.0;
            if (this.KPOR != null)
                iStoffe.Add("KPOR", (double)this.KPOR);
            else iStoffe["KPOR"] = 0.0;
            if (this.KPS != null)
                iStoffe.Add("KPS", (double)this.KPS);
            else iStoffe["KPS"] = 0.0;
            // "ZO" is inserted between the K and E keys. As with the other Z keys, its position
            // here has no bearing on lookup.
            if (this.ZO != null)
                iStoffe.Add("ZO", (double)this.ZO);
            else iStoffe["ZO"] = 0.0;
            // A run of keys beginning with E starts here. Each one is cast or zero-filled
            // independently, like every other entry.
            if (this.EALA != null)
                iStoffe.Add("EALA", (double)this.EALA);
            else iStoffe["EALA"] = 0.0;
            if (this.EARG != null)
                iStoffe.Add("EARG", (double)this.EARG);
            else iStoffe["EARG"] = 0.0;
            if (this.EASP != null)
                iStoffe.Add("EASP", (double)this.EASP);
            else iStoffe["EASP"] = 0.0;
            if (this.ECYS != null)
                iStoffe.Add("ECYS", (double)this.ECYS);
            else iStoffe["ECYS"] = 0.0;
            if (this.EEA != null)
                iStoffe.Add("EEA", (double)this.EEA);
            else iStoffe["EEA"] = 0.0;
            if (this.EGLU != null)
                iStoffe.Add("EGLU", (double)this.EGLU);
            else iStoffe["EGLU"] = 0.0;
            if (this.EGLY != null)
                iStoffe.Add("EGLY", (double)this.EGLY);
            else iStoffe["EGLY"] = 0.0;
            if (this.EH != null)
                iStoffe.Add("EH", (double)this.EH);
            else iStoffe["EH"] = 0.0;
            if (this.EHIS != null)
                iStoffe.Add("EHIS", (double)this.EHIS);
            else iStoffe["EHIS"] = 0.0;
            if (this.EILE != null)
                iStoffe.Add("EILE", (double)this.EILE);
            else iStoffe["EILE"] = 0.0;
            if (this.ELEU != null)
                iStoffe.Add("ELEU", (double)this.ELEU);
            else iStoffe["ELEU"] = 0.0;
            if (this.ELYS != null)
                iStoffe.Add("ELYS", (double)this.ELYS);
            else iStoffe["ELYS"] = 0.0;
            if (this.EMET != null)
                iStoffe.Add("EMET", (double)this.EMET);
            else iStoffe["EMET"] = 0.0;
            if (this.ENA != null)
                iStoffe.Add("ENA", (double)this.ENA);
            else iStoffe["ENA"] = 0.0;
            if (this.EP != null)
                iStoffe.Add("EP", (double)this.EP);
            else iStoffe["EP"] = 0.0;
            if (this.EPHE != null)
                iStoffe.Add("EPHE", (double)this.EPHE);
            else iStoffe["EPHE"] = 0.0;
            if (this.EPRO != null)
                iStoffe.Add("EPRO", (double)this.EPRO);
            else iStoffe["EPRO"] = 0.0;
            if (this.ESER != null)
                iStoffe.Add("ESER", (double)this.ESER);
            else iStoffe["ESER"] = 0.0;
            if (this.ETHR != null)
                iStoffe.Add("ETHR", (double)this.ETHR);
            else iStoffe["ETHR"] = 0.0;
            if (this.ETRP != null)
                iStoffe.Add("ETRP", (double)this.ETRP);
            else iStoffe["ETRP"] = 0.0;
            if (this.ETYR != null)
                iStoffe.Add("ETYR", (double)this.ETYR);
            else iStoffe["ETYR"] = 0.0;
            if (this.EVAL != null)
                iStoffe.Add("EVAL", (double)this.EVAL);
            else iStoffe["EVAL"] = 0.0;
            // "FDHEP" is placed after the E keys rather than with the other F keys. Placement is
            // free, but the literal must stay exactly as spelled for callers that use it.
            if (this.FDHEP != null)
                iStoffe.Add("FDHEP", (double)this.FDHEP);
            else iStoffe["FDHEP"] = 0.0;
            // A run of keys beginning with P follows. "PF" is a key of its own and is distinct
            // from "F" or from longer keys such as "PFP". The dictionary never relates keys that
            // share letters.
            if (this.PE != null)
                iStoffe.Add("PE", (double)this.PE);
            else iStoffe["PE"] = 0.0;
            if (this.PF != null)
                iStoffe.Add("PF", (double)this.PF);
            else iStoffe["PF"] = 0.0;
            if (this.PKB != null)
                iStoffe.Add("PKB", (double)this.PKB);
            else iStoffe["PKB"] = 0.0;
            if (this.PK != null)
                iStoffe.Add("PK", (double)this.PK);
            else iStoffe["PK"] = 0.0;
            if (this.PB != null)
                iStoffe.Add("PB", (double)this.PB);
            else iStoffe["PB"] = 0.0;
            if (this.PKDS != null)
                iStoffe.Add("PKDS", (double)this.PKDS);
            else iStoffe["PKDS"] = 0.0;
            if (this.PKM != null)
                iStoffe.Add("PKM", (double)this.PKM);
            else iStoffe["PKM"] = 0.0;
            if (this.PKD != null)
                iStoffe.Add("PKD", (double)this.PKD);
            else iStoffe["PKD"] = 0.0;
            if (this.PKMD != null)
                iStoffe.Add("PKMD", (double)this.PKMD);
            else iStoffe["PKMD"] = 0.0;
            if (this.PFP != null)
                iStoffe.Add("PFP", (double)this.PFP);
            else iStoffe["PFP"] = 0.0;
            if (this.PFU != null)
                iStoffe.Add("PFU", (double)this.PFU);
            else iStoffe["PFU"] = 0.0;
            if (this.PFS != null)
                iStoffe.Add("PFS", (double)this.PFS);
            else iStoffe["PFS"] = 0.0;
            // "PF182" and "F182" are different entries read from different properties. A value
            // under one is never copied to, or combined with, the other in this method.
            if (this.PF182 != null)
                iStoffe.Add("PF182", (double)this.PF182);
            else iStoffe["PF182"] = 0.0;
            if (this.PF183 != null)
                iStoffe.Add("PF183", (double)this.PF183);
            else iStoffe["PF183"] = 0.0;
            // "QF182" is another separate key. Like the rest, it is always present in the result,
            // holding either the property's value cast to double or 0.0.
            if (this.QF182 != null)
                iStoffe.Add("QF182", (double)this.QF182);
            else iStoffe["QF182"] = 0.0;
            // "GMKOV" and the earlier "GMKO" are distinct keys, so both are inserted without a
            // collision. A lookup for one never returns the other.
            if (this.GMKOV != null)
                iStoffe.Add("GMKOV", (double)this.GMKOV);
            else iStoffe["GMKOV"] = 0.0;

            // The dictionary is handed to the caller and is not stored on the row. Each call
            // repeats every null check and allocates a new instance, so callers that need the
            // values many times may want to keep the returned dictionary instead of calling again.
            return iStoffe;
        }
    }
}
