/* Stand-in for Windows' winmm mciSendStringA (there is no sound card here). It knows the
 * commands of a waveaudio recording: "open new ... Alias <a>", "record <a>", "save <a> <path>"
 * and "close <a>". The recording is silence, as long as it ran, saved as a .wav at the path
 * as given, bare or in double quotes. Built as libwinmm.so and mapped for Mono with a dllmap. */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <time.h>

#define RATE 11025

static double started = -1;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static void put32(FILE *f, uint32_t v) { fwrite(&v, 4, 1, f); }
static void put16(FILE *f, uint16_t v) { fwrite(&v, 2, 1, f); }

static int save_silence(const char *path, double seconds)
{
    uint32_t samples = (uint32_t)(seconds * RATE), i;
    char unquoted[1024];
    FILE *f;
    if (path[0] == '"' && sscanf(path, "\"%1023[^\"]\"", unquoted) == 1)
        path = unquoted;
    f = fopen(path, "wb");
    if (!f)
        return 1;
    fwrite("RIFF", 1, 4, f); put32(f, 36 + samples * 2); fwrite("WAVEfmt ", 1, 8, f);
    put32(f, 16); put16(f, 1); put16(f, 1); put32(f, RATE); put32(f, RATE * 2); put16(f, 2); put16(f, 16);
    fwrite("data", 1, 4, f); put32(f, samples * 2);
    for (i = 0; i < samples; i++)
        put16(f, 0);
    return fclose(f) != 0;
}

int mciSendStringA(const char *command, char *returnString, int returnLength, int hwndCallback)
{
    char verb[16] = "", alias[64] = "";
    int used = 0;
    (void)hwndCallback;
    if (returnString && returnLength > 0)
        returnString[0] = 0;
    if (sscanf(command, "%15s %63s %n", verb, alias, &used) < 2)
        return 1;
    if (strcasecmp(verb, "open") == 0)
        return 0;
    if (strcasecmp(verb, "record") == 0) {
        started = now();
        return 0;
    }
    if (strcasecmp(verb, "save") == 0)
        return started < 0 ? 1 : save_silence(command + used, now() - started);
    if (strcasecmp(verb, "close") == 0) {
        started = -1;
        return 0;
    }
    return 1;
}
