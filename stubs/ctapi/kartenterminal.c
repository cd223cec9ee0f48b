/* Stand-in for a card terminal with its CT-API driver (CT_init, CT_data, CT_close): the device that
 * 008 (KVK) reads insurance cards from through 001 (CT_API). Built by 001's csproj.
 *
 * The card in the terminal is the image file named by the environment variable
 * ALLEVIO_KARTENDATEI (no such file: no card). The image is a row of files, each one byte file id,
 * two bytes length (high byte first) and the file's bytes. File id 0 is the memory of a KVK (a
 * memory card, application D2 76 00 00 01 01); the other ids are elementary files of an eGK (a
 * processor card, application D2 76 00 00 01 02) under their short file id: 1 EF.PD, 2 EF.VD,
 * 12 EF.StatusVD. The terminal answers the CT-BCS and card commands that KVK sends: RESET CT,
 * REQUEST ICC, SELECT FILE (application) and READ BINARY. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define OK 0
#define ERR_INVALID -1
#define ERR_TRANS -10
#define ERR_MEMORY -11

#define CT 1
#define HOST 2

static int offen = 0;
static unsigned short offenes_ctn;
static int karte_aktiv = 0;
static int gewaehlte_datei = -1;
static unsigned char karte[65536];
static long kartenlaenge = 0;

static int lade_karte(void)
{
    const char *pfad = getenv("ALLEVIO_KARTENDATEI");
    FILE *datei = pfad != NULL ? fopen(pfad, "rb") : NULL;

    kartenlaenge = 0;
    if (datei == NULL)
        return 0;
    kartenlaenge = (long)fread(karte, 1, sizeof karte, datei);
    fclose(datei);
    return 1;
}

/* Returns the length of the file with this id in the card image and sets *daten, or -1. */
static long suche_datei(int id, const unsigned char **daten)
{
    long i = 0, laenge;

    while (i + 3 <= kartenlaenge)
    {
        laenge = karte[i + 1] * 256L + karte[i + 2];
        if (i + 3 + laenge > kartenlaenge)
            return -1;
        if (karte[i] == id)
        {
            *daten = karte + i + 3;
            return laenge;
        }
        i += 3 + laenge;
    }
    return -1;
}

signed char CT_init(unsigned short ctn, unsigned short pn)
{
    if (offen)
        return ERR_INVALID;
    offen = 1;
    offenes_ctn = ctn;
    karte_aktiv = 0;
    gewaehlte_datei = -1;
    return OK;
}

signed char CT_close(unsigned short ctn)
{
    if (!offen || ctn != offenes_ctn)
        return ERR_INVALID;
    offen = 0;
    return OK;
}

/* Terminal commands (class 20): RESET CT/ICC and REQUEST ICC. */
static long terminal(const unsigned char *befehl, unsigned char *antwort)
{
    const unsigned char *daten;

    if (befehl[1] == 0x11)
    {
        karte_aktiv = 0;
        gewaehlte_datei = -1;
        antwort[0] = 0x90; antwort[1] = 0x00;
        return 2;
    }
    if (befehl[1] == 0x12)
    {
        if (!lade_karte())
        {
            antwort[0] = 0x62; antwort[1] = 0x00; /* no card presented */
            return 2;
        }
        karte_aktiv = 1;
        /* 90 00: a memory card (KVK), 90 01: a processor card (eGK) */
        antwort[0] = 0x90; antwort[1] = suche_datei(0, &daten) >= 0 ? 0x00 : 0x01;
        return 2;
    }
    antwort[0] = 0x6D; antwort[1] = 0x00;
    return 2;
}

/* Card commands: SELECT FILE of an application by its name, READ BINARY. */
static long chipkarte(unsigned short lenc, const unsigned char *befehl, unsigned char *antwort)
{
    static const unsigned char kvk[] = { 0xD2, 0x76, 0x00, 0x00, 0x01, 0x01 };
    static const unsigned char hca[] = { 0xD2, 0x76, 0x00, 0x00, 0x01, 0x02 };
    const unsigned char *daten;
    long laenge, versatz, le, n;
    int datei, speicherkarte = suche_datei(0, &daten) >= 0;

    if (befehl[1] == 0xA4 && befehl[2] == 0x04 && lenc >= 5 + 6 && befehl[4] == 6)
    {
        if (memcmp(befehl + 5, speicherkarte ? kvk : hca, 6) == 0)
        {
            gewaehlte_datei = 0;
            antwort[0] = 0x90; antwort[1] = 0x00;
        }
        else
        {
            antwort[0] = 0x6A; antwort[1] = 0x82; /* not found */
        }
        return 2;
    }
    if (befehl[1] == 0xB0)
    {
        if (befehl[2] & 0x80)
        {
            datei = befehl[2] & 0x1F;
            versatz = befehl[3];
        }
        else
        {
            datei = gewaehlte_datei;
            versatz = befehl[2] * 256L + befehl[3];
        }
        laenge = datei < 0 ? -1 : suche_datei(datei, &daten);
        if (laenge < 0)
        {
            antwort[0] = 0x6A; antwort[1] = 0x82;
            return 2;
        }
        if (versatz > laenge)
        {
            antwort[0] = 0x6B; antwort[1] = 0x00; /* offset beyond the file */
            return 2;
        }
        if (lenc == 5)
            le = befehl[4] == 0 ? 256 : befehl[4];
        else if (lenc == 7 && befehl[4] == 0)
            le = befehl[5] * 256L + befehl[6] == 0 ? 65536 : befehl[5] * 256L + befehl[6];
        else
            le = 256;
        n = laenge - versatz < le ? laenge - versatz : le;
        memcpy(antwort, daten + versatz, (size_t)n);
        antwort[n] = 0x90; antwort[n + 1] = 0x00;
        return n + 2;
    }
    antwort[0] = 0x6D; antwort[1] = 0x00; /* instruction not supported */
    return 2;
}

signed char CT_data(unsigned short ctn, unsigned char *dad, unsigned char *sad, unsigned short lenc,
                    const unsigned char *command, unsigned short *lenr, unsigned char *response)
{
    static unsigned char antwort[65536 + 2];
    unsigned char ziel;
    long n;

    if (!offen || ctn != offenes_ctn || dad == NULL || sad == NULL || lenr == NULL || lenc < 4)
        return ERR_INVALID;
    ziel = *dad;
    if (ziel == CT && command[0] == 0x20)
        n = terminal(command, antwort);
    else if (ziel == 0)
    {
        if (!karte_aktiv)
            return ERR_TRANS;
        n = chipkarte(lenc, command, antwort);
    }
    else
        return ERR_INVALID;

    if (n > *lenr)
        return ERR_MEMORY;
    memcpy(response, antwort, (size_t)n);
    *lenr = (unsigned short)n;
    /* the answer goes from the terminal or card back to the host */
    *dad = HOST;
    *sad = ziel;
    return OK;
}
