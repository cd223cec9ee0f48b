/*
 * Holds one food record as plain settable values: descriptive strings, a portion, two energy
 * figures, a name-to-value dictionary and a long block of separate double fields. No member
 * computes, validates or cross-checks anything; each property only reads or writes its own backing
 * field. The dictionary and the individual double fields are independent stores, so filling one
 * leaves the other unchanged, and a caller that needs both must set both.
 */
using System.Collections.Generic;

namespace TELROBEX.ALLEVIO.ImportExport
{
        public class TELROBEX_PC_BLS_Erweiterung
        {

            /// <summary>
            /// All string fields start as null until a caller assigns them, so readers must allow
            /// for null.
            /// </summary>
            private string kategorie;
            private string kategorieName;
            private string bezeichnung;
            /// <summary>
            /// Any double is accepted, including zero, negative values or NaN; nothing here checks
            /// the range.
            /// </summary>
            private double portion;
            /// <summary>
            /// Kept as a string, so an identifier with leading zeros or letters is stored exactly
            /// as given.
            /// </summary>
            private string lM_ID;
            /// <summary>
            /// Starts as an empty dictionary, so Inhaltsstoffe is non-null until a caller assigns
            /// null through the setter. Keys use the default string comparer, so lookups are
            /// case-sensitive, and Add with a key that is already present throws.
            /// </summary>
            private Dictionary<string, double> inhaltsstoffe= new Dictionary<string,double>();
            /// <summary>
            /// GCAL and Gj are stored separately; setting one never converts or updates the other,
            /// so callers must keep them consistent themselves.
            /// </summary>
            private double gcal;
            private double gj;

            public string Kategorie
            {
                get { return kategorie; }
                set { kategorie = value; }
            }
            public string KategorieName
            {
                get { return kategorieName; }
                set { kategorieName = value; }
            }
            public string Bezeichnung
            {
                get { return bezeichnung; }
                set { bezeichnung = value; }
            }
            public double Portion
            {
                get { return portion; }
                set { portion = value; }
            }
            public string LM_ID
            {
                get { return lM_ID; }
                set { lM_ID = value; }
            }
            /// <summary>
            /// The getter hands out the live dictionary, not a copy, so entries a caller adds or
            /// removes show up in this object. The setter swaps in the caller's instance as a
            /// whole.
            /// </summary>
            public Dictionary<string,double> Inhaltsstoffe
            {
                get { return inhaltsstoffe; }
                set { inhaltsstoffe = value; }
            }
            public double GCAL
            {
                get { return gcal; }
                set { gcal = value; }
            }

            public double Gj
            {
                get { return gj; }
                set { gj = value; }
            }

		#region Inhaltsstoffe double
		/// <summary>
		/// Every double in this region defaults to 0.0, so a value that was never set cannot be
		/// told apart from a stored zero.
		/// </summary>
		private double  fk;
            private double  zw;
            private double  ze;
            private double  zf;
            private double  zk;
            private double  zb;
            private double  zm;
            private double  zo;
            private double  za;
            private double  va;
            /// <summary>
            /// The field is named var; that is a contextual keyword, so it is legal as an
            /// identifier here.
            /// </summary>
            private double  var;
            private double  vac;
            private double  vd;
            private double  ve;
            private double  veat;
            private double  vk;
            private double  vb1;
            private double  vb2;
            private double  vb3;
            private double  vb3a;
            private double  vb5;
            private double  vb6;
            private double  vb7;
            private double  vb9g;
            private double  vb12;
            private double  vc;
            private double  mna;
            private double  mk;
            private double  mca;
            private double  mcl;
            private double  mmg;
            private double  mf;
            private double  mj;
            private double  mp;
            private double  ms;
            private double  mzn;
            private double  mcu;
            private double  mmn;
            private double  kam;
            private double  kas;
            private double  kax;
            private double  ka;
            private double  kmt;
            private double  kmf;
            private double  kmg;
            private double  km;
            private double  kds;
            private double  kdm;
            private double  kdl;
            private double  kd;
            private double  kmd;
            private double  kpor;
            private double  kpon;
            private double  kpg;
            private double  kps;
            private double  kp;
            private double  kbp;
            private double  kbh;
            private double  kbu;
            private double  kbc;
            private double  kbl;
            private double  kbw;
            private double  kbn;
            private double  eile;
            private double  eleu;
            private double  elys;
            private double  emet;
            private double  ecys;
            private double  ephe;
            private double  etyr;
            private double  ethr;
            private double  etrp;
            private double  eval;
            private double  earg;
            private double  ehis;
            private double  eea;
            private double  eala;
            private double  easp;
            private double  eglu;
            private double  egly;
            private double  epro;
            private double  eser;
            private double  ena;
            private double  eh;
            private double  ep;
            /// <summary>
            /// The F-prefixed fields below are plain independent values; no code relates one
            /// numbered field to another or to the totals-style names that follow.
            /// </summary>
            private double f40;
            private double  f60;
            private double  f80;
            private double  f100;
            private double  f120;
            private double  f140;
            private double  f150;
            private double  f160;
            private double  f170;
            private double  f180;
            private double  f200;
            private double  f220;
            private double  f240;
            private double  fS;
            private double f141;
            private double f151;
            private double  f161;
            private double  f171;
            private double  f181;
            private double  f201;
            private double  f221;
            private double  f241;
            private double  fU;
            private double  f162;
            private double f164;
            private double  f182;
            private double  f183;
            private double  f184;
            private double  f193;
            private double  f202;
            private double  f203;
            private double  f204;
            private double  f205;
            private double  f222;
            private double  f223;
            private double  f224;
            private double  f225;
            private double  f226;
            private double  fP;
            /// <summary>
            /// fK is a different field from fk above; C# names are case-sensitive, so FK and Fk are
            /// two separate properties holding separate values.
            /// </summary>
            private double fK;
            private double  fM;
            private double  fL;
            private double  fO3;
            private double  fO6;
            private double  fG;
            private double  fC;
            /// <summary>
            /// These G-prefixed values are stored like the rest, with no computation linking them
            /// to GCAL or Gj.
            /// </summary>
            private double gFPS;
            private double gKB;
            private double gMKO;
            private double gP;
            /// <summary>
            /// mFE is separate from mf; setting MFE leaves Mf unchanged and the reverse.
            /// </summary>
            private double mFE;


            /// <summary>
            /// Like every property in this region, Fk reads and writes only its own field, with no
            /// validation and no side effects on other values.
            /// </summary>
            public double Fk
            {
                get { return fk; }
                set { fk = value; }
            }
            public double Zw
            {
                get { return zw; }
                set { zw = value; }
            }
            public double Ze
            {
                get { return ze; }
                set { ze = value; }
            }
            public double Zf
            {
                get { return zf; }
                set { zf = value; }
            }
            public double Zk
            {
                get { return zk; }
                set { zk = value; }
            }
            public double Zb
            {
                get { return zb; }
                set { zb = value; }
            }
            public double Zm
            {
                get { return zm; }
                set { zm = value; }
            }
            public double Zo
            {
                get { return zo; }
                set { zo = value; }
            }
            public double Za
            {
                get { return za; }
                set { za = value; }
            }
            public double Va
            {
                get { return va; }
                set { va = value; }
            }
            public double Var
            {
                get { return var; }
                set { var = value; }
            }
            public double Vac
            {
                get { return vac; }
                set { vac = value; }
            }
            public double Vd
            {
                get { return vd; }
                set { vd = value; }
            }
            public double Ve
            {
                get { return ve; }
                set { ve = value; }
            }
            public double Veat
            {
                get { return veat; }
                set { veat = value; }
            }
            public double Vk
            {
                get { return vk; }
                set { vk = value; }
            }
            public double Vb1
            {
                get { return vb1; }
                set { vb1 = value; }
            }
            public double Vb2
            {
                get { return vb2; }
                set { vb2 = value; }
            }
            public double Vb3
            {
                get { return vb3; }
                set { vb3 = value; }
            }
            /// <summary>
            /// Vb3a is stored apart from Vb3; writing one does not touch the other.
            /// </summary>
            public double Vb3a
            {
                get { return vb3a; }
                set { vb3a = value; }
            }

            public double Vb5
            {
                get { return vb5; }
                set { vb5 = value; }
            }

            public double Vb6
            {
                get { return vb6; }
                set { vb6 = value; }
            }
            public double Vb7
            {
                get { return vb7; }
                set { vb7 = value; }
            }
            public double Vb9g
            {
                get { return vb9g; }
                set { vb9g = value; }
            }
            public double Vb12
            {
                get { return vb12; }
                set { vb12 = value; }
            }
            public double Vc
            {
                get { return vc; }
                set { vc = value; }
            }
            public double Mna
            {
                get { return mna; }
                set { mna = value; }
            }
            public double Mk
            {
                get { return mk; }
                set { mk = value; }
            }
            public double Mca
            {
                get { return mca; }
                set { mca = value; }
            }

            public double Mcl
            {
                get { return mcl; }
                set { mcl = value; }
            }
            public double Mmg
            {
                get { return mmg; }
                set { mmg = value; }
            }

            public double Mf
            {
                get { return mf; }
                set { mf = value; }
            }

            public double Mj
            {
                get { return mj; }
                set { mj = value; }
            }
            
            public double Mp
            {
                get { return mp; }
                set { mp = value; }
            }
            public double Ms
            {
                get { return ms; }
                set { ms = value; }
            }
            public double Mzn
            {
                get { return mzn; }
                set { mzn = value; }
            }
            public double Mcu
            {
                get { return mcu; }
                set { mcu = value; }
            }
            public double Mmn
            {
                get { return mmn; }
                set { mmn = value; }
            }
            public double Kam
            {
                get { return kam; }
                set { kam = value; }
            }
            public double Kas
            {
                get { return kas; }
                set { kas = value; }
            }
            public double Kax
            {
                get { return kax; }
                set { kax = value; }
            }
            public double Ka
            {
                get { return ka; }
                set { ka = value; }
            }
            public double Kmt
            {
                get { return kmt; }
                set { kmt = value; }
            }
            public double Kmf
            {
                get { return kmf; }
                set { kmf = value; }
            }
            public double Kmg
            {
                get { return kmg; }
                set { kmg = value; }
            }
            public double Km
            {
                get { return km; }
                set { km = value; }
            }
            public double Kds
            {
                get { return kds; }
                set { kds = value; }
            }
            public double Kdm
            {
                get { return kdm; }
                set { kdm = value; }
            }
            public double Kdl
            {
                get { return kdl; }
                set { kdl = value; }
            }
            public double Kd
            {
                get { return kd; }
                set { kd = value; }
            }
            public double Kmd
            {
                get { return kmd; }
                set { kmd = value; }
            }
            public double Kpor
            {
                get { return kpor; }
                set { kpor = value; }
            }
            public double Kpon
            {
                get { return kpon; }
                set { kpon = value; }
            }
            public double Kpg
            {
                get { return kpg; }
                set { kpg = value; }
            }
            public double Kps
            {
                get { return kps; }
                set { kps = value; }
            }
            public double Kp
            {
                get { return kp; }
                set { kp = value; }
            }
            public double Kbp
            {
                get { return kbp; }
                set { kbp = value; }
            }
            public double Kbh
            {
                get { return kbh; }
                set { kbh = value; }
            }
            public double Kbu
            {
                get { return kbu; }
                set { kbu = value; }
            }
            public double Kbc
            {
                get { return kbc; }
                set { kbc = value; }
            }
            public double Kbl
            {
                get { return kbl; }
                set { kbl = value; }
            }
            public double Kbw
            {
                get { return kbw; }
                set { kbw = value; }
            }
            public double Kbn
            {
                get { return kbn; }
                set { kbn = value; }
            }
            public double Eile
            {
                get { return eile; }
                set { eile = value; }
            }
            public double Eleu
            {
                get { return eleu; }
                set { eleu = value; }
            }
            
            public double Elys
            {
                get { return elys; }
                set { elys = value; }
            }
            public double Emet
            {
                get { return emet; }
                set { emet = value; }
            }
            public double Ecys
            {
                get { return ecys; }
                set { ecys = value; }
            }
            public double Ephe
            {
                get { return ephe; }
                set { ephe = value; }
            }
            public double Etyr
            {
                get { return etyr; }
                set { etyr = value; }
            }
            public double Ethr
            {
                get { return ethr; }
                set { ethr = value; }
            }
            public double Etrp
            {
                get { return etrp; }
                set { etrp = value; }
            }
            public double Eval
            {
                get { return eval; }
                set { eval = value; }
            }
            public double Earg
            {
                get { return earg; }
                set { earg = value; }
            }
            public double Ehis
            {
                get { return ehis; }
                set { ehis = value; }
            }
            public double Eea
            {
                get { return eea; }
                set { eea = value; }
            }
            public double Eala
            {
                get { return eala; }
                set { eala = value; }
            }
            public double Easp
            {
                get { return easp; }
                set { easp = value; }
            }
            public double Eglu
            {
                get { return eglu; }
                set { eglu = value; }
            }
            public double Egly
            {
                get { return egly; }
                set { egly = value; }
            }
            public double Epro
            {
                get { return epro; }
                set { epro = value; }
            }
            public double Eser
            {
                get { return eser; }
                set { eser = value; }
            }
            public double Ena
            {
                get { return ena; }
                set { ena = value; }
            }
            public double Eh
            {
                get { return eh; }
                set { eh = value; }
            }
            public double Ep
            {
                get { return ep; }
                set { ep = value; }
            }
            public double F40
            {
                get { return f40; }
                set { f40 = value; }
            }
            public double F60
            {
                get { return f60; }
                set { f60 = value; }
            }
            public double F80
            {
                get { return f80; }
                set { f80 = value; }
            }
            public double F100
            {
                get { return f100; }
                set { f100 = value; }
            }
            public double F120
            {
                get { return f120; }
                set { f120 = value; }
            }
            public double F140
            {
                get { return f140; }
                set { f140 = value; }
            }
            public double F150
            {
                get { return f150; }
                set { f150 = value; }
            }
            public double F160
            {
                get { return f160; }
                set { f160 = value; }
            }
            public double F170
            {
                get { return f170; }
                set { f170 = value; }
            }
            public double F180
            {
                get { return f180; }
                set { f180 = value; }
            }
            public double F200
            {
                get { return f200; }
                set { f200 = value; }
            }
            public double F220
            {
                get { return f220; }
                set { f220 = value; }
            }
            public double F240
            {
                get { return f240; }
                set { f240 = value; }
            }
            public double FS
            {
                get { return fS; }
                set { fS = value; }
            }

            public double F141
            {
                get { return f141; }
                set { f141 = value; }
            }

            public double F151
            {
                get { return f151; }
                set { f151 = value; }
            }
            public double F161
            {
                get { return f161; }
                set { f161 = value; }
            }
            public double F171
            {
                get { return f171; }
                set { f171 = value; }
            }
            public double F181
            {
                get { return f181; }
                set { f181 = value; }
            }
            public double F201
            {
                get { return f201; }
                set { f201 = value; }
            }
            public double F221
            {
                get { return f221; }
                set { f221 = value; }
            }
            public double F241
            {
                get { return f241; }
                set { f241 = value; }
            }
            public double FU
            {
                get { return fU; }
                set { fU = value; }
            }
            public double F162
            {
                get { return f162; }
                set { f162 = value; }
            }

            public double F164
            {
                get { return f164; }
                set { f164 = value; }
            }
            public double F182
            {
                get { return f182; }
                set { f182 = value; }
            }
            public double F183
            {
                get { return f183; }
                set { f183 = value; }
            }
            public double F184
            {
                get { return f184; }
                set { f184 = value; }
            }
            public double F193
            {
                get { return f193; }
                set { f193 = value; }
            }
            public double F202
            {
                get { return f202; }
                set { f202 = value; }
            }
            public double F203
            {
                get { return f203; }
                set { f203 = value; }
            }
            public double F204
            {
                get { return f204; }
                set { f204 = value; }
            }
            public double F205
            {
                get { return f205; }
                set { f205 = value; }
            }
            public double F222
            {
                get { return f222; }
                set { f222 = value; }
            }
            public double F223
            {
                get { return f223; }
                set { f223 = value; }
            }
            public double F224
            {
                get { return f224; }
                set { f224 = value; }
            }
            public double F225
            {
                get { return f225; }
                set { f225 = value; }
            }
            public double F226
            {
                get { return f226; }
                set { f226 = value; }
            }
            public double FP
            {
                get { return fP; }
                set { fP = value; }
            }
            /// <summary>
            /// Differs from Fk only by letter case and uses its own field fK.
            /// </summary>
            public double FK
            {
                get { return fK; }
                set { fK = value; }
            }
            public double FM
            {
                get { return fM; }
                set { fM = value; }
            }
            public double FL
            {
                get { return fL; }
                set { fL = value; }
            }
            public double FO3
            {
                get { return fO3; }
                set { fO3 = value; }
            }
            public double FO6
            {
                get { return fO6; }
                set { fO6 = value; }
            }
            public double FG
            {
                get { return fG; }
                set { fG = value; }
            }
            public double FC
            {
                get { return fC; }
                set { fC = value; }
            }
            public double GFPS
            {
                get { return gFPS; }
                set { gFPS = value; }
            }
            public double GKB
            {
                get { return gKB; }
                set { gKB = value; }
            }
            public double GMKO
            {
                get { return gMKO; }
                set { gMKO = value; }
            }
            public double GP
            {
                get { return gP; }
                set { gP = value; }
            }
            /// <summary>
            /// The last value of the region; like the rest, it is 0.0 until set.
            /// </summary>
            public double MFE
            {
                get { return mFE; }
                set { mFE = value; }
            }
            #endregion

        }
}
