/* Stand-in for winmm.dll's sound device enumeration (SOLTADEX.Tools.SoundDevice imports it); own code
   written from the callers. It lists one input and one output device, the silent device of the dxbase
   stand-in. */
#include <string.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALPARAM 11

/* The layout the callers pass (their WaveInCaps, 48 bytes) for both directions. */
typedef struct {
    short wMid, wPid;
    int vDriverVersion;
    char szPname[32];
    unsigned int dwFormats;
    short wChannels, wReserved1;
} WaveCaps;

static int caps(int id, WaveCaps *c, int size, const char *name)
{
    if (id != 0)
        return MMSYSERR_BADDEVICEID;
    if (c == NULL || size < (int)sizeof *c)
        return MMSYSERR_INVALPARAM;
    memset(c, 0, sizeof *c);
    strncpy(c->szPname, name, sizeof c->szPname - 1);
    c->wChannels = 1;
    return MMSYSERR_NOERROR;
}

int waveInGetNumDevs(void) { return 1; }
int waveOutGetNumDevs(void) { return 1; }
int waveInGetDevCaps(int id, WaveCaps *c, int size) { return caps(id, c, size, "Silent input"); }
int waveOutGetDevCaps(int id, WaveCaps *c, int size) { return caps(id, c, size, "Silent output"); }
