/*
 * Defines the backup format and reads and writes it. ObjectToSerialize holds metadata strings and
 * lists of database and helper records as public read/write properties, which XmlSerializer turns
 * into elements named after those properties. SerializeObject writes the object as XML to the
 * target file, then packs that file into an AES-256 zip saved under the same name, with the
 * password chosen by license type. DeSerializeObject opens the first entry of such a zip, tries
 * the passwords in an order that depends on the license, parses the XML and reports progress
 * through reportProgressDelegate.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Collections.Generic;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using Ionic.Zip;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// XmlSerializer needs the public parameterless constructor and the public get/set pairs below;
    /// the Serializable attribute does not affect it. Each property becomes an element named after
    /// the property, so after a rename, backups written before it no longer fill that property when
    /// read.
    /// </summary>
    [System.Serializable]
    public class ObjectToSerialize
    {
        /// <summary>
        /// Has the same element type as LebensmittelInVerzehrprotokoll, Lebensmittel and the other
        /// BLS_LM_Inhaltstoffe lists. Each has its own field, and only the property name keeps them
        /// apart in the XML.
        /// </summary>
        public List<BLS_LM_Inhaltstoffe> Klient_LebensmittelInVerzehrprotokoll
        {
            get
            {
                return this.klient_LebensmittelInVerzehrprotokoll;
            }
            set
            {
                this.klient_LebensmittelInVerzehrprotokoll = value;
            }
        }
        public ObjectToSerialize()
        {
            
        }
        /// <summary>
        /// Backup metadata stored as plain strings; any date or version format is whatever the
        /// caller put in.
        /// </summary>
        public string Sicherungstyp
        {
            get { return sicherungstyp; }
            set { sicherungstyp = value; }
        }

        public string Sicherungsdatum
        {
            get { return sicherungsdatum; }
            set { sicherungsdatum = value; }
        }

        public string AllevioVersion
        {
            get { return allevioVersion; }
            set { allevioVersion = value; }
        }

        public string Bemerkung
        {
            get { return bemerkung; }
            set { bemerkung = value; }
        }

        public List<VorlagenMenge> Vorlagen
        {
            get { return vorlagen; }
            set { vorlagen = value; }
        }

        /// <summary>
        /// Its element type Rollen is defined further down in this file as a set of integer ID
        /// properties.
        /// </summary>
        public List<Rollen> BenutzerRollen
        {
            get { return benutzerRollen; }
            set { benutzerRollen = value; }
        }

        public List<Benutzer> Benutzer
        {
            get { return benutzer; }
            set { benutzer = value; }
        }

        public List<Kategorie_ExterneKontakte> KategorieExterneKontakte
        {
            get { return kategorieExterneKontakte; }
            set { kategorieExterneKontakte = value; }
        }

        public List<Externe_Kontakte> ExterneKontakte
        {
            get { return externeKontakte; }
            set { externeKontakte = value; }
        }

        public List<Energieschema> Energieschema
        {
            get { return energieschema; }
            set { energieschema = value; }
        }

        public List<Anzeige_Option> AnzeigeOption
        {
            get { return anzeigeOption; }
            set { anzeigeOption = value; }
        }

        public List<Parameter> Parameter
        {
            get { return parameter; }
            set { parameter = value; }
        }

        public List<Klient> Klient
        {
            get { return klient; }
            set { klient = value; }
        }

        public List<KontaktMenge_Kind> Kind
        {
            get { return kind; }
            set { kind = value; }
        }

        public List<Klient_Sitzungsprotokoll> KlientSitzungsprotokoll
        {
            get { return klientSitzungsprotokoll; }
            set { klientSitzungsprotokoll = value; }
        }

        public List<Klient_Parameter> Klient_Parameter
        {
            get { return klient_Parameter; }
            set { klient_Parameter = value; }
        }

        public List<Klient_Attribut> KlientAttribut
        {
            get { return klientAttribut; }
            set { klientAttribut = value; }
        }

        public List<Attribut> Attribut
        {
            get { return attribut; }
            set { attribut = value; }
        }

        public List<Klient_Energievorgaben> KlientEnergievorgaben
        {
            get { return klientEnergievorgaben; }
            set { klientEnergievorgaben = value; }
        }

        public List<Inhaltsstoff_Vorgaben> KlientInhaltsstoffVorgaben
        {
            get { return klientInhaltsstoffVorgaben; }
            set { klientInhaltsstoffVorgaben = value; }
        }

        public List<Klient_Erinnerung> Klient_Erinnerung
        {
            get { return klient_Erinnerung; }
            set { klient_Erinnerung = value; }
        }

        public List<Klient_Referenzwerte> Klient_Referenzwerte
        {
            get { return klient_Referenzwerte; }
            set { klient_Referenzwerte = value; }
        }

        public List<Erinnerung> Erinnerungen
        {
            get { return erinnerungen; }
            set { erinnerungen = value; }
        }

        public List<Benutzer_Klienten_Rollen> Benutzer_Klienten_Rollen
        {
            get { return benutzer_Klienten_Rollen; }
            set { benutzer_Klienten_Rollen = value; }
        }

        /// <summary>
        /// Written out as the stored string; this class neither encrypts nor decrypts it.
        /// </summary>
        public string EncryptedPasswort
        {
            get { return encryptedPasswort; }
            set { encryptedPasswort = value; }
        }

        public List<Inhaltsstoff_Konfig> Inh_Konfig
        {
            get { return inh_Konfig; }
            set { inh_Konfig = value; }
        }

        public List<Inhaltsstoff_Zusatzstoff_Konfig> InhaltsstoffZusatzstoffKonfig
        {
            get { return inhaltsstoffZusatzstoffKonfig; }
            set { inhaltsstoffZusatzstoffKonfig = value; }
        }

        /// <summary>
        /// The XML element is named InhaltsstoffAnzeige after the property, not after the field
        /// inhaltsstoff_Anzeige.
        /// </summary>
        public List<Inhaltsstoff_Anzeige> InhaltsstoffAnzeige
        {
            get { return inhaltsstoff_Anzeige; }
            set { inhaltsstoff_Anzeige = value; }
        }

        public List<LM_Sammlung> Sammlungen
        {
            get { return sammlungen; }
            set { sammlungen = value; }
        }

        public List<GP_Einheit> Einheiten
        {
            get { return einheiten; }
            set { einheiten = value; }
        }

        public List<BLS_LM_Inhaltstoffe> LebensmittelInVerzehrprotokoll
        {
            get { return lebensmittelInVerzehrprotokoll; }
            set { lebensmittelInVerzehrprotokoll = value; }
        }

        /// <summary>
        /// The Klient_VP_* lists share a prefix but have different element types, from VP_Aufbau to
        /// VP_Vorlage_LebensmittelOverride.
        /// </summary>
        public List<VP_Aufbau> Klient_VP_Aufbau
        {
            get { return klient_VP_Aufbau; }
            set { klient_VP_Aufbau = value; }
        }

        public List<VP_AufbauOverride> Klient_VP_AufbauOverride
        {
            get { return klient_VP_AufbauOverride; }
            set { klient_VP_AufbauOverride = value; }
        }

        public List<VP_Vorlage> Klient_VP_Vorlage
        {
            get { return klient_VP_Vorlage; }
            set { klient_VP_Vorlage = value; }
        }

        public List<VP_Vorlage_Kommentar> Klient_VP_Kommentar
        {
            get { return klient_VP_Kommentar; }
            set { klient_VP_Kommentar = value; }
        }

        public List<VP_Vorlage_Lebensmittel> Klient_VP_Lebensmittel
        {
            get { return klient_VP_Lebensmittel; }
            set { klient_VP_Lebensmittel = value; }
        }

        public List<VP_Vorlage_LebensmittelOverride> Klient_VP_LebensmittelOverride
        {
            get { return klient_VP_LebensmittelOverride; }
            set { klient_VP_LebensmittelOverride = value; }
        }

        /// <summary>
        /// This is one of four BLS_LebensmittelOverride lists, together with LebensmittelOverride,
        /// LebensmittelOverrideInRezept and LebensmittelOverrideInSpeisenplan; only the element
        /// name tells them apart when reading.
        /// </summary>
        public List<BLS_LebensmittelOverride> LebensmittelOverrideInVerzehrprotokoll
        {
            get { return lebensmittelOverrideInVerzehrprotokoll; }
            set { lebensmittelOverrideInVerzehrprotokoll = value; }
        }

        public List<BLS_LM_Inhaltstoffe> Lebensmittel
        {
            get { return lebensmittel; }
            set { lebensmittel = value; }
        }

        public List<BLS_Untergruppe> Untergruppe
        {
            get { return untergruppe; }
            set { untergruppe = value; }
        }

        public List<BLS_LM_Inhaltstoffe> LM_Rezepte
        {
            get { return lm_Rezepte; }
            set { lm_Rezepte = value; }
        }

        public List<Zusatzstoffe> ZusatzstoffeList
        {
            get { return zusatzstoffeList; }
            set { zusatzstoffeList = value; }
        }

        /// <summary>
        /// Zusatzstoffe and ZusatzstoffeOverride share the type ZusatzstoffeMitID, while
        /// ZusatzstoffeList holds Zusatzstoffe records.
        /// </summary>
        public List<ZusatzstoffeMitID> Zusatzstoffe
        {
            get { return zusatzstoffe; }
            set { zusatzstoffe = value; }
        }

        public List<ZusatzstoffeMitID> ZusatzstoffeOverride
        {
            get { return zusatzstoffeOverride; }
            set { zusatzstoffeOverride = value; }
        }

        /// <summary>
        /// Rezepte, RezeptAufbau, RezeptKommentar and RezeptAufbauLebensmittelOverride are separate
        /// lists; XmlSerializer writes them one after another and keeps no links between them.
        /// </summary>
        public List<Rezept> Rezepte
        {
            get { return rezepte; }
            set { rezepte = value; }
        }

        public List<RZ_Aufbau_Lebensmittel> RezeptAufbau
        {
            get { return rezeptAufbau; }
            set { rezeptAufbau = value; }
        }

        public List<RZ_Aufbau_Kommentar> RezeptKommentar
        {
            get { return rezeptKommentar; }
            set { rezeptKommentar = value; }
        }

        public List<RZ_Aufbau_LebensmittelOverride> RezeptAufbauLebensmittelOverride
        {
            get { return rezeptAufbauLebensmittelOverride; }
            set { rezeptAufbauLebensmittelOverride = value; }
        }

        public List<BLS_LM_Inhaltstoffe> LebensmittelInRezept
        {
            get { return lebensmittelInRezept; }
            set { lebensmittelInRezept = value; }
        }

        public List<BLS_LebensmittelOverride> LebensmittelOverrideInRezept
        {
            get { return lebensmittelOverrideInRezept; }
            set { lebensmittelOverrideInRezept = value; }
        }

        /// <summary>
        /// Speisenplan and its SP_Aufbau_* lists follow the same pattern of separate lists.
        /// </summary>
        public List<Speisenplan> Speisenplan
        {
            get { return speisenplan; }
            set { speisenplan = value; }
        }

        public List<SP_Aufbau_Kommentar> SpeisenplanKommentar
        {
            get { return speisenplanKommentar; }
            set { speisenplanKommentar = value; }
        }

        public List<SP_Aufbau_Lebensmittel> SpeisenplanLebensmittel
        {
            get { return speisenplanLebensmittel; }
            set { speisenplanLebensmittel = value; }
        }

        public List<SP_Aufbau_LebensmittelOverride> SpeisenplanLebensmittelOverride
        {
            get { return speisenplanLebensmittelOverride; }
            set { speisenplanLebensmittelOverride = value; }
        }

        public List<BLS_LebensmittelOverride> LebensmittelOverride
        {
            get { return lebensmittelOverride; }
            set { lebensmittelOverride = value; }
        }

        public List<BLS_LebensmittelOverride> LebensmittelOverrideInSpeisenplan
        {
            get { return lebensmittelOverrideInSpeisenplan; }
            set { lebensmittelOverrideInSpeisenplan = value; }
        }

        public List<BLS_LM_Inhaltstoffe> LebensmittelInSpeisenplan
        {
            get { return lebensmittelInSpeisenplan; }
            set { lebensmittelInSpeisenplan = value; }
        }





        /// <summary>
        /// The backing fields start out null. A list that is never assigned stays null rather than
        /// empty, and XmlSerializer writes no elements for it.
        /// </summary>
        private string sicherungstyp;
        private string sicherungsdatum;
        private string allevioVersion;
        private string bemerkung;
        private List<Benutzer> benutzer;
        private List<Rollen> benutzerRollen;

        private List<Kategorie_ExterneKontakte> kategorieExterneKontakte;
        private List<Externe_Kontakte> externeKontakte;
        private List<Energieschema> energieschema;

        private List<Anzeige_Option> anzeigeOption;

        private List<VorlagenMenge> vorlagen;



        private List<Parameter> parameter;
        private List<Klient> klient;
        private List<KontaktMenge_Kind> kind;

        private List<Klient_Parameter> klient_Parameter;
        private List<Attribut> attribut;
        private List<Klient_Attribut> klientAttribut;
        private List<Klient_Energievorgaben> klientEnergievorgaben;
        private List<Klient_Sitzungsprotokoll> klientSitzungsprotokoll;
        private List<Inhaltsstoff_Vorgaben> klientInhaltsstoffVorgaben;

        private List<Benutzer_Klienten_Rollen> benutzer_Klienten_Rollen;
        private List<Klient_Erinnerung> klient_Erinnerung;
        private List<Klient_Referenzwerte> klient_Referenzwerte;

        private List<Erinnerung> erinnerungen;
        private string encryptedPasswort;

        private List<Inhaltsstoff_Konfig> inh_Konfig;
        private List<Inhaltsstoff_Zusatzstoff_Konfig> inhaltsstoffZusatzstoffKonfig;
        private List<Inhaltsstoff_Anzeige> inhaltsstoff_Anzeige;

        private List<LM_Sammlung> sammlungen;
        private List<GP_Einheit> einheiten;


        private List<BLS_LM_Inhaltstoffe> klient_LebensmittelInVerzehrprotokoll;
        private List<BLS_LM_Inhaltstoffe> lebensmittelInVerzehrprotokoll;
        private List<BLS_LebensmittelOverride> lebensmittelOverrideInVerzehrprotokoll;

        private List<VP_Aufbau> klient_VP_Aufbau;
        private List<VP_AufbauOverride> klient_VP_AufbauOverride;
        private List<VP_Vorlage> klient_VP_Vorlage;
        private List<VP_Vorlage_Kommentar> klient_VP_Kommentar;
        private List<VP_Vorlage_Lebensmittel> klient_VP_Lebensmittel;
        private List<VP_Vorlage_LebensmittelOverride> klient_VP_LebensmittelOverride;

        private List<BLS_Untergruppe> untergruppe;
        private List<BLS_LM_Inhaltstoffe> lm_Rezepte;
        private List<BLS_LM_Inhaltstoffe> lebensmittel;
        private List<BLS_LebensmittelOverride> lebensmittelOverride;

        private List<Zusatzstoffe> zusatzstoffeList;
        private List<ZusatzstoffeMitID> zusatzstoffe;
        private List<ZusatzstoffeMitID> zusatzstoffeOverride; 

        private List<Rezept> rezepte;
        private List<RZ_Aufbau_Lebensmittel> rezeptAufbau;
        private List<RZ_Aufbau_Kommentar> rezeptKommentar;
        private List<RZ_Aufbau_LebensmittelOverride> rezeptAufbauLebensmittelOverride;     

        private List<BLS_LM_Inhaltstoffe> lebensmittelInRezept;
        private List<BLS_LebensmittelOverride> lebensmittelOverrideInRezept;

        private List<Speisenplan> speisenplan;
        private List<SP_Aufbau_Kommentar> speisenplanKommentar;
        private List<SP_Aufbau_Lebensmittel> speisenplanLebensmittel;
        private List<SP_Aufbau_LebensmittelOverride> speisenplanLebensmittelOverride;

        private List<BLS_LM_Inhaltstoffe> lebensmittelInSpeisenplan;
        private List<BLS_LebensmittelOverride> lebensmittelOverrideInSpeisenplan;

    }

    /// <summary>
    /// A flat record of integer IDs, written as one child element per property.
    /// </summary>
    [System.Serializable]
    public class Rollen
    {
        public int Rollen_ID { get; set; }
        public int BenutzerID { get; set; }
        public int SammlungID { get; set; }
        public int KlientID { get; set; }
        public int VorlagenID { get; set; }
        /// <summary>
        /// XmlSerializer calls this parameterless constructor to create instances while reading.
        /// </summary>
        public Rollen()
        { }
    }

    /// <summary>
    /// Pairs Id with KennzifferID; the Zusatzstoffe and ZusatzstoffeOverride lists use this type.
    /// </summary>
    [System.Serializable]
    public class ZusatzstoffeMitID
    {
        private int id;

        private int kennzifferID;

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                this.id = value;
            }
        }

        public int KennzifferID
        {
            get
            {
                return kennzifferID;
            }
            set
            {
                this.kennzifferID = value;
            }
        }

        public ZusatzstoffeMitID()
        { }
    }












    /// <summary>
    /// Holds no state, so a new instance can be created for each backup or restore.
    /// </summary>
    public class Serializer
    {

        #region Construct
        public Serializer()
        { }
        #endregion

        #region Serialize

        /// <summary>
        /// objectToSerialize must be an ObjectToSerialize, because the serializer is built for
        /// exactly that type and Serialize throws InvalidOperationException otherwise. Errors while
        /// writing the XML reach the caller, but errors while zipping are only logged.
        /// </summary>
        public void SerializeObject(string filename, Object objectToSerialize)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ObjectToSerialize));
            XmlWriterSettings settings = new XmlWriterSettings();
            // Line breaks inside text are written as character references, so parsing returns them
            // unchanged instead of normalizing them.
            settings.NewLineHandling = NewLineHandling.Entitize;
            XmlWriter xmlWriter = XmlWriter.Create(filename, settings);
            serializer.Serialize(xmlWriter, objectToSerialize);
            // Closing flushes the XML and releases the file before it is added to the zip.
            xmlWriter.Close();
            try
            {
                // Erstellen der ZipDatei
                ZipFile zip = new ZipFile();
                // Uses WinZip AES with a 256-bit key. The password below depends on the license
                // type, and DeSerializeObject tries the same two values.
                zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                // IstLightlizenz is read at save time, so the archive only opens with the password
                // that matches the license in effect when it was written.
                if (!LizenzFeatures.IstLightlizenz)
                {
                    zip.Password = "<ZIP_PASSWORD>";
                }
                else
                {
                    zip.Password = "<ZIP_PASSWORD_LIGHT>";
                }
                // As the only entry, this is what DeSerializeObject later reads as zip[0]; saving
                // under filename overwrites the XML file with the archive.
                zip.AddFile(filename);
                // Speicher ZipDatei
                zip.Save(filename);
            }
            catch (Exception e)
            {
                // Only the message is logged and the method returns normally, so the caller is not
                // told that zipping failed.
                BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
            }
        }

        #endregion

        #region DeSerialize

        /// <summary>
        /// Progress is reported at 30, 60 and 100 percent, and reportProgress is called without a
        /// null check. Returns null when the XML cannot be parsed, so callers must test the result.
        /// </summary>
        public object DeSerializeObject(string filename, reportProgressDelegate reportProgress)
        {
            // Reported before the file is opened, so it appears even if opening then fails.
            reportProgress(30, "Daten werden geprüft");
            FileInfo sicherungsDatei = new FileInfo(filename);
            UTF8Encoding utf8 = new UTF8Encoding();
            using (ZipFile zip = new ZipFile(filename))
            {
                // Only the first entry is read, which matches the single file that SerializeObject
                // puts in the archive.
                ZipEntry e = zip[0];

                reportProgress(60, "Daten werden vorbereitet");

                System.IO.Stream readStream = null;

                // With a full license the full-license password is tried first. Any failure leaves
                // readStream null, so the light password is tried next.
                if (!LizenzFeatures.IstLightlizenz)
                {
                    try
                    {
                        readStream = e.OpenReader("<ZIP_PASSWORD>");
                    }
                    catch (Exception )
                    {
                        readStream = null;
                    }
                }
                // Light licenses come here directly. If the light password also fails, the entry
                // is opened without passing a password as a last attempt.
                if (readStream == null)
                {
                    try
                    {
                        readStream = e.OpenReader("<ZIP_PASSWORD_LIGHT>");
                    }
                    catch (Exception )
                    {
                        // If this call fails as well, the exception leaves the method and no
                        // further progress is reported.
                        readStream = e.OpenReader();
                    }
                }


                // Must be built for the same type as in SerializeObject so that the element names
                // match.
                XmlSerializer serializer = new XmlSerializer(typeof(ObjectToSerialize));

                ObjectToSerialize ALLEVIOSicherung = null;
                try
                {
                    // The entry stream is wrapped in XMLEntityRemovingStream before parsing. Any
                    // exception from parsing is caught here and leaves ALLEVIOSicherung null.
                    ALLEVIOSicherung = (ObjectToSerialize)serializer.Deserialize(new XMLEntityRemovingStream(readStream));
                }
                catch (Exception )
                {
                }
                
                // Reported even when parsing failed and the result is null.
                reportProgress(100, "Verzeichnis geöffnet");
                // Closed here because it was opened outside any using block; the zip itself is
                // disposed when the using block ends.
                readStream.Close();
                return ALLEVIOSicherung;
            }
        }
        #endregion

        /// <summary>
        /// Percentage is a value out of 100 and mitteilung a status text.
        /// </summary>
        public delegate void reportProgressDelegate(int Percentage, string mitteilung);

    }
} 
