/* Stand-in for the native AudioEngineCore.dll (the Speex speech codec SpeexInterop.SpeexCodec imports);
   own code written from the callers. All coding is handed on to libspeex. The decoder is given no
   encoded length, so every encoded frame takes the same number of bytes: the most a frame of the mode
   can take (its bitrate at quality 10), zero-padded after the frame's own bits. */
#include <stdlib.h>
#include <speex/speex.h>

typedef struct { void *st; SpeexBits bits; int frame, nbytes; } Codec;

static const SpeexMode *mode_for(int rate)
{
    return speex_lib_get_mode(rate <= 8000 ? SPEEX_MODEID_NB : rate <= 16000 ? SPEEX_MODEID_WB : SPEEX_MODEID_UWB);
}

/* Bytes of one frame at the mode's largest bitrate (quality 10), rounded up. */
static int frame_bytes(const SpeexMode *mode, int rate)
{
    void *st = speex_encoder_init(mode);
    int quality = 10, bitrate, frame;
    speex_encoder_ctl(st, SPEEX_SET_SAMPLING_RATE, &rate);
    speex_encoder_ctl(st, SPEEX_SET_QUALITY, &quality);
    speex_encoder_ctl(st, SPEEX_GET_BITRATE, &bitrate);
    speex_encoder_ctl(st, SPEEX_GET_FRAME_SIZE, &frame);
    speex_encoder_destroy(st);
    return ((long)bitrate * frame / rate + 7) / 8;
}

/* AGC lies outside the codec (in speexdsp's preprocessor) and is not given here; the callers pass false. */
void *SpeexEncoderInitialize(int compression, int sampleRate, int channel, int VAD, int AGC)
{
    const SpeexMode *mode = mode_for(sampleRate);
    Codec *c = calloc(1, sizeof *c);
    c->nbytes = frame_bytes(mode, sampleRate);
    c->st = speex_encoder_init(mode);
    speex_encoder_ctl(c->st, SPEEX_SET_SAMPLING_RATE, &sampleRate);
    speex_encoder_ctl(c->st, SPEEX_SET_QUALITY, &compression);
    speex_encoder_ctl(c->st, SPEEX_SET_VAD, &VAD);
    speex_encoder_ctl(c->st, SPEEX_GET_FRAME_SIZE, &c->frame);
    speex_bits_init(&c->bits);
    return c;
}

void SpeexEncoderDispose(Codec *c)
{
    speex_bits_destroy(&c->bits);
    speex_encoder_destroy(c->st);
    free(c);
}

/* Encodes one frame into a fixed c->nbytes bytes; 0 when nothing is to be sent or the frame overflows. */
int SpeexEncode(Codec *c, spx_int16_t *decodeData, unsigned char *encodeData)
{
    speex_bits_reset(&c->bits);
    if (!speex_encode_int(c->st, decodeData, &c->bits) || speex_bits_nbytes(&c->bits) > c->nbytes)
        return 0;
    int n = speex_bits_write(&c->bits, (char *)encodeData, c->nbytes);
    for (; n < c->nbytes; n++)
        encodeData[n] = 0;
    return c->nbytes;
}

void *SpeexDecoderInitialize(int sampleRate)
{
    const SpeexMode *mode = mode_for(sampleRate);
    Codec *c = calloc(1, sizeof *c);
    c->nbytes = frame_bytes(mode, sampleRate);
    c->st = speex_decoder_init(mode);
    speex_decoder_ctl(c->st, SPEEX_SET_SAMPLING_RATE, &sampleRate);
    speex_decoder_ctl(c->st, SPEEX_GET_FRAME_SIZE, &c->frame);
    speex_bits_init(&c->bits);
    return c;
}

void SpeexDecoderDispose(Codec *c)
{
    speex_bits_destroy(&c->bits);
    speex_decoder_destroy(c->st);
    free(c);
}

/* Reads the fixed c->nbytes bytes and decodes the one frame they hold (the padding after it is not read). */
void SpeexDecode(Codec *c, int frameSize, const unsigned char *encodeData, spx_int16_t *decodeData)
{
    if (frameSize < c->frame)
        return;
    speex_bits_read_from(&c->bits, (const char *)encodeData, c->nbytes);
    speex_decode_int(c->st, &c->bits, decodeData);
}
