/* Stand-in for the native dxbase.dll (the echo-cancelled sound device EchoCancellation.EchoCancelledAudio
   imports); own code written from the callers. A silent device: once started, a thread hands the capture
   callback 10 ms of silence every 10 ms and asks the playback callback for 10 ms to play, which it drops. */
#include <pthread.h>
#include <string.h>
#include <time.h>

typedef void (*CaptureCallback)(void *captured, int *length, long long timeStamp);
typedef void (*PlaybackCallback)(void *buffer, int *length);

static CaptureCallback capture;
static PlaybackCallback playback;
static unsigned int rate = 16000;
static pthread_t thread;
static volatile int running;

static void *run(void *arg)
{
    static char silence[48000 / 100 * 2], played[48000 / 100 * 2];
    struct timespec next;
    clock_gettime(CLOCK_MONOTONIC, &next);
    while (running) {
        int length = rate / 100 * 2;   /* 10 ms of 16-bit mono samples */
        if (capture)
            capture(silence, &length, next.tv_sec * 1000LL + next.tv_nsec / 1000000);
        length = rate / 100 * 2;
        if (playback)
            playback(played, &length);
        next.tv_nsec += 10000000;
        if (next.tv_nsec >= 1000000000) {
            next.tv_nsec -= 1000000000;
            next.tv_sec++;
        }
        clock_nanosleep(CLOCK_MONOTONIC, TIMER_ABSTIME, &next, NULL);
    }
    return NULL;
}

int MyAudioAECSetOpitons(int mute_beep, int use_extern_aec, int userAGC, int AEQ)
{
    return 1;
}

int MyAudioAECSetSoundDevices(int playDevId, int recordDevId, unsigned int sampleRate)
{
    if (sampleRate == 0 || sampleRate > 48000)
        return 0;
    rate = sampleRate;
    return 1;
}

int MyAudioAECInit(CaptureCallback captureCallBack, PlaybackCallback playCallBack)
{
    capture = captureCallBack;
    playback = playCallBack;
    return 1;
}

int MyAudioAECStart(void)
{
    if (running)
        return 1;
    running = 1;
    if (pthread_create(&thread, NULL, run, NULL) != 0)
        running = 0;
    return running;
}

int MyAudioAECStop(void)
{
    if (running) {
        running = 0;
        pthread_join(thread, NULL);
    }
    return 1;
}

int MyAudioAECExit(void)
{
    MyAudioAECStop();
    capture = NULL;
    playback = NULL;
    return 1;
}
